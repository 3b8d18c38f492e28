using System;

namespace QUASATOR.CMS.DO
{
    /// <summary>
    /// One row of the cmsPromotion table, as the DAL reads and writes it.
    /// </summary>
    public class cmsPromotionDO
    {
        public int PromotionID { get; set; }
        public int ProductID { get; set; }
        public long OldPrice { get; set; }
        public long SalePrice { get; set; }
        public DateTime From { get; set; }
        public DateTime To { get; set; }
        public bool IsHomePage { get; set; }
        public bool IsAcitve { get; set; }
        public bool IsFinished { get; set; }
        public int OrderID { get; set; }
        public DateTime GreateDate { get; set; }
    }
}
