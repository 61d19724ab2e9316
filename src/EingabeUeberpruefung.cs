/*
 * Checks and cleans keyboard and pasted input for WinForms text boxes. The KeyPress checks return
 * true for a character that should be blocked, so a handler can assign the result straight to
 * e.Handled, as Hinzufuegen does with the first check. The other methods trim or rewrite a
 * TextBox's text in place, or return a filtered string for decimal entry with a comma as the
 * separator.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace Bauteileverwaltung
{
    class EingabeUeberpruefung
    {
        /// <summary>
        /// True for an opening or closing parenthesis, an apostrophe or a backslash; any other key,
        /// including backspace, passes.
        /// </summary>
        public bool VerboteneZeichen1KeyPressEvent(KeyPressEventArgs e)
        {
            string VerboteneZeichen = "()\'\\";
            if (VerboteneZeichen.IndexOf(e.KeyChar.ToString()) >= 0)
                return true; 
            else
                return false;
        }
        public bool VerboteneZeichen2KeyPressEvent(KeyPressEventArgs e)
        {
            string VerboteneZeichen = "\'";
            if (VerboteneZeichen.IndexOf(e.KeyChar.ToString()) >= 0)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Inverted sense: returns false (let through) for digits and backspace, and true for
        /// everything else.
        /// </summary>
        public bool NurZahlen(KeyPressEventArgs e)
        {
            string ErlaubteWerte = "01234567890\b";
            if (ErlaubteWerte.IndexOf(e.KeyChar.ToString()) >= 0)
                return false;
            else
                return true;

        }

        public bool NurZahlenUndKomma(KeyPressEventArgs e)
        {
            // A typed point is rewritten in the event args, so it arrives in the box as a comma.
            if (e.KeyChar == '.')
                e.KeyChar = ',';
            string ErlaubteWerte = "01234567890,\b";
            if (ErlaubteWerte.IndexOf(e.KeyChar.ToString()) >= 0)
                return false;
            else
                return true;

        }
        public bool NurEinKomma(TextBox _txtbox, KeyPressEventArgs e)
        {
            if (e.KeyChar == ',')
                if (_txtbox.Text.Contains(","))
                    return true;
                else
                    return false;
            
            else
                return false;
        }
        /// <summary>
        /// Turns every point in the box into a comma, then keeps the text only if at most one comma
        /// remains: with none, both index calls give -1; "1,2,3" returns an empty string.
        /// </summary>
        public string NurEinKommaCopyPaste(TextBox _txtbox)
        {
            _txtbox.Text = _txtbox.Text.Replace(".", ",");
            if (_txtbox.Text.IndexOf(",") == _txtbox.Text.LastIndexOf(","))
                return _txtbox.Text;
            else
                return "";
        }

        /// <summary>
        /// Without a comma yet, the limit drops by the decimal places and the separator: total 8
        /// and decimals 2 give 5. Once the length reaches that limit (5 here), the text is cut to
        /// it and true is returned.
        /// </summary>
        public bool MaxAnzahlZeichenInclKomma(TextBox _txtbox, int _AnzahlGesamt, int _AnzahlNachkomma )
        {
            if (!_txtbox.Text.Contains(","))
                _AnzahlGesamt = _AnzahlGesamt - _AnzahlNachkomma - 1;
            if (_txtbox.Text.Length > _AnzahlGesamt - 1)
            {
                _txtbox.Text = _txtbox.Text.Substring(0, _AnzahlGesamt);
                return true;
            }
            else
                return false;

        }
        public bool MaxAnzahlZeichen(TextBox _txtbox, int _Anzahl)
        {
            if (_txtbox.Text.Length > _Anzahl - 1)
            {
                _txtbox.Text = _txtbox.Text.Substring(0, _Anzahl);
                return true;
            }
            else
                return false;

        }
        /// <summary>
        /// Keeps digits and only the first comma, dropping all other characters: "a1,2b,3" gives
        /// "1,23".
        /// </summary>
        public string TextEntfernen(string _Wert)
        {
            string NeuerWert = "";
            bool EntfernterKommaBool = false;
            foreach (char zeichen in _Wert)//Alle Zeichen durchgehen
            {
                if ("01234567890".IndexOf(zeichen.ToString()) >= 0)//gültige Werte der Variable zuordnen
                    NeuerWert += zeichen;
                else if (zeichen.ToString().Equals(",") && !EntfernterKommaBool)//Einem Komma die Stelle zuordnen
                {
                    EntfernterKommaBool = true;
                    NeuerWert += zeichen;
                }
            }
            return NeuerWert;
        }
    }
}
