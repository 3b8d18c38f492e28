namespace QUASATOR.CMS.DO
{
    /// <summary>
    /// One row of the cmsProductProperty table, as the DAL reads and writes it.
    /// </summary>
    public class cmsProductPropertyDO
    {
        public int ProductPropertyID { get; set; }
        public int ProductID { get; set; }
        public int PropertyID { get; set; }
        public string Value { get; set; }
    }
}
