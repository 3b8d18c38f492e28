/*
 * Checks what the DAL does when a key matches nothing or is null. Select hands back the very
 * object it was given, untouched. Delete reports 0 and keeps the other rows. SelectByCode returns
 * a new object with default fields, and a null code fails with a SqlException.
 */
using System.Data.SqlClient;
using QUASATOR.CMS.DAL;
using QUASATOR.CMS.DO;
using Xunit;

namespace Cms.Dal.Tests
{
    /// <summary>The misses and failures that the DAL's callers rely on.</summary>
    [Collection("Database")]
    public class ErrorPathTests
    {
        [Fact]
        public void SelectOfMissingKeyLeavesTheObjectUnchanged()
        {
            cmsBrandDAL dal = new cmsBrandDAL();
            dal.DeleteAll();
            cmsBrandDO asked = new cmsBrandDO { BrandID = 4242, Name = "as sent" };

            cmsBrandDO read = dal.Select(asked);
            // Assert.Same requires the caller's own object back, so Name stays "as sent" and Logo
            // stays null.
            Assert.Same(asked, read);
            Assert.Equal((4242, "as sent", null), (read.BrandID, read.Name, read.Logo));
        }

        [Fact]
        public void DeleteOfMissingKeyReturnsZero()
        {
            cmsOriginDAL dal = new cmsOriginDAL();
            dal.DeleteAll();
            dal.Insert(new cmsOriginDO { Origin = "Italy", Description = "" });

            Assert.Equal(0, dal.Delete(new cmsOriginDO { OriginID = 4242 }));
            Assert.Single(dal.SelectAll1());
        }

        [Fact]
        public void SelectByUnknownCodeReturnsAFreshObject()
        {
            cmsPropertiesDAL dal = new cmsPropertiesDAL();
            dal.DeleteAll();
            dal.Insert(CatalogTests.Property("COLOR", 1));

            cmsPropertiesDO read = dal.SelectByCode("NOPE");
            Assert.Equal((0, null), (read.PropertyID, read.PropertyCode));
        }

        [Fact]
        public void LookupWithANullKeyFailsWithSqlException()
        {
            // No DeleteAll is needed, since the call fails before any row matters; the error must
            // have number 201 and name '@PropertyCode' in its message.
            SqlException error = Assert.Throws<SqlException>(() => new cmsPropertiesDAL().SelectByCode(null));
            Assert.Equal(201, error.Number);
            Assert.Contains("'@PropertyCode'", error.Message);
        }
    }
}
