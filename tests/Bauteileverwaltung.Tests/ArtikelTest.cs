/*
 * Drives the article form through its own controls against the test database that Hilfe provides.
 * Each test fills fields, presses buttons or raises events, then compares what the form shows with
 * what the tables hold. The constructor first adds one main category and one subcategory, so the
 * category box can offer the entry the filler picks. Ausfuellen builds one complete, valid new
 * article, which tests either save or spoil in a single field. Farbe and Preise read the shown
 * picture's colour and fill the seven price fields.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Bauteileverwaltung.Tests
{
    public class ArtikelTest : Hilfe
    {
        public ArtikelTest()
        {
            DB Daten = new DB(Verbindung);
            Daten.KategorieHinzufuegen("Halbleiter");
            // The 1 refers to the main category added just before, which gets that number only
            // while the category table starts empty.
            Daten.UnterkategorieHinzufuegen("Transistoren", 1);
        }

        /// <summary>
        /// Opens an empty article form and gives every input a valid value, with the decimal comma;
        /// nothing is saved here. Current stock 3 lies below minimum 5, which the save test later
        /// sees as a red stock box.
        /// </summary>
        private Artikel Ausfuellen(string _Bezeichnung)
        {
            Artikel A = Zeigen(new Artikel(Verbindung, "", 0));
            Feld<TextBox>(A, "txtArtikelbezeichnung").Text = _Bezeichnung;
            Feld<TextBox>(A, "txtArtikelbeschreibung").Text = "NPN Transistor";
            Feld<TextBox>(A, "txtU").Text = "100";
            Feld<TextBox>(A, "txtI").Text = "0,1";
            Feld<TextBox>(A, "txtP").Text = "0,5";
            Feld<TextBox>(A, "txtToleranz").Text = "5";
            Feld<TextBox>(A, "txtTemperaturVon").Text = "10";
            Feld<TextBox>(A, "txtTemperaturBis").Text = "150";
            Feld<ComboBox>(A, "cboxBauform").Text = "TO92";
            Feld<ComboBox>(A, "cboxLagerplatz").Text = "Schublade 1";
            // The category is picked by its shown text, main category, arrow, subcategory, as
            // built from the constructor's two entries.
            Feld<ComboBox>(A, "cboxKategorie").SelectedItem = "Halbleiter -> Transistoren";
            Feld<RadioButton>(A, "rdbtnRoHSNein").Checked = true;
            Feld<TextBox>(A, "txtVerpackungsgewicht").Text = "0,25";
            Feld<NumericUpDown>(A, "nudMaxbestand").Value = 100;
            Feld<NumericUpDown>(A, "nudMindestbestand").Value = 5;
            Feld<NumericUpDown>(A, "nudAktuellerBestand").Value = 3;
            Feld<TextBox>(A, "tbOffeneBestellmengen").Text = "20";
            Feld<CheckBox>(A, "chkbNichtBestellvorschlag").Checked = true;
            return A;
        }

        /// <summary>
        /// Meldung yields the text of a message raised by the action, or null when none appears, as
        /// the asserts use it. Saving a new article also adds its new package and storage place to
        /// their tables.
        /// </summary>
        [Fact]
        public void NeuerArtikelWirdGespeichertUndMitAllenFeldernGeladen()
        {
            Assert.Null(Meldung(() => Klick(Ausfuellen("BC547"), "btnArtikelSpeichern")));
            Assert.Equal("1", Wert("select count(*) from Bauform where Name = 'TO92'"));
            Assert.Equal("1", Wert("select count(*) from Lagerplatz where Name = 'Schublade 1'"));

            // Opened with an existing designation, the form loads every field back and makes the
            // designation read-only.
            Artikel A = Zeigen(new Artikel(Verbindung, "BC547", 0));
            Assert.True(Feld<TextBox>(A, "txtArtikelbezeichnung").ReadOnly);
            Assert.Equal("NPN Transistor", Feld<TextBox>(A, "txtArtikelbeschreibung").Text);
            Assert.Equal("100", Feld<TextBox>(A, "txtU").Text);
            Assert.Equal("0,1", Feld<TextBox>(A, "txtI").Text);
            Assert.Equal("0,5", Feld<TextBox>(A, "txtP").Text);
            Assert.Equal("5", Feld<TextBox>(A, "txtToleranz").Text);
            Assert.Equal("10", Feld<TextBox>(A, "txtTemperaturVon").Text);
            Assert.Equal("150", Feld<TextBox>(A, "txtTemperaturBis").Text);
            Assert.Equal("TO92", Feld<ComboBox>(A, "cboxBauform").Text);
            Assert.Equal("Schublade 1", Feld<ComboBox>(A, "cboxLagerplatz").Text);
            Assert.Equal("Halbleiter -> Transistoren", Feld<ComboBox>(A, "cboxKategorie").Text);
            Assert.True(Feld<RadioButton>(A, "rdbtnRoHSNein").Checked);
            // The weight is compared as a number, so 0,25 and a longer form such as 0,250 both
            // pass.
            Assert.Equal(0.25m, decimal.Parse(Feld<TextBox>(A, "txtVerpackungsgewicht").Text));
            Assert.Equal(3, Feld<NumericUpDown>(A, "nudAktuellerBestand").Value);
            Assert.Equal(5, Feld<NumericUpDown>(A, "nudMindestbestand").Value);
            Assert.Equal(100, Feld<NumericUpDown>(A, "nudMaxbestand").Value);
            Assert.Equal("20", Feld<TextBox>(A, "tbOffeneBestellmengen").Text);
            Assert.True(Feld<CheckBox>(A, "chkbNichtBestellvorschlag").Checked);
            // Stock 3 under minimum 5 shows red; after raising it to 7 and saving, the red is gone
            // and the count stays 1, so the second save updated the row instead of inserting one.
            Assert.Equal(Color.Red, Feld<NumericUpDown>(A, "nudAktuellerBestand").BackColor);

            Feld<TextBox>(A, "txtArtikelbeschreibung").Text = "NPN, 45 V";
            Feld<NumericUpDown>(A, "nudAktuellerBestand").Value = 7;
            Klick(A, "btnArtikelSpeichern");
            Assert.Equal("1", Wert("select count(*) from Artikel"));
            Assert.Equal("NPN, 45 V", Wert("select Beschreibung from Artikel"));
            Assert.NotEqual(Color.Red, Feld<NumericUpDown>(A, "nudAktuellerBestand").BackColor);

            // New article clears the form and unlocks the designation. Typing an existing
            // designation and leaving the box loads that article again and locks the box. A
            // designation that is not yet used, saved with every other field empty, then becomes a
            // second row.
            Klick(A, "btnNeuerArtikel");
            Assert.False(Feld<TextBox>(A, "txtArtikelbezeichnung").ReadOnly);
            Assert.Equal("", Feld<TextBox>(A, "txtArtikelbeschreibung").Text);
            Feld<TextBox>(A, "txtArtikelbezeichnung").Text = "BC547";
            Ereignis(Feld<TextBox>(A, "txtArtikelbezeichnung"), "OnLeave");
            Assert.Equal("NPN, 45 V", Feld<TextBox>(A, "txtArtikelbeschreibung").Text);
            Assert.True(Feld<TextBox>(A, "txtArtikelbezeichnung").ReadOnly);
            Klick(A, "btnNeuerArtikel");
            Assert.Equal("", Feld<TextBox>(A, "txtArtikelbezeichnung").Text);
            Feld<TextBox>(A, "txtArtikelbezeichnung").Text = "BC557";
            Klick(A, "btnArtikelSpeichern");
            Assert.Equal("2", Wert("select count(*) from Artikel"));
        }

        /// <summary>
        /// Reads the ARGB value of the pixel at (1,1) of the shown picture, enough to tell the
        /// single-colour test images apart; with no image in the box the cast gives null and
        /// GetPixel throws.
        /// </summary>
        private static int Farbe(Artikel _A)
        {
            return ((Bitmap)Feld<PictureBox>(_A, "picboxBild").Image).GetPixel(1, 1).ToArgb();
        }

        [Fact]
        public void ArtikelbildBauformbildUmschaltenUndLoeschen()
        {
            new DB(Verbindung).BauformHinzufuegen("SOT23", Bild("sot23", Color.Blue));
            Artikel A = Zeigen(new Artikel(Verbindung, "", 0));
            // A click on the picture before anything is chosen must not fail; choosing the package
            // then shows its blue image.
            Ereignis(Feld<PictureBox>(A, "picboxBild"), "OnClick");
            Feld<TextBox>(A, "txtArtikelbezeichnung").Text = "BC847";
            Feld<ComboBox>(A, "cboxBauform").SelectedItem = "SOT23";
            Assert.Equal(Color.Blue.ToArgb(), Farbe(A));
            string Artikelbild = Bild("bc847", Color.Red);
            // DateiWaehlen provides the file that the select-image button then takes, so the red
            // picture is chosen without a user.
            DateiWaehlen(Artikelbild);
            Klick(A, "btnBildAuswaehlen");
            Assert.Equal(Color.Red.ToArgb(), Farbe(A));
            Klick(A, "btnArtikelSpeichern");
            // The article row stores the chosen image's path.
            Assert.Equal(Artikelbild, Wert("select Bild from Artikel"));

            A = Zeigen(new Artikel(Verbindung, "BC847", 0));
            Assert.Equal(Color.Red.ToArgb(), Farbe(A));
            // With both images present, each click on the picture switches between package image
            // and article image.
            Ereignis(Feld<PictureBox>(A, "picboxBild"), "OnClick");
            Assert.Equal(Color.Blue.ToArgb(), Farbe(A));
            Ereignis(Feld<PictureBox>(A, "picboxBild"), "OnClick");
            Assert.Equal(Color.Red.ToArgb(), Farbe(A));
            // Deleting the article image falls back to the package image, saves an empty path and
            // still shows blue after reloading.
            Klick(A, "btnBildLoeschen");
            Assert.Equal(Color.Blue.ToArgb(), Farbe(A));
            Klick(A, "btnArtikelSpeichern");
            Assert.Equal("", Wert("select Bild from Artikel"));
            Assert.Equal(Color.Blue.ToArgb(), Farbe(Zeigen(new Artikel(Verbindung, "BC847", 0))));

            // An article with a package but no image of its own shows the package image after
            // saving and when loaded again.
            A = Zeigen(new Artikel(Verbindung, "", 0));
            Feld<TextBox>(A, "txtArtikelbezeichnung").Text = "BC848";
            Feld<ComboBox>(A, "cboxBauform").SelectedItem = "SOT23";
            Klick(A, "btnArtikelSpeichern");
            Assert.Equal(Color.Blue.ToArgb(), Farbe(A));
            Assert.Equal(Color.Blue.ToArgb(), Farbe(Zeigen(new Artikel(Verbindung, "BC848", 0))));
        }

        /// <summary>
        /// Selects the supplier, clears the order number and fills the price fields in screen
        /// order: price 1, then from-quantity and price for tiers 2 to 4. Missing values leave
        /// fields empty; three values fill price 1 and tier 2 and clear the other four fields.
        /// </summary>
        private static void Preise(Artikel _A, string _Lieferant, params string[] _Werte)
        {
            Feld<ComboBox>(_A, "cboxLieferanten").SelectedItem = _Lieferant;
            Feld<TextBox>(_A, "txtBestellnummer").Text = "";
            string[] Felder = { "txtPreis1", "txtPreis2Ab", "txtPreis2", "txtPreis3Ab", "txtPreis3", "txtPreis4Ab", "txtPreis4" };
            for (int i = 0; i < Felder.Length; i++)
                Feld<TextBox>(_A, Felder[i]).Text = i < _Werte.Length ? _Werte[i] : "";
        }

        [Fact]
        public void LieferantenpreiseSpeichernAnzeigenBearbeitenUndLoeschen()
        {
            DB Daten = new DB(Verbindung);
            // Two suppliers are stored; of the long positional argument list only the names matter
            // here.
            Daten.LieferantenSpeichern(false, 0, "Reichelt", "", 26452, "Sande", "", "", "", "", 10, 5.6, 0, 0, 0, 0, 0, 0, 150, "K1", true);
            Daten.LieferantenSpeichern(false, 0, "Conrad", "", 92240, "Hirschau", "", "", "", "", 0, 4.95, 0, 0, 0, 0, 0, 0, 0, "K2", true);
            Klick(Ausfuellen("BC547"), "btnArtikelSpeichern");
            Artikel A = Zeigen(new Artikel(Verbindung, "BC547", 0));
            // Prices are entered on a saved and reloaded article, whose price group is enabled.
            Assert.True(Feld<GroupBox>(A, "grpboxPreise").Enabled);
            ListView Liste = Feld<ListView>(A, "lstviewPreise");

            // The first supplier gets one price and an order number; the second gets four tiers,
            // with quantities 10, 100 and 1000 rising and prices falling.
            Preise(A, "Reichelt", "0,10");
            Feld<TextBox>(A, "txtBestellnummer").Text = "BC 547C";
            Assert.Null(Meldung(() => Klick(A, "btnLieferantenPreisSpeichern")));
            Preise(A, "Conrad", "1,00", "10", "0,90", "100", "0,80", "1000", "0,75");
            Assert.Null(Meldung(() => Klick(A, "btnLieferantenPreisSpeichern")));
            // Rejected because price 2 (1,20) is above price 1 (1,00).
            Preise(A, "Conrad", "1,00", "10", "1,20");
            Assert.Equal("Bitte die Eingabe der Preise und Mengen überprüfen.", Meldung(() => Klick(A, "btnLieferantenPreisSpeichern")));
            // Rejected because the tier 3 quantity 5 is below the tier 2 quantity 10; both
            // rejections leave the list at two rows.
            Preise(A, "Conrad", "1,00", "10", "0,90", "5", "0,80");
            Assert.Equal("Bitte die Eingabe der Preise und Mengen überprüfen.", Meldung(() => Klick(A, "btnLieferantenPreisSpeichern")));

            Assert.Equal(2, Liste.Items.Count);
            // A row holds supplier, price 1, three from/price pairs and the order number; unused
            // tiers show empty text, not 0.
            Assert.Equal(new[] { "Reichelt", "0,10", "", "", "", "", "", "", "BC 547C" }, Liste.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(t => t.Text));
            Assert.Equal(new[] { "Conrad", "1,00", "10", "0,90", "100", "0,80", "1000", "0,75", "" }, Liste.Items[1].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(t => t.Text));

            // Double-clicking loads the row back into the fields; saving the same supplier again
            // replaces its row, so Preise still holds two.
            Liste.Items[1].Selected = true;
            Ereignis(Liste, "OnDoubleClick");
            Assert.Equal("Conrad", Feld<ComboBox>(A, "cboxLieferanten").Text);
            Assert.Equal("0,75", Feld<TextBox>(A, "txtPreis4").Text);
            Assert.Equal("1000", Feld<TextBox>(A, "txtPreis4Ab").Text);
            Feld<TextBox>(A, "txtPreis1").Text = "1,10";
            Klick(A, "btnLieferantenPreisSpeichern");
            Assert.Equal("2", Wert("select count(*) from Preise"));
            Assert.Equal("1,10", Liste.Items[1].SubItems[1].Text);

            // Deleting removes the selected row from both the list and the table.
            Liste.Items[0].Selected = true;
            Klick(A, "btnLieferantenPreisLoeschen");
            Assert.Equal("Conrad", Liste.Items.Cast<ListViewItem>().Single().Text);
            Assert.Equal("1", Wert("select count(*) from Preise"));
        }

        [Fact]
        public void DokumenteUndWeblinksHinzufuegenOeffnenUndLoeschen()
        {
            Klick(Ausfuellen("BC547"), "btnArtikelSpeichern");
            Artikel A = Zeigen(new Artikel(Verbindung, "BC547", 0));
            // The values Ausfuehrbar and Oeffner return here are what Gestartet later checks for,
            // one for the file and one for the link.
            string Datei = Path.Combine(Ordner, "bc547.pdf"), Datei_geoeffnet = Ausfuehrbar(Datei);
            string Link = "https://example.org/bc547", Link_geoeffnet = Oeffner(Link);
            string Abgewiesen = null;
            // Wenn supplies the actions run on the dialog of that name once the add button opens
            // it.
            Wenn("TechnischeInformationHinzufuegen", F =>
            {
                Feld<TextBox>(F, "txtBezeichnung").Text = "Datenblatt";
                Feld<TextBox>(F, "txtPfad").Text = Datei;
                Klick(F, "btnSpeichern");
                // A web address saved as a file path is refused with the file-not-found message;
                // with the web-link box ticked the same address is accepted.
                Feld<TextBox>(F, "txtBezeichnung").Text = "Hersteller";
                Feld<TextBox>(F, "txtPfad").Text = Link;
                Abgewiesen = Meldung(() => Klick(F, "btnSpeichern"));
                Feld<CheckBox>(F, "chkWeblink").Checked = true;
                Klick(F, "btnSpeichern");
                Feld<CheckBox>(F, "chkWeblink").Checked = false;
                // Saving the same file under a new name updates its entry instead of adding a
                // third, so the list shows the new name only.
                Feld<TextBox>(F, "txtBezeichnung").Text = "Datenblatt Rev. 2";
                Feld<TextBox>(F, "txtPfad").Text = Datei;
                Klick(F, "btnSpeichern");
                F.Close();
            });
            Klick(A, "btnDokumentHinzufuegen");
            Assert.Equal("Die angegebene Datei konnte nicht gefunden werden.", Abgewiesen);
            ListView Liste = Feld<ListView>(A, "lstviewDokumente");
            Assert.Equal(new[] { "Datenblatt Rev. 2", "Hersteller" }, Liste.Items.Cast<ListViewItem>().Select(i => i.Text));
            // Web links are shown in blue, file entries in another colour.
            Assert.Equal(Color.Blue, Liste.Items[1].ForeColor);
            Assert.NotEqual(Color.Blue, Liste.Items[0].ForeColor);

            // Double-clicking every entry must start both the file and the link.
            AlleDoppelklicken(Liste);
            Assert.True(Gestartet(Datei_geoeffnet));
            Assert.True(Gestartet(Link_geoeffnet));

            // Deleting the file entry leaves only the link, in the list and in the table.
            Liste.Items[0].Selected = true;
            Klick(A, "btnDokumentLoeschen");
            Assert.Equal("Hersteller", Feld<ListView>(A, "lstviewDokumente").Items.Cast<ListViewItem>().Single().Text);
            Assert.Equal("1", Wert("select count(*) from TechnischeInformationen"));
        }

        [Fact]
        public void InternetsucheOeffnetDieDatenblattsucheNachDerBezeichnung()
        {
            Klick(Ausfuellen("BC 547"), "btnArtikelSpeichern");
            Artikel A = Zeigen(new Artikel(Verbindung, "BC 547", 0));
            // Escaping turns the space into %20, so the expected started value is the address
            // followed by BC%20547.
            string Geoeffnet = Oeffner(DatenblattSuchen.SuchAdresse + "BC%20547"), Suchtext = null;
            Wenn("DatenblattSuchen", F =>
            {
                // The dialog is prefilled with the designation as it stands, space included.
                Suchtext = Feld<TextBox>(F, "txtSuchtext").Text;
                Klick(F, "btnSuchen");
                // Search leaves the dialog open, so the handler closes it with cancel.
                Klick(F, "btnAbbrechen");
            });
            Klick(A, "btDatenblattSuchen");
            Assert.Equal("BC 547", Suchtext);
            Assert.True(Gestartet(Geoeffnet));
        }

        /// <summary>
        /// Each row spoils one field of a valid article: temperature from 200 is above 150, power
        /// 100000 is above 99999, current 0,000000000000001 is below the smallest allowed
        /// 0,00000000000001, and max stock 5 equals the minimum 5. Saving must show the row's
        /// message and write neither the article nor the new package, so every check must run
        /// before any table is written.
        /// </summary>
        [Theory]
        [InlineData("", "txtArtikelbezeichnung", "Sie müssen noch eine Artikelbezeichnung eingeben.")]
        [InlineData("200", "txtTemperaturVon", "Die Temperatur VON muss kleiner / gleich als die Temperatur BIS sein.")]
        [InlineData("100000", "txtP", "Die Leistung P muss im Bereich von 99999W und 0,00000000000001W liegen.")]
        [InlineData("0,000000000000001", "txtI", "Der Strom I muss im Bereich von 99999A und 0,00000000000001A liegen.")]
        [InlineData("100000", "txtU", "Die Spannung U muss im Bereich von 99999V und 0,00000000000001V liegen.")]
        [InlineData("10000", "txtVerpackungsgewicht", "Das Verpackungsgewicht muss im Bereich von 9999,99999kg und 0,00001kg liegen.")]
        [InlineData("5", "nudMaxbestand", "Der Mindestbestand muss kleiner als der Maxbestand sein.")]
        public void PruefungenWeisenMitIhrerMeldungAbUndSchreibenNichts(string _Wert, string _Feld, string _Meldung)
        {
            Artikel A = Ausfuellen("BC547");
            // Feld<Control> reaches text boxes and the up-down box alike through the shared Text
            // property.
            Feld<Control>(A, _Feld).Text = _Wert;
            Assert.Equal(_Meldung, Meldung(() => Klick(A, "btnArtikelSpeichern")));
            Assert.Equal("0", Wert("select count(*) from Artikel"));
            Assert.Equal("0", Wert("select count(*) from Bauform"));
        }
    }
}
