/*
 * Tests the key and paste rules of EingabeUeberpruefung and the number formatting of Formatierung
 * on bare text boxes and key events, with no form or database. The key checks return true for a
 * key that is to be rejected.
 */
using System.Windows.Forms;
using Xunit;

namespace Bauteileverwaltung.Tests
{
    public class EingabeTest
    {
        private readonly EingabeUeberpruefung Pruefung = new EingabeUeberpruefung();

        private static TextBox Feld(string _Text)
        {
            return new TextBox { Text = _Text };
        }

        [Fact]
        public void TastenregelnWeisenAbWasNichtErlaubtIst()
        {
            // Apostrophes are rejected; NurZahlen lets digits and backspace through and rejects
            // the comma.
            Assert.True(Pruefung.VerboteneZeichen2KeyPressEvent(new KeyPressEventArgs('\'')));
            Assert.False(Pruefung.VerboteneZeichen2KeyPressEvent(new KeyPressEventArgs('(')));
            Assert.False(Pruefung.NurZahlen(new KeyPressEventArgs('7')));
            Assert.False(Pruefung.NurZahlen(new KeyPressEventArgs('\b')));
            Assert.True(Pruefung.NurZahlen(new KeyPressEventArgs(',')));
            // A point is accepted by being changed into a comma in the event args; a second comma
            // in a box already holding 1,5 is rejected.
            KeyPressEventArgs Punkt = new KeyPressEventArgs('.');
            Assert.False(Pruefung.NurZahlenUndKomma(Punkt));
            Assert.Equal(',', Punkt.KeyChar);
            Assert.True(Pruefung.NurZahlenUndKomma(new KeyPressEventArgs('x')));
            Assert.True(Pruefung.NurEinKomma(Feld("1,5"), new KeyPressEventArgs(',')));
            Assert.False(Pruefung.NurEinKomma(Feld("15"), new KeyPressEventArgs(',')));
            Assert.False(Pruefung.NurEinKomma(Feld("1,5"), new KeyPressEventArgs('3')));
        }

        [Fact]
        public void EingefuegterTextWirdBereinigtUndGekuerzt()
        {
            // In pasted text a point becomes a comma, text with two separators is emptied, and
            // TextEntfernen keeps digits and only the first comma.
            Assert.Equal("1,5", Pruefung.NurEinKommaCopyPaste(Feld("1.5")));
            Assert.Equal("", Pruefung.NurEinKommaCopyPaste(Feld("1,2.3")));
            Assert.Equal("1,23", Pruefung.TextEntfernen("a1,2,3"));

            // Limit 10 with 3 decimals: 12345678 without a comma is cut to 6 digits, leaving room
            // for comma and decimals, and 123456,7890 loses its fourth decimal; true means the
            // text was cut.
            TextBox Preis = Feld("12345678");
            Assert.True(Pruefung.MaxAnzahlZeichenInclKomma(Preis, 10, 3));
            Assert.Equal("123456", Preis.Text);
            Preis.Text = "123456,7890";
            Assert.True(Pruefung.MaxAnzahlZeichenInclKomma(Preis, 10, 3));
            Assert.Equal("123456,789", Preis.Text);
            Preis.Text = "1234,567";
            Assert.False(Pruefung.MaxAnzahlZeichenInclKomma(Preis, 10, 3));

            TextBox Toleranz = Feld("123456");
            Assert.True(Pruefung.MaxAnzahlZeichen(Toleranz, 5));
            Assert.Equal("12345", Toleranz.Text);
            Toleranz.Text = "1234";
            Assert.False(Pruefung.MaxAnzahlZeichen(Toleranz, 5));
        }

        [Fact]
        public void FormatierungNullenKommaUndLeereFelder()
        {
            Formatierung F = new Formatierung();
            // Trailing zeros after the comma go, the comma with them; only 0 and 0,0 turn empty,
            // and a lone comma or blanks become 0.
            Assert.Equal("12,5", F.UnnoetigeNullenHinterKommaEntfernen("12,50"));
            Assert.Equal("3", F.UnnoetigeNullenHinterKommaEntfernen("3,0"));
            Assert.Equal("0", F.UnnoetigeNullenHinterKommaEntfernen("0,000"));
            Assert.Equal("", F.NullInLeerUmwandeln("0"));
            Assert.Equal("", F.NullInLeerUmwandeln("0,0"));
            Assert.Equal("0,00", F.NullInLeerUmwandeln("0,00"));
            Assert.Equal("0", F.LeerenTextNullEintragen(","));
            Assert.Equal("0", F.LeerenTextNullEintragen("  "));
            Assert.Equal("5", F.LeerenTextNullEintragen("5"));
            Assert.Equal("0", F.LeerenTextNullEintragen(Feld("")).Text);
        }
    }
}
