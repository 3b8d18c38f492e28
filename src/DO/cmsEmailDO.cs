using System;

namespace QUASATOR.CMS.DO
{
    /// <summary>
    /// One row of the cmsEmail table, as the DAL reads and writes it.
    /// </summary>
    public class cmsEmailDO
    {
        public int EmailID { get; set; }
        public string Email { get; set; }
        public DateTime GreateDate { get; set; }
        public int OrderID { get; set; }
    }
}
