// Stand-in for SQL Server Compact over SQLite: the connection to one database file.
using System.Collections.Generic;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
  public class SqlCeConnection : IDisposable
  {
    internal readonly SqliteConnection Sqlite;
    internal readonly List<SqlCeDataReader> OffeneReader = new List<SqlCeDataReader>();

    public SqlCeConnection(string connectionString)
    {
      DbConnectionStringBuilder Teile = new DbConnectionStringBuilder();
      Teile.ConnectionString = connectionString;
      DataSource = (string)Teile["Data Source"];
      Sqlite = new SqliteConnection("Data Source=" + DataSource);
    }

    public string DataSource { get; private set; }

    public ConnectionState State
    {
      get { return Sqlite.State == ConnectionState.Open ? ConnectionState.Open : ConnectionState.Closed; }
    }

    public void Open()
    {
      if (State == ConnectionState.Open)
        throw new InvalidOperationException("The connection is already open.");
      Sqlite.Open();
    }

    public void Close()
    {
      foreach (SqlCeDataReader Reader in OffeneReader.ToArray()) Reader.Close();
      Sqlite.Close();
    }

    public void Dispose()
    {
      Close();
    }
  }

  public class SqlCeEngine
  {
    private readonly string Verbindungstext;

    public SqlCeEngine(string connectionString)
    {
      Verbindungstext = connectionString;
    }

    public void CreateDatabase()
    {
      // CreateFile here empties a file that already exists. SQL Server Compact's CreateDatabase
      // throws when the database file already exists.
      SqliteConnection.CreateFile(new SqlCeConnection(Verbindungstext).DataSource);
    }
  }
}
