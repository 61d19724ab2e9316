/*
 * Drives the Hinzufuegen form through the base-class helpers to check how categories,
 * subcategories and package types are stored. Each test fills the name field, clicks save and then
 * reads the outcome back with SQL through Wert. A message shown during the save is captured, so a
 * test can tell a rejection from a silent success.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Bauteileverwaltung.Tests
{
    public class HinzufuegenTest : Hilfe
    {
        /// <summary>
        /// Opens a fresh form for every call with the given selection and parent category number,
        /// saves once and closes it, so calls do not affect each other. The returned string is
        /// whatever message Meldung captured during the save click, or null when none appeared.
        /// </summary>
        private string Hinzufuegen(int _Auswahl, string _Name, int _HauptkategorieNr = 0)
        {
            Hinzufuegen H = Zeigen(new Hinzufuegen(_Auswahl, "X", Verbindung, _HauptkategorieNr));
            Feld<TextBox>(H, "txtBezeichnung").Text = _Name;
            string Text = Meldung(() => Klick(H, "btnSpeichern"));
            H.Close();
            return Text;
        }

        [Fact]
        public void KategorieUndUnterkategorieStehenImArtikelAlsHauptPfeilUnter()
        {
            // Duplicate names and a name of only spaces are saved here, so the count check below
            // pins down how many of these five saves actually produce rows.
            Hinzufuegen(2, "Widerstände");
            Hinzufuegen(2, "Widerstände");
            string ID = Wert("select ID from Kategorie where Name = 'Widerstände'");
            // Selection 3 passes the parent's ID as _HauptkategorieNr, and the next assertion
            // expects exactly that value in ZuKategorie.
            Hinzufuegen(3, "SMD", int.Parse(ID));
            Hinzufuegen(3, "SMD", int.Parse(ID));
            Hinzufuegen(2, "   ");
            Assert.Equal("3", Wert("select count(*) from Kategorie"));
            Assert.Equal(ID, Wert("select ZuKategorie from Kategorie where Name = 'SMD'"));
            // The article form lists a subcategory as parent, arrow, child text, so this string is
            // how the stored pair must appear in its combo box.
            Artikel A = Zeigen(new Artikel(Verbindung, "", 0));
            Assert.Contains("Widerstände -> SMD", Feld<ComboBox>(A, "cboxKategorie").Items.Cast<object>().Select(o => o.ToString()));
        }

        [Fact]
        public void UnterstrichVorneUndHintenNurBeiAuswahlZweiAbgewiesen()
        {
            // Only selection 2 rejects a name that both starts and ends with an underscore. A
            // leading underscore alone, or the same pattern under selection 4, saves without any
            // message.
            Assert.Equal("Der Kategoriename darf nicht mit einem Unterstrich anfangen und enden.", Hinzufuegen(2, "_x_"));
            Assert.Null(Hinzufuegen(2, "_y"));
            Assert.Null(Hinzufuegen(4, "_z_"));
            // Wert yields "keine Zeile" when the query matches nothing, which confirms the
            // rejected name was never written.
            Assert.Equal("keine Zeile", Wert("select Name from Kategorie where Name = '_x_'"));
            Assert.Equal("2", Wert("select count(*) from Kategorie where Name in ('_y', '_z_')"));
        }

        [Fact]
        public void BauformMitBildOhneBildUndBildGeloescht()
        {
            // One image file is written from the built-in KeinBild resource and reused for every
            // package type.
            string Bild = Path.Combine(Ordner, "so8.png");
            Bauteileverwaltung.Properties.Resources.KeinBild.Save(Bild);
            foreach (string Bauform in new[] { "SO8", "TO92", "DIP8" })
            {
                Hinzufuegen H = Zeigen(new Hinzufuegen(1, "Bauform", Verbindung, 0));
                Feld<TextBox>(H, "txtBezeichnung").Text = Bauform;
                // TO92 never gets an image, SO8 keeps one, and DIP8 gets one and then has it
                // removed, covering all three paths into BildPfad.
                if (Bauform != "TO92")
                {
                    DateiWaehlen(Bild);
                    Klick(H, "btnBildAuswaehlen");
                    Pumpen();
                    Assert.NotNull(Feld<PictureBox>(H, "picBild").Image);
                }
                if (Bauform == "DIP8")
                {
                    Klick(H, "btnBildLoeschen");
                    Assert.Null(Feld<PictureBox>(H, "picBild").Image);
                }
                Klick(H, "btnSpeichern");
                H.Close();
            }
            // The stored path is the chosen file's full path. Both an image that was never chosen
            // and one removed before saving leave an empty string.
            Assert.Equal(Bild, Wert("select BildPfad from Bauform where Name = 'SO8'"));
            Assert.Equal("", Wert("select BildPfad from Bauform where Name = 'TO92'"));
            Assert.Equal("", Wert("select BildPfad from Bauform where Name = 'DIP8'"));
        }

        [Fact]
        public void KlammernApostrophUndBackslashLassenSichNichtTippen()
        {
            TextBox Name = Feld<TextBox>(Zeigen(new Hinzufuegen(2, "Kategorie", Verbindung, 0)), "txtBezeichnung");
            // Parentheses, the apostrophe and the backslash are each expected to make Taste return
            // true, while an ordinary letter must return false.
            foreach (char Zeichen in "()'\\")
                Assert.True(Taste(Name, Zeichen));
            Assert.False(Taste(Name, 'a'));
        }
    }
}
