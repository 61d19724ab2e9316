// Stand-in for SQL Server Compact over SQLite: a command, its parameters, and the translation of
// the SQL CE forms that the program uses and SQLite lacks.
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
  public class SqlCeCommand : IDisposable
  {
    private readonly SqlCeConnection Verbindung;

    public SqlCeCommand(string commandText, SqlCeConnection connection)
    {
      CommandText = commandText;
      Verbindung = connection;
      Parameters = new SqlCeParameterCollection();
    }

    public string CommandText { get; set; }

    public SqlCeParameterCollection Parameters { get; private set; }

    public void Prepare()
    {
    }

    public int ExecuteNonQuery()
    {
      using (SqliteCommand Kommando = Erstellen())
        return Kommando.ExecuteNonQuery();
    }

    public SqlCeDataReader ExecuteReader()
    {
      SqliteCommand Kommando = Erstellen();
      SqlCeDataReader Reader = new SqlCeDataReader(Kommando.ExecuteReader(), Kommando, Verbindung);
      Verbindung.OffeneReader.Add(Reader);
      return Reader;
    }

    public void Dispose()
    {
    }

    private SqliteCommand Erstellen()
    {
      SqliteCommand Kommando = new SqliteCommand(Uebersetzen(CommandText), Verbindung.Sqlite);
      foreach (KeyValuePair<string, object> Parameter in Parameters.Werte)
        Kommando.Parameters.Add(new SqliteParameter(Parameter.Key, Parameter.Value));
      return Kommando;
    }

    /// <summary>
    /// Translates SQL CE's forms to SQLite's: "delete T where", Len(), "+" joining strings beside a
    /// literal, the INFORMATION_SCHEMA.COLUMNS query of one table, and IDENTITY columns.
    /// </summary>
    private static string Uebersetzen(string Sql)
    {
      Match Spalten = Regex.Match(Sql, @"^\s*select\s+column_name\s+from\s+information_schema\.columns\s+where\s*\(?\s*table_name\s*=\s*'(\w+)'\s*\)?\s*$", RegexOptions.IgnoreCase);
      if (Spalten.Success)
        return "select name from pragma_table_info('" + Spalten.Groups[1].Value + "') order by cid";

      Sql = Regex.Replace(Sql, @"^(\s*delete)\s+(?!from\b)", "$1 from ", RegexOptions.IgnoreCase);
      Sql = Regex.Replace(Sql, @"\bLen\(", "length(", RegexOptions.IgnoreCase);

      Match Tabelle = Regex.Match(Sql, @"^\s*create\s+table\s+(\w+)", RegexOptions.IgnoreCase);
      Match Identitaet = Regex.Match(Sql, @"\bint\s+IDENTITY\s*\(\s*(-?\d+)\s*,\s*1\s*\)", RegexOptions.IgnoreCase);
      if (Tabelle.Success && Identitaet.Success)
      {
        string Name = Tabelle.Groups[1].Value, Start = Identitaet.Groups[1].Value, Spalte = Regex.Match(Sql.Substring(0, Identitaet.Index), @"(\w+)\s*$").Groups[1].Value;
        Sql = Sql.Remove(Identitaet.Index, Identitaet.Length).Insert(Identitaet.Index, "integer");
        // SQLite numbers the first row 1; a trigger moves it to the seed, later rows follow it.
        if (Start != "1")
          Sql += "; create trigger " + Name + "_IDENTITY after insert on " + Name + " when new." + Spalte + " = 1 and (select count(*) from " + Name + ") = 1 begin update " + Name + " set " + Spalte + " = " + Start + " where " + Spalte + " = 1; end";
        return Sql;
      }
      return StringPlusVerbinden(Sql);
    }

    /// <summary>
    /// Turns a "+" outside literals into "||" where a string literal stands right before or after it.
    /// </summary>
    private static string StringPlusVerbinden(string Sql)
    {
      StringBuilder Ergebnis = new StringBuilder();
      bool InLiteral = false;
      for (int i = 0; i < Sql.Length; i++)
      {
        char Zeichen = Sql[i];
        if (Zeichen == '\'') InLiteral = !InLiteral;
        if (Zeichen == '+' && !InLiteral && (Sql.Substring(0, i).TrimEnd().EndsWith("'") || Sql.Substring(i + 1).TrimStart().StartsWith("'")))
          Ergebnis.Append("||");
        else
          Ergebnis.Append(Zeichen);
      }
      return Ergebnis.ToString();
    }
  }

  public class SqlCeParameterCollection
  {
    internal readonly List<KeyValuePair<string, object>> Werte = new List<KeyValuePair<string, object>>();

    public void Add(string parameterName, object value)
    {
      Werte.Add(new KeyValuePair<string, object>(parameterName, value));
    }

    public void AddWithValue(string parameterName, object value)
    {
      Add(parameterName, value);
    }
  }
}
