using System;

namespace QUASATOR.CMS.DO
{
    /// <summary>
    /// One row of the cmsCustomer table, as the DAL reads and writes it.
    /// </summary>
    public class cmsCustomerDO
    {
        public int Id { get; set; }
        public string FullName { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public bool Sex { get; set; }
        public DateTime Brithday { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }
        public string Address { get; set; }
        public DateTime RegisterDay { get; set; }
        public bool IsEnable { get; set; }
        public bool IsVangLai { get; set; }
    }
}
