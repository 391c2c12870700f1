// Stand-in for the SQL Server database behind Rocket.Data, which cannot run here. Entity
// Framework 4 generates its SQL with its own SQL Server provider (SqlProviderServices); this
// provider rewrites that T-SQL lightly and runs it on a SQLite file through Mono.Data.Sqlite.
// Registered in the program's config file under the invariant name "SqlServerStandIn", the
// Provider that Rocket.Data's store schema (RocketModel.ssdl) names.
using System;
using System.Data.Common;

namespace SqlServerStandIn
{
    public sealed class StandInFactory : DbProviderFactory, IServiceProvider
    {
        public static readonly StandInFactory Instance = new StandInFactory();

        static StandInFactory() { MonoEfResources.Install(); }

        public override DbConnection CreateConnection() { return new StandInConnection(); }
        public override DbCommand CreateCommand() { return new StandInCommand(null); }

        public object GetService(Type serviceType)
        {
            return serviceType == typeof(DbProviderServices) ? StandInServices.Instance : null;
        }
    }
}
