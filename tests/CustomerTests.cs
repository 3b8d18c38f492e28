/*
 * Exercises the customer and mailing-list data-access classes. The Customer builder derives the
 * full name and email from the user name and fixes the other fields. Cleared empties the customer
 * table so each test starts from known rows. Beyond the usual insert, update, select and delete
 * cycle, the tests cover three lookups by user name: SelectByUsername returns one object,
 * SelectLogin needs both name and password to match, and SelectRegistration matches on the name
 * alone.
 */
using System;
using System.Data;
using System.Linq;
using QUASATOR.CMS.DAL;
using QUASATOR.CMS.DO;
using Xunit;

namespace Cms.Dal.Tests
{
    [Collection("Database")]
    public class CustomerTests
    {
        /// <summary>
        /// Fixed registration time shared by every built customer, so reads compare against one
        /// known value.
        /// </summary>
        static readonly DateTime Registered = new DateTime(2026, 3, 4, 10, 11, 12);

        static cmsCustomerDO Customer(string userName, string password) => new cmsCustomerDO
        {
            FullName = userName + " Smith", UserName = userName, Password = password, Sex = true,
            Brithday = new DateTime(1990, 5, 17), Email = userName + "@example.org", Phone = "555-0100",
            Address = "1 Main St", RegisterDay = Registered, IsEnable = true, IsVangLai = false,
        };

        static cmsCustomerDAL Cleared()
        {
            cmsCustomerDAL dal = new cmsCustomerDAL();
            dal.DeleteAll();
            return dal;
        }

        [Fact]
        public void Customers()
        {
            cmsCustomerDAL dal = Cleared();
            int ann = dal.Insert(Customer("ann", "a1"));
            int bob = dal.Insert(Customer("bob", "b1"));
            Assert.True(ann > 0 && bob > ann);

            // A fresh object from the builder gives a new name, password and email; the Id set
            // next picks which row is overwritten.
            cmsCustomerDO changed = Customer("annie", "a2");
            changed.Id = ann;
            changed.Sex = false;
            changed.Brithday = new DateTime(1991, 6, 18);
            changed.IsEnable = false;
            changed.IsVangLai = true;
            Assert.Equal(0, dal.Update(changed));
            cmsCustomerDO read = dal.Select(new cmsCustomerDO { Id = ann });
            // RegisterDay is written again on update with the same value, so it reads back
            // unchanged.
            Assert.Equal(("annie Smith", "annie", "a2", false, new DateTime(1991, 6, 18), "annie@example.org", "555-0100", "1 Main St", Registered, false, true),
                (read.FullName, read.UserName, read.Password, read.Sex, read.Brithday, read.Email, read.Phone, read.Address, read.RegisterDay, read.IsEnable, read.IsVangLai));
            Assert.Equal(new[] { "annie", "bob" }, dal.SelectAll1().Cast<cmsCustomerDO>().Select(c => c.UserName));
            DataTable table = dal.SelectAll();
            // Row 1 of the table is bob, the second insert; Id reads as int and RegisterDay as
            // DateTime.
            Assert.Equal((bob, Registered), ((int)table.Rows[1]["Id"], (DateTime)table.Rows[1]["RegisterDay"]));

            Assert.Equal(1, dal.Delete(new cmsCustomerDO { Id = bob }));
            Assert.Equal(1, dal.DeleteAll());
        }

        [Fact]
        public void CustomerByUserName()
        {
            cmsCustomerDAL dal = Cleared();
            dal.Insert(Customer("ann", "a1"));
            int bob = dal.Insert(Customer("bob", "b1"));

            cmsCustomerDO read = dal.SelectByUsername(new cmsCustomerDO { UserName = "bob" });
            Assert.Equal((bob, "bob Smith", "b1"), (read.Id, read.FullName, read.Password));
        }

        [Fact]
        public void Login()
        {
            cmsCustomerDAL dal = Cleared();
            dal.Insert(Customer("ann", "a1"));
            int bob = dal.Insert(Customer("bob", "b1"));

            DataTable right = dal.SelectLogin("bob", "b1");
            // Exactly one row is expected for the right name and password, and none when bob gives
            // ann's password.
            Assert.Equal(bob, (int)Assert.Single(right.Rows.Cast<DataRow>())["Id"]);
            Assert.Empty(dal.SelectLogin("bob", "a1").Rows);
        }

        [Fact]
        public void Registration()
        {
            cmsCustomerDAL dal = Cleared();
            dal.Insert(Customer("ann", "a1"));
            dal.Insert(Customer("bob", "b1"));

            // SelectRegistration matches on the user name only, and an unknown name gives an empty
            // table.
            Assert.Equal("ann", Assert.Single(dal.SelectRegistration("ann").Rows.Cast<DataRow>())["UserName"]);
            Assert.Empty(dal.SelectRegistration("carol").Rows);
        }

        [Fact]
        public void MailingListEmails()
        {
            cmsEmailDAL dal = new cmsEmailDAL();
            dal.DeleteAll();
            DateTime created = new DateTime(2026, 1, 2, 3, 4, 5);
            int first = dal.Insert(new cmsEmailDO { Email = "ann@example.org", GreateDate = created, OrderID = 3 });
            int second = dal.Insert(new cmsEmailDO { Email = "bob@example.org", GreateDate = created, OrderID = 4 });
            Assert.True(first > 0 && second > first);

            // The new address holds a non-ASCII letter, which must read back unchanged.
            Assert.Equal(0, dal.Update(new cmsEmailDO { EmailID = first, Email = "caf\u00e9@example.org", GreateDate = created.AddHours(1), OrderID = 5 }));
            cmsEmailDO read = dal.Select(new cmsEmailDO { EmailID = first });
            Assert.Equal(("caf\u00e9@example.org", created.AddHours(1), 5), (read.Email, read.GreateDate, read.OrderID));
            // Rows come back as first then second, whose OrderIDs are now 5 and 4.
            Assert.Equal(new[] { 5, 4 }, dal.SelectAll1().Cast<cmsEmailDO>().Select(e => e.OrderID));
            Assert.Equal(2, dal.SelectAll().Rows.Count);

            Assert.Equal(1, dal.Delete(new cmsEmailDO { EmailID = second }));
            Assert.Equal(1, dal.DeleteAll());
        }
    }
}
