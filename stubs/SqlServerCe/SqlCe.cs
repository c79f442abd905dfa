/*
 * Stand-in for SQL Server Compact (System.Data.SqlServerCe), which no registry serves. It holds
 * only the members that Inference_Engine calls or disposes and hands the work on to
 * Microsoft.Data.Sqlite, so the .sdf file it opens is a SQLite database.
 */
using System.IO;
using Microsoft.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// |DataDirectory| is AppDomain's "DataDirectory" when set, else the program's base directory;
    /// the \ in the path becomes the platform's separator.
    /// </summary>
    public class SqlCeConnection
    {
        internal readonly SqliteConnection inner;

        public SqlCeConnection(string connectionString)
        {
            string dir = AppDomain.CurrentDomain.GetData("DataDirectory") as string ?? AppContext.BaseDirectory;
            inner = new SqliteConnection(connectionString.Replace('\\', Path.DirectorySeparatorChar)
                .Replace("|DataDirectory|", dir.TrimEnd(Path.DirectorySeparatorChar)));
        }

        public void Open() => inner.Open();

        public void Close() => inner.Close();
    }

    public class SqlCeCommand : IDisposable
    {
        readonly SqliteCommand inner;

        public SqlCeCommand(string commandText, SqlCeConnection connection)
        {
            inner = new SqliteCommand(commandText, connection.inner);
        }

        public SqliteParameterCollection Parameters => inner.Parameters;

        public SqlCeDataReader ExecuteReader() => new SqlCeDataReader(inner.ExecuteReader());

        public void Dispose() => inner.Dispose();
    }

    public class SqlCeDataReader : IDisposable
    {
        readonly SqliteDataReader inner;

        internal SqlCeDataReader(SqliteDataReader reader)
        {
            inner = reader;
        }

        public bool Read() => inner.Read();

        public int GetInt32(int ordinal) => inner.GetInt32(ordinal);

        public void Dispose() => inner.Dispose();
    }
}
