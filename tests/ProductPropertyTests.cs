/*
 * Exercises the product-property data-access class, whose upsert calls keep one value per product
 * and property pair. xUnit builds a new instance for each test, so the constructor's DeleteAll
 * gives every test an empty table. Add and Values keep the tests short. The tests cover the usual
 * cycle, upserts by IDs and by codes, lookups and deletes by product, the join with property
 * definitions of a category, and lookup by the product and property pair. UpdateOrInsertByCodes
 * also writes cmsProduct rows directly over a SqlConnection opened on BaseDAL.ConnectionString.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using QUASATOR.CMS.DAL;
using QUASATOR.CMS.DO;
using Xunit;

namespace Cms.Dal.Tests
{
    [Collection("Database")]
    public class ProductPropertyTests
    {
        readonly cmsProductPropertyDAL dal = new cmsProductPropertyDAL();

        public ProductPropertyTests() => dal.DeleteAll();

        int Add(int productID, int propertyID, string value) =>
            dal.Insert(new cmsProductPropertyDO { ProductID = productID, PropertyID = propertyID, Value = value });

        /// <summary>
        /// Turns each row into a (ProductID, PropertyID, Value) tuple; the casts expect int columns
        /// and a non-null string value.
        /// </summary>
        static (int, int, string)[] Values(DataTable table) =>
            table.Rows.Cast<DataRow>().Select(r => ((int)r["ProductID"], (int)r["PropertyID"], (string)r["Value"])).ToArray();

        [Fact]
        public void ProductPropertyValues()
        {
            int red = Add(1, 10, "red");
            int large = Add(1, 11, "L");
            Assert.True(red > 0 && large > red);

            Assert.Equal(0, dal.Update(new cmsProductPropertyDO { ProductPropertyID = red, ProductID = 2, PropertyID = 12, Value = "blue" }));
            cmsProductPropertyDO read = dal.Select(new cmsProductPropertyDO { ProductPropertyID = red });
            Assert.Equal((2, 12, "blue"), (read.ProductID, read.PropertyID, read.Value));
            Assert.Equal(new[] { "blue", "L" }, dal.SelectAll1().Cast<cmsProductPropertyDO>().Select(p => p.Value));
            Assert.Equal(new[] { (2, 12, "blue"), (1, 11, "L") }, Values(dal.SelectAll()));

            Assert.Equal(1, dal.Delete(new cmsProductPropertyDO { ProductPropertyID = large }));
            Assert.Equal(1, dal.DeleteAll());
        }

        [Fact]
        public void UpdateOrInsertByIds()
        {
            Add(1, 11, "L");
            // No row exists yet for product 1 and property 10, so this call inserts; the next one
            // finds that row and overwrites its value, and both return 0.
            Assert.Equal(0, dal.UpdateOrInsert(new cmsProductPropertyDO { ProductID = 1, PropertyID = 10, Value = "red" }));
            Assert.Equal(0, dal.UpdateOrInsert(new cmsProductPropertyDO { ProductID = 1, PropertyID = 10, Value = "green" }));

            // Only two rows remain, so "green" replaced "red" in place rather than adding a third
            // row.
            Assert.Equal(new[] { (1, 11, "L"), (1, 10, "green") }, Values(dal.SelectAll()));
        }

        /// <summary>
        /// Inserts a product with only its code and reads its ID back by that code, using the
        /// caller's open connection.
        /// </summary>
        static int AddProduct(SqlConnection connection, string code)
        {
            SqlCommand insert = new SqlCommand("INSERT INTO cmsProduct (ProductCode) VALUES (@code)", connection);
            insert.Parameters.AddWithValue("@code", code);
            insert.ExecuteNonQuery();
            SqlCommand select = new SqlCommand("SELECT ProductID FROM cmsProduct WHERE ProductCode = @code", connection);
            select.Parameters.AddWithValue("@code", code);
            return (int)select.ExecuteScalar();
        }

        [Fact]
        public void UpdateOrInsertByCodes()
        {
            int shirt, mug;
            using (SqlConnection connection = new SqlConnection(BaseDAL.ConnectionString))
            {
                connection.Open();
                shirt = AddProduct(connection, "SHIRT");
                mug = AddProduct(connection, "MUG");
            }
            cmsPropertiesDAL properties = new cmsPropertiesDAL();
            properties.DeleteAll();
            int color = properties.Insert(CatalogTests.Property("COLOR", 1));
            int size = properties.Insert(CatalogTests.Property("SIZE", 1));

            // UpdateOrInsertExcel resolves both codes to IDs: the first two calls insert
            // SHIRT/COLOR and MUG/SIZE, and the third updates SHIRT/COLOR to "navy".
            Assert.Equal(0, dal.UpdateOrInsertExcel("SHIRT", "COLOR", "red"));
            Assert.Equal(0, dal.UpdateOrInsertExcel("MUG", "SIZE", "0.3 l"));
            Assert.Equal(0, dal.UpdateOrInsertExcel("SHIRT", "COLOR", "navy"));

            Assert.Equal(new[] { (shirt, color, "navy"), (mug, size, "0.3 l") }, Values(dal.SelectAll()));
        }

        [Fact]
        public void DeleteByProduct()
        {
            Add(1, 10, "red");
            Add(2, 10, "blue");
            Add(1, 11, "L");

            // Returns the number of rows removed: two for product 1, leaving product 2's row.
            Assert.Equal(2, dal.DeleteByProductID(1));
            Assert.Equal(new[] { (2, 10, "blue") }, Values(dal.SelectAll()));
        }

        [Fact]
        public void SelectByProduct()
        {
            Add(1, 10, "red");
            Add(2, 10, "blue");
            Add(1, 11, "L");

            Assert.Equal(new[] { (1, 10, "red"), (1, 11, "L") }, Values(dal.SelectByProductID(1)));
        }

        [Fact]
        public void PropertiesOfCategoryWithProductValues()
        {
            cmsPropertiesDAL properties = new cmsPropertiesDAL();
            properties.DeleteAll();
            int color = properties.Insert(CatalogTests.Property("COLOR", 5));
            int size = properties.Insert(CatalogTests.Property("SIZE", 5));
            int voltage = properties.Insert(CatalogTests.Property("VOLT", 6));
            Add(1, color, "red");
            Add(2, size, "XL");
            Add(1, voltage, "230");

            // Lists each property of category 5 with product 1's value: COLOR has "red"; SIZE has
            // a value only for product 2, so its Value is DBNull; VOLT belongs to category 6 and
            // is absent.
            DataTable table = dal.SelectByProductIDAndCate(1, 5);
            Assert.Equal(new object[] { "COLOR", "red", "SIZE", DBNull.Value },
                table.Rows.Cast<DataRow>().SelectMany(r => new[] { r["PropertyCode"], r["Value"] }));
        }

        [Fact]
        public void SelectByProductAndProperty()
        {
            Add(1, 10, "red");
            int blue = Add(2, 10, "blue");
            Add(2, 11, "S");

            // SelectByFK matches ProductID and PropertyID together; one other row shares property
            // 10 and another shares product 2, yet only "blue" matches both.
            cmsProductPropertyDO read = dal.SelectByFK(new cmsProductPropertyDO { ProductID = 2, PropertyID = 10 });
            Assert.Equal((blue, "blue"), (read.ProductPropertyID, read.Value));
        }
    }
}
