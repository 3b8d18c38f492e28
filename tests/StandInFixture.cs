using System;
using System.IO;
using QUASATOR.CMS.DAL;
using SqlServerStandIn;
using Xunit;

namespace Cms.Dal.Tests
{
    /// <summary>
    /// Starts the SQL Server stand-in on a free port with src/Schema.sql and points the DAL at it.
    /// </summary>
    public sealed class StandInFixture
    {
        public StandInFixture()
        {
            TdsServer server = TdsServer.Start(0, Path.Combine(AppContext.BaseDirectory, "Schema.sql"));
            BaseDAL.ConnectionString = $"Server=127.0.0.1,{server.Port};User ID=cms;Password=cms";
        }
    }

    /// <summary>The tests share one database, so they run one at a time.</summary>
    [CollectionDefinition("Database")]
    public sealed class DatabaseCollection : ICollectionFixture<StandInFixture>
    {
    }
}
