// A stand-in for SQL Server, for running and testing the DAL here, where SQL Server can't run.
// System.Data.SqlClient talks TDS to it on 127.0.0.1; it runs the schema script's tables and
// stored procedures on an in-memory SQLite database.
using System;
using System.IO;
using System.Threading;

namespace SqlServerStandIn
{
    public static class Program
    {
        /// <summary>
        /// dotnet run --project stubs/SqlServer [port] [script]: port 1433 and src/Schema.sql
        /// unless given; serves until stopped.
        /// </summary>
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 1433;
            string script = args.Length > 1 ? args[1] : Path.Combine("src", "Schema.sql");
            TdsServer server = TdsServer.Start(port, script);
            Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1:{server.Port} with {script}");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
