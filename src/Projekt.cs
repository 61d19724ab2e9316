/*
 * Shows and edits one project in a form: its name, description, picture, the parts (Bauelemente)
 * it uses and its files and web links, all stored through one shared SqlCeConnection that each
 * database step opens and closes itself. The constructor loads an existing project by name through
 * DatenLaden, which clears the fields and then fills them, the parts list and the file/link list;
 * with an empty name the form starts blank and both group boxes stay disabled. The Enabled flag of
 * btnSpeichern acts as the unsaved-changes marker: edits set it, KopfdatenSpeichern clears it, and
 * closing the form offers to save while it is set. ArtikelID runs parallel to the rows of
 * lstBauelemente, so index i of one belongs to row i of the other.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using System.IO;
using System.Diagnostics;
using System.Collections.Generic;
using System.Drawing;

namespace Bauteileverwaltung
{

    public partial class Projekt : Form
    {
        private string Projektname = "";            // Projektname
        /// <summary>
        /// 0 means the project has no database row yet; the add handlers refuse to work and lists
        /// stay disabled until a save sets a real id.
        /// </summary>
        private int ProjektID = 0;
        private string BildPfad = "";               // Pfad des(null-)Bildes

        // Datenbankverbundung
        private SqlCeConnection SQLVerbindung = null;
        private SqlCeCommand SQLKommando = null;
        private SqlCeDataReader SQLReader = null;
        /// <summary>
        /// Holds the article id for each row of lstBauelemente in the same order, because the rows
        /// themselves carry no id.
        /// </summary>
        private List<int> ArtikelID = new List<int>();

        public Projekt(SqlCeConnection _sqlverbindung, string _Projektname)
        {
            InitializeComponent();
            Projektname = _Projektname;
            SQLVerbindung = _sqlverbindung;

            // An empty name opens the form for a new project, so nothing is read from the
            // database.
            if (Projektname.Length > 0) DatenLaden();
            // Must come after DatenLaden, because setting txtName and rtxtBeschreibung there fires
            // their TextChanged handlers, which enable the button.
            btnSpeichern.Enabled = false;

            ToolTip Tooltip = new ToolTip();
            Tooltip.SetToolTip(btnVerbrauchAbziehen, "Es wird bei allen markierten Artikeln\nder Bestand um die Menge verringert.");
        }

        #region Hilfsfunktionen
        /// <summary>
        /// Alle Felder der Maske werden gelöscht.
        /// </summary>
        private void FelderLoeschen()
        {
            txtName.Text = "";
            rtxtBeschreibung.Text = "";

            lstBauelemente.Items.Clear();
            lstDateienWeblinks.Items.Clear();
        }
        #endregion

        #region Hilfsroutinen
        /// <summary>
        /// Erstellt ein Bitmap von einem Bildpfad
        /// </summary>
        /// <param name="_Pfad">Bildpfad</param>
        /// <returns>Bitmap</returns>
        private Bitmap BildZuweisen(string _Pfad)
        {
            FileStream Datei = null;
            Bitmap Bild = null;

            // An empty or missing path gives null; DatenLaden swaps null for the KeinBild
            // resource.
            if (System.IO.File.Exists(_Pfad))
            {
                Datei = new FileStream(_Pfad, FileMode.Open, FileAccess.Read);
                try
                {
                    Bild = (Bitmap)Bitmap.FromStream(Datei);

                    // A copy of the bitmap is returned because a bitmap created from a stream needs
                    // that stream for its lifetime, and the stream is closed below.
                    return new Bitmap(Bild);
                }
                finally
                {
                    // Runs after the copy in the return statement has been made, so the
                    // stream-bound original and the file can be released.
                    if (Bild != null) Bild.Dispose();
                    Datei.Close();
                }
            }
            else return null;
        }
        #endregion

        /// <summary>
        /// Projektdaten laden
        /// </summary>
        private void DatenLaden()
        {
            ProjektKlasse Projektdaten = new ProjektKlasse(SQLVerbindung);
            Projektdaten.ProjektIDbestimmen(Projektname);
            FelderLoeschen();
            // An id of 0 means no project with this name was found; the fields then stay cleared
            // and the lists disabled.
            if (Projektdaten.ID != 0)
            {
                txtName.Text = Projektname;
                rtxtBeschreibung.Text = Projektdaten.Beschreibung;
                ProjektID = Projektdaten.ID;

                // ImageLocation keeps the path, which KopfdatenSpeichern later writes back as the
                // project's picture.
                picBild.ImageLocation = Projektdaten.BildPfad;  // Bind Image and Text to each other!
                picBild.Image = BildZuweisen(Projektdaten.BildPfad);
                if (picBild.Image == null) picBild.Image = Bauteileverwaltung.Properties.Resources.KeinBild;

                ArtikelAnzeigen();

                TechnischeInformationenLaden();

                grpboxBauelemente.Enabled = true;
                grpboxDateienWeblinks.Enabled = true;
            }
        }

        /// <summary>
        /// Lädt alle Artikel in die Liste
        /// </summary>
        private void ArtikelAnzeigen()
        {
            // Cleared together with the rows so that both lists stay index-aligned.
            ArtikelID.Clear();

            lstBauelemente.BeginUpdate();
            lstBauelemente.Items.Clear();

            // Opened and closed here, so the connection must be closed when this runs.
            SQLVerbindung.Open();

            // Reader columns: 0 Menge, 1 Bezeichnung, 2 Beschreibung, 3 Bestand, 4 Lagerplatz, 5
            // Hauptkategorie, 6 Unterkategorie, 7 article ID, 8 AbgezogenAnzahl. The outer joins
            // keep parts without storage place or category; the main category is reached through
            // the subcategory's ZuKategorie.
            SQLKommando = new SqlCeCommand("select PD.Menge, AD.Bezeichnung, AD.Beschreibung, AD.Bestand," +
                " LP.Name AS Lagerplatz, HK.Name AS Hauptkategorie, UK.Name As Unterkategorie, AD.ID, PD.AbgezogenAnzahl" +
                " From ProjektDaten AS PD INNER JOIN Artikel AS AD ON PD.Artikel_ID = AD.ID" +
                " LEFT OUTER JOIN Lagerplatz AS LP ON AD.Lagerplatz_ID = LP.ID" +
                " LEFT OUTER JOIN Kategorie AS UK ON UK.ID = AD.Kategorie_ID" +
                " LEFT OUTER JOIN Kategorie AS HK ON HK.ID = UK.ZuKategorie" +
                " where PD.Projekt_ID = @ProjektID order by AD.Bezeichnung", SQLVerbindung);
            SQLKommando.Parameters.AddWithValue("@ProjektID", ProjektID);

            SQLReader = SQLKommando.ExecuteReader();
            while (SQLReader.Read())
            {
                // Sub-items are added in the order of the list columns (Menge, Artikelbez.,
                // Artikelbeschreibung, Kategorie, Lagerort, Bestand, Abgezogen), which differs
                // from the reader's column order.
                lstBauelemente.Items.Add(SQLReader.GetInt32(0).ToString());
                lstBauelemente.Items[lstBauelemente.Items.Count - 1].SubItems.Add(SQLReader.GetString(1));
                lstBauelemente.Items[lstBauelemente.Items.Count - 1].SubItems.Add(SQLReader.GetString(2));
                // Shows main and sub category joined, e.g. "Widerstände" and "SMD" become
                // "Widerstände --> SMD"; no main category gives an empty cell.
                if (!SQLReader.IsDBNull(5)) lstBauelemente.Items[lstBauelemente.Items.Count - 1].SubItems.Add(SQLReader.GetString(5) + " --> " + SQLReader.GetString(6));
                else lstBauelemente.Items[lstBauelemente.Items.Count - 1].SubItems.Add("");
                if (!SQLReader.IsDBNull(4)) lstBauelemente.Items[lstBauelemente.Items.Count - 1].SubItems.Add(SQLReader.GetString(4));
                else lstBauelemente.Items[lstBauelemente.Items.Count - 1].SubItems.Add("");
                lstBauelemente.Items[lstBauelemente.Items.Count - 1].SubItems.Add(SQLReader.GetInt32(3).ToString());
                // Added in the same loop pass as the row, which keeps ArtikelID aligned with the
                // list.
                ArtikelID.Add(SQLReader.GetInt32(7));
                // A part never deducted has no count and shows an empty Abgezogen cell.
                if (!SQLReader.IsDBNull(8)) lstBauelemente.Items[lstBauelemente.Items.Count - 1].SubItems.Add(SQLReader.GetInt32(8).ToString());
                else lstBauelemente.Items[lstBauelemente.Items.Count - 1].SubItems.Add("");
            }
            SQLVerbindung.Close();

            lstBauelemente.EndUpdate();
        }

        private void btnSpeichern_Click(object sender, EventArgs e)
        {
            // Writes the header first, then looks the id up again by the name now in txtName.
            KopfdatenSpeichern();

            ProjektKlasse Projektdaten = new ProjektKlasse(SQLVerbindung);
            Projektname = txtName.Text;
            Projektdaten.ProjektIDbestimmen(Projektname);
            ProjektID = Projektdaten.ID;
        }

        private void KopfdatenSpeichern()
        {
            ProjektKlasse Projektdaten = new ProjektKlasse(SQLVerbindung);
            // A ProjektID of 0 is passed for a project that has not been saved yet. The id that
            // ProjektdatenSchreiben sets is taken over, which unlocks adding parts, files and
            // links.
            // ImageLocation is null while no picture was ever chosen; an empty path stands for none.
            Projektdaten.ProjektdatenSchreiben(txtName.Text, ProjektID, rtxtBeschreibung.Text, picBild.ImageLocation ?? "");
            // Taking over the id written by ProjektdatenSchreiben lets later saves and the add
            // buttons refer to this project.
            ProjektID = Projektdaten.ID;

            grpboxBauelemente.Enabled = true;
            grpboxDateienWeblinks.Enabled = true;
            // Clears the unsaved marker, so closing the form no longer asks.
            btnSpeichern.Enabled = false;
        }

        private void btnBildLaden_Click(object sender, EventArgs e)
        {
            OpenFileDialog fDialog = new OpenFileDialog();
            fDialog.FileName = "";
            fDialog.Title = "Bitte Bild auswählen... [ Maximale Dateigröße: 100kB ]";
            fDialog.Filter = "Bilddatei (*.jpg,*.jpeg,*.gif,*.bmp,*.png)|*.jpg; *.jpeg; *.gif; *.bmp; *.png" + "| Alle Dateien (*)|*.*";
            // A cancelled dialog leaves FileName empty, which fails File.Exists, so picture and
            // marker stay unchanged.
            fDialog.ShowDialog();

            if (System.IO.File.Exists(fDialog.FileName))
            {
                picBild.ImageLocation = fDialog.FileName;
                picBild.Image = BildZuweisen(picBild.ImageLocation);
                btnSpeichern.Enabled = true;
            }
        }

        private void btnBildLoeschen_Click(object sender, EventArgs e)
        {
            // An empty path is what KopfdatenSpeichern stores for "no picture".
            picBild.ImageLocation = "";
            BildPfad = "";
            picBild.Image = Bauteileverwaltung.Properties.Resources.KeinBild;
            btnSpeichern.Enabled = true;
        }

        private void btnTechnischeInfoHinzufuegen_Click(object sender, EventArgs e)
        {
            // Parts and documents refer to the project id, so the project needs a saved row first.
            if (ProjektID == 0) MessageBox.Show("Das Projekt muss erst gespeichert werden, um Dokumente hinzuzufügen.", "Hinweis");
            else
            {
                TechnischeInformationHinzufuegen neu = new TechnischeInformationHinzufuegen(SQLVerbindung, ProjektID, 2);
                neu.ShowDialog();
                // Reloads so entries added in the dialog appear.
                TechnischeInformationenLaden();
            }
        }

        private void TechnischeInformationenLaden()
        {
            TechnischeInfo ti = new TechnischeInfo(SQLVerbindung, ProjektID, 2, lstDateienWeblinks);
            lstDateienWeblinks.Items.Clear();
            // Items are cleared here and refilled by ti.Laden, whose returned ListView is taken
            // over as lstDateienWeblinks.
            lstDateienWeblinks = ti.Laden();
        }

        private void btnBauelementHinzufuegen_Click(object sender, EventArgs e)
        {
            if (ProjektID == 0) MessageBox.Show("Das Projekt muss erst gespeichert werden, um Dokumente hinzuzufügen.", "Hinweis");
            else
            {
                ProjektArtikelSuchen PAsuchen = new ProjektArtikelSuchen(SQLVerbindung, ProjektID);
                PAsuchen.ShowDialog();
                // Rebuilds the list and ArtikelID so parts chosen in the dialog appear.
                ArtikelAnzeigen();
            }
        }

        private void txtName_TextChanged(object sender, EventArgs e)
        {
            btnSpeichern.Enabled = true;
        }

        private void rtxtBeschreibung_TextChanged(object sender, EventArgs e)
        {
            btnSpeichern.Enabled = true;
        }

        private void lstBauelemente_DoubleClick(object sender, EventArgs e)
        {
            // The row index of the selection picks the article id from the parallel ArtikelID
            // list; sub-item 1 is the article name.
            using (Artikel edit = new Artikel(SQLVerbindung, lstBauelemente.SelectedItems[0].SubItems[1].Text, ArtikelID[lstBauelemente.SelectedIndices[0]]))
            {
                edit.ShowDialog();
            }
            // Reloads because the edit dialog may have changed name, stock or category.
            ArtikelAnzeigen();
        }

        private void lstDateienWeblinks_DoubleClick(object sender, EventArgs e)
        {

            // Sub-item 1 holds the path; existing files and rows shown in blue are opened by
            // starting a process on that text, otherwise a hint names the missing file.
            if (System.IO.File.Exists(lstDateienWeblinks.SelectedItems[0].SubItems[1].Text) || lstDateienWeblinks.SelectedItems[0].ForeColor == Color.Blue)
            {
                try
                {
                    Process p = new Process();
                    p.StartInfo.FileName = lstDateienWeblinks.SelectedItems[0].SubItems[1].Text;
                    p.Start();
                }
                catch
                {
                    MessageBox.Show("Das System konnte den Vorgang nicht durchführen.\nDas Ziel ist nicht vorhanden.", "Hinweis", MessageBoxButtons.OK);
                }
            }
            else MessageBox.Show("Die Datei '" + lstDateienWeblinks.SelectedItems[0].SubItems[1].Text + "'\nkonnte nicht gefunden werden.", "Hinweis");
        }


        /// <summary>
        /// Event: Form wird geschlossen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">Erlaubt eine Meldung wenn noch nicht alle Daten gespeichert sind</param>
        private void Projekt_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The enabled save button means name, description or picture changed since the last
            // save.
            if (btnSpeichern.Enabled)
            {
                DialogResult dr = MessageBox.Show("Es wurden noch nicht alle Werte gespeichert.\nSollen diese nun gespeichert werden?", "Hinweis", MessageBoxButtons.YesNo);
                // Answering No closes without saving; there is no option to cancel closing.
                if (dr == System.Windows.Forms.DialogResult.Yes) KopfdatenSpeichern();
            }
        }

        /// <summary>
        /// Löscht eine Datei oder Weblink aus der Datenbank
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTechnischeInfoLoeschen_Click(object sender, EventArgs e)
        {
            // The entry is deleted by its path text in sub-item 1, then the list is reloaded.
            if (lstDateienWeblinks.SelectedItems.Count == 1)
            {
                TechnischeInfo ti = new TechnischeInfo(SQLVerbindung, ProjektID, 2);
                ti.Loeschen(lstDateienWeblinks.SelectedItems[0].SubItems[1].Text);
                TechnischeInformationenLaden();
            }
        }

        /// <summary>
        /// Löschen aus der Datenbank
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBauelementLoeschen_Click(object sender, EventArgs e)
        {
            if (lstBauelemente.SelectedItems.Count == 1 && ProjektID != 0)
            {
                SQLVerbindung.Open();
                // Removes only the project-to-article link; the article itself stays in the
                // database.
                SQLKommando = new SqlCeCommand("delete ProjektDaten where Projekt_ID = @ProjektID and Artikel_ID = @ArtikelID", SQLVerbindung);
                SQLKommando.Parameters.AddWithValue("@ProjektID", ProjektID);
                SQLKommando.Parameters.AddWithValue("@ArtikelID", ArtikelID[lstBauelemente.SelectedIndices[0]]);
                SQLReader = SQLKommando.ExecuteReader();
                SQLVerbindung.Close();
                // The id is removed before the row because SelectedIndices[0] still points at the
                // selected row only until that row is gone.
                ArtikelID.RemoveAt(lstBauelemente.SelectedIndices[0]);
                lstBauelemente.Items[lstBauelemente.SelectedIndices[0]].Remove();
            }
        }

        /// <summary>
        /// ESCAPE drücken
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ESC(object sender, KeyEventArgs e)
        {
            // Bound to KeyUp of the name and description fields; Close still raises FormClosing,
            // so the save prompt appears.
            if (e.KeyCode == Keys.Escape) this.Close();
        }

        /// <summary>
        /// BTN: Verbrauch abziehen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnVerbrauchAbziehen_Click(object sender, EventArgs e)
        {
            DB datenbank = new DB(SQLVerbindung);

            // Index i addresses both the row and ArtikelID; a checked row with Menge "3" passes 3,
            // parsed from the first column, for that article and project.
            for (int i = 0; i < lstBauelemente.Items.Count; i++)
            {
                if (lstBauelemente.Items[i].Checked)
                {
                    datenbank.BestandAbziehen(ArtikelID[i], Convert.ToInt32(lstBauelemente.Items[i].Text), ProjektID);
                    lstBauelemente.Items[i].Checked = false;
                }
            }

            // Rebuilds the list so the new Bestand and Abgezogen values from the database are
            // shown.
            ArtikelAnzeigen();
        }
    }
}
