/*
 * Keeps a SQL Server Compact database for parts, storage places, suppliers, projects and external
 * tools, and gives a Windows Forms front end one object for reading and changing it. The caller
 * supplies the connection, and each public method opens it, runs its commands and closes it again
 * before returning. All methods share one command field and one reader field, so each step
 * replaces the object the previous step left there. AktuellHalten is the start-up path: it counts
 * each table's columns and hands the count to a per-table update check. Copy and delete methods
 * learn column names and IDs in earlier queries and build the later SQL from them.
 */
using System.Data.SqlServerCe;
using System.Data;
using System.Windows.Forms;

namespace Bauteileverwaltung
{
  internal class DB
  {
    /// <summary>
    /// Connection supplied by the caller; every public method opens it at the start and closes it
    /// at the end, so it must be closed whenever a method is called.
    /// </summary>
    private SqlCeConnection SQLVerbindung = null;
    /// <summary>
    /// Scratch reader shared by all methods; each query assigns a new one, and most methods leave
    /// it unclosed until the connection closes.
    /// </summary>
    private SqlCeDataReader SQLReader = null;
    /// <summary>
    /// Scratch command shared by all methods, replaced or, in the Hinzufuegen methods, given new
    /// CommandText for each step.
    /// </summary>
    private SqlCeCommand SQLKommando = null;

    // *******************************************************************************

    public DB(SqlCeConnection _SQLVerbindung)
    {
      // Only stores the connection; nothing is opened until a method runs.
      SQLVerbindung = _SQLVerbindung;
    }

    // *******************************************************************************

    /// <summary>
    /// Prüft ob ein update der Datenbank nötig ist.
    /// </summary>
    /// <param name="_TextOhneKategorie">Der Text für "Ohne Kategorie"</param>
    public void AktuellHalten(string _TextOhneKategorie)
    {
      // Column count of the table being checked, passed to its Update method.
      int Spalten = 0;
      // Each table gets a do-while: the column count is read first, then the matching Update
      // method decides whether another pass is needed. Returning true ends the loop after one
      // pass.
      SQLVerbindung.Open();

      // Tabelle Artikel
      do { Spalten = AnzahlSpalten("Artikel"); } while (!this.UpdateArtikel(Spalten));

      // Tabelle Bauform
      do { Spalten = AnzahlSpalten("Bauform"); } while (!this.UpdateBauform(Spalten));

      // Tabelle Kategorie
      SQLKommando = new SqlCeCommand("select Name from Kategorie where ID='0'", this.SQLVerbindung);
      // Looks for the category row whose ID is '0'.
      SQLReader = SQLKommando.ExecuteReader();
      // No row with ID 0 means the fallback category is missing, so the command is replaced by an
      // insert carrying the caller's text.
      if (!SQLReader.Read())
      {
        SQLKommando = new SqlCeCommand("insert into Kategorie (Name) values(@Name)", this.SQLVerbindung);
        SQLKommando.Parameters.Add("@Name", _TextOhneKategorie);
      }
      // Runs whichever command SQLKommando holds at this point: the insert when no ID 0 row came
      // back, otherwise the select from above again.
      SQLKommando.ExecuteNonQuery();
      // The Kategorie column count is read only after the fallback row has been handled.
      do { Spalten = AnzahlSpalten("Kategorie"); } while (!this.UpdateKategorie(Spalten));

      // Tabelle Lagerplatz
      do { Spalten = AnzahlSpalten("Lagerplatz"); } while (!this.UpdateLagerplatz(Spalten));

      // Tabelle Lieferanten
      do { Spalten = AnzahlSpalten("Lieferanten"); } while (!this.UpdateLieferanten(Spalten));

      // Tabelle Preise
      do { Spalten = AnzahlSpalten("Preise"); } while (!this.UpdatePreise(Spalten));

      // Tabelle ProjektDaten
      do { Spalten = AnzahlSpalten("ProjektDaten"); } while (!this.UpdateProjektDaten(Spalten));

      // Tabelle Projekte
      do { Spalten = AnzahlSpalten("Projekte"); } while (!this.UpdateProjekte(Spalten));

      // Tabelle TechnischeInformationen
      do { Spalten = AnzahlSpalten("TechnischeInformationen"); } while (!this.UpdateTechnischeInformationen(Spalten));

      // The connection is closed only when all nine table loops have finished.
      SQLVerbindung.Close();
    }

    // *******************************************************************************

    /// <summary>
    /// Kopiert einen Artikel
    /// </summary>
    /// <param name="_Bezeichnung">Die Bezeichnung des Artikels</param>
    /// <param name="_Artikel_IDUrsprung">Die ID des zu kopierenfen Artikels</param>
    public void ArtikelKopieren(string _Bezeichnung, int _Artikel_IDUrsprung)
    {
      // Spalten collects the target column names and NewSpalten the matching select expressions,
      // both comma-separated with a trailing comma.
      string Spalten = "", NewSpalten = "";
      // Stays 0 when no copied row is found by the MAX(ID) lookup.
      int ArtikelID = 0;
      SQLVerbindung.Open();
      // Alle Datensätze aus der Tabelle Artikel mit den entsprechenden Bauteile_ID's...
      this.SQLKommando = new SqlCeCommand("SELECT COLUMN_NAME FROM INFORMATION_SCHEMA.COLUMNS WHERE (TABLE_NAME = 'Artikel')", this.SQLVerbindung);
      this.SQLReader = this.SQLKommando.ExecuteReader();
      // Reads every column name of Artikel, in the order INFORMATION_SCHEMA returns them.
      while (this.SQLReader.Read())
      {
        // For Bezeichnung the select expression appends ' (Neu)' in SQL, so the copy gets a name
        // like "R 10k (Neu)". Every other column is copied unchanged.
        if (this.SQLReader.GetString(0).Equals("Bezeichnung")) { NewSpalten = NewSpalten + this.SQLReader.GetString(0) + "+' (Neu)',"; }
        else { NewSpalten = NewSpalten + this.SQLReader.GetString(0) + ","; }
        Spalten = Spalten + this.SQLReader.GetString(0) + ",";
      }
      // Substring(3, Length - 4) drops the first three characters and the trailing comma. For
      // "ID,Bezeichnung,Bestand," (23 characters) it gives "Bezeichnung,Bestand" (19 characters).
      // The cut only lands on a name boundary when the first column returned has a two-letter
      // name.
      Spalten = Spalten.Substring(3, Spalten.Length - 4);
      // NewSpalten is cut the same way, so both lists keep the same columns in the same order.
      NewSpalten = NewSpalten.Substring(3, NewSpalten.Length - 4);
      // Copies the source row into a new row in one INSERT ... SELECT. Only column names from the
      // schema are spliced into the text; the source ID goes in as a parameter.
      this.SQLKommando = new SqlCeCommand("INSERT INTO Artikel (" + Spalten + ") SELECT " + NewSpalten + " FROM ARTIKEL AS AD WHERE AD.ID = @ID", this.SQLVerbindung);
      this.SQLKommando.Parameters.Add("@ID", _Artikel_IDUrsprung);
      this.SQLKommando.Prepare();
      this.SQLKommando.ExecuteNonQuery();

      // Finds the new row by its suffixed name. This only matches when _Bezeichnung equals the
      // source row's Bezeichnung. MAX(ID) picks the highest ID when several rows carry that name.
      this.SQLKommando = new SqlCeCommand("select MAX(ID) from Artikel where Bezeichnung = @Bezeichnung", this.SQLVerbindung);
      this.SQLKommando.Parameters.Add("@Bezeichnung", _Bezeichnung + " (Neu)");
      this.SQLReader = this.SQLKommando.ExecuteReader();
      // The new ID is needed below to point the copied detail rows at the copy instead of the
      // source.
      if (this.SQLReader.Read()) ArtikelID = this.SQLReader.GetInt32(0);

      // The lists are reset before the next table's columns are collected.
      Spalten = ""; NewSpalten = "";
      // Alle Datensätze aus der Tabelle TechnischeInformationen mit den entsprechenden Bauteile_ID's...
      this.SQLKommando = new SqlCeCommand("select Column_Name from Information_Schema.Columns where Table_Name = 'TechnischeInformationen'", this.SQLVerbindung);
      this.SQLReader = this.SQLKommando.ExecuteReader();
      while (this.SQLReader.Read())
      {
        // Artikel_ID is replaced by the new ID as a quoted literal. For ArtikelID 57 the
        // expression is '57', so every copied row is attached to the copy.
        if (this.SQLReader.GetString(0).Equals("Artikel_ID")) { NewSpalten = NewSpalten + "'" + ArtikelID.ToString() + "',"; }
        else { NewSpalten = NewSpalten + this.SQLReader.GetString(0) + ","; }
        Spalten = Spalten + this.SQLReader.GetString(0) + ",";
      }
      // Same three-character and trailing-comma cut as for Artikel.
      Spalten = Spalten.Substring(3, Spalten.Length - 4);
      NewSpalten = NewSpalten.Substring(3, NewSpalten.Length - 4);
      // Copies every TechnischeInformationen row of the source article in one statement. Both IDs
      // are ints written into the SQL text.
      this.SQLKommando = new SqlCeCommand("insert into TechnischeInformationen (" + Spalten + ") select " + NewSpalten + " from TechnischeInformationen AS TI where TI.Artikel_ID = '" + _Artikel_IDUrsprung.ToString() + "'", this.SQLVerbindung);
      this.SQLKommando.ExecuteNonQuery();

      Spalten = ""; NewSpalten = "";
      // Alle Datensätze aus der Tabelle Preise mit den entsprechenden Bauteile_ID's...
      this.SQLKommando = new SqlCeCommand("select Column_Name from Information_Schema.Columns where Table_Name = 'Preise'", this.SQLVerbindung);
      this.SQLReader = this.SQLKommando.ExecuteReader();
      while (this.SQLReader.Read())
      {
        // Picks the select expression for each Preise column.
        switch (this.SQLReader.GetString(0))
        {
          // Copied price rows point at the new article.
          case "Artikel_ID": NewSpalten = NewSpalten + "'" + ArtikelID.ToString() + "',"; break;
          // Bestellnummer is not copied; each copied price row gets an empty string.
          case "Bestellnummer": NewSpalten = NewSpalten + "'',"; break;
          default: NewSpalten = NewSpalten + this.SQLReader.GetString(0) + ","; break;
        }
        Spalten = Spalten + this.SQLReader.GetString(0) + ",";
      }
      // Same cut as above, applied to the Preise lists.
      Spalten = Spalten.Substring(3, Spalten.Length - 4);
      NewSpalten = NewSpalten.Substring(3, NewSpalten.Length - 4);
      // Copies all price rows of the source article with the substitutions above.
      this.SQLKommando = new SqlCeCommand("insert into Preise (" + Spalten + ") select " + NewSpalten + " from Preise AS TI where TI.Artikel_ID = '" + _Artikel_IDUrsprung.ToString() + "'", this.SQLVerbindung);
      this.SQLKommando.ExecuteNonQuery();

      // The connection stays open through all three copies because the later steps need ArtikelID
      // from the first.
      SQLVerbindung.Close();
    }
    // *******************************************************************************

    /// <summary>
    /// Löscht einen Artikel
    /// </summary>
    /// <param name="_ArtikelID">Die ID des zu löschenden Artikels</param>
    public void ArtikelLoeschen(int _ArtikelID)
    {
      // Collects project names, one per line, for the refusal message.
      string Projektname = "";
      // Opened once; both the lookup and any delete run on this connection.
      SQLVerbindung.Open();
      // Projekte holen, in denen der Artikel verwendet wird...
      this.SQLKommando = new SqlCeCommand("select P.Name from Projekte AS P Inner Join ProjektDaten AS PD ON P.ID = PD.Projekt_ID where PD.Artikel_ID = @Artikel_ID", this.SQLVerbindung);
      // A project shows up once for each ProjektDaten row it has with this article.
      this.SQLKommando.Parameters.Add("@Artikel_ID", _ArtikelID);
      this.SQLKommando.Prepare();
      this.SQLReader = this.SQLKommando.ExecuteReader();
      while (this.SQLReader.Read()) Projektname = Projektname + this.SQLReader.GetString(0) + "\n";
      // Any project use blocks the delete: the user sees the project list and nothing is removed.
      // Only when the lookup returns no rows is the Artikel row deleted.
      if (Projektname.Length > 0) MessageBox.Show("Der Artikel wird in folgenden Projekten verwendet:\n" + Projektname + "\nLöschen Sie diesen Artikel erst aus diesen Projekten.", "Hinweis", MessageBoxButtons.OK);
      else
      {
        // Artikel löschen
        SQLKommando = new SqlCeCommand("delete Artikel where ID = @ArtikelID", this.SQLVerbindung);
        // Deletes the Artikel row only; no other table is touched here.
        SQLKommando.Parameters.Add("@ArtikelID", _ArtikelID);
        SQLKommando.Prepare();
        SQLKommando.ExecuteNonQuery();
      }
      // Closed in both branches.
      SQLVerbindung.Close();
    }

    // *******************************************************************************

    /// <summary>
    /// Löscht alle in der ListView markerten
    /// <para>Bauformen / Lagerplätze.</para>
    /// <para>Die dazugehörigen Zuordnungen werden auf 0 gesetzt.</para>
    /// </summary>
    /// <param name="_Bauform">
    /// <para>true = Bauform löschen.</para>
    /// <para>false = Lagerplätze löschen</para>
    /// </param>
    /// <param name="_lstView"></param>
    public void BauformLagerplatzLoeschen(bool _Bauform, ListView _lstView)
    {
      // ZeileWhere holds the parameter placeholders, and ZeileAbfrage the IDs found for the
      // selected names.
      string ZeileAbfrage = "", ZeileWhere = "";
      // The table name is spliced into the SQL text and also used to build the column name Tabelle
      // + "_ID" in Artikel.
      string Tabelle = "Lagerplatz";
      if (_Bauform) Tabelle = "Bauform";

      // Builds one placeholder per selected item; two selected items give "@Name0,@Name1,". At
      // least one item must be selected, because with none the comma cut calls Substring(0, -1)
      // and throws before the connection opens.
      for (int i = 0; i < _lstView.SelectedItems.Count; i++)
      {
        ZeileWhere = ZeileWhere + "@Name" + i.ToString() + ",";
      }
      // Letztes Komma entfernen
      ZeileWhere = ZeileWhere.Substring(0, ZeileWhere.Length - 1);

      // Opened only after the placeholder list has been built.
      this.SQLVerbindung.Open();

      // ID's der Daten holen...
      this.SQLKommando = new SqlCeCommand("select ID from " + Tabelle + " where Name in (" + ZeileWhere + ")", this.SQLVerbindung);
      // Each placeholder is bound to the text of the selected item with the same index.
      for (int i = 0; i < _lstView.SelectedItems.Count; i++) this.SQLKommando.Parameters.Add("@Name" + i.ToString(), _lstView.SelectedItems[i].Text);
      this.SQLReader = this.SQLKommando.ExecuteReader();
      while (this.SQLReader.Read())
      {
        // Builds the ID list as plain integers, for example "3,7,".
        ZeileAbfrage = ZeileAbfrage + this.SQLReader.GetInt32(0).ToString() + ",";
      }
      // The trailing comma is cut. If none of the names matched a row the list is empty and this
      // throws while the connection is open.
      ZeileAbfrage = ZeileAbfrage.Substring(0, ZeileAbfrage.Length - 1);
      // Daten Löschen...
      this.SQLKommando = new SqlCeCommand("delete " + Tabelle + " where Name in (" + ZeileWhere + ")", this.SQLVerbindung);
      // The IDs were read before this delete because the names no longer resolve once the rows are
      // gone. The new command needs the same parameters added again.
      for (int i = 0; i < _lstView.SelectedItems.Count; i++) this.SQLKommando.Parameters.Add("@Name" + i.ToString(), _lstView.SelectedItems[i].Text);
      this.SQLKommando.ExecuteNonQuery();
      // Zuordnungen löschen
      this.SQLKommando = new SqlCeCommand("update Artikel set " + Tabelle + "_ID='0' where " + Tabelle + "_ID in (" + ZeileAbfrage + ")", this.SQLVerbindung);
      // Articles that used a deleted entry are pointed at ID 0 instead of keeping an ID that no
      // longer exists.
      this.SQLKommando.ExecuteNonQuery();
      // Verbindung zu Datenbank schließen...
      this.SQLVerbindung.Close();
    }

    //    *********************    private Functions   ********************
    // *******************************************************************************
    // Anzahl Spalten einer Tabelle
    private int AnzahlSpalten(string _Tabelle)
    {
      // select * is used only for its schema; no rows are read.
      this.SQLKommando = new SqlCeCommand("select * from " + _Tabelle, this.SQLVerbindung);
      this.SQLReader = this.SQLKommando.ExecuteReader();
      // FieldCount is the number of columns in the result, so for a table with 12 columns this
      // returns 12.
      return this.SQLReader.FieldCount;
    }

    // *******************************************************************************
    // Die Update-Functions
    private bool UpdateArtikel(int Spalten)
    {
      // Returning true ends the do-while in AktuellHalten after one pass; a false return would
      // make it count columns and call again.
      return true;
    }
    // *******************************************************************************
    private bool UpdateBauform(int Spalten)
    {
      return true;
    }
    // *******************************************************************************
    private bool UpdateBauteile(int Spalten)
    {
      // Not called from AktuellHalten, which has no loop for a Bauteile table.
      return true;
    }
    // *******************************************************************************
    private bool UpdateKategorie(int Spalten)
    {
      return true;
    }
    // *******************************************************************************
    private bool UpdateLagerplatz(int Spalten)
    {
      return true;
    }
    // *******************************************************************************
    private bool UpdateLieferanten(int Spalten)
    {
      return true;
    }
    // *******************************************************************************
    private bool UpdatePreise(int Spalten)
    {
      return true;
    }
    // *******************************************************************************
    private bool UpdateProjektDaten(int Spalten)
    {
      return true;
    }
    // *******************************************************************************
    private bool UpdateProjekte(int Spalten)
    {
      return true;
    }
    // *******************************************************************************
    private bool UpdateTechnischeInformationen(int Spalten)
    {
      return true;
    }



    // *******************************************************************************
    /// <summary>
    /// Fügt Dateisysteminformationen der Programme
    /// </summary>
    /// <param name="_Name">Der Name des Programms</param>
    /// <param name="_Pfad">der Dateipfad des Programms</param>
    /// <param name="_Parameter">Kommandozeilenparameter</param>
    public void ToolHinzufuegen(string _Name, string _Pfad, string _Parameter)
    {
      // Insert-or-update keyed on the tool name.
      SQLVerbindung.Open();
      // Vorhandene Programmdaten updaten...
      SQLKommando = new SqlCeCommand("select ID from Tools where Name = @Name", SQLVerbindung);
      // Parameter for the existence check only; the write below is a new command with its own
      // parameters.
      SQLKommando.Parameters.Add("@Name", _Name);
      SQLKommando.Prepare();
      this.SQLReader = SQLKommando.ExecuteReader();
      // A found row means the name already exists, so its path and parameters are overwritten;
      // otherwise a new row is inserted.
      if (this.SQLReader.Read()) SQLKommando = new SqlCeCommand("update Tools set Pfad = @Pfad, Parameter = @Parameter where Name = @Name", SQLVerbindung);
      else SQLKommando = new SqlCeCommand("insert into Tools (Name, Pfad, Parameter) values(@Name,@Pfad,@Parameter)", SQLVerbindung);
      // Both statements use the same three parameter names, so one set of Adds serves either
      // branch.
      SQLKommando.Parameters.Add("@Name", _Name);
      SQLKommando.Parameters.Add("@Pfad", _Pfad);
      SQLKommando.Parameters.Add("@Parameter", _Parameter);
      SQLKommando.Prepare();
      SQLKommando.ExecuteNonQuery();
      SQLVerbindung.Close();
    }
    // *******************************************************************************
    /// <summary>
    /// Löscht Dateisysteminformationen der Programme
    /// </summary>
    /// <param name="_Name">Der Name des Programms</param>
    public void ToolsLoeschen(string _Name)
    {
      SQLVerbindung.Open();
      // Removes every Tools row with that name; no row matching is not an error.
      SQLKommando = new SqlCeCommand("delete Tools where Name = @Name", SQLVerbindung);
      SQLKommando.Parameters.Add("@Name", _Name);
      SQLKommando.Prepare();
      SQLKommando.ExecuteNonQuery();
      SQLVerbindung.Close();
    }
    // *******************************************************************************
    /// <summary>
    /// Gibt Dateisysteminformationen der Programme zurück.
    /// </summary>
    /// <returns>Collection von ListViewItem</returns>
    public ListView.ListViewItemCollection ToolsAnzeigen()
    {
      // A ListViewItemCollection needs an owner, so a new, unshown ListView is created to hold the
      // items.
      ListView.ListViewItemCollection ProgrammDaten = new ListView.ListViewItemCollection(new ListView());
      SQLVerbindung.Open();
      SQLKommando = new SqlCeCommand("select Name, Pfad, Parameter from Tools order by Name", SQLVerbindung);
      SQLReader = SQLKommando.ExecuteReader();
      while (SQLReader.Read())
      {
        // One item per tool, sorted by name: text is Name, subitems are Pfad and Parameter.
        ProgrammDaten.Add(new ListViewItem(new string[] { SQLReader.GetString(0), SQLReader.GetString(1), SQLReader.GetString(2) }));
      }
      SQLVerbindung.Close();
      return ProgrammDaten;
    }
    // *******************************************************************************
    /// <summary>
    /// Gibt Dateisysteminformationen eines bestimmten Programms zurück.
    /// </summary>
    /// <returns>ListViewItem</returns>
    public ListViewItem ToolsAnzeigen(string _Programmname)
    {
      // Returned unchanged, with empty text, when no tool has that name.
      ListViewItem ProgrammDaten = new ListViewItem();
      SQLVerbindung.Open();
      SQLKommando = new SqlCeCommand("select Pfad, Parameter from Tools where Name = @Name", SQLVerbindung);
      SQLKommando.Parameters.Add("@Name", _Programmname);
      SQLKommando.Prepare();
      SQLReader = SQLKommando.ExecuteReader();
      while (SQLReader.Read())
      {
        // The item text holds the path, not the name, and the single subitem holds the parameters.
        // If several rows share the name, the text ends up as the last row's path and a parameter
        // subitem is added for each row.
        ProgrammDaten.Text = SQLReader.GetString(0);
        ProgrammDaten.SubItems.Add(SQLReader.GetString(1));
      }
      SQLVerbindung.Close();

      // The caller gets the item even when the loop never ran.
      return ProgrammDaten;
    }


    /// <summary>
    /// Zieht Anzahl Bauteile vom Bestand ab und erhöht die Abzugsanzahl des Projektes um eins.
    /// </summary>
    /// <param name="_Artikel_ID">Die ID des Artikels</param>
    /// <param name="_Menge">Die Anzahl</param>
    /// <param name="_Projekt_ID">Die ID des Projektes</param>
    public void BestandAbziehen(int _Artikel_ID, int _Menge, int _Projekt_ID)
    {
      // Both stay 0 when no row is found; Abgezogen also stays 0 when the stored value is NULL.
      int Bestand = 0, Abgezogen = 0;
      // Set only when the article row exists; it decides whether anything is written.
      bool ArtikelIDVorhanden = false;
      SQLVerbindung.Open();
      // Artikelbestand holen...
      SQLKommando = new SqlCeCommand("select Bestand from Artikel where ID = @Artikel_ID", SQLVerbindung);
      SQLKommando.Parameters.Add("@Artikel_ID", _Artikel_ID);
      SQLKommando.Prepare();
      this.SQLReader = this.SQLKommando.ExecuteReader();
      // Reads the current stock; with several rows the last one wins.
      while (this.SQLReader.Read())
      {
        Bestand = this.SQLReader.GetInt32(0);
        ArtikelIDVorhanden = true;
      }

      // Artikel fürs Projekt holen...
      this.SQLKommando = new SqlCeCommand("select AbgezogenAnzahl from ProjektDaten where Projekt_ID = @Projekt_ID And Artikel_ID = @Artikel_ID", SQLVerbindung);
      // AbgezogenAnzahl is read for this one project/article pair.
      this.SQLKommando.Parameters.Add("@Projekt_ID", _Projekt_ID);
      this.SQLKommando.Parameters.Add("@Artikel_ID", _Artikel_ID);
      this.SQLKommando.Prepare();
      this.SQLReader = this.SQLKommando.ExecuteReader();
      while (this.SQLReader.Read()) if (!this.SQLReader.IsDBNull(0)) Abgezogen = this.SQLReader.GetInt32(0);

      // Ergebnisse anpassen
      Bestand = Bestand - _Menge; if (Bestand < 0) Bestand = 0; Abgezogen++;

      // Stock is lowered by the amount and clamped at zero, and the deduction count goes up by one
      // per call whatever the amount. For Bestand 5, Menge 8 and AbgezogenAnzahl 2 this writes
      // Bestand 0 and AbgezogenAnzahl 3. Nothing is written when the article does not exist.
      if (ArtikelIDVorhanden)
      {
        // Bestand schreiben...
        this.SQLKommando = new SqlCeCommand("update Artikel set Bestand = @Bestand where ID = @Artikel_ID", SQLVerbindung);
        // Writes the clamped stock computed above.
        this.SQLKommando.Parameters.Add("@Bestand", Bestand);
        this.SQLKommando.Parameters.Add("@Artikel_ID", _Artikel_ID);
        this.SQLKommando.Prepare();
        this.SQLKommando.ExecuteNonQuery();

        // und Projekt Daten schreiben...
        this.SQLKommando = new SqlCeCommand("update ProjektDaten set AbgezogenAnzahl = @AbgezogenAnzahl where Projekt_ID = @Projekt_ID and Artikel_ID = @Artikel_ID", SQLVerbindung);
        // Updates only an existing ProjektDaten row; if the pair has no row, no row is changed and
        // no row is inserted.
        this.SQLKommando.Parameters.Add("@AbgezogenAnzahl", Abgezogen);
        this.SQLKommando.Parameters.Add("@Projekt_ID", _Projekt_ID);
        this.SQLKommando.Parameters.Add("@Artikel_ID", _Artikel_ID);
        this.SQLKommando.Prepare();
        this.SQLKommando.ExecuteNonQuery();
      }
      this.SQLVerbindung.Close();
    }
    // *******************************************************************************
    /// <summary>
    /// Fügt Artikel ein oder updated den Artikel
    /// </summary>
    /// <param name="_Artikel_ID">0 = neuen Artikel einfügen... grösser 0 = den Artikel updaten</param>
    /// <param name="_Bezeichnung">Die Bezeichnung des Artikels</param>
    /// <param name="_Beschreibung">Die Beschreibung des Artikels</param>
    /// <param name="_U">Die zugehörige Spannung</param>
    /// <param name="_I">Der zugehörige Strom</param>
    /// <param name="_P">Die zugehörige Leistung.</param>
    /// <param name="_Toleranz">Die Toleranz in Prozent.</param>
    /// <param name="_TemperaturVon">Die von Temperatur</param>
    /// <param name="_TemperaturBis">Die bis Temperatur</param>
    /// <param name="_Bauform_ID">Die ID der Bauform</param>
    /// <param name="_RoHS">true = Artikel ist RoHS konform</param>
    /// <param name="_Verpackungsgewicht">Das Verpackungsgewicht in Gramm</param>
    /// <param name="_Bild">Der Pfad zum Bild.</param>
    /// <param name="_Kategorie_ID">Kategorie_ID in der der Artikel liegt.</param>
    /// <param name="_Lagerplatz_ID">Die ID des Lagerplatzes in der der Artikel liegt.</param>
    /// <param name="_Bestand">Der Bestand.</param>
    /// <param name="_Mindestbestand">Der Mindestbestand.</param>
    /// <param name="_Maxbestand">Der Maximalbestand.</param>
    /// <param name="_SortID">Die SortID für Eagle.</param>
    /// <param name="_NichtBestellvorschlag">Artikel bei Bestellvorschlag anzeigen = true.</param>
    /// <param name="_OffeneBestellmengen">Anzahl der offenen Bestellmengen.</param>
    public void ArtikelUpdateInsert(int _Artikel_ID, string _Bezeichnung, string _Beschreibung, decimal _U, decimal _I, decimal _P,
                                    string _Toleranz, int _TemperaturVon, int _TemperaturBis, int _Bauform_ID, bool _RoHS,
                                    decimal _Verpackungsgewicht, string _Bild, int _Kategorie_ID, int _Lagerplatz_ID,
                                    int _Bestand, int _Mindestbestand, int _Maxbestand, int _SortID, bool _NichtBestellvorschlag,
                                    int _OffeneBestellmengen)
    {
      // Artikel einfügen...
      this.SQLVerbindung.Open();
      // 0 selects insert; any other value updates the row with that ID.
      if (_Artikel_ID == 0)
      {
        SQLKommando = new SqlCeCommand("insert into Artikel (Bezeichnung,Beschreibung,U,I,P,Toleranz,TemperaturVon,TemperaturBis,Bauform_ID,RoHS,Verpackungsgewicht,Bild,Kategorie_ID,Lagerplatz_ID,Bestand,Mindestbestand, Maxbestand, SortID, NichtBestellvorschlag, OffeneBestellmengen) values(@Artikelbezeichnung, @Artikelbeschreibung, @U, @I, @P, @Toleranz, @TemperaturVon, @TemperaturBis, @Bauform_ID, @RoHS, @Verpackungsgewicht, @Bild, @Kategorie_ID, @Lagerplatz_ID, @Bestand, @Mindestbestand, @Maxbestand, @SortID, @NichtBestellvorschlag, @OffeneBestellmengen)", SQLVerbindung);
      }
      else SQLKommando = new SqlCeCommand("update Artikel set Bezeichnung = @Artikelbezeichnung, Beschreibung = @Artikelbeschreibung, U = @U, I = @I, P = @P, Toleranz = @Toleranz, TemperaturVon = @TemperaturVon, TemperaturBis = @TemperaturBis, Bauform_ID = @Bauform_ID, RoHS = @RoHS, Verpackungsgewicht = @Verpackungsgewicht, Bild = @Bild, Kategorie_ID = @Kategorie_ID, Lagerplatz_ID = @Lagerplatz_ID, Bestand = @Bestand, Mindestbestand = @Mindestbestand, Maxbestand = @Maxbestand, SortID = @SortID, NichtBestellvorschlag = @NichtBestellvorschlag, OffeneBestellmengen = @OffeneBestellmengen where ID = @Artikel_ID", SQLVerbindung);
      // The same twenty value parameters serve both statements, since their names match in the
      // insert and the update.
      SQLKommando.Parameters.Add("@Artikelbezeichnung", _Bezeichnung);
      SQLKommando.Parameters.Add("@Artikelbeschreibung", _Beschreibung);
      SQLKommando.Parameters.Add("@U", _U);
      SQLKommando.Parameters.Add("@I", _I);
      SQLKommando.Parameters.Add("@P", _P);
      SQLKommando.Parameters.Add("@Toleranz", _Toleranz);
      SQLKommando.Parameters.Add("@TemperaturVon", _TemperaturVon);
      SQLKommando.Parameters.Add("@TemperaturBis", _TemperaturBis);
      SQLKommando.Parameters.Add("@Bauform_ID", _Bauform_ID);
      SQLKommando.Parameters.Add("@RoHS", _RoHS);
      SQLKommando.Parameters.Add("@Verpackungsgewicht", _Verpackungsgewicht);
      SQLKommando.Parameters.Add("@Bild", _Bild);
      SQLKommando.Parameters.Add("@Kategorie_ID", _Kategorie_ID);
      SQLKommando.Parameters.Add("@Lagerplatz_ID", _Lagerplatz_ID);
      SQLKommando.Parameters.Add("@Bestand", _Bestand);
      SQLKommando.Parameters.Add("@Mindestbestand", _Mindestbestand);
      SQLKommando.Parameters.Add("@Maxbestand", _Maxbestand);
      SQLKommando.Parameters.Add("@SortID", _SortID);
      SQLKommando.Parameters.Add("@NichtBestellvorschlag", _NichtBestellvorschlag);
      SQLKommando.Parameters.Add("@OffeneBestellmengen", _OffeneBestellmengen);
      // @Artikel_ID appears only in the update's WHERE clause; the insert ignores it.
      SQLKommando.Parameters.Add("@Artikel_ID", _Artikel_ID);
      // Prepare and execute run the same way for both branches.
      SQLKommando.Prepare();
      SQLKommando.ExecuteNonQuery();
      SQLVerbindung.Close();
    }

    /// <summary>
    /// Update des Bildpfad in der Datenbank
    /// </summary>
    /// <param name="_BauformName">Name der Bauform</param>
    /// <param name="_BildPfad">Der Bildpfad</param>
    public void BauformBildAendern(string _BauformName, string _BildPfad)
    {
      this.SQLVerbindung.Open();
      // Matches by Bauform name, not ID, and sets the path on every row with that name; an unknown
      // name changes nothing.
      SQLKommando = new SqlCeCommand("update Bauform set BildPfad = @BildPfad where Name = @BauformName", SQLVerbindung);
      SQLKommando.Parameters.Add("@BildPfad", _BildPfad);
      SQLKommando.Parameters.Add("@BauformName", _BauformName);
      SQLKommando.Prepare();
      SQLKommando.ExecuteNonQuery();
      SQLVerbindung.Close();
    }

    // *******************************************************************************
    /// <summary>
    /// Speichert den Lieferanten
    /// </summary>
    /// <param name="_Update">true = vorhandenen Lieferant updaten</param>
    /// <param name="_ID">ID des Lieferant (nur bei update wichtig).</param>
    /// <param name="_Name">Name des Lieferant.</param>
    /// <param name="_Strasse">Strasse des Lieferant.</param>
    /// <param name="_PLZ">Postleitzahl des Lieferant.</param>
    /// <param name="_Ort">Ort des Lieferant.</param>
    /// <param name="_Telefon">Telefon des Lieferant.</param>
    /// <param name="_Fax">Fax des Lieferant.</param>
    /// <param name="_Web">Webseite des Lieferant.</param>
    /// <param name="_Email">Mail des Lieferant.</param>
    /// <param name="_Mindestbestellwert">Mindestbestellwert des Lieferant.</param>
    /// <param name="_Versandkosten1">Versandkosten Stufe 1 des Lieferant.</param>
    /// <param name="_Versandkosten2">Versandkosten Stufe 2 des Lieferant.</param>
    /// <param name="_Versandkosten2Ab">Versandkosten Stufe 2 ab X des Lieferant.</param>
    /// <param name="_Versandkosten3">Versandkosten Stufe 3 des Lieferant.</param>
    /// <param name="_Versandkosten3Ab">Versandkosten Stufe 3 ab X des Lieferant.</param>
    /// <param name="_Versandkosten4">Versandkosten Stufe 4 des Lieferant.</param>
    /// <param name="_Versandkosten4Ab">Versandkosten Stufe 4 ab X des Lieferant.</param>
    /// <param name="_VersandkostenfreiAb">Versandkosten gehen auf 0 des Lieferant.</param>
    /// <param name="_KDNummer">Die Kundendnummer des Lieferant.</param>
    /// <param name="_InBestellvorschlagAnzeigen">Lieferant bei Bestellvorschlag anzeigen = true.</param>
    public void LieferantenSpeichern(bool _Update, int _ID, string _Name, string _Strasse, int _PLZ, string _Ort, string _Telefon, string _Fax, string _Web, string _Email, double _Mindestbestellwert, double _Versandkosten1, double _Versandkosten2, double _Versandkosten2Ab, double _Versandkosten3, double _Versandkosten3Ab, double _Versandkosten4, double _Versandkosten4Ab, double _VersandkostenfreiAb, string _KDNummer, bool _InBestellvorschlagAnzeigen)
    {
      this.SQLVerbindung.Open();
      // _Update chooses between overwriting row _ID and inserting a new supplier; both statements
      // share the parameter names below.
      if (_Update) SQLKommando = new SqlCeCommand("update Lieferanten set Name = @Name, Strasse = @Strasse, PLZ = @PLZ, Ort = @Ort, Telefon = @Telefon, Fax = @Fax, Web = @Web, Email = @Email, Mindestbestellwert = @Mindestbestellwert, Versandkosten1 = @Versandkosten1, Versandkosten2 = @Versandkosten2, Versandkosten2Ab = @Versandkosten2Ab, Versandkosten3 = @Versandkosten3, Versandkosten3Ab = @Versandkosten3Ab, Versandkosten4 = @Versandkosten4, Versandkosten4Ab = @Versandkosten4Ab, VersandkostenfreiAb = @VersandkostenfreiAb, KDNummer = @KDNummer, InBestellvorschlagAnzeigen = @InBestellvorschlagAnzeigen where ID = @ID", SQLVerbindung);
      else SQLKommando = new SqlCeCommand("insert into Lieferanten (Name,Strasse,PLZ,Ort,Telefon,Fax,Web,Email,Mindestbestellwert,Versandkosten1,Versandkosten2,Versandkosten2Ab,Versandkosten3,Versandkosten3Ab,Versandkosten4,Versandkosten4Ab,VersandkostenfreiAb,KDNummer,InBestellvorschlagAnzeigen) values(@Name, @Strasse, @PLZ, @Ort, @Telefon, @Fax, @Web, @Email, @Mindestbestellwert, @Versandkosten1, @Versandkosten2, @Versandkosten2Ab, @Versandkosten3, @Versandkosten3Ab, @Versandkosten4, @Versandkosten4Ab, @VersandkostenfreiAb, @KDNummer, @InBestellvorschlagAnzeigen)", SQLVerbindung);
      SQLKommando.Parameters.Add("@Name", _Name);
      SQLKommando.Parameters.Add("@Strasse", _Strasse);
      SQLKommando.Parameters.Add("@PLZ", _PLZ);
      SQLKommando.Parameters.Add("@Ort", _Ort);
      SQLKommando.Parameters.Add("@Telefon", _Telefon);
      SQLKommando.Parameters.Add("@Fax", _Fax);
      SQLKommando.Parameters.Add("@Web", _Web);
      SQLKommando.Parameters.Add("@Email", _Email);
      SQLKommando.Parameters.Add("@Mindestbestellwert", _Mindestbestellwert);
      SQLKommando.Parameters.Add("@Versandkosten1", _Versandkosten1);
      SQLKommando.Parameters.Add("@Versandkosten2", _Versandkosten2);
      SQLKommando.Parameters.Add("@Versandkosten2Ab", _Versandkosten2Ab);
      SQLKommando.Parameters.Add("@Versandkosten3", _Versandkosten3);
      SQLKommando.Parameters.Add("@Versandkosten3Ab", _Versandkosten3Ab);
      SQLKommando.Parameters.Add("@Versandkosten4", _Versandkosten4);
      SQLKommando.Parameters.Add("@Versandkosten4Ab", _Versandkosten4Ab);
      SQLKommando.Parameters.Add("@VersandkostenfreiAb", _VersandkostenfreiAb);
      SQLKommando.Parameters.Add("@KDNummer", _KDNummer);
      SQLKommando.Parameters.Add("@InBestellvorschlagAnzeigen", _InBestellvorschlagAnzeigen);
      // Used only by the update's WHERE clause; for an insert the value is ignored.
      SQLKommando.Parameters.Add("@ID", _ID);
      SQLKommando.Prepare();
      SQLKommando.ExecuteNonQuery();
      SQLVerbindung.Close();
    }

    /// <summary>
    /// Prüft ob der Lieferant vorhanden ist
    /// </summary>
    /// <param name="_ID">ID des Lieferanten</param>
    /// <returns>true = Lieferant vorhanden, false = Lieferant nicht vorhanden</returns>
    public bool LieferantVorhanden(int _ID)
    {
      int Lieferanten = 0;
      this.SQLVerbindung.Open();
      SQLKommando = new SqlCeCommand("select Name from Lieferanten where ID = @ID", SQLVerbindung);
      SQLKommando.Parameters.Add("@ID", _ID);
      SQLKommando.Prepare();
      SQLReader = this.SQLKommando.ExecuteReader();
      // Only whether a row exists matters; the name read is not used.
      if (SQLReader.Read()) Lieferanten = 1;
      SQLVerbindung.Close();
      // Returns true exactly when the select found a row.
      if (Lieferanten > 0) return true; else return false;
    }

    /// <summary>
    /// Gibt die ID des Lieferanten zurück.
    /// </summary>
    /// <param name="_Name">Name des Lieferanten</param>
    /// <returns>ID des Lieferanten</returns>
    public int LieferantID(string _Name)
    {
      // Returns 0 when no supplier has this name.
      int LieferantID = 0;
      this.SQLVerbindung.Open();
      SQLKommando = new SqlCeCommand("select ID from Lieferanten where Name = @Name", SQLVerbindung);
      SQLKommando.Parameters.Add("@Name", _Name);
      SQLKommando.Prepare();
      SQLReader = SQLKommando.ExecuteReader();
      while (SQLReader.Read()) LieferantID = SQLReader.GetInt32(0);
      SQLVerbindung.Close();
      // With several suppliers of the same name, the loop leaves the ID of the last row read.
      return LieferantID;
    }

    // *******************************************************************************
    /// <summary>
    /// Fügt Kategorie hinzu
    /// </summary>
    /// <param name="_Name">Der Name der Kategorie</param>
    public void KategorieHinzufuegen(string _Name)
    {
      // Kontrolle ob Kategorie schon vorhanden ist, wenn nicht anlegen...
      this.SQLVerbindung.Open();
      SQLKommando = new SqlCeCommand("select Name from Kategorie where Name = @Name", SQLVerbindung);
      SQLKommando.Parameters.Add("@Name", _Name);
      SQLKommando.Prepare();
      SQLReader = SQLKommando.ExecuteReader();
      // Only one row is needed to know the name is taken.
      bool Vorhanden = SQLReader.Read();
      // The reader is closed first because the same command object is run again for the insert.
      SQLReader.Close();
      if (!Vorhanden)
      {
        // Changing only CommandText keeps the @Name parameter already bound for the check.
        SQLKommando.CommandText = "insert into Kategorie (Name) values(@Name)";
        SQLKommando.ExecuteNonQuery();
      }
      SQLVerbindung.Close();
    }
    // *******************************************************************************
    /// <summary>
    /// Fügt UnterKategorie hinzu
    /// </summary>
    /// <param name="_Name">Der Name der Unterkategorie</param>
    /// <param name="_ZuKategorie">Die ID der Kategorie</param>
    public void UnterkategorieHinzufuegen(string _Name, int _ZuKategorie)
    {
      // Kontrolle ob Kategorie schon vorhanden ist, wenn nicht anlegen...
      this.SQLVerbindung.Open();
      // Uniqueness is per name and parent, so the same subcategory name can exist under different
      // parent categories.
      SQLKommando = new SqlCeCommand("select Name from Kategorie where Name = @Name AND ZuKategorie = @ZuKategorie", SQLVerbindung);
      SQLKommando.Parameters.Add("@Name", _Name);
      SQLKommando.Parameters.Add("@ZuKategorie", _ZuKategorie);
      SQLKommando.Prepare();
      SQLReader = SQLKommando.ExecuteReader();
      // Same existence check and reuse of the command as in KategorieHinzufuegen.
      bool Vorhanden = SQLReader.Read();
      SQLReader.Close();
      if (!Vorhanden)
      {
        // Both parameters carry over from the check.
        SQLKommando.CommandText = "insert into Kategorie (Name, ZuKategorie) values(@Name, @ZuKategorie)";
        SQLKommando.ExecuteNonQuery();
      }
      SQLVerbindung.Close();
    }

    // *******************************************************************************
    /// <summary>
    /// Fügt Lagerplatz hinzu
    /// </summary>
    /// <param name="_Name">Der Name des Lagerplatzes</param>
    public void LagerplatzHinzufuegen(string _Name)
    {
      // Kontrolle ob Lagerplatz schon vorhanden ist, wenn nicht anlegen...
      this.SQLVerbindung.Open();
      // Same check-then-insert pattern as for categories, keyed only on the name.
      SQLKommando = new SqlCeCommand("select Name from Lagerplatz where Name = @Name", SQLVerbindung);
      SQLKommando.Parameters.Add("@Name", _Name);
      SQLKommando.Prepare();
      SQLReader = SQLKommando.ExecuteReader();
      bool Vorhanden = SQLReader.Read();
      SQLReader.Close();
      if (!Vorhanden)
      {
        SQLKommando.CommandText = "insert into Lagerplatz (Name) values(@Name)";
        SQLKommando.ExecuteNonQuery();
      }
      SQLVerbindung.Close();
    }
    // *******************************************************************************
    /// <summary>
    /// Fügt eine Bauform hinzu
    /// </summary>
    /// <param name="_Name">Der Name der Bauform</param>
    public void BauformHinzufuegen(string _Name, string _BildPfad)
    {
      SQLVerbindung.Open();
      SQLKommando = new SqlCeCommand("select Name from Bauform where Name = @Name", SQLVerbindung);
      SQLKommando.Parameters.Add("@Name", _Name);
      // @BildPfad is bound already for the check, which does not use it, so that the reused
      // command has it for the insert.
      SQLKommando.Parameters.Add("@BildPfad", _BildPfad);
      SQLKommando.Prepare();
      SQLReader = SQLKommando.ExecuteReader();
      bool Vorhanden = SQLReader.Read();
      SQLReader.Close();
      if (!Vorhanden)
      {
        // Inserts only when no Bauform of that name exists; an existing entry keeps its old image
        // path.
        SQLKommando.CommandText = "insert into Bauform (Name, BildPfad) values(@Name, @BildPfad)";
        SQLKommando.ExecuteNonQuery();
      }
      SQLVerbindung.Close();
    }
  }
}
