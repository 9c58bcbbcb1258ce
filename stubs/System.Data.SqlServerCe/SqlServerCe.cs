// Stand-in for SQL Server Compact (System.Data.SqlServerCe), which runs only on Windows and which
// no registry here serves. It holds only what DAL/Note.cs calls and hands the work on to
// Microsoft.Data.Sqlite, so the database file it opens is an SQLite file.
using System.Data.Common;
using System.IO;
using Microsoft.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public class SqlCeConnection : SqliteConnection
    {
        public SqlCeConnection(string connectionString)
            : base(ToSqlite(connectionString))
        {
        }

        /// <summary>
        /// Takes only Data Source. |DataDirectory| is the AppDomain's "DataDirectory" data where set,
        /// else the application's base directory; a backslash is a separator. As with SQL Server
        /// Compact, a missing file is an error when the connection opens.
        /// </summary>
        private static string ToSqlite(string connectionString)
        {
            DbConnectionStringBuilder given = new DbConnectionStringBuilder();
            given.ConnectionString = connectionString;
            string source = ((string)given["Data Source"]).Replace('\\', Path.DirectorySeparatorChar);
            if (source.StartsWith("|DataDirectory|"))
            {
                string directory = AppDomain.CurrentDomain.GetData("DataDirectory") as string ?? AppContext.BaseDirectory;
                source = Path.Combine(directory, source.Substring("|DataDirectory|".Length).TrimStart(Path.DirectorySeparatorChar));
            }
            SqliteConnectionStringBuilder sqlite = new SqliteConnectionStringBuilder();
            sqlite.DataSource = source;
            sqlite.Mode = SqliteOpenMode.ReadWrite;
            return sqlite.ToString();
        }
    }

    public class SqlCeCommand : SqliteCommand
    {
    }

    public class SqlCeDataAdapter : DbDataAdapter
    {
        public SqlCeDataAdapter(SqlCeCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }
    }
}
