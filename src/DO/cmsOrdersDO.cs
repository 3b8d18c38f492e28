using System;

namespace QUASATOR.CMS.DO
{
    /// <summary>
    /// One row of the cmsOrders table, as the DAL reads and writes it.
    /// </summary>
    public class cmsOrdersDO
    {
        public int Id { get; set; }
        public int CustomerId { get; set; }
        public DateTime CreateDate { get; set; }
        public bool IsEnable { get; set; }
        public bool Status { get; set; }
        public DateTime DateOfStart { get; set; }
        public DateTime DateOfFisnish { get; set; }
        public string Address { get; set; }
        public string Note { get; set; }
        public string Phone { get; set; }
        public bool IsView { get; set; }
    }
}
