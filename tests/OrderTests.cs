/*
 * Exercises the order and order-line data-access classes. Orders checks that dates with seconds
 * and the text fields survive insert and update. OrderLines checks that fractional prices and
 * quantities round-trip as doubles. LinesOfOneOrder checks that GetByOrderId returns only one
 * order's lines. As elsewhere, Update is expected to return 0, and Delete and DeleteAll the count
 * of rows removed.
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
    public class OrderTests
    {
        [Fact]
        public void Orders()
        {
            cmsOrdersDAL dal = new cmsOrdersDAL();
            dal.DeleteAll();
            DateTime created = new DateTime(2026, 11, 20, 14, 0, 30);
            cmsOrdersDO order = new cmsOrdersDO
            {
                CustomerId = 1, CreateDate = created, IsEnable = true, Status = false, DateOfStart = created,
                DateOfFisnish = created.AddDays(3), Address = "1 Main St", Note = "Ring twice", Phone = "555-0100", IsView = false,
            };
            // The same object is inserted twice with Id still unset, and the second row differs
            // only in having CustomerId 2.
            int first = dal.Insert(order);
            order.CustomerId = 2;
            int second = dal.Insert(order);
            Assert.True(first > 0 && second > first);

            // CustomerId is still 2 from the second insert, so the update also gives row first
            // CustomerId 2, as the read below expects.
            order.Id = first;
            order.Status = true;
            order.DateOfFisnish = created.AddDays(5);
            order.Note = "Left at the door";
            order.IsView = true;
            Assert.Equal(0, dal.Update(order));
            cmsOrdersDO read = dal.Select(new cmsOrdersDO { Id = first });
            Assert.Equal((2, created, true, true, created, created.AddDays(5), "1 Main St", "Left at the door", "555-0100", true),
                (read.CustomerId, read.CreateDate, read.IsEnable, read.Status, read.DateOfStart, read.DateOfFisnish, read.Address, read.Note, read.Phone, read.IsView));
            Assert.Equal(new[] { first, second }, dal.SelectAll1().Cast<cmsOrdersDO>().Select(o => o.Id));
            Assert.Equal(typeof(DateTime), dal.SelectAll().Columns["DateOfFisnish"].DataType);

            Assert.Equal(1, dal.Delete(new cmsOrdersDO { Id = second }));
            Assert.Equal(1, dal.DeleteAll());
        }

        [Fact]
        public void OrderLines()
        {
            cmsOrderDetailsDAL dal = new cmsOrderDetailsDAL();
            dal.DeleteAll();
            // Prices such as 19.99 and 0.1 and a Qty of 1.5 need a floating-point column, and the
            // checks below compare them as exact doubles.
            int first = dal.Insert(new cmsOrderDetailsDO { OrderId = 1, ProductId = 10, Price = 19.99, Qty = 2 });
            int second = dal.Insert(new cmsOrderDetailsDO { OrderId = 1, ProductId = 11, Price = 0.1, Qty = 1.5 });
            Assert.True(first > 0 && second > first);

            Assert.Equal(0, dal.Update(new cmsOrderDetailsDO { Id = first, OrderId = 2, ProductId = 12, Price = 24.5, Qty = 0.25 }));
            cmsOrderDetailsDO read = dal.Select(new cmsOrderDetailsDO { Id = first });
            Assert.Equal((2, 12, 24.5, 0.25), (read.OrderId, read.ProductId, read.Price, read.Qty));
            // Listed in ID order: first (now 24.5), then second (0.1).
            Assert.Equal(new[] { 24.5, 0.1 }, dal.SelectAll1().Cast<cmsOrderDetailsDO>().Select(l => l.Price));
            Assert.Equal(typeof(double), dal.SelectAll().Columns["Qty"].DataType);

            Assert.Equal(1, dal.Delete(new cmsOrderDetailsDO { Id = second }));
            Assert.Equal(1, dal.DeleteAll());
        }

        [Fact]
        public void LinesOfOneOrder()
        {
            cmsOrderDetailsDAL dal = new cmsOrderDetailsDAL();
            dal.DeleteAll();
            dal.Insert(new cmsOrderDetailsDO { OrderId = 1, ProductId = 10, Price = 1, Qty = 1 });
            dal.Insert(new cmsOrderDetailsDO { OrderId = 2, ProductId = 20, Price = 2, Qty = 2 });
            dal.Insert(new cmsOrderDetailsDO { OrderId = 1, ProductId = 30, Price = 3, Qty = 3 });

            // GetByOrderId(1) skips the order-2 line and keeps insert order: product 10, then
            // product 30.
            Assert.Equal(new object[] { 10, 30 }, dal.GetByOrderId(1).Rows.Cast<DataRow>().Select(r => r["ProductId"]));
        }
    }
}
