// Stand-in for OLE DB's Jet provider, which Mono lacks ("OleDb is not implemented"). Only the
// types and members that DBManager.cs and Teedb.cs call, each handing on to Mono.Data.Sqlite:
// the file named by "Data Source=" is opened as an SQLite database, and when it doesn't exist yet
// it is created from teeboost.sql in the program's folder, with COUNTER read as INTEGER.
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public enum OleDbType { Date }

    public class OleDbConnection : IDisposable
    {
        internal readonly SqliteConnection Sqlite;
        private readonly string file;

        public OleDbConnection(string connectionString)
        {
            file = Regex.Match(connectionString, "Data Source=([^;]*)").Groups[1].Value;
            Sqlite = new SqliteConnection("Data Source=" + file);
        }

        public void Open()
        {
            bool isNew = !File.Exists(file);
            Sqlite.Open();
            if (isNew)
            {
                string schema = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "teeboost.sql"));
                using (SqliteCommand cmd = new SqliteCommand(Regex.Replace(schema, @"\bCOUNTER\b", "INTEGER"), Sqlite))
                {
                    cmd.ExecuteNonQuery();
                }
            }
        }

        public void Dispose()
        {
            Sqlite.Dispose();
        }
    }

    // Nothing in the program opens a transaction, so the callers only ever pass null.
    public class OleDbTransaction
    {
    }

    public class OleDbParameter
    {
        internal readonly SqliteParameter Sqlite;

        internal OleDbParameter(SqliteParameter sqlite)
        {
            Sqlite = sqlite;
        }

        public object Value
        {
            set { Sqlite.Value = value; }
        }
    }

    public class OleDbParameterCollection
    {
        private readonly SqliteParameterCollection parameters;

        internal OleDbParameterCollection(SqliteParameterCollection parameters)
        {
            this.parameters = parameters;
        }

        public OleDbParameter this[string name]
        {
            get { return new OleDbParameter(parameters[name]); }
        }

        public OleDbParameter Add(string name, OleDbType type)
        {
            return new OleDbParameter(parameters.Add(name, DbType.DateTime));
        }

        public OleDbParameter AddWithValue(string name, object value)
        {
            return new OleDbParameter(parameters.AddWithValue(name, value));
        }
    }

    public class OleDbCommand
    {
        private readonly SqliteCommand cmd;

        public OleDbCommand(string query, OleDbConnection cnn) : this(query, cnn, null) { }

        public OleDbCommand(string query, OleDbConnection cnn, OleDbTransaction trans)
        {
            cmd = new SqliteCommand(query, cnn.Sqlite);
            Parameters = new OleDbParameterCollection(cmd.Parameters);
        }

        public OleDbParameterCollection Parameters { get; private set; }

        public int ExecuteNonQuery()
        {
            return cmd.ExecuteNonQuery();
        }

        public object ExecuteScalar()
        {
            return cmd.ExecuteScalar();
        }

        public OleDbDataReader ExecuteReader()
        {
            return new OleDbDataReader(cmd.ExecuteReader());
        }
    }

    public class OleDbDataReader : IDisposable
    {
        private readonly SqliteDataReader reader;

        internal OleDbDataReader(SqliteDataReader reader)
        {
            this.reader = reader;
        }

        public bool HasRows
        {
            get { return reader.HasRows; }
        }

        public object this[string name]
        {
            get { return reader[name]; }
        }

        public bool Read()
        {
            return reader.Read();
        }

        public void Dispose()
        {
            reader.Dispose();
        }
    }
}
