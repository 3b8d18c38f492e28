-- The shop CMS database: the tables and the stored procedures that the DAL classes in src/ call.
-- Plain T-SQL that SQL Server runs as it stands, and that the stand-in in stubs/SqlServer runs on SQLite.
-- Batches are separated by lines holding only GO.

CREATE TABLE cmsBrand (
    BrandID int IDENTITY(1,1) PRIMARY KEY,
    Name nvarchar(255) NULL,
    Description ntext NULL,
    Logo nvarchar(255) NULL
)
GO

CREATE TABLE cmsCustomer (
    Id int IDENTITY(1,1) PRIMARY KEY,
    FullName nvarchar(255) NULL,
    UserName nvarchar(100) NULL,
    Password nvarchar(100) NULL,
    Sex bit NULL,
    Brithday datetime NULL,
    Email nvarchar(255) NULL,
    Phone nvarchar(50) NULL,
    Address nvarchar(500) NULL,
    RegisterDay datetime NULL,
    IsEnable bit NULL,
    IsVangLai bit NULL
)
GO

CREATE TABLE cmsEmail (
    EmailID int IDENTITY(1,1) PRIMARY KEY,
    Email varchar(255) NULL,
    GreateDate datetime NULL,
    OrderID int NULL
)
GO

CREATE TABLE cmsMenu (
    MenuID int IDENTITY(1,1) PRIMARY KEY,
    Title nvarchar(255) NULL,
    Link nvarchar(500) NULL,
    Type int NULL,
    OrderID int NULL,
    RootLevel int NULL,
    ParentID int NULL,
    Module int NULL
)
GO

CREATE TABLE cmsOrderDetails (
    Id int IDENTITY(1,1) PRIMARY KEY,
    OrderId int NULL,
    ProductId int NULL,
    Price float NULL,
    Qty float NULL
)
GO

CREATE TABLE cmsOrders (
    Id int IDENTITY(1,1) PRIMARY KEY,
    CustomerId int NULL,
    CreateDate datetime NULL,
    IsEnable bit NULL,
    Status bit NULL,
    DateOfStart datetime NULL,
    DateOfFisnish datetime NULL,
    Address nvarchar(500) NULL,
    Note nvarchar(1000) NULL,
    Phone varchar(50) NULL,
    IsView bit NULL
)
GO

CREATE TABLE cmsOrigin (
    OriginID int IDENTITY(1,1) PRIMARY KEY,
    Origin nvarchar(255) NULL,
    Description ntext NULL
)
GO

CREATE TABLE cmsProductCategory (
    ProductCategoryID int IDENTITY(1,1) PRIMARY KEY,
    ProductCategoryCode nvarchar(50) NULL,
    ProductCategoryTitle nvarchar(255) NULL,
    Description nvarchar(1000) NULL,
    OrderID int NULL,
    ParentID int NULL,
    IsHomePage bit NULL
)
GO

CREATE TABLE cmsProductProperty (
    ProductPropertyID int IDENTITY(1,1) PRIMARY KEY,
    ProductID int NULL,
    PropertyID int NULL,
    Value nvarchar(1000) NULL
)
GO

CREATE TABLE cmsPromotion (
    PromotionID int IDENTITY(1,1) PRIMARY KEY,
    ProductID int NULL,
    OldPrice bigint NULL,
    SalePrice bigint NULL,
    [From] datetime NULL,
    [To] datetime NULL,
    IsHomePage bit NULL,
    IsAcitve bit NULL,
    IsFinished bit NULL,
    OrderID int NULL,
    GreateDate datetime NULL
)
GO

CREATE TABLE cmsProperties (
    PropertyID int IDENTITY(1,1) PRIMARY KEY,
    PropertyName nvarchar(255) NULL,
    PropertyType nvarchar(50) NULL,
    ProductCategoryID int NULL,
    PropertyCode nvarchar(50) NULL
)
GO

CREATE TABLE cmsProduct (
    ProductID int IDENTITY(1,1) PRIMARY KEY,
    ProductCode nvarchar(50) NULL
)
GO

CREATE PROCEDURE spcmsBrand_Insert @Name nvarchar(255) = NULL, @Description ntext = NULL, @Logo nvarchar(255) = NULL AS
INSERT INTO cmsBrand (Name, Description, Logo)
VALUES (@Name, @Description, @Logo);
RETURN SCOPE_IDENTITY();
GO

CREATE PROCEDURE spcmsBrand_UpdateByPK @BrandID int, @Name nvarchar(255) = NULL, @Description ntext = NULL, @Logo nvarchar(255) = NULL AS
UPDATE cmsBrand SET Name = @Name, Description = @Description, Logo = @Logo
WHERE BrandID = @BrandID;
RETURN @@ERROR;
GO

CREATE PROCEDURE spcmsBrand_DeleteByPK @BrandID int AS
DELETE FROM cmsBrand WHERE BrandID = @BrandID;
GO

CREATE PROCEDURE spcmsBrand_DeleteAll AS
DELETE FROM cmsBrand;
GO

CREATE PROCEDURE spcmsBrand_GetByPK @BrandID int AS
SELECT BrandID, Name, Description, Logo FROM cmsBrand WHERE BrandID = @BrandID;
GO

CREATE PROCEDURE spcmsBrand_GetAll AS
SELECT BrandID, Name, Description, Logo FROM cmsBrand;
GO

CREATE PROCEDURE spcmsCustomer_Insert @FullName nvarchar(255) = NULL, @UserName nvarchar(100) = NULL, @Password nvarchar(100) = NULL, @Sex bit, @Brithday datetime, @Email nvarchar(255) = NULL, @Phone nvarchar(50) = NULL, @Address nvarchar(500) = NULL, @RegisterDay datetime, @IsEnable bit, @IsVangLai bit AS
INSERT INTO cmsCustomer (FullName, UserName, Password, Sex, Brithday, Email, Phone, Address, RegisterDay, IsEnable, IsVangLai)
VALUES (@FullName, @UserName, @Password, @Sex, @Brithday, @Email, @Phone, @Address, @RegisterDay, @IsEnable, @IsVangLai);
RETURN SCOPE_IDENTITY();
GO

CREATE PROCEDURE spcmsCustomer_UpdateByPK @Id int, @FullName nvarchar(255) = NULL, @UserName nvarchar(100) = NULL, @Password nvarchar(100) = NULL, @Sex bit, @Brithday datetime, @Email nvarchar(255) = NULL, @Phone nvarchar(50) = NULL, @Address nvarchar(500) = NULL, @RegisterDay datetime, @IsEnable bit, @IsVangLai bit AS
UPDATE cmsCustomer SET FullName = @FullName, UserName = @UserName, Password = @Password, Sex = @Sex, Brithday = @Brithday, Email = @Email, Phone = @Phone, Address = @Address, RegisterDay = @RegisterDay, IsEnable = @IsEnable, IsVangLai = @IsVangLai
WHERE Id = @Id;
RETURN @@ERROR;
GO

CREATE PROCEDURE spcmsCustomer_DeleteByPK @Id int AS
DELETE FROM cmsCustomer WHERE Id = @Id;
GO

CREATE PROCEDURE spcmsCustomer_DeleteAll AS
DELETE FROM cmsCustomer;
GO

CREATE PROCEDURE spcmsCustomer_GetByPK @Id int AS
SELECT Id, FullName, UserName, Password, Sex, Brithday, Email, Phone, Address, RegisterDay, IsEnable, IsVangLai FROM cmsCustomer WHERE Id = @Id;
GO

CREATE PROCEDURE spcmsCustomer_GetAll AS
SELECT Id, FullName, UserName, Password, Sex, Brithday, Email, Phone, Address, RegisterDay, IsEnable, IsVangLai FROM cmsCustomer;
GO

CREATE PROCEDURE spcmsCustomer_GetByUserName @UserName nvarchar(100) AS
SELECT Id, FullName, UserName, Password, Sex, Brithday, Email, Phone, Address, RegisterDay, IsEnable, IsVangLai FROM cmsCustomer WHERE UserName = @UserName;
GO

CREATE PROCEDURE spcmsCustomer_Login @Username nvarchar(100), @Password nvarchar(100) AS
SELECT Id, FullName, UserName, Password, Sex, Brithday, Email, Phone, Address, RegisterDay, IsEnable, IsVangLai FROM cmsCustomer WHERE UserName = @Username AND Password = @Password;
GO

CREATE PROCEDURE spcmsCustomer_SelectRegistration @Username nvarchar(100) AS
SELECT Id, FullName, UserName, Password, Sex, Brithday, Email, Phone, Address, RegisterDay, IsEnable, IsVangLai FROM cmsCustomer WHERE UserName = @Username;
GO

CREATE PROCEDURE spcmsEmail_Insert @Email varchar(255) = NULL, @GreateDate datetime, @OrderID int AS
INSERT INTO cmsEmail (Email, GreateDate, OrderID)
VALUES (@Email, @GreateDate, @OrderID);
RETURN SCOPE_IDENTITY();
GO

CREATE PROCEDURE spcmsEmail_UpdateByPK @EmailID int, @Email varchar(255) = NULL, @GreateDate datetime, @OrderID int AS
UPDATE cmsEmail SET Email = @Email, GreateDate = @GreateDate, OrderID = @OrderID
WHERE EmailID = @EmailID;
RETURN @@ERROR;
GO

CREATE PROCEDURE spcmsEmail_DeleteByPK @EmailID int AS
DELETE FROM cmsEmail WHERE EmailID = @EmailID;
GO

CREATE PROCEDURE spcmsEmail_DeleteAll AS
DELETE FROM cmsEmail;
GO

CREATE PROCEDURE spcmsEmail_GetByPK @EmailID int AS
SELECT EmailID, Email, GreateDate, OrderID FROM cmsEmail WHERE EmailID = @EmailID;
GO

CREATE PROCEDURE spcmsEmail_GetAll AS
SELECT EmailID, Email, GreateDate, OrderID FROM cmsEmail;
GO

CREATE PROCEDURE spcmsMenu_Insert @Title nvarchar(255) = NULL, @Link nvarchar(500) = NULL, @Type int, @OrderID int, @RootLevel int, @ParentID int, @Module int AS
INSERT INTO cmsMenu (Title, Link, Type, OrderID, RootLevel, ParentID, Module)
VALUES (@Title, @Link, @Type, @OrderID, @RootLevel, @ParentID, @Module);
RETURN SCOPE_IDENTITY();
GO

CREATE PROCEDURE spcmsMenu_UpdateByPK @MenuID int, @Title nvarchar(255) = NULL, @Link nvarchar(500) = NULL, @Type int, @OrderID int, @RootLevel int, @ParentID int, @Module int AS
UPDATE cmsMenu SET Title = @Title, Link = @Link, Type = @Type, OrderID = @OrderID, RootLevel = @RootLevel, ParentID = @ParentID, Module = @Module
WHERE MenuID = @MenuID;
RETURN @@ERROR;
GO

CREATE PROCEDURE spcmsMenu_DeleteByPK @MenuID int AS
DELETE FROM cmsMenu WHERE MenuID = @MenuID;
GO

CREATE PROCEDURE spcmsMenu_DeleteAll AS
DELETE FROM cmsMenu;
GO

CREATE PROCEDURE spcmsMenu_GetByPK @MenuID int AS
SELECT MenuID, Title, Link, Type, OrderID, RootLevel, ParentID, Module FROM cmsMenu WHERE MenuID = @MenuID;
GO

CREATE PROCEDURE spcmsMenu_GetAll AS
SELECT MenuID, Title, Link, Type, OrderID, RootLevel, ParentID, Module FROM cmsMenu;
GO

CREATE PROCEDURE spcmsMenu_Selectmenu @Type int AS
SELECT MenuID, Title, Link, Type, OrderID, RootLevel, ParentID, Module FROM cmsMenu WHERE Type = @Type ORDER BY OrderID;
GO

CREATE PROCEDURE spcmsMenu_GetMenu @ParentID int AS
SELECT MenuID, Title, Link, Type, OrderID, RootLevel, ParentID, Module FROM cmsMenu WHERE ParentID = @ParentID ORDER BY OrderID;
GO

CREATE PROCEDURE spcmsMenu_GetByType @Type int, @ParentID int AS
SELECT MenuID, Title, Link, Type, OrderID, RootLevel, ParentID, Module FROM cmsMenu WHERE Type = @Type AND ParentID = @ParentID ORDER BY OrderID;
GO

CREATE PROCEDURE spcmsOrderDetails_Insert @OrderId int, @ProductId int, @Price float, @Qty float AS
INSERT INTO cmsOrderDetails (OrderId, ProductId, Price, Qty)
VALUES (@OrderId, @ProductId, @Price, @Qty);
RETURN SCOPE_IDENTITY();
GO

CREATE PROCEDURE spcmsOrderDetails_UpdateByPK @Id int, @OrderId int, @ProductId int, @Price float, @Qty float AS
UPDATE cmsOrderDetails SET OrderId = @OrderId, ProductId = @ProductId, Price = @Price, Qty = @Qty
WHERE Id = @Id;
RETURN @@ERROR;
GO

CREATE PROCEDURE spcmsOrderDetails_DeleteByPK @Id int AS
DELETE FROM cmsOrderDetails WHERE Id = @Id;
GO

CREATE PROCEDURE spcmsOrderDetails_DeleteAll AS
DELETE FROM cmsOrderDetails;
GO

CREATE PROCEDURE spcmsOrderDetails_GetByPK @Id int AS
SELECT Id, OrderId, ProductId, Price, Qty FROM cmsOrderDetails WHERE Id = @Id;
GO

CREATE PROCEDURE spcmsOrderDetails_GetAll AS
SELECT Id, OrderId, ProductId, Price, Qty FROM cmsOrderDetails;
GO

CREATE PROCEDURE spcmsOrderDetail_GetByOrderID @OrderId int AS
SELECT Id, OrderId, ProductId, Price, Qty FROM cmsOrderDetails WHERE OrderId = @OrderId;
GO

CREATE PROCEDURE spcmsOrders_Insert @CustomerId int, @CreateDate datetime, @IsEnable bit, @Status bit, @DateOfStart datetime, @DateOfFisnish datetime, @Address nvarchar(500) = NULL, @Note nvarchar(1000) = NULL, @Phone varchar(50) = NULL, @IsView bit AS
INSERT INTO cmsOrders (CustomerId, CreateDate, IsEnable, Status, DateOfStart, DateOfFisnish, Address, Note, Phone, IsView)
VALUES (@CustomerId, @CreateDate, @IsEnable, @Status, @DateOfStart, @DateOfFisnish, @Address, @Note, @Phone, @IsView);
RETURN SCOPE_IDENTITY();
GO

CREATE PROCEDURE spcmsOrders_UpdateByPK @Id int, @CustomerId int, @CreateDate datetime, @IsEnable bit, @Status bit, @DateOfStart datetime, @DateOfFisnish datetime, @Address nvarchar(500) = NULL, @Note nvarchar(1000) = NULL, @Phone varchar(50) = NULL, @IsView bit AS
UPDATE cmsOrders SET CustomerId = @CustomerId, CreateDate = @CreateDate, IsEnable = @IsEnable, Status = @Status, DateOfStart = @DateOfStart, DateOfFisnish = @DateOfFisnish, Address = @Address, Note = @Note, Phone = @Phone, IsView = @IsView
WHERE Id = @Id;
RETURN @@ERROR;
GO

CREATE PROCEDURE spcmsOrders_DeleteByPK @Id int AS
DELETE FROM cmsOrders WHERE Id = @Id;
GO

CREATE PROCEDURE spcmsOrders_DeleteAll AS
DELETE FROM cmsOrders;
GO

CREATE PROCEDURE spcmsOrders_GetByPK @Id int AS
SELECT Id, CustomerId, CreateDate, IsEnable, Status, DateOfStart, DateOfFisnish, Address, Note, Phone, IsView FROM cmsOrders WHERE Id = @Id;
GO

CREATE PROCEDURE spcmsOrders_GetAll AS
SELECT Id, CustomerId, CreateDate, IsEnable, Status, DateOfStart, DateOfFisnish, Address, Note, Phone, IsView FROM cmsOrders;
GO

CREATE PROCEDURE spcmsOrigin_Insert @Origin nvarchar(255) = NULL, @Description ntext = NULL AS
INSERT INTO cmsOrigin (Origin, Description)
VALUES (@Origin, @Description);
RETURN SCOPE_IDENTITY();
GO

CREATE PROCEDURE spcmsOrigin_UpdateByPK @OriginID int, @Origin nvarchar(255) = NULL, @Description ntext = NULL AS
UPDATE cmsOrigin SET Origin = @Origin, Description = @Description
WHERE OriginID = @OriginID;
RETURN @@ERROR;
GO

CREATE PROCEDURE spcmsOrigin_DeleteByPK @OriginID int AS
DELETE FROM cmsOrigin WHERE OriginID = @OriginID;
GO

CREATE PROCEDURE spcmsOrigin_DeleteAll AS
DELETE FROM cmsOrigin;
GO

CREATE PROCEDURE spcmsOrigin_GetByPK @OriginID int AS
SELECT OriginID, Origin, Description FROM cmsOrigin WHERE OriginID = @OriginID;
GO

CREATE PROCEDURE spcmsOrigin_GetAll AS
SELECT OriginID, Origin, Description FROM cmsOrigin;
GO

CREATE PROCEDURE spcmsProductCategory_Insert @ProductCategoryCode nvarchar(50) = NULL, @ProductCategoryTitle nvarchar(255) = NULL, @Description nvarchar(1000) = NULL, @OrderID int, @ParentID int, @IsHomePage bit AS
INSERT INTO cmsProductCategory (ProductCategoryCode, ProductCategoryTitle, Description, OrderID, ParentID, IsHomePage)
VALUES (@ProductCategoryCode, @ProductCategoryTitle, @Description, @OrderID, @ParentID, @IsHomePage);
RETURN SCOPE_IDENTITY();
GO

CREATE PROCEDURE spcmsProductCategory_UpdateByPK @ProductCategoryID int, @ProductCategoryCode nvarchar(50) = NULL, @ProductCategoryTitle nvarchar(255) = NULL, @Description nvarchar(1000) = NULL, @OrderID int, @ParentID int, @IsHomePage bit AS
UPDATE cmsProductCategory SET ProductCategoryCode = @ProductCategoryCode, ProductCategoryTitle = @ProductCategoryTitle, Description = @Description, OrderID = @OrderID, ParentID = @ParentID, IsHomePage = @IsHomePage
WHERE ProductCategoryID = @ProductCategoryID;
RETURN @@ERROR;
GO

CREATE PROCEDURE spcmsProductCategory_DeleteByPK @ProductCategoryID int AS
DELETE FROM cmsProductCategory WHERE ProductCategoryID = @ProductCategoryID;
GO

CREATE PROCEDURE spcmsProductCategory_DeleteAll AS
DELETE FROM cmsProductCategory;
GO

CREATE PROCEDURE spcmsProductCategory_GetByPK @ProductCategoryID int AS
SELECT ProductCategoryID, ProductCategoryCode, ProductCategoryTitle, Description, OrderID, ParentID, IsHomePage FROM cmsProductCategory WHERE ProductCategoryID = @ProductCategoryID;
GO

CREATE PROCEDURE spcmsProductCategory_GetAll AS
SELECT ProductCategoryID, ProductCategoryCode, ProductCategoryTitle, Description, OrderID, ParentID, IsHomePage FROM cmsProductCategory;
GO

CREATE PROCEDURE spcmsProductCategory_GetHomePage AS
SELECT ProductCategoryID, ProductCategoryCode, ProductCategoryTitle, Description, OrderID, ParentID, IsHomePage FROM cmsProductCategory WHERE IsHomePage = 1 ORDER BY OrderID;
GO

CREATE PROCEDURE spcmsProductCategory_GetByCode @ProductCategoryCode nvarchar(50) AS
SELECT ProductCategoryID, ProductCategoryCode, ProductCategoryTitle, Description, OrderID, ParentID, IsHomePage FROM cmsProductCategory WHERE ProductCategoryCode = @ProductCategoryCode;
GO

CREATE PROCEDURE spcmsProductProperty_Insert @ProductID int, @PropertyID int, @Value nvarchar(1000) = NULL AS
INSERT INTO cmsProductProperty (ProductID, PropertyID, Value)
VALUES (@ProductID, @PropertyID, @Value);
RETURN SCOPE_IDENTITY();
GO

CREATE PROCEDURE spcmsProductProperty_UpdateByPK @ProductPropertyID int, @ProductID int, @PropertyID int, @Value nvarchar(1000) = NULL AS
UPDATE cmsProductProperty SET ProductID = @ProductID, PropertyID = @PropertyID, Value = @Value
WHERE ProductPropertyID = @ProductPropertyID;
RETURN @@ERROR;
GO

CREATE PROCEDURE spcmsProductProperty_DeleteByPK @ProductPropertyID int AS
DELETE FROM cmsProductProperty WHERE ProductPropertyID = @ProductPropertyID;
GO

CREATE PROCEDURE spcmsProductProperty_DeleteAll AS
DELETE FROM cmsProductProperty;
GO

CREATE PROCEDURE spcmsProductProperty_GetByPK @ProductPropertyID int AS
SELECT ProductPropertyID, ProductID, PropertyID, Value FROM cmsProductProperty WHERE ProductPropertyID = @ProductPropertyID;
GO

CREATE PROCEDURE spcmsProductProperty_GetAll AS
SELECT ProductPropertyID, ProductID, PropertyID, Value FROM cmsProductProperty;
GO

CREATE PROCEDURE spcmsProductProperty_UpdateOrInsert @ProductID int, @PropertyID int, @Value nvarchar(1000) = NULL AS
UPDATE cmsProductProperty SET Value = @Value
WHERE ProductID = @ProductID AND PropertyID = @PropertyID;
INSERT INTO cmsProductProperty (ProductID, PropertyID, Value)
SELECT @ProductID, @PropertyID, @Value
WHERE NOT EXISTS (SELECT 1 FROM cmsProductProperty WHERE ProductID = @ProductID AND PropertyID = @PropertyID);
RETURN @@ERROR;
GO

CREATE PROCEDURE spcmsProductProperty_InsertOrUpdate @ProductCode nvarchar(50), @PropertyCode nvarchar(50), @Value nvarchar(1000) = NULL AS
UPDATE cmsProductProperty SET Value = @Value
WHERE ProductID IN (SELECT ProductID FROM cmsProduct WHERE ProductCode = @ProductCode)
AND PropertyID IN (SELECT PropertyID FROM cmsProperties WHERE PropertyCode = @PropertyCode);
INSERT INTO cmsProductProperty (ProductID, PropertyID, Value)
SELECT p.ProductID, q.PropertyID, @Value FROM cmsProduct p, cmsProperties q
WHERE p.ProductCode = @ProductCode AND q.PropertyCode = @PropertyCode
AND NOT EXISTS (SELECT 1 FROM cmsProductProperty pp WHERE pp.ProductID = p.ProductID AND pp.PropertyID = q.PropertyID);
RETURN @@ERROR;
GO

CREATE PROCEDURE spcmsProductProperty_DeleteByProductID @ProductID int AS
DELETE FROM cmsProductProperty WHERE ProductID = @ProductID;
GO

CREATE PROCEDURE spcmsProductProperty_GetByFK @ProductID int AS
SELECT ProductPropertyID, ProductID, PropertyID, Value FROM cmsProductProperty WHERE ProductID = @ProductID;
GO

CREATE PROCEDURE spcmsProductProperty_SelectByFK @ProductID int, @PropertyID int AS
SELECT ProductPropertyID, ProductID, PropertyID, Value FROM cmsProductProperty WHERE ProductID = @ProductID AND PropertyID = @PropertyID;
GO

CREATE PROCEDURE spcmsPromotion_Insert @ProductID int, @OldPrice bigint, @SalePrice bigint, @From datetime, @To datetime, @IsHomePage bit, @IsAcitve bit, @IsFinished bit, @OrderID int, @GreateDate datetime AS
INSERT INTO cmsPromotion (ProductID, OldPrice, SalePrice, [From], [To], IsHomePage, IsAcitve, IsFinished, OrderID, GreateDate)
VALUES (@ProductID, @OldPrice, @SalePrice, @From, @To, @IsHomePage, @IsAcitve, @IsFinished, @OrderID, @GreateDate);
RETURN SCOPE_IDENTITY();
GO

CREATE PROCEDURE spcmsPromotion_UpdateByPK @PromotionID int, @ProductID int, @OldPrice bigint, @SalePrice bigint, @From datetime, @To datetime, @IsHomePage bit, @IsAcitve bit, @IsFinished bit, @OrderID int, @GreateDate datetime AS
UPDATE cmsPromotion SET ProductID = @ProductID, OldPrice = @OldPrice, SalePrice = @SalePrice, [From] = @From, [To] = @To, IsHomePage = @IsHomePage, IsAcitve = @IsAcitve, IsFinished = @IsFinished, OrderID = @OrderID, GreateDate = @GreateDate
WHERE PromotionID = @PromotionID;
RETURN @@ERROR;
GO

CREATE PROCEDURE spcmsPromotion_DeleteByPK @PromotionID int AS
DELETE FROM cmsPromotion WHERE PromotionID = @PromotionID;
GO

CREATE PROCEDURE spcmsPromotion_DeleteAll AS
DELETE FROM cmsPromotion;
GO

CREATE PROCEDURE spcmsPromotion_GetByPK @PromotionID int AS
SELECT PromotionID, ProductID, OldPrice, SalePrice, [From], [To], IsHomePage, IsAcitve, IsFinished, OrderID, GreateDate FROM cmsPromotion WHERE PromotionID = @PromotionID;
GO

CREATE PROCEDURE spcmsPromotion_GetAll AS
SELECT PromotionID, ProductID, OldPrice, SalePrice, [From], [To], IsHomePage, IsAcitve, IsFinished, OrderID, GreateDate FROM cmsPromotion;
GO

CREATE PROCEDURE spcmsProperties_Insert @PropertyName nvarchar(255) = NULL, @PropertyType nvarchar(50) = NULL, @ProductCategoryID int, @PropertyCode nvarchar(50) = NULL AS
INSERT INTO cmsProperties (PropertyName, PropertyType, ProductCategoryID, PropertyCode)
VALUES (@PropertyName, @PropertyType, @ProductCategoryID, @PropertyCode);
RETURN SCOPE_IDENTITY();
GO

CREATE PROCEDURE spcmsProperties_UpdateByPK @PropertyID int, @PropertyName nvarchar(255) = NULL, @PropertyType nvarchar(50) = NULL, @ProductCategoryID int, @PropertyCode nvarchar(50) = NULL AS
UPDATE cmsProperties SET PropertyName = @PropertyName, PropertyType = @PropertyType, ProductCategoryID = @ProductCategoryID, PropertyCode = @PropertyCode
WHERE PropertyID = @PropertyID;
RETURN @@ERROR;
GO

CREATE PROCEDURE spcmsProperties_DeleteByPK @PropertyID int AS
DELETE FROM cmsProperties WHERE PropertyID = @PropertyID;
GO

CREATE PROCEDURE spcmsProperties_DeleteAll AS
DELETE FROM cmsProperties;
GO

CREATE PROCEDURE spcmsProperties_GetByPK @PropertyID int AS
SELECT PropertyID, PropertyName, PropertyType, ProductCategoryID, PropertyCode FROM cmsProperties WHERE PropertyID = @PropertyID;
GO

CREATE PROCEDURE spcmsProperties_GetAll AS
SELECT PropertyID, PropertyName, PropertyType, ProductCategoryID, PropertyCode FROM cmsProperties;
GO

CREATE PROCEDURE spcmsProperty_SelectByProductCategoryAndProduct @ProductID int, @ProductCategoryID int AS
SELECT p.PropertyID, p.PropertyName, p.PropertyType, p.ProductCategoryID, p.PropertyCode, pp.Value
FROM cmsProperties p LEFT JOIN cmsProductProperty pp ON pp.PropertyID = p.PropertyID AND pp.ProductID = @ProductID
WHERE p.ProductCategoryID = @ProductCategoryID;
GO

CREATE PROCEDURE spcmsProperties_GetByProductCateID @ProductCategoryID int AS
SELECT PropertyID, PropertyName, PropertyType, ProductCategoryID, PropertyCode FROM cmsProperties WHERE ProductCategoryID = @ProductCategoryID;
GO

CREATE PROCEDURE spcmsProperties_GetByCode @PropertyCode nvarchar(50) AS
SELECT PropertyID, PropertyName, PropertyType, ProductCategoryID, PropertyCode FROM cmsProperties WHERE PropertyCode = @PropertyCode;
GO
