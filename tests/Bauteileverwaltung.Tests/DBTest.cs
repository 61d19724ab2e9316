/*
 * Calls DB directly against the test database of Hilfe and checks the resulting rows with SQL.
 * Artikel inserts an article with fixed values and returns the highest ID, the row just added.
 * Zeilen opens the shared connection, writes each row as fields joined by | and ended by a
 * newline, with NULL for database nulls, and closes it again. It must not be called while the
 * connection is open, since opening twice throws.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Bauteileverwaltung.Tests
{
    public class DBTest : Hilfe
    {
        private readonly DB Daten;

        public DBTest()
        {
            Daten = new DB(Verbindung);
        }

        /// <summary>
        /// ID 0 makes ArtikelUpdateInsert insert; only designation, package and storage place vary
        /// between calls.
        /// </summary>
        private int Artikel(string _Bezeichnung, int _Bauform = 0, int _Lagerplatz = 0)
        {
            Daten.ArtikelUpdateInsert(0, _Bezeichnung, "NPN", 45, 0.1m, 0.5m, "5", -55, 150, _Bauform, true, 0.25m, " ", 0, _Lagerplatz, 10, 2, 100, 0, false, 3);
            // max(ID) is the new row only while IDs grow with each insert.
            return int.Parse(Wert("select max(ID) from Artikel"));
        }

        private string Zeilen(string _Sql)
        {
            Verbindung.Open();
            System.Data.SqlServerCe.SqlCeDataReader R = new System.Data.SqlServerCe.SqlCeCommand(_Sql, Verbindung).ExecuteReader();
            string Ergebnis = "";
            while (R.Read())
                for (int i = 0; i < R.FieldCount; i++) Ergebnis += (R.IsDBNull(i) ? "NULL" : R.GetString(i)) + (i < R.FieldCount - 1 ? "|" : "\n");
            Verbindung.Close();
            return Ergebnis;
        }

        [Fact]
        public void ArtikelKopierenMitDokumentenUndPreisenOhneBestellnummer()
        {
            Artikel("BC557");
            int ID = Artikel("BC547");
            Ausfuehren("insert into TechnischeInformationen (Artikel_ID, Bezeichnung, Pfad, Typ, Art) values (" + ID + ", 'Datenblatt', '/tmp/bc547.pdf', 1, 1)");
            Ausfuehren("insert into TechnischeInformationen (Artikel_ID, Bezeichnung, Pfad, Typ, Art) values (" + ID + ", 'Hersteller', 'https://example.org', 2, 1)");
            Ausfuehren("insert into Preise (Artikel_ID, Lieferanten_ID, Preis1, Preis2, Preis2Ab, Preis3, Preis3Ab, Preis4, Preis4Ab, Bestellnummer) values (" + ID + ", 1, 0.1, 0, 0, 0, 0, 0, 0, 'R-547')");
            Ausfuehren("insert into Preise (Artikel_ID, Lieferanten_ID, Preis1, Preis2, Preis2Ab, Preis3, Preis3Ab, Preis4, Preis4Ab, Bestellnummer) values (" + ID + ", 2, 1, 0.9, 10, 0.8, 100, 0, 0, 'C-547')");
            // The source row is taken before copying to prove afterwards that it is unchanged.
            string Quelle = Zeilen("select * from Artikel where ID = " + ID);

            Daten.ArtikelKopieren("BC547", ID);

            string Kopie = Wert("select ID from Artikel where Bezeichnung = 'BC547 (Neu)'");
            // The source text is cut before |BC547| and the copy loses its first character, so
            // with source ID 2 and copy ID 3 both read |BC547 (Neu)|... and every other column
            // must match; this holds only for one-digit IDs.
            Assert.Equal(Quelle.Substring(Quelle.IndexOf("|BC547|")).Replace("|BC547|", "|BC547 (Neu)|"), Zeilen("select * from Artikel where ID = " + Kopie).Substring(1));
            // Documents are copied with all their fields; prices keep supplier and price but get
            // an empty order number, while the source keeps its numbers and both documents.
            Assert.Equal("Datenblatt|/tmp/bc547.pdf|1|1\nHersteller|https://example.org|2|1\n", Zeilen("select Bezeichnung, Pfad, Typ, Art from TechnischeInformationen where Artikel_ID = " + Kopie + " order by ID"));
            Assert.Equal("1|0.1|\n2|1|\n", Zeilen("select Lieferanten_ID, Preis1, Bestellnummer from Preise where Artikel_ID = " + Kopie + " order by ID"));
            Assert.Equal(Quelle, Zeilen("select * from Artikel where ID = " + ID));
            Assert.Equal("R-547\nC-547\n", Zeilen("select Bestellnummer from Preise where Artikel_ID = " + ID + " order by ID"));
            Assert.Equal("2", Wert("select count(*) from TechnischeInformationen where Artikel_ID = " + ID));
        }

        [Fact]
        public void ArtikelUpdateSchreibtDieSortID()
        {
            int ID = Artikel("BC547");
            // A non-zero ID updates that row; the third argument from the end, 7 here and 0 in
            // Artikel, is written to SortID.
            Daten.ArtikelUpdateInsert(ID, "BC547", "NPN", 45, 0.1m, 0.5m, "5", -55, 150, 0, true, 0.25m, " ", 0, 0, 10, 2, 100, 7, false, 3);
            Assert.Equal("7", Wert("select SortID from Artikel where ID = " + ID));
        }

        [Fact]
        public void ArtikelLoeschenNurWennKeinProjektIhnVerwendet()
        {
            int Verwendet = Artikel("BC547"), Frei = Artikel("BC557");
            foreach (string Projekt in new[] { "Netzteil", "Verstärker" })
            {
                // Each project is written, its ID looked up by name, and the used article added to
                // it.
                ProjektKlasse P = new ProjektKlasse(Verbindung);
                P.ProjektdatenSchreiben(Projekt, 0, "", "");
                P.ArtikelHinzufuegen(P.ProjektIDbestimmen(Projekt), Verwendet, 2);
            }
            // A used article is not deleted: the message lists each project on its own line. An
            // unused one goes without a message, leaving only the used article.
            Assert.Equal("Der Artikel wird in folgenden Projekten verwendet:\nNetzteil\nVerstärker\n\nLöschen Sie diesen Artikel erst aus diesen Projekten.", Meldung(() => Daten.ArtikelLoeschen(Verwendet)));
            Assert.Null(Meldung(() => Daten.ArtikelLoeschen(Frei)));
            Assert.Equal("BC547\n", Zeilen("select Bezeichnung from Artikel"));
        }

        [Theory]
        [InlineData(true, "Bauform")]
        [InlineData(false, "Lagerplatz")]
        public void BauformenOderLagerplaetzeLoeschenSetztIhreArtikelAufNull(bool _Bauform, string _Tabelle)
        {
            // Three entries A to C and three articles T1 to T3, each pointing to one of them; the
            // flag chooses packages or storage places.
            foreach (string Name in new[] { "A", "B", "C" })
                Ausfuehren("insert into " + _Tabelle + " (Name) values ('" + Name + "')");
            foreach (int Nr in new[] { 1, 2, 3 })
                Artikel("T" + Nr, _Bauform ? Nr : 0, _Bauform ? 0 : Nr);
            ListView Liste = new ListView();
            Zeigen(new Form()).Controls.Add(Liste);
            foreach (string Name in new[] { "A", "B", "C" }) Liste.Items.Add(Name);
            Liste.Items[0].Selected = true;
            Liste.Items[2].Selected = true;

            // Deleting the selected A and C removes their rows and sets the references of T1 and
            // T3 to 0, while T2 keeps 2.
            Daten.BauformLagerplatzLoeschen(_Bauform, Liste);

            Assert.Equal("B\n", Zeilen("select Name from " + _Tabelle));
            Assert.Equal("T1|0\nT2|2\nT3|0\n", Zeilen("select Bezeichnung, " + _Tabelle + "_ID from Artikel order by ID"));
        }

        [Fact]
        public void ToolsHinzufuegenErsetzenAnzeigenUndLoeschen()
        {
            Daten.ToolHinzufuegen("Eagle", "/opt/eagle", "-s");
            Daten.ToolHinzufuegen("Bestellung", "/opt/best", "");
            // Adding an existing name again replaces its path and parameters instead of adding a
            // row.
            Daten.ToolHinzufuegen("Eagle", "/opt/eagle7", "-x");
            // The list is sorted by name, each item holding name, path and parameters.
            Assert.Equal(new[] { "Bestellung|/opt/best|", "Eagle|/opt/eagle7|-x" }, Daten.ToolsAnzeigen().Cast<ListViewItem>().Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(t => t.Text))));
            // With a name, the item's text is the path and its first subitem the parameters; after
            // deletion an item with empty text comes back, not null.
            ListViewItem Eagle = Daten.ToolsAnzeigen("Eagle");
            Assert.Equal("/opt/eagle7", Eagle.Text);
            Assert.Equal("-x", Eagle.SubItems[1].Text);
            Daten.ToolsLoeschen("Eagle");
            Assert.Equal("Bestellung\n", Zeilen("select Name from Tools"));
            Assert.Equal("", Daten.ToolsAnzeigen("Eagle").Text);
        }

        [Fact]
        public void LieferantenSpeichernAendernVorhandenUndID()
        {
            Daten.LieferantenSpeichern(false, 0, "Reichelt", "Str. 1", 26452, "Sande", "1", "2", "web", "mail", 10, 5.6, 0, 0, 0, 0, 0, 0, 150, "K1", true);
            Daten.LieferantenSpeichern(false, 0, "Conrad", "Str. 2", 92240, "Hirschau", "3", "4", "web", "mail", 0, 4.95, 6, 50, 0, 0, 0, 0, 0, "K2", false);
            int ID = Daten.LieferantID("Conrad");
            // The flag true with an ID updates that supplier, here renaming it; the old name then
            // gives ID 0 and the unknown ID 99 counts as absent.
            Daten.LieferantenSpeichern(true, ID, "Conrad Electronic", "Str. 3", 92240, "Hirschau", "3", "4", "web", "mail", 25, 4.95, 6, 50, 0, 0, 0, 0, 0, "K2", true);
            Assert.Equal("Conrad Electronic|Str. 3|25|True\n", Zeilen("select Name, Strasse, Mindestbestellwert, InBestellvorschlagAnzeigen from Lieferanten where ID = " + ID));
            Assert.Equal("2", Wert("select count(*) from Lieferanten"));
            Assert.True(Daten.LieferantVorhanden(ID));
            Assert.False(Daten.LieferantVorhanden(99));
            Assert.Equal(ID, Daten.LieferantID("Conrad Electronic"));
            Assert.Equal(0, Daten.LieferantID("Conrad"));
        }

        [Fact]
        public void BauformBildAendernUndLagerplatzNurEinmal()
        {
            string Pfad = Bild("to92", Color.Blue);
            Daten.BauformHinzufuegen("TO92", "");
            Artikel("BC547", 1);
            // Changing the package's image path also changes what an article with that package
            // shows.
            Daten.BauformBildAendern("TO92", Pfad);
            Assert.Equal(Pfad, Wert("select BildPfad from Bauform"));
            Artikel A = Zeigen(new Artikel(Verbindung, "BC547", 0));
            Assert.Equal(Color.Blue.ToArgb(), ((Bitmap)Feld<PictureBox>(A, "picboxBild").Image).GetPixel(1, 1).ToArgb());

            Daten.LagerplatzHinzufuegen("Schublade 1");
            // Adding the same storage place twice keeps a single row.
            Daten.LagerplatzHinzufuegen("Schublade 1");
            Daten.LagerplatzHinzufuegen("Regal");
            Assert.Equal("Regal\nSchublade 1\n", Zeilen("select Name from Lagerplatz order by Name"));
        }
    }
}
