namespace QUASATOR.CMS.DO
{
    /// <summary>
    /// One row of the cmsProperties table, as the DAL reads and writes it.
    /// </summary>
    public class cmsPropertiesDO
    {
        public int PropertyID { get; set; }
        public string PropertyName { get; set; }
        public string PropertyType { get; set; }
        public int ProductCategoryID { get; set; }
        public string PropertyCode { get; set; }
    }
}
