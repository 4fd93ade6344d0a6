// Stand-in for SQL Server Compact (System.Data.SqlServerCe), which is Windows-only native code.
// Only the members the forms call; the work is handed on to SQLite through Mono.Data.Sqlite.
// Like SQL Server Compact it allows a second reader while another is open, commands run while a
// transaction is pending without being enlisted, and Close more than once.
using System.Collections.Generic;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public class SqlCeConnection
    {
        internal SqliteConnection aConn;

        // WAL lets a connection write while another one still has a reader open.
        public SqlCeConnection(string ConnStr)
        {
            aConn = new SqliteConnection(ConnStr.TrimEnd(';') + ";Journal Mode=WAL");
        }

        public void Open()
        {
            aConn.Open();
        }

        public void Close()
        {
            aConn.Close();
        }

        public SqlCeTransaction BeginTransaction()
        {
            return new SqlCeTransaction(aConn.BeginTransaction());
        }
    }

    public class SqlCeTransaction
    {
        internal SqliteTransaction aTrans;

        internal SqlCeTransaction(SqliteTransaction Trans)
        {
            aTrans = Trans;
        }

        public void Commit()
        {
            aTrans.Commit();
        }

        // Rolls back a transaction still pending; a committed one is left as it is.
        public void Dispose()
        {
            aTrans.Dispose();
        }
    }

    public class SqlCeParameterCollection
    {
        internal Dictionary<string, object> Values = new Dictionary<string, object>();

        public void AddWithValue(string Name, object Value)
        {
            Values[Name] = Value;
        }

        public void Clear()
        {
            Values.Clear();
        }
    }

    public class SqlCeCommand
    {
        public SqlCeConnection Connection;
        public SqlCeTransaction Transaction;
        public string CommandText;
        public SqlCeParameterCollection Parameters = new SqlCeParameterCollection();

        // Every execution gets a command of its own, so a reader still open stays valid. It is
        // disposed when its work is done, so that Close releases the database file.
        internal SqliteCommand CreateCommand()
        {
            SqliteCommand aCommand = new SqliteCommand(CommandText, Connection.aConn);
            if (Transaction != null)
                aCommand.Transaction = Transaction.aTrans;
            foreach (KeyValuePair<string, object> aParam in Parameters.Values)
            {
                aCommand.Parameters.AddWithValue(aParam.Key, aParam.Value);
            }
            return aCommand;
        }

        public SqlCeDataReader ExecuteReader()
        {
            SqliteCommand aCommand = CreateCommand();
            return new SqlCeDataReader(aCommand, aCommand.ExecuteReader());
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand aCommand = CreateCommand())
                return aCommand.ExecuteNonQuery();
        }
    }

    public class SqlCeDataReader
    {
        SqliteCommand aCommand;
        SqliteDataReader aReader;

        internal SqlCeDataReader(SqliteCommand Command, SqliteDataReader Reader)
        {
            aCommand = Command;
            aReader = Reader;
        }

        public bool Read()
        {
            return aReader.Read();
        }

        public object this[string Name]
        {
            get { return aReader[Name]; }
        }

        public object this[int Index]
        {
            get { return aReader[Index]; }
        }

        public int FieldCount
        {
            get { return aReader.FieldCount; }
        }

        public string GetName(int Index)
        {
            return aReader.GetName(Index);
        }

        public void Close()
        {
            aReader.Close();
            aCommand.Dispose();
        }
    }

    public class SqlCeDataAdapter
    {
        public SqlCeCommand SelectCommand = new SqlCeCommand();

        public SqlCeDataAdapter(string SQL, SqlCeConnection Conn)
        {
            SelectCommand.CommandText = SQL;
            SelectCommand.Connection = Conn;
        }

        public int Fill(DataSet aDataSet, string TableName)
        {
            using (SqliteCommand aCommand = SelectCommand.CreateCommand())
                return new SqliteDataAdapter(aCommand).Fill(aDataSet, TableName);
        }
    }
}
