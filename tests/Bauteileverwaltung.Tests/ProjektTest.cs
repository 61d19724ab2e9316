/*
 * Exercises the Projekt form against the test database: saving and reopening project header data
 * with and without a picture, building a parts list through the article search dialog, deducting
 * consumption, and attaching files and web links. Articles and categories are seeded directly
 * through DB, so each test starts from known IDs. Nested dialogs are answered by callbacks
 * registered with Wenn before the button that opens them is clicked. Results are checked both on
 * the form's list views and in the tables through Wert.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Bauteileverwaltung.Tests
{
    public class ProjektTest : Hilfe
    {
        /// <summary>
        /// Inserts an article through DB.ArtikelUpdateInsert with ID 0, then reads back its new ID
        /// by Bezeichnung, so names must be unique within a test. Only the description, category,
        /// storage location and stock vary; every other argument is fixed.
        /// </summary>
        private int Artikel(string _Bezeichnung, string _Beschreibung, int _Kategorie, int _Lagerplatz, int _Bestand)
        {
            DB Daten = new DB(Verbindung);
            Daten.ArtikelUpdateInsert(0, _Bezeichnung, _Beschreibung, 0, 0, 0, "", 0, 0, 0, true, 0, " ", _Kategorie, _Lagerplatz, _Bestand, 0, 100, 0, false, 0);
            return int.Parse(Wert("select ID from Artikel where Bezeichnung = '" + _Bezeichnung + "'"));
        }

        /// <summary>
        /// Creates the project through the form rather than the database. The picture is only
        /// loaded when a path is given, and the form is returned still open so the caller decides
        /// when to close it.
        /// </summary>
        private Projekt NeuesProjekt(string _Name, string _Bild = null)
        {
            Projekt P = Zeigen(new Projekt(Verbindung, ""));
            Feld<TextBox>(P, "txtName").Text = _Name;
            Feld<RichTextBox>(P, "rtxtBeschreibung").Text = "Beschreibung von " + _Name;
            if (_Bild != null)
            {
                DateiWaehlen(_Bild);
                Klick(P, "btnBildLaden");
            }
            Klick(P, "btnSpeichern");
            return P;
        }

        /// <summary>
        /// Flattens a list row into its subitem texts, the first column included, so whole rows can
        /// be compared at once.
        /// </summary>
        private static string[] Zeile(ListViewItem _Zeile)
        {
            return _Zeile.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(t => t.Text).ToArray();
        }

        [Fact]
        public void KopfdatenMitUndOhneBildSpeichernLadenAendern()
        {
            NeuesProjekt("Netzteil", Bild("platine", Color.Green)).Close();
            NeuesProjekt("Verstärker").Close();
            Assert.Equal("2", Wert("select count(*) from Projekte"));

            Projekt P = Zeigen(new Projekt(Verbindung, "Netzteil"));
            Assert.Equal("Netzteil", Feld<TextBox>(P, "txtName").Text);
            Assert.Equal("Beschreibung von Netzteil", Feld<RichTextBox>(P, "rtxtBeschreibung").Text);
            // Pixel (1,1) of the reloaded picture must carry the colour passed to Bild, which
            // shows the saved image was loaded and not the placeholder.
            Assert.Equal(Color.Green.ToArgb(), ((Bitmap)Feld<PictureBox>(P, "picBild").Image).GetPixel(1, 1).ToArgb());
            Assert.True(Feld<GroupBox>(P, "grpboxBauelemente").Enabled);
            Feld<TextBox>(P, "txtName").Text = "Netzteil 5 V";
            Klick(P, "btnSpeichern");
            // Removing the picture after the save leaves an unsaved change, so closing asks
            // whether to save. Answering Yes stores the empty BildPfad checked next.
            Klick(P, "btnBildLoeschen");
            Assert.Equal("Es wurden noch nicht alle Werte gespeichert.\nSollen diese nun gespeichert werden?", Meldung(P.Close, DialogResult.Yes));
            Assert.Equal("", Wert("select BildPfad from Projekte where Name = 'Netzteil 5 V'"));
            P = Zeigen(new Projekt(Verbindung, "Netzteil 5 V"));
            Feld<RichTextBox>(P, "rtxtBeschreibung").Text = "geändert";
            // A text edit alone also triggers the prompt. The count staying at two shows that
            // saving a reopened project updates it rather than inserting a new one.
            Assert.Equal("Es wurden noch nicht alle Werte gespeichert.\nSollen diese nun gespeichert werden?", Meldung(P.Close, DialogResult.Yes));
            Assert.Equal("geändert", Wert("select Beschreibung from Projekte where Name = 'Netzteil 5 V'"));
            Assert.Equal("2", Wert("select count(*) from Projekte"));

            P = Zeigen(new Projekt(Verbindung, "Verstärker"));
            Assert.Equal("Beschreibung von Verstärker", Feld<RichTextBox>(P, "rtxtBeschreibung").Text);
            // A project saved without a picture shows the KeinBild resource, and closing it
            // unchanged produces no prompt.
            Assert.Equal(Properties.Resources.KeinBild.Size, Feld<PictureBox>(P, "picBild").Image.Size);
            Assert.Null(Meldung(P.Close, DialogResult.Yes));
        }

        [Fact]
        public void BauelementeSuchenHinzufuegenAnzeigenLoeschenUndBearbeiten()
        {
            DB Daten = new DB(Verbindung);
            // The seeding order fixes the IDs used below: Transistoren is created under Halbleiter
            // with ID 1 and is expected to become category 2, and Schublade 1 becomes storage
            // location 1. The diode uses 0 for both, which the list shows as Ohne Kategorie.
            Daten.KategorieHinzufuegen("Halbleiter");
            Daten.UnterkategorieHinzufuegen("Transistoren", 1);
            Daten.LagerplatzHinzufuegen("Schublade 1");
            Artikel("BC547", "NPN", 2, 1, 10);
            Artikel("BC557", "PNP", 2, 0, 5);
            Artikel("1N4148", "Diode", 0, 0, 50);
            Projekt P = NeuesProjekt("Netzteil");
            string[] Gefunden = null;
            string Keiner = null;
            // This callback drives the search dialog once the click on btnBauelementHinzufuegen
            // below opens it. That is why the captured values are only asserted after that click.
            Wenn("ProjektArtikelSuchen", F =>
            {
                ListView Treffer = Feld<ListView>(F, "lstArtikel");
                // Searching the number "BC5" is expected to match BC547 and BC557, in that order.
                Feld<TextBox>(F, "txtArtikelnummer").Text = "BC5";
                Klick(F, "btnSuchen");
                Gefunden = Treffer.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
                Feld<TextBox>(F, "txtArtikelnummer").Text = "";
                Feld<TextBox>(F, "txtArtikelbezeichnung").Text = "PNP";
                Klick(F, "btnSuchen");
                Treffer.Items[0].Selected = true;
                Feld<NumericUpDown>(F, "nudMenge").Value = 4;
                Klick(F, "btnSpeichern");
                // With the Transistoren filter set, "1N" matches nothing and a message reports it.
                // The diode is only found further down, after the category filter is cleared.
                Feld<ComboBox>(F, "cboxKategorie").SelectedItem = "Halbleiter -> Transistoren";
                Feld<TextBox>(F, "txtArtikelnummer").Text = "1N";
                Keiner = Meldung(() => Klick(F, "btnSuchen"));
                Feld<TextBox>(F, "txtArtikelnummer").Text = "BC547";
                Klick(F, "btnSuchen");
                // The quantity is left at 4 from the previous pick, so BC547 and the diode are
                // also saved with 4.
                Treffer.Items[0].Selected = true;
                Klick(F, "btnSpeichern");
                Feld<ComboBox>(F, "cboxKategorie").SelectedItem = null;
                Feld<TextBox>(F, "txtArtikelbezeichnung").Text = "i";
                Klick(F, "btnSuchen");
                Treffer.Items.Cast<ListViewItem>().Single(i => i.Text == "1N4148").Selected = true;
                Klick(F, "btnSpeichern");
                Feld<TextBox>(F, "txtArtikelbezeichnung").Text = "PNP";
                Klick(F, "btnSuchen");
                Treffer.Items[0].Selected = true;
                // Adding BC557 a second time with quantity 6 replaces the earlier 4 instead of
                // adding a row, as the third list row shows.
                Feld<NumericUpDown>(F, "nudMenge").Value = 6;
                Klick(F, "btnSpeichern");
                Klick(F, "btnAbbrechen");
            });
            Klick(P, "btnBauelementHinzufuegen");
            Assert.Equal(new[] { "BC547", "BC557" }, Gefunden);
            Assert.Equal("Es wurden keine passenden Artikel gefunden.", Keiner);

            ListView Liste = Feld<ListView>(P, "lstBauelemente");
            // Rows appear in article-number order rather than in the order they were added. The
            // category column joins parent and child with a double arrow, and the last column
            // starts empty.
            Assert.Equal(new[] { "4", "1N4148", "Diode", "Ohne Kategorie --> Ohne Kategorie", "", "50", "" }, Zeile(Liste.Items[0]));
            Assert.Equal(new[] { "4", "BC547", "NPN", "Halbleiter --> Transistoren", "Schublade 1", "10", "" }, Zeile(Liste.Items[1]));
            Assert.Equal(new[] { "6", "BC557", "PNP", "Halbleiter --> Transistoren", "", "5", "" }, Zeile(Liste.Items[2]));

            Liste.Items[1].Checked = true;
            Liste.Items[2].Checked = true;
            // The expected values match one deduction per checked row even though the button is
            // clicked twice. BC547 drops from 10 to 6, BC557 drops from 5 to 0 although 6 were
            // needed, and each count column shows 1. The unchecked diode is untouched.
            Klick(P, "btnVerbrauchAbziehen");
            Klick(P, "btnVerbrauchAbziehen");
            Assert.Equal(new[] { "50", "" }, Zeile(Liste.Items[0]).Skip(5));
            Assert.Equal(new[] { "6", "1" }, Zeile(Liste.Items[1]).Skip(5));
            Assert.Equal(new[] { "0", "1" }, Zeile(Liste.Items[2]).Skip(5));
            // After BC547 is checked again, one more deduction takes it from 6 to 2 and raises its
            // count to 2.
            Liste.Items[1].Checked = true;
            Klick(P, "btnVerbrauchAbziehen");
            Assert.Equal(new[] { "2", "2" }, Zeile(Liste.Items[1]).Skip(5));

            // Double-clicking a row opens the article form. The description saved there is
            // expected in the list's third column without reopening the project.
            Wenn("Artikel", F =>
            {
                Feld<TextBox>(F, "txtArtikelbeschreibung").Text = "NPN, 45 V";
                Klick(F, "btnArtikelSpeichern");
                F.Close();
            });
            Liste.Items[1].Selected = true;
            Ereignis(Liste, "OnDoubleClick");
            Assert.Equal("NPN, 45 V", Liste.Items[1].SubItems[2].Text);

            // Removing the diode row deletes its project entry, leaving two ProjektDaten rows,
            // while all three articles remain.
            Liste.Items[0].Selected = true;
            Klick(P, "btnBauelementLoeschen");
            Assert.Equal(new[] { "BC547", "BC557" }, Liste.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
            Assert.Equal("2", Wert("select count(*) from ProjektDaten"));
            Assert.Equal("3", Wert("select count(*) from Artikel"));
        }

        [Fact]
        public void DateienUndWeblinksDesProjekts()
        {
            Projekt P = NeuesProjekt("Netzteil");
            string ID = Wert("select ID from Projekte");
            Artikel("BC547", "NPN", 0, 0, 1);
            // The values returned here are what Gestartet looks for after the double-clicks below,
            // tying each launch to its file or link.
            string Datei = Path.Combine(Ordner, "schaltplan.pdf"), Datei_geoeffnet = Ausfuehrbar(Datei);
            string Link = "https://example.org/netzteil", Link_geoeffnet = Oeffner(Link);
            Wenn("TechnischeInformationHinzufuegen", F =>
            {
                Feld<TextBox>(F, "txtBezeichnung").Text = "Schaltplan";
                Feld<TextBox>(F, "txtPfad").Text = Datei;
                Klick(F, "btnSpeichern");
                Feld<TextBox>(F, "txtBezeichnung").Text = "Forum";
                Feld<TextBox>(F, "txtPfad").Text = Link;
                // Marking this second entry as a web link is what the blue text of its list row
                // later verifies.
                Feld<CheckBox>(F, "chkWeblink").Checked = true;
                Klick(F, "btnSpeichern");
                F.Close();
            });
            Klick(P, "btnTechnischeInfoHinzufuegen");
            // A row with Typ 1 and Art 1 is inserted directly for the same ID. The reopened
            // project is expected to list only the two entries added through the dialog.
            Ausfuehren("insert into TechnischeInformationen (Artikel_ID, Bezeichnung, Pfad, Typ, Art) values (" + ID + ", 'Datenblatt', 'x.pdf', 1, 1)");
            // Reopening reloads the list from the database instead of relying on what the dialog
            // appended to the old form.
            P = Zeigen(new Projekt(Verbindung, "Netzteil"));

            ListView Liste = Feld<ListView>(P, "lstDateienWeblinks");
            Assert.Equal(new[] { "Schaltplan", "Forum" }, Liste.Items.Cast<ListViewItem>().Select(i => i.Text));
            Assert.Equal(Color.Blue, Liste.Items[1].ForeColor);
            AlleDoppelklicken(Liste);
            Assert.True(Gestartet(Datei_geoeffnet));
            Assert.True(Gestartet(Link_geoeffnet));
            Liste.Items[1].Selected = true;
            // Deleting the selected link leaves only Schaltplan in the list. The table still holds
            // two rows: Schaltplan and the directly inserted one.
            Klick(P, "btnTechnischeInfoLoeschen");
            Assert.Equal("Schaltplan", Feld<ListView>(P, "lstDateienWeblinks").Items.Cast<ListViewItem>().Single().Text);
            Assert.Equal("2", Wert("select count(*) from TechnischeInformationen"));
        }
    }
}
