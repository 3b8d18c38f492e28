/*
 * Exercises the menu data-access class. The Menu builder derives the link from the title and sets
 * RootLevel to 0 for top-level items (ParentID 0) and 1 otherwise. Titles flattens a DataTable to
 * its Title column for comparison. One test runs the insert, update, select and delete cycle; the
 * other shows how the three menu queries filter and sort.
 */
using System.Data;
using System.Linq;
using QUASATOR.CMS.DAL;
using QUASATOR.CMS.DO;
using Xunit;

namespace Cms.Dal.Tests
{
    [Collection("Database")]
    public class MenuTests
    {
        static cmsMenuDO Menu(string title, int type, int orderID, int parentID) => new cmsMenuDO
        {
            Title = title, Link = "/" + title, Type = type, OrderID = orderID, RootLevel = parentID == 0 ? 0 : 1, ParentID = parentID, Module = 1,
        };

        static object[] Titles(DataTable table) => table.Rows.Cast<DataRow>().Select(r => r["Title"]).ToArray();

        [Fact]
        public void Menus()
        {
            cmsMenuDAL dal = new cmsMenuDAL();
            dal.DeleteAll();
            int home = dal.Insert(Menu("home", 1, 1, 0));
            int shop = dal.Insert(Menu("shop", 1, 2, 0));
            Assert.True(home > 0 && shop > home);

            // Update can move an item under another parent and change every field, including
            // Module.
            Assert.Equal(0, dal.Update(new cmsMenuDO { MenuID = shop, Title = "store", Link = "/store", Type = 2, OrderID = 3, RootLevel = 1, ParentID = home, Module = 4 }));
            cmsMenuDO read = dal.Select(new cmsMenuDO { MenuID = shop });
            Assert.Equal(("store", "/store", 2, 3, 1, home, 4), (read.Title, read.Link, read.Type, read.OrderID, read.RootLevel, read.ParentID, read.Module));
            Assert.Equal(new[] { "home", "store" }, dal.SelectAll1().Cast<cmsMenuDO>().Select(m => m.Title));
            Assert.Equal(new object[] { "home", "store" }, Titles(dal.SelectAll()));

            Assert.Equal(1, dal.Delete(new cmsMenuDO { MenuID = shop }));
            Assert.Equal(1, dal.DeleteAll());
        }

        [Fact]
        public void MenuListsInOrder()
        {
            cmsMenuDAL dal = new cmsMenuDAL();
            dal.DeleteAll();
            // The five items mix types 1 and 2, top level and parent 9, and are inserted out of
            // OrderID order.
            dal.Insert(Menu("top-b", 1, 2, 0));
            dal.Insert(Menu("top-a", 1, 1, 0));
            dal.Insert(Menu("footer", 2, 1, 0));
            dal.Insert(Menu("sub-b", 1, 5, 9));
            dal.Insert(Menu("sub-a", 2, 4, 9));

            // Selectmenu(1) filters by Type only, so sub-b (parent 9) is included; the rows sort
            // by OrderID: 1, 2, 5.
            Assert.Equal(new object[] { "top-a", "top-b", "sub-b" }, Titles(dal.Selectmenu(1)));
            // SelectMenu(9) filters by ParentID across both types: sub-a (4) comes before sub-b
            // (5).
            Assert.Equal(new object[] { "sub-a", "sub-b" }, Titles(dal.SelectMenu(9)));
            // SelectMenu(1, 9) needs both Type 1 and ParentID 9, which leaves only sub-b.
            Assert.Equal(new object[] { "sub-b" }, Titles(dal.SelectMenu(1, 9)));
        }
    }
}
