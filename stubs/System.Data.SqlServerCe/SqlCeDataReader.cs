// Stand-in for SQL Server Compact over SQLite: a reader that returns SQLite's values as SQL CE does.
using System.Data.SqlTypes;
using System.Globalization;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
  public class SqlCeDataReader
  {
    private readonly SqliteDataReader Reader;
    private readonly SqliteCommand Kommando;
    private readonly SqlCeConnection Verbindung;

    internal SqlCeDataReader(SqliteDataReader _Reader, SqliteCommand _Kommando, SqlCeConnection _Verbindung)
    {
      Reader = _Reader;
      Kommando = _Kommando;
      Verbindung = _Verbindung;
    }

    public int FieldCount
    {
      get { return Reader.FieldCount; }
    }

    public bool Read()
    {
      return Reader.Read();
    }

    public void Close()
    {
      Reader.Close();
      Kommando.Dispose();
      Verbindung.OffeneReader.Remove(this);
    }

    public bool IsDBNull(int i)
    {
      return Reader.IsDBNull(i);
    }

    public string GetString(int i)
    {
      return Convert.ToString(Wert(i), CultureInfo.InvariantCulture);
    }

    public short GetInt16(int i)
    {
      return Convert.ToInt16(Wert(i), CultureInfo.InvariantCulture);
    }

    public int GetInt32(int i)
    {
      return Convert.ToInt32(Wert(i), CultureInfo.InvariantCulture);
    }

    public bool GetBoolean(int i)
    {
      return Convert.ToBoolean(Wert(i), CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// A numeric(p,s) column gives its value with s decimals, as SQL CE does: 1.5 in numeric(10,3)
    /// is 1.500.
    /// </summary>
    public decimal GetDecimal(int i)
    {
      decimal Zahl = Convert.ToDecimal(Wert(i), CultureInfo.InvariantCulture);
      Match Typ = Regex.Match(Reader.GetDataTypeName(i) ?? "", @"\(\s*\d+\s*,\s*(\d+)\s*\)");
      if (!Typ.Success) return Zahl;
      int Stellen = Convert.ToInt32(Typ.Groups[1].Value);
      return Math.Round(Zahl, Stellen) + new decimal(0, 0, 0, false, (byte)Stellen);
    }

    public SqlDecimal GetSqlDecimal(int i)
    {
      return new SqlDecimal(GetDecimal(i));
    }

    /// <summary>
    /// SQL CE's typed getters throw on NULL.
    /// </summary>
    private object Wert(int i)
    {
      if (Reader.IsDBNull(i)) throw new SqlNullValueException();
      return Reader.GetValue(i);
    }
  }
}
