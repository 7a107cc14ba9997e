// Stand-in for the Jet OLE DB engine, which runs on Windows alone (Mono's OleDb throws
// NotImplementedException). It opens no database: Open prints the connection string and
// ExecuteNonQuery prints its statement. The build compiles it in only off Windows.
using System;

namespace System.Data.OleDb
{
    public class OleDbConnection : IDisposable
    {
        private readonly string connectionString;

        public OleDbConnection(string connectionString)
        {
            this.connectionString = connectionString;
        }

        public void Open()
        {
            Console.WriteLine(connectionString);
        }

        public void Dispose()
        {
        }
    }

    public class OleDbCommand
    {
        private readonly string commandText;

        public OleDbCommand(string commandText, OleDbConnection connection)
        {
            this.commandText = commandText;
        }

        /// <summary>No rows are touched, so 0 comes back.</summary>
        public int ExecuteNonQuery()
        {
            Console.WriteLine(commandText);
            return 0;
        }
    }
}
