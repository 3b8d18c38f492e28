/*
 * Exercises the catalog data-access classes (brands, origins, product categories, properties and
 * promotions) against the shared test database. Each test first calls DeleteAll so it starts from
 * an empty table. It then inserts rows, checks that the returned IDs grow, updates and re-reads
 * one row, and lists the rows both as typed objects through SelectAll1 and as a DataTable through
 * SelectAll. It finishes with Delete and DeleteAll. The assertions pin the return values callers
 * rely on: Insert gives the new ID, Update gives 0, and Delete and DeleteAll give the number of
 * rows removed.
 */
using System;
using System.Data;
using System.Linq;
using QUASATOR.CMS.DAL;
using QUASATOR.CMS.DO;
using Xunit;

namespace Cms.Dal.Tests
{
    /// <summary>
    /// Joins the shared "Database" collection, so xUnit runs these tests one at a time with the
    /// other classes that clear and refill the same tables.
    /// </summary>
    [Collection("Database")]
    public class CatalogTests
    {
        [Fact]
        public void Brands()
        {
            cmsBrandDAL dal = new cmsBrandDAL();
            dal.DeleteAll();
            int acme = dal.Insert(new cmsBrandDO { Name = "Acme", Description = "Tools", Logo = "acme.png" });
            int bolt = dal.Insert(new cmsBrandDO { Name = "Bolt", Description = "Nuts", Logo = "bolt.png" });
            Assert.True(acme > 0 && bolt > acme);

            // Update returns 0 even though a row changed, so its result cannot serve as an
            // affected-row count.
            Assert.Equal(0, dal.Update(new cmsBrandDO { BrandID = acme, Name = "Acme Ltd", Description = "Hand tools", Logo = "acme2.png" }));
            cmsBrandDO read = dal.Select(new cmsBrandDO { BrandID = acme });
            Assert.Equal(("Acme Ltd", "Hand tools", "acme2.png"), (read.Name, read.Description, read.Logo));
            // SelectAll1 returns objects that cast to cmsBrandDO, here in ID order: acme before
            // bolt.
            Assert.Equal(new[] { (acme, "Acme Ltd"), (bolt, "Bolt") }, dal.SelectAll1().Cast<cmsBrandDO>().Select(b => (b.BrandID, b.Name)));
            // Logo is left null, and the next check expects that column to read back as DBNull;
            // the columns come in the order BrandID, Name, Description, Logo.
            Assert.Equal(0, dal.Update(new cmsBrandDO { BrandID = bolt, Name = "Bolt", Description = "Nuts" }));
            DataTable table = dal.SelectAll();
            Assert.Equal(new object[] { bolt, "Bolt", "Nuts", DBNull.Value }, table.Rows[1].ItemArray);

            Assert.Equal(1, dal.Delete(new cmsBrandDO { BrandID = bolt }));
            // DeleteAll returns how many rows it removed; only acme is left after bolt's delete,
            // so the count is 1.
            Assert.Equal(1, dal.DeleteAll());
            Assert.Empty(dal.SelectAll1());
        }

        [Fact]
        public void Origins()
        {
            cmsOriginDAL dal = new cmsOriginDAL();
            dal.DeleteAll();
            int italy = dal.Insert(new cmsOriginDO { Origin = "Italy", Description = "Made in Italy" });
            // A 5000-character description must round-trip whole, and the check below reads back
            // its full length.
            int japan = dal.Insert(new cmsOriginDO { Origin = "Japan", Description = new string('J', 5000) });
            Assert.True(italy > 0 && japan > italy);

            Assert.Equal(0, dal.Update(new cmsOriginDO { OriginID = italy, Origin = "Italia", Description = "Fatto in Italia" }));
            cmsOriginDO read = dal.Select(new cmsOriginDO { OriginID = italy });
            Assert.Equal(("Italia", "Fatto in Italia"), (read.Origin, read.Description));
            Assert.Equal(5000, dal.SelectAll1().Cast<cmsOriginDO>().Single(o => o.OriginID == japan).Description.Length);
            Assert.Equal(2, dal.SelectAll().Rows.Count);

            Assert.Equal(1, dal.Delete(new cmsOriginDO { OriginID = japan }));
            Assert.Equal(1, dal.DeleteAll());
        }

        /// <summary>
        /// Builds a top-level category (ParentID 0) whose title and description derive from the
        /// code, so reads can be checked from the code alone; for example, "PHN" gives "PHN title"
        /// and "PHN text".
        /// </summary>
        static cmsProductCategoryDO Category(string code, int orderID, bool isHomePage) => new cmsProductCategoryDO
        {
            ProductCategoryCode = code, ProductCategoryTitle = code + " title", Description = code + " text",
            OrderID = orderID, ParentID = 0, IsHomePage = isHomePage,
        };

        [Fact]
        public void ProductCategories()
        {
            cmsProductCategoryDAL dal = new cmsProductCategoryDAL();
            dal.DeleteAll();
            int phones = dal.Insert(Category("PHN", 1, false));
            int laptops = dal.Insert(Category("LAP", 2, true));
            Assert.True(phones > 0 && laptops > phones);

            cmsProductCategoryDO changed = Category("PHN2", 5, true);
            changed.ProductCategoryID = phones;
            // Moves phones under laptops, so the update must also store ParentID.
            changed.ParentID = laptops;
            Assert.Equal(0, dal.Update(changed));
            cmsProductCategoryDO read = dal.Select(new cmsProductCategoryDO { ProductCategoryID = phones });
            Assert.Equal(("PHN2", "PHN2 title", "PHN2 text", 5, laptops, true),
                (read.ProductCategoryCode, read.ProductCategoryTitle, read.Description, read.OrderID, read.ParentID, read.IsHomePage));
            // PHN2 now has OrderID 5 and LAP has 2, yet PHN2 comes first, so SelectAll1 lists by
            // ID, not by OrderID.
            Assert.Equal(new[] { "PHN2", "LAP" }, dal.SelectAll1().Cast<cmsProductCategoryDO>().Select(c => c.ProductCategoryCode));
            // IsHomePage must reach the DataTable as a bool column, not as an integer.
            Assert.Equal(typeof(bool), dal.SelectAll().Columns["IsHomePage"].DataType);

            Assert.Equal(1, dal.Delete(new cmsProductCategoryDO { ProductCategoryID = laptops }));
            Assert.Equal(1, dal.DeleteAll());
        }

        [Fact]
        public void HomePageCategoriesInOrder()
        {
            cmsProductCategoryDAL dal = new cmsProductCategoryDAL();
            dal.DeleteAll();
            // Rows go in out of OrderID order and include one hidden row, so the result shows both
            // the filter and the sort.
            dal.Insert(Category("B", 2, true));
            dal.Insert(Category("HIDDEN", 0, false));
            dal.Insert(Category("A", 1, true));

            // SelectHomePage keeps only rows with IsHomePage set and sorts them by OrderID: A (1)
            // comes before B (2), and HIDDEN is left out.
            Assert.Equal(new object[] { "A", "B" }, dal.SelectHomePage().Rows.Cast<DataRow>().Select(r => r["ProductCategoryCode"]));
        }

        [Fact]
        public void CategoryByCode()
        {
            cmsProductCategoryDAL dal = new cmsProductCategoryDAL();
            dal.DeleteAll();
            dal.Insert(Category("OTHER", 1, false));
            int home = dal.Insert(Category("HOME", 2, true));

            // Selectbycode finds the row by ProductCategoryCode alone and fills in the ID and the
            // other fields.
            cmsProductCategoryDO read = dal.Selectbycode(new cmsProductCategoryDO { ProductCategoryCode = "HOME" });
            Assert.Equal((home, "HOME title", 2, true), (read.ProductCategoryID, read.ProductCategoryTitle, read.OrderID, read.IsHomePage));
        }

        /// <summary>
        /// Internal so that other test classes can reuse it; the name is the code plus " name", and
        /// the type is always "text".
        /// </summary>
        internal static cmsPropertiesDO Property(string code, int categoryID) => new cmsPropertiesDO
        {
            PropertyName = code + " name", PropertyType = "text", ProductCategoryID = categoryID, PropertyCode = code,
        };

        [Fact]
        public void Properties()
        {
            cmsPropertiesDAL dal = new cmsPropertiesDAL();
            dal.DeleteAll();
            // Category ID 1 is a plain number here; no category row is inserted first.
            int color = dal.Insert(Property("COLOR", 1));
            int size = dal.Insert(Property("SIZE", 1));
            Assert.True(color > 0 && size > color);

            Assert.Equal(0, dal.Update(new cmsPropertiesDO { PropertyID = color, PropertyName = "Colour", PropertyType = "list", ProductCategoryID = 2, PropertyCode = "COLOUR" }));
            cmsPropertiesDO read = dal.Select(new cmsPropertiesDO { PropertyID = color });
            Assert.Equal(("Colour", "list", 2, "COLOUR"), (read.PropertyName, read.PropertyType, read.ProductCategoryID, read.PropertyCode));
            Assert.Equal(new[] { "COLOUR", "SIZE" }, dal.SelectAll1().Cast<cmsPropertiesDO>().Select(p => p.PropertyCode));
            Assert.Equal(2, dal.SelectAll().Rows.Count);

            Assert.Equal(1, dal.Delete(new cmsPropertiesDO { PropertyID = size }));
            Assert.Equal(1, dal.DeleteAll());
        }

        [Fact]
        public void PropertiesOfCategory()
        {
            cmsPropertiesDAL dal = new cmsPropertiesDAL();
            dal.DeleteAll();
            dal.Insert(Property("COLOR", 1));
            dal.Insert(Property("WEIGHT", 2));
            dal.Insert(Property("SIZE", 1));

            // SelectByProductCategory filters on ProductCategoryID, so WEIGHT (category 2) is
            // dropped and the other two keep their insert order.
            Assert.Equal(new object[] { "COLOR", "SIZE" }, dal.SelectByProductCategory(1).Rows.Cast<DataRow>().Select(r => r["PropertyCode"]));
        }

        [Fact]
        public void PropertyByCode()
        {
            cmsPropertiesDAL dal = new cmsPropertiesDAL();
            dal.DeleteAll();
            dal.Insert(Property("COLOR", 1));
            int size = dal.Insert(Property("SIZE", 3));

            // SelectByCode takes the code string directly, unlike Selectbycode on categories,
            // which takes an object.
            cmsPropertiesDO read = dal.SelectByCode("SIZE");
            Assert.Equal((size, "SIZE name", 3), (read.PropertyID, read.PropertyName, read.ProductCategoryID));
        }

        [Fact]
        public void Promotions()
        {
            cmsPromotionDAL dal = new cmsPromotionDAL();
            dal.DeleteAll();
            DateTime from = new DateTime(2026, 12, 1, 8, 30, 15);
            // OldPrice 12,000,000,000 is above Int32.MaxValue (2,147,483,647), so its round trip
            // proves prices are held as 64-bit values; From carries seconds to check that they
            // survive too.
            cmsPromotionDO winter = new cmsPromotionDO
            {
                ProductID = 7, OldPrice = 12_000_000_000, SalePrice = 9_999_999_999, From = from, To = from.AddDays(30),
                IsHomePage = true, IsAcitve = true, IsFinished = false, OrderID = 1, GreateDate = from.AddDays(-1),
            };
            int first = dal.Insert(winter);
            // The second promotion leaves prices, flags and OrderID at their defaults; only the
            // dates are given.
            int second = dal.Insert(new cmsPromotionDO { ProductID = 8, From = from, To = from, GreateDate = from });
            Assert.True(first > 0 && second > first);

            // Reuses the inserted object with its new ID so that Update writes every field; only
            // SalePrice, To and IsFinished differ from what was stored.
            winter.PromotionID = first;
            winter.SalePrice = 8_000_000_000;
            winter.To = from.AddDays(45);
            winter.IsFinished = true;
            Assert.Equal(0, dal.Update(winter));
            cmsPromotionDO read = dal.Select(new cmsPromotionDO { PromotionID = first });
            Assert.Equal((7, 12_000_000_000L, 8_000_000_000L, from, from.AddDays(45), true, true, true, 1, from.AddDays(-1)),
                (read.ProductID, read.OldPrice, read.SalePrice, read.From, read.To, read.IsHomePage, read.IsAcitve, read.IsFinished, read.OrderID, read.GreateDate));
            Assert.Equal(new[] { 7, 8 }, dal.SelectAll1().Cast<cmsPromotionDO>().Select(p => p.ProductID));
            DataTable table = dal.SelectAll();
            // OldPrice must come back as long and From as DateTime in the DataTable.
            Assert.Equal((typeof(long), typeof(DateTime)), (table.Columns["OldPrice"].DataType, table.Columns["From"].DataType));

            Assert.Equal(1, dal.Delete(new cmsPromotionDO { PromotionID = second }));
            Assert.Equal(1, dal.DeleteAll());
        }
    }
}
