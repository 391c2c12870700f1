// Part of the SQL Server stand-in (see StandInFactory.cs).
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.Common.CommandTrees;
using System.Data.Metadata.Edm;
using System.Linq;
using System.Reflection;

namespace SqlServerStandIn
{
    /// <summary>
    /// Borrows the provider manifest and the T-SQL generation of EF4's own SqlProviderServices.
    /// </summary>
    public sealed class StandInServices : DbProviderServices
    {
        public static readonly StandInServices Instance = new StandInServices();

        // Mono's SqlClientFactory is no IServiceProvider, so the internal singleton is read.
        private static readonly DbProviderServices Sql = (DbProviderServices)typeof(DbProviderServices).Assembly
            .GetType("System.Data.SqlClient.SqlProviderServices", true)
            .GetProperty("SingletonInstance", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
            .GetValue(null, null);

        /// <summary>
        /// The token is fixed at "2008" and the connection is never read, unlike EF4's
        /// SqlProviderServices, which takes the token from the version of the server behind the
        /// connection.
        /// </summary>
        protected override string GetDbProviderManifestToken(DbConnection connection) { return "2008"; }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return Sql.GetProviderManifest(manifestToken);
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            DbCommand sql = Sql.CreateCommandDefinition(providerManifest, commandTree).CreateCommand();
            return new StandInCommandDefinition(sql.CommandText, sql.Parameters.Cast<DbParameter>().ToList(), ResultTypes(commandTree));
        }

        /// <summary>
        /// The CLR type EF expects for each result column; SQLite answers Int64 for integer keys
        /// and counts.
        /// </summary>
        private static Type[] ResultTypes(DbCommandTree tree)
        {
            TypeUsage row = null;
            if (tree is DbQueryCommandTree) row = ((CollectionType)((DbQueryCommandTree)tree).Query.ResultType.EdmType).TypeUsage;
            if (tree is DbInsertCommandTree && ((DbInsertCommandTree)tree).Returning != null) row = ((DbInsertCommandTree)tree).Returning.ResultType;
            if (tree is DbUpdateCommandTree && ((DbUpdateCommandTree)tree).Returning != null) row = ((DbUpdateCommandTree)tree).Returning.ResultType;
            var rowType = row == null ? null : row.EdmType as RowType;
            if (rowType == null) return null;
            return rowType.Properties.Select(p => p.TypeUsage.EdmType is PrimitiveType
                ? ((PrimitiveType)p.TypeUsage.EdmType).ClrEquivalentType : null).ToArray();
        }
    }

    internal sealed class StandInCommandDefinition : DbCommandDefinition
    {
        private readonly string _text;
        private readonly List<DbParameter> _parameters;
        private readonly Type[] _types;

        public StandInCommandDefinition(string text, List<DbParameter> parameters, Type[] types)
        {
            _text = text;
            _parameters = parameters;
            _types = types;
        }

        public override DbCommand CreateCommand()
        {
            var command = new StandInCommand(_types) { CommandText = _text };
            foreach (DbParameter p in _parameters)
            {
                // EF sends NULL for a renamed parameter, so the names stay as EF gives them.
                DbParameter copy = command.CreateParameter();
                copy.ParameterName = p.ParameterName;
                copy.DbType = p.DbType;
                copy.Direction = p.Direction;
                copy.Value = p.Value;
                command.Parameters.Add(copy);
            }
            return command;
        }
    }
}
