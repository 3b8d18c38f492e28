namespace QUASATOR.CMS.DO
{
    /// <summary>
    /// One row of the cmsOrderDetails table, as the DAL reads and writes it.
    /// </summary>
    public class cmsOrderDetailsDO
    {
        public int Id { get; set; }
        public int OrderId { get; set; }
        public int ProductId { get; set; }
        public double Price { get; set; }
        public double Qty { get; set; }
    }
}
