namespace QUASATOR.CMS.DO
{
    /// <summary>
    /// One row of the cmsMenu table, as the DAL reads and writes it.
    /// </summary>
    public class cmsMenuDO
    {
        public int MenuID { get; set; }
        public string Title { get; set; }
        public string Link { get; set; }
        public int Type { get; set; }
        public int OrderID { get; set; }
        public int RootLevel { get; set; }
        public int ParentID { get; set; }
        public int Module { get; set; }
    }
}
