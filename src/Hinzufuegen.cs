/*
 * Dialog that takes one name and saves it as the kind of entry chosen by the Auswahl number passed
 * in, using the given connection and, for subcategories, the passed category number. Auswahl 1
 * also offers a picture whose chosen file name goes along with the name; the constructor shows or
 * hides those controls and sizes the window to match. Saving runs from the button or from Enter,
 * clears the box and keeps the dialog open for the next entry until Abbrechen or Escape closes it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlServerCe;

namespace Bauteileverwaltung
{
    public partial class Hinzufuegen : Form
    {
        int Auswahl;
        string Bezeichnung;
        SqlCeConnection SQLVerbindung;
        int KategorieNr;

        public Hinzufuegen(int _auswahl, string _bezeichnung, SqlCeConnection _sqlverbindung, int _HauptkategorieNr)
        {
            InitializeComponent();
            Auswahl = _auswahl;
            Bezeichnung = _bezeichnung;
            SQLVerbindung = _sqlverbindung;
            KategorieNr = _HauptkategorieNr;
            this.Text = "Neue " + Bezeichnung + " hinzufügen";
            // Only Auswahl 1 shows the picture controls; other values get the shorter
            // 130-pixel-high window with them hidden.
            if (_auswahl == 1)
            {
                this.Size = new Size(540, 215);
                btnBildAuswaehlen.Visible = true;
                btnBildLoeschen.Visible = true;
                picBild.Visible = true;
            }
            else
            {
                this.Size = new Size(540, 130);
                btnBildAuswaehlen.Visible = false;
                btnBildLoeschen.Visible = false;
                picBild.Visible = false;
            }

        }

        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnSpeichern_Click(object sender, EventArgs e)
        {
            Speichern();
        }

        void Speichern()
        {
            // Surrounding blanks are trimmed, so a box holding only spaces saves nothing and is
            // not cleared.
            string Wert = txtBezeichnung.Text.Trim();
           
            DB SQLDaten = new DB(SQLVerbindung);
            if (Wert.Length > 0)
            {
                if (Auswahl == 1)
                    SQLDaten.BauformHinzufuegen(Wert, ofdBildAuswaehlen.FileName);
                if (Auswahl == 2)
                {
                    // Rejected only when the name both starts and ends with an underscore: "_abc"
                    // is accepted, "_abc_" is not. Auswahl 4 saves without this check.
                    if (Wert.StartsWith("_") && Wert.EndsWith("_"))
                    {
                        MessageBox.Show("Der Kategoriename darf nicht mit einem Unterstrich anfangen und enden.", "Hinweis");
                    }
                    else
                    {
                        SQLDaten.KategorieHinzufuegen(Wert);
                    }
                }
                if(Auswahl == 3)
                {
                    SQLDaten.UnterkategorieHinzufuegen(Wert, KategorieNr);
                 }

                if (Auswahl == 4)
                {
                    SQLDaten.KategorieHinzufuegen(Wert);
                }

                // Runs after every non-empty attempt, even when the underscore rule rejected the
                // name.
                txtBezeichnung.Text = "";
                txtBezeichnung.Focus();
            }
        }

        private void btnBildAuswaehlen_Click(object sender, EventArgs e)
        {
            // Clearing first means only a file confirmed in the dialog sets FileName.
            ofdBildAuswaehlen.FileName = "";
            ofdBildAuswaehlen.Title = "Bitte Bild auswählen...";
            ofdBildAuswaehlen.Filter = "Bilddatei (*.jpg,*.jpeg,*.gif,*.bmp,*.png)|*.jpg; *.jpeg; *.gif; *.bmp; *.png| Alle Dateien (*)|*.*";
            ofdBildAuswaehlen.ShowDialog();
        }

        private void ofdBildAuswaehlen_FileOk(object sender, CancelEventArgs e)
        {
            this.picBild.Image = Image.FromFile(ofdBildAuswaehlen.FileName);
            this.picBild.ImageLocation = ofdBildAuswaehlen.FileName;
        }

        private void btnBildLoeschen_Click(object sender, EventArgs e)
        {
            this.picBild.Image = null;
            ofdBildAuswaehlen.FileName = "";
        }

        private void VerboteneZeichen(object sender, KeyPressEventArgs e)
        {
            EingabeUeberpruefung Ueberpruefung = new EingabeUeberpruefung();
            // Setting Handled to true swallows the key, so the blocked characters never reach the
            // box.
            e.Handled = Ueberpruefung.VerboteneZeichen1KeyPressEvent(e);           
        }

        private void txtBezeichnung_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                Speichern();
        }

        private void txtBezeichnung_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }
    }
}
