namespace QUASATOR.CMS.DO
{
    /// <summary>
    /// One row of the cmsBrand table, as the DAL reads and writes it.
    /// </summary>
    public class cmsBrandDO
    {
        public int BrandID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Logo { get; set; }
    }
}
