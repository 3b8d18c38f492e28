namespace QUASATOR.CMS.DO
{
    /// <summary>
    /// One row of the cmsProductCategory table, as the DAL reads and writes it.
    /// </summary>
    public class cmsProductCategoryDO
    {
        public int ProductCategoryID { get; set; }
        public string ProductCategoryCode { get; set; }
        public string ProductCategoryTitle { get; set; }
        public string Description { get; set; }
        public int OrderID { get; set; }
        public int ParentID { get; set; }
        public bool IsHomePage { get; set; }
    }
}
