// The DAL used as its callers use it, against a running SQL Server stand-in (see README.md):
// dotnet run --project example [port]
using System;
using System.Data;
using QUASATOR.CMS.DAL;
using QUASATOR.CMS.DO;

namespace Example
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            // The port stays text and goes into the connection string as given; "Server=host,port"
            // is SqlClient's form for a TCP port, so with no argument the program connects to
            // 1433.
            string port = args.Length > 0 ? args[0] : "1433";
            // This is set before the first DAL call because BaseDAL opens a new connection on this
            // static string for each command. No database is named, so the login's default
            // database is used.
            BaseDAL.ConnectionString = $"Server=127.0.0.1,{port};User ID=cms;Password=cms";

            cmsBrandDAL brands = new cmsBrandDAL();
            // The int that Insert returns is kept as the new brand's key and passed back as
            // BrandID to Update, Select and Delete below.
            int acme = brands.Insert(new cmsBrandDO { Name = "Acme", Description = "Hand tools", Logo = "acme.png" });
            int bolt = brands.Insert(new cmsBrandDO { Name = "Bolt", Description = "Nuts and bolts", Logo = "bolt.png" });
            Console.WriteLine($"Insert: brands {acme} and {bolt}");
            foreach (cmsBrandDO brand in brands.SelectAll1())
                Console.WriteLine($"SelectAll1: {brand.BrandID} {brand.Name} ({brand.Description})");
            // Update's int result is printed as an error code, not as a row count.
            int error = brands.Update(new cmsBrandDO { BrandID = acme, Name = "Acme Ltd", Description = "Hand and power tools", Logo = "acme.png" });
            Console.WriteLine($"Update: error code {error}");
            cmsBrandDO changed = brands.Select(new cmsBrandDO { BrandID = acme });
            Console.WriteLine($"Select: {changed.BrandID} {changed.Name} ({changed.Description})");
            Console.WriteLine($"Delete: {brands.Delete(new cmsBrandDO { BrandID = bolt })} row(s) deleted");

            cmsCustomerDAL customers = new cmsCustomerDAL();
            int customer = customers.Insert(new cmsCustomerDO
            {
                FullName = "Ann Lee", UserName = "ann", Password = "secret", Sex = false,
                Brithday = new DateTime(1990, 5, 17), Email = "ann@example.org", Phone = "555-0100",
                Address = "1 Main St", RegisterDay = DateTime.Today, IsEnable = true, IsVangLai = false,
            });
            Console.WriteLine($"Insert: customer {customer}");
            // Both calls use the same user name, one with the stored password and one with
            // another, so the first should return the customer's row and the second none.
            DataTable right = customers.SelectLogin("ann", "secret");
            DataTable wrong = customers.SelectLogin("ann", "guess");
            // Rows[0] requires that the right password matched a row; an empty table throws here.
            Console.WriteLine($"SelectLogin right password: {right.Rows.Count} row(s), Id {right.Rows[0]["Id"]}");
            Console.WriteLine($"SelectLogin wrong password: {wrong.Rows.Count} row(s)");
        }
    }
}
