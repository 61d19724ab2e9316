/*
 * Normalises comma-decimal number strings: trailing zeros after the comma are cut, zero values can
 * be turned into blanks, and empty or lone-comma input becomes "0". The input rules work either on
 * a plain string or directly on a TextBox.
 */
using System.Windows.Forms;

namespace Bauteileverwaltung
{
    class Formatierung
    {
        /// <summary>
        /// Strips trailing "0" and "," characters after a comma, so "12,50" gives "12,5", "3,0"
        /// gives "3" and "100" stays. An empty result becomes "0".
        /// </summary>
        public string UnnoetigeNullenHinterKommaEntfernen(string _Wert)
        {
            while (_Wert.Contains(",") && (_Wert.Substring(_Wert.Length - 1, 1).Equals("0") || _Wert.Substring(_Wert.Length - 1, 1).Equals(",")))
                _Wert = _Wert.Substring(0, _Wert.Length - 1);
            // Also covers empty input: "" never enters the loop, since it has no comma, and comes
            // back as "0".
            if (_Wert.Length < 1)
                _Wert = "0";
            return _Wert;
        }

        public string NullInLeerUmwandeln(string _Wert)
        {
            // Only these two exact spellings count as zero; "0,00", " 0" or "00" are returned
            // unchanged.
            if (_Wert.Equals("0") || _Wert.Equals("0,0"))
                return "";
            else
                return _Wert;
        }

        /// <summary>
        /// Changes the given TextBox in place and returns that same instance, so the return value
        /// is only a convenience for chaining.
        /// </summary>
        public TextBox LeerenTextNullEintragen(TextBox _txtbox)
        {
            // A comma with only whitespace around it, such as " , ", counts as empty; both checks
            // trim, but a non-empty value keeps its own spaces.
            if (_txtbox.Text.Trim().Equals(","))
                _txtbox.Text = "0";
            if (_txtbox.Text.Trim().Length == 0)
                _txtbox.Text = "0";
            return _txtbox;
        }

        public string LeerenTextNullEintragen(string _txt)
        {
            if (_txt.Trim().Equals(","))
                _txt = "0";
            if (_txt.Trim().Length == 0)
                _txt = "0";
            return _txt;
        }
    }
}
