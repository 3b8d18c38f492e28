namespace QUASATOR.CMS.DO
{
    /// <summary>
    /// One row of the cmsOrigin table, as the DAL reads and writes it.
    /// </summary>
    public class cmsOriginDO
    {
        public int OriginID { get; set; }
        public string Origin { get; set; }
        public string Description { get; set; }
    }
}
