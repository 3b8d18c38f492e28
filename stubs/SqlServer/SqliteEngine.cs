// A stand-in for SQL Server, for running and testing the DAL here: the SQL side. It runs the
// schema script's tables in an in-memory SQLite database, keeps its stored procedures, and runs
// their statements (and sp_executesql's) in SQLite, one request at a time.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    /// <summary>An error SQL Server itself would raise, with its number.</summary>
    sealed class ServerError : Exception
    {
        public ServerError(int number, string message) : base(message) => Number = number;

        public int Number { get; }
    }

    /// <summary>
    /// A stored procedure of the script: its name, parameters (those declared "= NULL" also in
    /// NullDefaults) and statements.
    /// </summary>
    sealed class Procedure
    {
        public string Name;
        public List<string> Parameters = new List<string>();
        public HashSet<string> NullDefaults = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        public List<string> Statements = new List<string>();
    }

    sealed class SqliteEngine
    {
        const int SqliteErrorNumber = 50000;

        static readonly Regex BatchSeparator = new Regex(@"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase);
        static readonly Regex CommentLine = new Regex(@"^\s*--.*$", RegexOptions.Multiline);
        static readonly Regex Identity = new Regex(@"\bint\s+IDENTITY\s*\(\s*1\s*,\s*1\s*\)\s+PRIMARY\s+KEY", RegexOptions.IgnoreCase);
        static readonly Regex CreateProcedure = new Regex(@"^CREATE\s+PROCEDURE\s+(\w+)(.*?)\bAS\b(.*)$", RegexOptions.Singleline | RegexOptions.IgnoreCase);
        /// <summary>
        /// A parameter is optional only when it is declared "= NULL". One with any other default,
        /// such as "= 0", counts as required, so a call that omits it fails with error 201, whereas
        /// SQL Server would use that default.
        /// </summary>
        static readonly Regex Parameter = new Regex(@"(@\w+)\s+\w+(\s*\(\s*\d+\s*\))?(\s*=\s*NULL\b)?", RegexOptions.IgnoreCase);

        readonly SqliteConnection connection = new SqliteConnection("Data Source=:memory:");
        readonly Dictionary<string, Procedure> procedures = new Dictionary<string, Procedure>(StringComparer.OrdinalIgnoreCase);
        readonly object gate = new object();

        /// <summary>
        /// Runs the script's CREATE TABLE batches and keeps its CREATE PROCEDURE batches.
        /// </summary>
        public SqliteEngine(string script)
        {
            connection.Open();
            foreach (string part in BatchSeparator.Split(script))
            {
                string batch = CommentLine.Replace(part, "").Trim();
                if (batch.Length == 0)
                    continue;
                Match procedure = CreateProcedure.Match(batch);
                if (procedure.Success)
                {
                    Procedure kept = new Procedure { Name = procedure.Groups[1].Value };
                    foreach (Match parameter in Parameter.Matches(procedure.Groups[2].Value))
                    {
                        kept.Parameters.Add(parameter.Groups[1].Value);
                        if (parameter.Groups[3].Success)
                            kept.NullDefaults.Add(parameter.Groups[1].Value);
                    }
                    // The body is split on semicolons, so a body without them runs as one SQLite
                    // command; SQL Server needs no such separators.
                    kept.Statements.AddRange(procedure.Groups[3].Value.Split(';').Select(s => s.Trim()).Where(s => s.Length > 0));
                    procedures[kept.Name] = kept;
                }
                else if (batch.StartsWith("CREATE TABLE", StringComparison.OrdinalIgnoreCase))
                {
                    using SqliteCommand command = connection.CreateCommand();
                    command.CommandText = Identity.Replace(batch, "INTEGER PRIMARY KEY AUTOINCREMENT");
                    command.ExecuteNonQuery();
                }
                else
                    throw new NotSupportedException("The stand-in runs CREATE TABLE and CREATE PROCEDURE batches only: " + batch);
            }
        }

        /// <summary>
        /// Runs one RPC request and writes its answer; an error ends the call as SQL Server's
        /// would, with whatever came before it kept.
        /// </summary>
        public void Execute(byte[] message, TokenWriter answer)
        {
            lock (gate)
            {
                // Any error ends the whole call and skips the rest of the procedure, whereas SQL
                // Server goes on after a statement-level error such as a constraint violation.
                try
                {
                    RpcRequest request = RpcRequest.Parse(message);
                    int status = request.Name == null ? ExecuteSql(request, answer) : Call(request, answer);
                    answer.ReturnStatus(status);
                    answer.Done(0xFE, 0, 0x00E0, 0);
                }
                catch (Exception e) when (e is ServerError || e is SqliteException || e is NotSupportedException)
                {
                    answer.Error((e as ServerError)?.Number ?? SqliteErrorNumber, e.Message);
                    answer.Done(0xFF, 0x0002, 0, 0);
                    answer.ReturnStatus(0);
                    answer.Done(0xFE, 0x0002, 0x00E0, 0);
                }
            }
        }

        /// <summary>
        /// sp_executesql: the statement text, its declarations, then the named values.
        /// </summary>
        int ExecuteSql(RpcRequest request, TokenWriter answer)
        {
            List<(string, object)> values = request.Parameters.Skip(2).Select(p => (p.Name, p.Value)).ToList();
            Run((string)request.Parameters[0].Value, values, answer);
            return 0;
        }

        int Call(RpcRequest request, TokenWriter answer)
        {
            if (!procedures.TryGetValue(request.Name, out Procedure procedure))
                throw new ServerError(2812, $"Could not find stored procedure '{request.Name}'.");
            List<(string, object)> values = new List<(string, object)>();
            foreach (string name in procedure.Parameters)
            {
                RpcParameter sent = request.Parameters.FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
                bool useDefault = sent == null || sent.IsDefault;
                if (useDefault && !procedure.NullDefaults.Contains(name))
                    throw new ServerError(201, $"Procedure or function '{procedure.Name}' expects parameter '{name}', which was not supplied.");
                values.Add((name, useDefault ? DBNull.Value : sent.Value));
            }
            foreach (string statement in procedure.Statements)
            {
                if (statement.StartsWith("RETURN", StringComparison.OrdinalIgnoreCase))
                    return Return(statement.Substring("RETURN".Length));
                Run(statement, values, answer);
            }
            return 0;
        }

        /// <summary>RETURN expr, with SQL Server's functions read as SQLite's.</summary>
        int Return(string expression)
        {
            using SqliteCommand command = connection.CreateCommand();
            // @@ERROR always reads 0 here, whereas SQL Server gives the number of the last
            // statement's error.
            command.CommandText = "SELECT " + expression
                .Replace("SCOPE_IDENTITY()", "last_insert_rowid()", StringComparison.OrdinalIgnoreCase)
                .Replace("@@ROWCOUNT", "changes()", StringComparison.OrdinalIgnoreCase)
                .Replace("@@ERROR", "0", StringComparison.OrdinalIgnoreCase);
            return Convert.ToInt32(command.ExecuteScalar());
        }

        /// <summary>
        /// Runs one statement: a SELECT answers a result set, any other its rows-affected count.
        /// </summary>
        void Run(string sql, List<(string Name, object Value)> values, TokenWriter answer)
        {
            using SqliteCommand command = connection.CreateCommand();
            command.CommandText = sql;
            foreach ((string name, object value) in values)
                command.Parameters.AddWithValue(name, value);
            if (!sql.StartsWith("SELECT", StringComparison.OrdinalIgnoreCase))
            {
                answer.Done(0xFF, 0x0011, 0, command.ExecuteNonQuery());
                return;
            }
            using SqliteDataReader reader = command.ExecuteReader();
            (string Name, ColumnType Type)[] columns = Enumerable.Range(0, reader.FieldCount)
                .Select(i => (reader.GetName(i), TypeOf(reader.GetDataTypeName(i))))
                .ToArray();
            answer.ColumnMetadata(columns);
            int rows = 0;
            for (; reader.Read(); rows++)
                answer.Row(columns, columns.Select((column, i) => reader.IsDBNull(i) ? null : Read(reader, i, column.Type)).ToArray());
            answer.Done(0xFF, 0x0011, 0x00C1, rows);
        }

        /// <summary>A result column's type, from the table column's declared type.</summary>
        static ColumnType TypeOf(string declared)
        {
            // Declared types not listed, such as varchar(50), come back as nvarchar(max), whereas
            // SQL Server describes a column with its own type and length.
            switch (declared.Split('(')[0].Trim().ToLowerInvariant())
            {
                case "int":
                case "integer": return ColumnType.Int;
                case "bigint": return ColumnType.BigInt;
                case "bit": return ColumnType.Bit;
                case "float": return ColumnType.Float;
                case "datetime": return ColumnType.DateTime;
                default: return ColumnType.NVarCharMax;
            }
        }

        static object Read(SqliteDataReader reader, int i, ColumnType type)
        {
            switch (type)
            {
                case ColumnType.Int: return reader.GetInt32(i);
                case ColumnType.BigInt: return reader.GetInt64(i);
                case ColumnType.Bit: return reader.GetBoolean(i);
                case ColumnType.Float: return reader.GetDouble(i);
                case ColumnType.DateTime: return reader.GetDateTime(i);
                default: return reader.GetString(i);
            }
        }
    }
}
