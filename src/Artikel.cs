/*
 * Drives a form that creates or edits one article in a SQL Server Compact database. ListenLaden
 * fills the category, storage place, package form and supplier combo boxes, together with ID lists
 * that line up with them by index. ArtikelAnzeigen fills the fields from the Artikel row for
 * Artikel_ID. btnArtikelSpeichern_Click checks the fields and passes them to
 * DB.ArtikelUpdateInsert. Supplier price tiers live in the Preise table, and documents are handled
 * through TechnischeInfo. The connection comes from the caller, and most methods open it and close
 * it around their own queries without checking its state; only cboxBauform_SelectedIndexChanged
 * checks first, because it can fire while ArtikelAnzeigen holds the connection open.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Diagnostics;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using System.IO;

namespace Bauteileverwaltung {
    public partial class Artikel : Form {
        /// <summary>
        /// ID of the article being edited. 0 means no row is known yet: Artikel_IDbestimmen and
        /// PreiseLaden look it up by name only while it is 0, and btnFelderLoeschen_Click sets it
        /// back to 0 so that the next save starts a new article.
        /// </summary>
        private int Artikel_ID = 0;
        /// <summary>
        /// Maps supplier name to supplier ID. The keys are kept sorted and cboxLieferanten is
        /// filled from them, so the combo follows this order. A second supplier with the same name
        /// makes SortedList.Add throw ArgumentException.
        /// </summary>
        private SortedList LieferantenListe = new SortedList();
        /// <summary>
        /// Category IDs in the same order as cboxKategorie.Items. A separator entry holds 0, so the
        /// list stays index-aligned with the combo box.
        /// </summary>
        private List<int> KategorieID = new List<int>();
        /// <summary>
        /// Display texts "Main -&gt; Sub" and separator strings, copied one-to-one into
        /// cboxKategorie.
        /// </summary>
        private List<string> KategorieName = new List<string>();
        /// <summary>
        /// Package form IDs, index-aligned with cboxBauform.Items because ListenLaden adds both in
        /// the same loop.
        /// </summary>
        private List<int> BauformID = new List<int>();
        /// <summary>
        /// Storage place IDs, index-aligned with cboxLagerplatz.Items in the same way.
        /// </summary>
        private List<int> LagerplatzID = new List<int>();
        /// <summary>
        /// Preise row IDs in the same order as the rows of lstviewPreise.
        /// btnLieferantenPreisLoeschen_Click finds the row to delete through the selected list
        /// index.
        /// </summary>
        private List<int> LieferantenPreise = new List<int>();
        /// <summary>
        /// Read from the article row and passed back unchanged on save. It stays 0 for a new
        /// article or when the column is NULL.
        /// </summary>
        private int SortID = 0;
        /// <summary>
        /// Row of dashes that ListenLaden inserts between category groups.
        /// cboxKategorie_SelectedValueChanged compares the selection against it.
        /// </summary>
        private string Trennzeichen;
        /// <summary>
        /// Last real category the user chose. It is restored when a separator gets selected; empty
        /// means there was none.
        /// </summary>
        private string AlteAuswahlKategorie = "";
        /// <summary>
        /// Two picture paths: [0] belongs to the package form, [1] to the article itself. Only [1]
        /// is saved with the article.
        /// </summary>
        private string[] BildPfad;
        /// <summary>
        /// Toggle for picboxBild_Click. True means the package form picture was shown last.
        /// </summary>
        private bool BildArtikel = false;
        ArrayList UZK = new ArrayList();
        /// <summary>
        /// Connection owned by the caller. This form opens and closes it but never disposes it.
        /// </summary>
        SqlCeConnection SQLVerbindung = null;
        /// <summary>
        /// Command and reader shared by several methods. Each method assigns a fresh instance, so
        /// no value carries over from one call to the next.
        /// </summary>
        SqlCeCommand SQLKommando = null;
        SqlCeDataReader SQLReader = null;

        /// <summary>
        /// Builds the form for either a blank entry or an existing article. ListenLaden must run
        /// before FeldArtikelbezeichnungVerlassen, because ArtikelAnzeigen selects combo items by
        /// name and PreiseLaden maps supplier IDs through LieferantenListe. _ArtikelBezeichnung
        /// must not be null. An empty name leaves the form blank even when _ArtikelID is not 0.
        /// </summary>
        public Artikel(SqlCeConnection _sqlverbindung, string _ArtikelBezeichnung, int _ArtikelID) {
            InitializeComponent();
            SQLVerbindung = _sqlverbindung;
            Artikel_ID = _ArtikelID;
            ListenLaden();

            // Allocated before the first use, because ArtikelAnzeigen and the picture handlers
            // write into both slots.
            BildPfad = new string[2];

            // With an ID already given, Artikel_IDbestimmen skips the name lookup and
            // ArtikelAnzeigen loads the row by that ID; with ID 0 the row is found by name.
            if (_ArtikelBezeichnung.Length > 0) {
                txtArtikelbezeichnung.Text = _ArtikelBezeichnung;
                FeldArtikelbezeichnungVerlassen();
            }

            txtArtikelbeschreibung.Focus();

            // Attached only after the initial load, so the truncation handler does not run for the
            // values that load set.
            EigeneHandler();
        }

        /// <summary>
        /// Adds nud_HochRunterBetaetigt as a second TextChanged handler on nudMindestbestand. It
        /// runs after nudMindestbestand_TextChanged because it is subscribed later.
        /// </summary>
        private void EigeneHandler() {
            //Zusätzlichen Handler zuweisen
            nudMindestbestand.TextChanged += new EventHandler(nud_HochRunterBetaetigt);
        }

        /// <summary>
        /// Clears every lookup combo box and ID list, then reloads them all with a single
        /// open/close of the connection. It runs again after a save and after KeySuchenValueZurueck
        /// inserts a row, so any selection in these combo boxes is lost and callers must restore
        /// it.
        /// </summary>
        public void ListenLaden() {
            // Fallback width used when there are no main categories.
            int maxBreite = 4;
            int letzteHauptkategorieID = 0;

            cboxKategorie.Items.Clear();
            cboxLagerplatz.Items.Clear();
            cboxBauform.Items.Clear();
            cboxLieferanten.Items.Clear();
            LieferantenListe.Clear();
            BauformID.Clear();
            LagerplatzID.Clear();

            SQLVerbindung.Open();

            //Maximale Breite bestimmen
            SqlCeCommand SQLKom = new SqlCeCommand("select count(*),Max(Len(Name))from Kategorie where ZuKategorie = '0'", SQLVerbindung);
            SqlCeDataReader SQLRead = SQLKom.ExecuteReader();
            SQLRead.Read();
            if (SQLRead.GetInt32(0) > 0)
                maxBreite = SQLRead.GetInt32(1);
            // Adds the longest subcategory name to the width, since a display entry joins both
            // names.
            SQLKom = new SqlCeCommand("select count(*),Max(Len(Name))from Kategorie where ZuKategorie != '0'", SQLVerbindung);
            SQLRead = SQLKom.ExecuteReader();
            SQLRead.Read();
            if (SQLRead.GetInt32(0) > 0)
                maxBreite += SQLRead.GetInt32(1);

            //Trennzeichen, durch bilden der breitesten Bezeichnung, für die Kategorien
            Trennzeichen = "".PadLeft((maxBreite * 2), '-');

            //Kateogie Liste laden
            KategorieID.Clear();
            KategorieName.Clear();
            cboxKategorie.Items.Clear();
            // The inner join lists only categories that have a parent, so main categories cannot
            // be selected themselves. Rows are sorted by main name only, so the order within a
            // group is not fixed by the query.
            SQLKommando = new SqlCeCommand("select HK.Name AS Hauptkategorie, UK.Name AS Unterkategorie, UK.ID, HK.ID AS KategorieID FROM Kategorie AS UK INNER JOIN Kategorie AS HK ON HK.ID = UK.ZuKategorie order by HK.Name", SQLVerbindung);
            SQLReader = SQLKommando.ExecuteReader();
            while (SQLReader.Read()) {
                // The rows come sorted by main category name, so a change in the main category ID
                // marks a new group. A separator goes in only between groups, never before the
                // first row, because letzteHauptkategorieID is still 0 there. Each separator gets
                // ID 0, which keeps KategorieID index-aligned with cboxKategorie.Items.
                if (SQLReader.GetInt32(3) != letzteHauptkategorieID && letzteHauptkategorieID != 0) {
                    KategorieName.Add(Trennzeichen);
                    KategorieID.Add(0);
                }
                // This text must match the "Main -> Sub" string that ArtikelAnzeigen builds in
                // SQL; otherwise the stored category cannot be selected by name.
                KategorieName.Add(SQLReader.GetString(0) + " -> " + SQLReader.GetString(1));
                KategorieID.Add(SQLReader.GetInt32(2));
                letzteHauptkategorieID = SQLReader.GetInt32(3);
            }

            //Dem Kategorielistfeld zuweisen
            for (int i = 0; i < KategorieName.Count; i++) {
                cboxKategorie.Items.Add(KategorieName[i]);
            }

            //Lagerplatz Liste laden
            SQLKom = new SqlCeCommand("select Name,ID from Lagerplatz order by Name", SQLVerbindung);
            SQLRead = SQLKom.ExecuteReader();
            while (SQLRead.Read()) {
                LagerplatzID.Add(SQLRead.GetInt32(1));
                cboxLagerplatz.Items.Add(SQLRead.GetString(0));
            }

            //Bauformen Liste laden
            SQLKom = new SqlCeCommand("select Name,ID from Bauform order by Name", SQLVerbindung);
            SQLRead = SQLKom.ExecuteReader();
            while (SQLRead.Read()) {
                BauformID.Add(SQLRead.GetInt32(1));
                cboxBauform.Items.Add(SQLRead.GetString(0));
            }

            //Lieferanten Liste laden
            SQLKom = new SqlCeCommand("select Name,ID from Lieferanten order by Name", SQLVerbindung);
            SQLRead = SQLKom.ExecuteReader();
            while (SQLRead.Read()) {
                LieferantenListe.Add(SQLRead.GetString(0), SQLRead.GetInt32(1));
            }

            SQLVerbindung.Close();

            foreach (string s in LieferantenListe.Keys) {
                cboxLieferanten.Items.Add(s);
            }
        }

        private void btnAbbrechen_Click(object sender, EventArgs e) {
            Close();
        }

        #region Bild auswaehlen und zuordnen

        /// <summary>
        /// Clears FileName so the previous choice is not preset. The chosen file is handled in
        /// ofdBildAuswaehlen_FileOk, not through the return value of ShowDialog.
        /// </summary>
        private void btnBildAuswaehlen_Click(object sender, EventArgs e) {
            ofdBildAuswaehlen.FileName = "";
            ofdBildAuswaehlen.Title = "Bitte Bild auswählen... [ Maximale Dateigröße: 100kB ]";
            ofdBildAuswaehlen.Filter = "Bilddatei (*.jpg,*.jpeg,*.gif,*.bmp,*.png)|*.jpg; *.jpeg; *.gif; *.bmp; *.png| Alle Dateien (*)|*.*";
            ofdBildAuswaehlen.ShowDialog();
        }

        /// <summary>
        /// Runs only when the user confirms a file. The path is kept in slot 1 and shown at once;
        /// the article row receives it on the next save.
        /// </summary>
        private void ofdBildAuswaehlen_FileOk(object sender, CancelEventArgs e) {
            BildPfad[1] = ofdBildAuswaehlen.FileName;
            picboxBild.Image = BildZuweisen(BildPfad[1]);
        }

        /// <summary>
        /// Checks the name, then the temperature, P, I, U, packaging weight and stock limits, one
        /// after another. The first failing check shows a message and stops. When all checks pass,
        /// the method resolves the package form, category and storage place IDs, writes the
        /// article, looks up its ID, enables the dependent groups and reloads everything. The final
        /// loop runs on every path.
        /// </summary>
        private void btnArtikelSpeichern_Click(object sender, EventArgs e) {
            int _BauformID = 0;
            int _KategorieID = 0;
            int _LagerplatzID = 0;

            Formatierung F = new Formatierung();

            // A single space stands for "no picture" when the article is saved. ArtikelAnzeigen
            // only reloads a picture when the stored string is not blank.
            if (BildPfad[1] == null)
                BildPfad[1] = " ";

            if (txtArtikelbezeichnung.Text.Trim().Length != 0) {
                //leeren Text erstmal in NULL umwandeln
                foreach (Control C in grpboxArtikeldaten.Controls) {
                    if (C is TextBox && !C.Name.Equals("txtArtikelbezeichnung") && !C.Name.Equals("txtArtikelbeschreibung"))
                        F.LeerenTextNullEintragen((TextBox)C);

                }
                // The read-only open order quantity gets the same treatment, because
                // Convert.ToInt32 reads it when the article is written.
                tbOffeneBestellmengen.Text = F.LeerenTextNullEintragen(tbOffeneBestellmengen.Text);

                // Both temperatures are read as whole numbers. Text with a decimal comma, which
                // the key filter allows, makes Convert.ToInt32 throw a FormatException.
                if (Convert.ToInt32(txtTemperaturVon.Text) > Convert.ToInt32(txtTemperaturBis.Text))
                    MessageBox.Show("Die Temperatur VON muss kleiner / gleich als die Temperatur BIS sein.", "Hinweis");
                else {
                    // Zero is accepted as "not given". Any other value must be at least 1e-14 and
                    // below 100000. Example: 0,5 passes, 100000 is rejected, an empty field
                    // becomes 0 and passes. Convert.ToDecimal reads the text with the current
                    // culture.
                    if ((Convert.ToDecimal(txtP.Text) >= 100000) || (Convert.ToDecimal(txtP.Text) < (decimal)0.00000000000001 && Convert.ToDecimal(txtP.Text) != 0))
                        MessageBox.Show("Die Leistung P muss im Bereich von 99999W und 0,00000000000001W liegen.", "Hinweis");
                    else {
                        // Same range rule for the current I. It is checked only after P has
                        // passed.
                        if ((Convert.ToDecimal(txtI.Text) >= 100000) || (Convert.ToDecimal(txtI.Text) < (decimal)0.00000000000001 && Convert.ToDecimal(txtI.Text) != 0))
                            MessageBox.Show("Der Strom I muss im Bereich von 99999A und 0,00000000000001A liegen.", "Hinweis");
                        else {
                            // Same range rule for the voltage U, checked last of the three.
                            if ((Convert.ToDecimal(txtU.Text) >= 100000) || (Convert.ToDecimal(txtU.Text) < (decimal)0.00000000000001 && Convert.ToDecimal(txtU.Text) != 0))
                                MessageBox.Show("Die Spannung U muss im Bereich von 99999V und 0,00000000000001V liegen.", "Hinweis");
                            else {
                                // Weight limits are tighter: 0, or from 0,00001 up to but not
                                // including 10000.
                                if ((Convert.ToDecimal(txtVerpackungsgewicht.Text) >= 10000) || (Convert.ToDecimal(txtVerpackungsgewicht.Text) < (decimal)0.00001 && Convert.ToDecimal(txtVerpackungsgewicht.Text) != 0))
                                    MessageBox.Show("Das Verpackungsgewicht muss im Bereich von 9999,99999kg und 0,00001kg liegen.", "Hinweis");
                                else {
                                    // The minimum must lie strictly below the maximum. Example: 5
                                    // and 5 are rejected, 4 and 5 pass.
                                    if (Convert.ToInt32(nudMindestbestand.Text) >= Convert.ToInt32(nudMaxbestand.Text))
                                        MessageBox.Show("Der Mindestbestand muss kleiner als der Maxbestand sein.", "Hinweis");
                                    else {
                                        if (txtVerpackungsgewicht.Text.Trim().Length == 0)
                                            txtVerpackungsgewicht.Text = "0,0";

                                        //Bauformen überprüfen
                                        if (cboxBauform.Items.IndexOf(cboxBauform.Text.Trim()) != -1) {
                                            cboxBauform.SelectedItem = cboxBauform.Text.Trim();
                                            _BauformID = BauformID[cboxBauform.SelectedIndex];
                                        } else if (cboxBauform.Text.Trim().Length > 0) {
                                            _BauformID = Bauform_Lagerplatz_Neue_ID(cboxBauform, 1);
                                        }

                                        //Kategorie überprüfen
                                        if (KategorieName.Count > 0 && cboxKategorie.SelectedItem != null) {
                                            _KategorieID = KategorieID[cboxKategorie.SelectedIndex];
                                        }

                                        //Lagerplatz überprüfen
                                        if (cboxLagerplatz.Items.IndexOf(cboxLagerplatz.Text.Trim()) != -1) {
                                            cboxLagerplatz.SelectedItem = cboxLagerplatz.Text.Trim();
                                            _LagerplatzID = LagerplatzID[cboxLagerplatz.SelectedIndex];
                                        } else if (cboxLagerplatz.Text.Trim().Length > 0) {
                                            _LagerplatzID = Bauform_Lagerplatz_Neue_ID(cboxLagerplatz, 2);
                                        }

                                        // Artikel_ID is passed as it stands. For a new article it
                                        // is still 0 here, and Artikel_IDbestimmen finds the row
                                        // by name afterwards.
                                        DB dB = new DB(SQLVerbindung);
                                        dB.ArtikelUpdateInsert(
                                            Artikel_ID,
                                            txtArtikelbezeichnung.Text,
                                            txtArtikelbeschreibung.Text,
                                            Convert.ToDecimal(txtU.Text),
                                            Convert.ToDecimal(txtI.Text),
                                            Convert.ToDecimal(txtP.Text),
                                            txtToleranz.Text,
                                            Convert.ToInt32(txtTemperaturVon.Text),
                                            Convert.ToInt32(txtTemperaturBis.Text),
                                            _BauformID,
                                            rdbtnRoHSJa.Checked,
                                            Convert.ToDecimal(txtVerpackungsgewicht.Text),
                                            BildPfad[1],
                                            _KategorieID,
                                            _LagerplatzID,
                                            Convert.ToInt32(nudAktuellerBestand.Value),
                                            Convert.ToInt32(nudMindestbestand.Value),
                                            Convert.ToInt32(nudMaxbestand.Value),
                                            SortID,
                                            chkbNichtBestellvorschlag.Checked,
                                            Convert.ToInt32(tbOffeneBestellmengen.Text));

                                        // Finds the ID by name only if it is still 0, so the name
                                        // must identify the article; if several rows match, the
                                        // first one read is used.
                                        Artikel_IDbestimmen();

                                        // Prices can be entered only when at least one supplier
                                        // exists. Documents become available as soon as the
                                        // article has been saved.
                                        if (cboxLieferanten.Items.Count > 0) //Wenn er schon mal gepeichert wurde schon Aktiv
                                            grpboxPreise.Enabled = true;
                                        else //Sonst erst Inaktiv
                                            grpboxPreise.Enabled = false;
                                        grpboxTechnischeInformationen.Enabled = true;

                                        // The name is locked once the article has a row;
                                        // btnFelderLoeschen_Click unlocks it.
                                        txtArtikelbezeichnung.ReadOnly = true;

                                        // Lists are reloaded first, so new package form or storage
                                        // place names are present before ArtikelAnzeigen selects
                                        // them by name.
                                        ListenLaden();
                                        ArtikelAnzeigen();
                                    }
                                }
                            }
                        }
                    }
                }
            } else
                MessageBox.Show("Sie müssen noch eine Artikelbezeichnung eingeben.", "Hinweis");

            //Nullwerte in leere Felder umwandeln
            foreach (Control C in grpboxArtikeldaten.Controls) {
                if (C is TextBox && !C.Name.Equals("txtArtikelbezeichnung") && !C.Name.Equals("txtArtikelbeschreibung"))
                    NullwerteInLeerUmwandeln((TextBox)C);
            }
        }

        /// <summary>
        /// Only the exact texts "0" and "0,0" count as zero. Example: "0,00" or "0.0" stay as they
        /// are.
        /// </summary>
        private void NullwerteInLeerUmwandeln(TextBox _txtbox) {
            if (_txtbox.Text.Equals("0,0") || _txtbox.Text.Equals("0"))
                _txtbox.Text = "";
        }

        /// <summary>
        /// Inserts a row named after the combo text into Bauform (code 1, with an empty picture
        /// path) or Lagerplatz (code 2), then reads the new ID back by name. Any other code returns
        /// 0 without touching the database. Single quotes are doubled inside the SQL literal. If
        /// several rows share the name, the ID of the first row read is returned. The connection
        /// must be closed on entry.
        /// </summary>
        private int Bauform_Lagerplatz_Neue_ID(ComboBox _cbox, int _Tabelle) {
            int result = 0;

            SQLKommando = null;
            SQLVerbindung.Open();
            switch (_Tabelle) {
                case 1: //Bauform
                    SQLKommando = new SqlCeCommand("insert into Bauform (Name, BildPfad) values ('" + _cbox.Text.Replace("'", "''") + "','')", SQLVerbindung);
                    break;
                case 2: //Lagerplatz
                    SQLKommando = new SqlCeCommand("insert into Lagerplatz (Name) values ('" + _cbox.Text.Replace("'", "''") + "')", SQLVerbindung);
                    break;
            }

            if (SQLKommando != null) {
                SQLKommando.ExecuteNonQuery();

                switch (_Tabelle) {
                    case 1: //Bauform
                        SQLKommando = new SqlCeCommand("select ID from Bauform where Name = '" + _cbox.Text.Replace("'", "''") + "'", SQLVerbindung);
                        break;
                    case 2: //Lagerplatz
                        SQLKommando = new SqlCeCommand("select ID from Lagerplatz where Name = '" + _cbox.Text.Replace("'", "''") + "'", SQLVerbindung);
                        break;
                }

                SQLReader = SQLKommando.ExecuteReader();
                SQLReader.Read();
                result = SQLReader.GetInt32(0);
            }
            SQLVerbindung.Close();

            return result;
        }

        #endregion

        /// <summary>
        /// Leaving the name field triggers the lookup, so typing an existing name loads that
        /// article.
        /// </summary>
        private void txtArtikelbezeichnung_Leave(object sender, EventArgs e) {
            FeldArtikelbezeichnungVerlassen();
        }

        /// <summary>
        /// Fills the whole form when the name matches an article, otherwise resets the dependent
        /// groups. ArtikelAnzeigen runs before PreiseLaden and TechnischeInformationenLaden because
        /// it sets the final Artikel_ID that both of them use.
        /// </summary>
        private void FeldArtikelbezeichnungVerlassen() {
            Artikel_IDbestimmen();

            if (Artikel_ID != 0) {
                ArtikelAnzeigen();

                if (cboxLieferanten.Items.Count > 0) //Wenn er schon mal gepeichert wurde schon Aktiv
                    grpboxPreise.Enabled = true;
                else //Sonst erst Inaktiv
                    grpboxPreise.Enabled = false;

                grpboxTechnischeInformationen.Enabled = true;

                // Needs LieferantenListe from ListenLaden to turn supplier IDs into names.
                PreiseLaden();

                TechnischeInformationenLaden();

                txtArtikelbezeichnung.ReadOnly = true;

                txtArtikelbeschreibung.Focus();
            } else {
                //Wenn die Artikelbezeichnung geändert wird, also noch kein Artikel_ID gefunden wurde
                grpboxPreise.Enabled = false;
                grpboxTechnischeInformationen.Enabled = false;
                // Only the order number column of the rows is blanked; the rows themselves stay in
                // the list.
                for (int i = 0; i < lstviewPreise.Items.Count; i++)
                    lstviewPreise.Items[i].SubItems[8].Text = "";

                txtBestellnummer.Text = "";
                txtArtikelbezeichnung.ReadOnly = false;
            }
        }

        /// <summary>
        /// Looks up the article by an exact match on its name, and only while no ID is known and
        /// the name is not empty. When nothing matches, the ID stays 0. Leading and trailing spaces
        /// are part of the comparison.
        /// </summary>
        private void Artikel_IDbestimmen() {
            if (txtArtikelbezeichnung.Text.Length > 0 && Artikel_ID == 0) {
                bool haveRow = false;
                SqlCeDataReader SQLRead = null;
                SqlCeCommand SQLKom = null;

                SQLVerbindung.Open();
                SQLKom = new SqlCeCommand("select ID from Artikel where Bezeichnung = '" + txtArtikelbezeichnung.Text.Replace("'", "''") + "'", SQLVerbindung);
                SQLRead = SQLKom.ExecuteReader();
                haveRow = SQLRead.Read();
                if (haveRow) {
                    Artikel_ID = SQLRead.GetInt32(0);
                }
                SQLVerbindung.Close();
            }
        }

        /// <summary>
        /// Reads one article row through left joins, so a missing package form, category or storage
        /// place comes back as NULL instead of dropping the row. Columns are read by ordinal, so
        /// the SELECT order must match the GetXxx indexes below. The connection stays open until
        /// after the package form picture lookup.
        /// </summary>
        private void ArtikelAnzeigen() {
            bool haveRow = false;
            Formatierung Formatierung = new Formatierung();

            SQLVerbindung.Open();
            // UK is joined through K.ZuKategorie and is therefore the parent; the text "Parent ->
            // Child" matches the combo entries from ListenLaden.
            SQLKommando = new SqlCeCommand("SELECT AD.Bezeichnung, AD.Beschreibung, AD.U, AD.I, AD.P, AD.Toleranz, AD.TemperaturVon, AD.TemperaturBis, BF.Name AS Bauform, AD.RoHS, AD.Verpackungsgewicht, AD.Bild, UK.Name + ' -> ' + K.Name AS Kategorie, LP.Name AS Lagerplatz, AD.Bestand, AD.Mindestbestand, AD.Maxbestand, AD.SortID, AD.ID, AD.NichtBestellvorschlag, AD.OffeneBestellmengen FROM Artikel AS AD LEFT OUTER JOIN Kategorie AS K ON K.ID = AD.Kategorie_ID LEFT OUTER JOIN Kategorie AS UK ON UK.ID = K.ZuKategorie LEFT OUTER JOIN Lagerplatz AS LP ON LP.ID = AD.Lagerplatz_ID LEFT OUTER JOIN Bauform AS BF ON BF.ID = AD.Bauform_ID Where AD.ID = '" + Artikel_ID.ToString() + "'", SQLVerbindung);
            SQLReader = SQLKommando.ExecuteReader();
            haveRow = SQLReader.Read();
            if (haveRow) {
                // The stored spelling of the name replaces whatever was typed.
                txtArtikelbezeichnung.Text = SQLReader.GetString(0);
                txtArtikelbeschreibung.Text = SQLReader.GetString(1);
                if (SQLReader.GetDecimal(2) == 0)
                    txtU.Text = "";
                else
                    txtU.Text = Formatierung.UnnoetigeNullenHinterKommaEntfernen(SQLReader.GetDecimal(2).ToString());
                if (SQLReader.GetDecimal(3) == 0)
                    txtI.Text = "";
                else
                    txtI.Text = Formatierung.UnnoetigeNullenHinterKommaEntfernen(SQLReader.GetDecimal(3).ToString());
                if (SQLReader.GetDecimal(4) == 0)
                    txtP.Text = "";
                else
                    txtP.Text = Formatierung.UnnoetigeNullenHinterKommaEntfernen(SQLReader.GetDecimal(4).ToString());
                txtToleranz.Text = SQLReader.GetString(5);
                txtTemperaturVon.Text = SQLReader.GetInt32(6).ToString();
                txtTemperaturBis.Text = SQLReader.GetInt32(7).ToString();
                // Selecting by name raises cboxBauform_SelectedIndexChanged while the connection
                // is open here; that handler sees the open state and leaves the connection open.
                if (!SQLReader.IsDBNull(8))
                    cboxBauform.SelectedItem = SQLReader.GetString(8);
                else
                    cboxBauform.SelectedItem = null;
                if (SQLReader.GetBoolean(9))
                    rdbtnRoHSJa.Checked = true;
                else
                    rdbtnRoHSNein.Checked = true;
                // The weight is shown with plain ToString, without trimming trailing zeros.
                if (SQLReader.GetDecimal(10) == 0)
                    txtVerpackungsgewicht.Text = "";
                else
                    txtVerpackungsgewicht.Text = SQLReader.GetDecimal(10).ToString();
                // The picture path read from the database replaces BildPfad[1]. Only a path that is
                // not blank is loaded into the picture box; the single space saved for "no
                // picture" counts as none.
                if (SQLReader.GetString(11).Trim().Length > 0) {
                    BildPfad[1] = SQLReader.GetString(11);
                    picboxBild.Image = BildZuweisen(BildPfad[1]);
                } else
                    BildPfad[1] = "";
                // This selection raises cboxKategorie_SelectedValueChanged, which records the
                // category as the last valid choice.
                if (!SQLReader.IsDBNull(12))
                    cboxKategorie.SelectedItem = SQLReader.GetString(12);
                else
                    cboxKategorie.SelectedItem = null;

                if (!SQLReader.IsDBNull(13))
                    cboxLagerplatz.SelectedItem = SQLReader.GetString(13);
                else
                    cboxLagerplatz.SelectedItem = null;
                // Assigning a value outside the control's range throws
                // ArgumentOutOfRangeException. The designer sets 0–9999 for current and minimum
                // stock and 1–9999 for maximum stock.
                nudAktuellerBestand.Value = SQLReader.GetInt32(14);
                nudMindestbestand.Value = SQLReader.GetInt32(15);
                nudMaxbestand.Value = SQLReader.GetInt32(16);
                // A NULL sort value keeps the previous SortID.
                if (!SQLReader.IsDBNull(17))
                    SortID = SQLReader.GetInt32(17);

                // The ID is taken from the row, which confirms or replaces the value that was used
                // for the query.
                Artikel_ID = SQLReader.GetInt32(18);

                chkbNichtBestellvorschlag.Checked = SQLReader.GetBoolean(19);
                tbOffeneBestellmengen.Text = SQLReader.GetInt32(20).ToString();

                Farben();
            }

            // Looks up the package form picture by the current combo text. This runs even when no
            // article row was found, and it overwrites any path that the selection handler stored.
            SQLKommando = new SqlCeCommand("select BildPfad from Bauform where Name = '" + cboxBauform.Text.Replace("'", "''") + "'", SQLVerbindung);
            SQLReader = SQLKommando.ExecuteReader();
            haveRow = SQLReader.Read();
            if (haveRow)
                BildPfad[0] = SQLReader.GetString(0);
            else
                BildPfad[0] = "";

            // The package form picture is shown only when the article has no picture of its own.
            // Example: BildPfad[1] = "" and BildPfad[0] = "x.png" show x.png.
            if (BildPfad[1].Length == 0 && BildPfad[0].Length != 0) {
                picboxBild.Image = BildZuweisen(BildPfad[0]);
            }

            SQLVerbindung.Close();

            //Nullwerte in leere Felder umwandeln
            foreach (Control C in grpboxArtikeldaten.Controls) {
                if (C is TextBox && !C.Name.Equals("txtArtikelbezeichnung") && !C.Name.Equals("txtArtikelbeschreibung"))
                    NullwerteInLeerUmwandeln((TextBox)C);
            }
        }

        /// <summary>
        /// Colours current stock red when it is below the minimum, otherwise gives it the same
        /// background as the minimum field. Example: 3 against 5 turns red, 5 against 5 does not.
        /// Empty text also resets the colour.
        /// </summary>
        public void Farben() {
            if (nudAktuellerBestand.Text.Length != 0 && nudMindestbestand.Text.Length != 0) {
                if (Convert.ToInt32(nudAktuellerBestand.Text) < Convert.ToInt32(nudMindestbestand.Text))
                    nudAktuellerBestand.BackColor = Color.Red;
                else
                    nudAktuellerBestand.BackColor = nudMindestbestand.BackColor;
            } else
                nudAktuellerBestand.BackColor = nudMindestbestand.BackColor;
        }

        /// <summary>
        /// Falls back to the package form picture, or to none when there is no file for it. The
        /// emptied article path is written on the next save; the picture file itself is not
        /// touched.
        /// </summary>
        private void btnBildLoeschen_Click(object sender, EventArgs e) {
            picboxBild.Image = BildZuweisen(BildPfad[0]);
            BildPfad[1] = "";
        }

        /// <summary>
        /// Finds the ID for a combo box entry in three steps: the selected item as key, then the
        /// typed text, then an insert into the table named by _dbname. The insert is skipped for
        /// "Lieferanten" and for an empty name, and the result stays 0. The table name goes into
        /// the SQL as it is, so it must name a table with Name and ID columns.
        /// </summary>
        public int KeySuchenValueZurueck(ComboBox _combox, SortedList _liste, string _dbname) {
            int wert = 0;

            // Linear scan of the SortedList with an exact, case-sensitive string comparison.
            if (_combox.SelectedItem != null) {
                for (int i = 0; i < _liste.Count; i++) {
                    if (_liste.GetKey(i).Equals(_combox.SelectedItem.ToString()))
                        return Convert.ToInt32(_liste.GetByIndex(i));
                }
            }

            if (_combox.Text.Length > 0) {
                for (int i = 0; i < _liste.Count; i++) {
                    if (_liste.GetKey(i).Equals(_combox.Text))
                        return Convert.ToInt32(_liste.GetByIndex(i));
                }
            }

            if (_dbname.Length > 0 && !_dbname.Equals("Lieferanten")) {
                SQLVerbindung.Open();
                SqlCeDataReader SQLRead = null;
                SqlCeCommand SQLKom = null;

                //Neue Einträge erstellen
                SQLKom = new SqlCeCommand("insert into " + _dbname + " (Name) values('" + _combox.Text.Replace("'", "''") + "')", SQLVerbindung);
                SQLKom.ExecuteNonQuery();
                SQLKom = new SqlCeCommand("select ID from " + _dbname + " where Name = '" + _combox.Text.Replace("'", "''") + "'", SQLVerbindung);
                SQLRead = SQLKom.ExecuteReader();
                SQLRead.Read();
                wert = SQLRead.GetInt32(0);

                SQLVerbindung.Close();

                // ListenLaden rebuilds every combo box, so the caller's combo loses its selection.
                ListenLaden();
            }

            return wert;
        }

        /// <summary>
        /// Reverse lookup from ID to name. The first match wins; an ID that is not in the list,
        /// such as a deleted supplier, gives an empty name.
        /// </summary>
        public string ValueSuchenKeyZurueck(int _value, SortedList _liste) {
            for (int j = 0; j < _liste.Count; j++) {
                if (Convert.ToInt32(_liste.GetByIndex(j)) == _value)
                    return _liste.GetKey(j).ToString();
            }

            return "";
        }

        private void nudAktuellerBestand_ValueChanged(object sender, EventArgs e) {
            Farben();
        }

        /// <summary>
        /// Löscht alle Felder
        /// </summary>
        private void btnFelderLoeschen_Click(object sender, EventArgs e) {
            // Empties the text boxes and combo boxes of four groups, then resets the state so the
            // next save creates a new article. Maximum stock, the order suggestion checkbox and
            // the open order quantity sit in other groups and keep their values.
            FelderInGrpBoxLoeschen(grpboxArtikeldaten);
            FelderInGrpBoxLoeschen(grpboxTechnischeInformationen);
            FelderInGrpBoxLoeschen(grpboxPreise);
            FelderInGrpBoxLoeschen(grpboxZuordnungen);

            //Sonderfälle
            //für das speichern als neuen Artikel
            Artikel_ID = 0;
            nudMindestbestand.Value = 0;
            nudAktuellerBestand.Value = 0;
            rdbtnRoHSJa.Checked = true;
            picboxBild.ImageLocation = "";
            BildPfad[0] = "";
            BildPfad[1] = "";
            // Only the visible price rows are removed; the Preise rows stay in the database.
            lstviewPreise.Items.Clear();
            cboxLieferanten.SelectedItem = null;
            cboxBauform.SelectedItem = null;
            cboxKategorie.SelectedItem = null;
            grpboxPreise.Enabled = false;
            txtArtikelbezeichnung.ReadOnly = false;
            txtArtikelbezeichnung.Focus();
        }

        /// <summary>
        /// Löscht alle Felder in einer GroupBox
        /// </summary>
        private void FelderInGrpBoxLoeschen(GroupBox _grpbox) {
            // Only direct children of the group are reached; controls nested deeper keep their
            // text.
            foreach (Control C in _grpbox.Controls) {
                if (C is TextBox || C is ComboBox)
                    C.Text = "";
            }
        }

        /// <summary>
        /// Wandelt die Preise in ein Double um
        /// </summary>
        private double PreiseUmwandeln(TextBox _txtbox) {
            // Parses with the current culture, so under a German culture "1,25" gives 1.25. Empty
            // text gives 0.
            if (_txtbox.Text.Trim().Length > 0)
                return double.Parse(_txtbox.Text);
            else
                return 0.000;
        }

        /// <summary>
        /// Wandelt die Menge Ab in ein Integer um
        /// </summary>
        private int PreiseAbUmwandeln(TextBox _txtbox) {
            // Empty text gives 0, which the tier check treats as "tier not used".
            if (_txtbox.Text.Trim().Length > 0)
                return Convert.ToInt32(_txtbox.Text);
            else
                return 0;
        }

        /// <summary>
        /// Speichert die Lieferanten Preise ab
        /// </summary>
        private void btnLieferantenPreisSpeichern_Click(object sender, EventArgs e) {
            // Saves one supplier's price tiers for this article. Four shapes pass the check: all
            // four tiers, three tiers, two tiers, or only the base price. Every used tier needs a
            // strictly higher quantity than the tier before and a strictly lower price, and the
            // first graded quantity must be above 1. Example: 1,00; from 10 at 0,80; from 100 at
            // 0,60; tier 4 empty passes. From 10 at 0,80 followed by from 5 at 0,60 is rejected.
            bool haveRow = false;

            int LieferantenID = 0;
            double _Preis1 = PreiseUmwandeln(txtPreis1);
            double _Preis2 = PreiseUmwandeln(txtPreis2);
            double _Preis3 = PreiseUmwandeln(txtPreis3);
            double _Preis4 = PreiseUmwandeln(txtPreis4);
            int _PreisAb2 = PreiseAbUmwandeln(txtPreis2Ab);
            int _PreisAb3 = PreiseAbUmwandeln(txtPreis3Ab);
            int _PreisAb4 = PreiseAbUmwandeln(txtPreis4Ab);
            //Preise müssen zu hoher Menge kleiner sein, als mit weniger Menge
            if (((_PreisAb2 > 1 && _PreisAb3 > _PreisAb2 && _PreisAb4 > _PreisAb3) && (_Preis2 < _Preis1 && _Preis3 < _Preis2 && _Preis4 < _Preis3)) ||
                ((_PreisAb2 > 1 && _PreisAb3 > _PreisAb2 && _PreisAb4 == 0 && _Preis2 < _Preis1 && _Preis3 < _Preis2 && _Preis4 == 0d)) ||
                ((_PreisAb2 > 1 && _PreisAb3 == 0 && _PreisAb4 == 0 && _Preis2 < _Preis1 && _Preis3 == 0 && _Preis4 == 0)) ||
                ((_PreisAb2 == 0 && _PreisAb3 == 0 && _PreisAb4 == 0 && _Preis1 != 0 && _Preis2 == 0 && _Preis3 == 0 && _Preis4 == 0))
               ) {
                // The combo is a drop-down list, so its text is the name of a selected supplier.
                if (cboxLieferanten.Text.Length > 0) {
                    //Lieferanten ID setzten
                    if (LieferantenListe.Count > 0 && cboxLieferanten.SelectedItem != null || cboxLieferanten.Text.Length > 0)
                        LieferantenID = KeySuchenValueZurueck(cboxLieferanten, LieferantenListe, "Lieferanten");

                    SqlCeDataReader SQLRead = null;
                    SqlCeCommand SQLKom = null;

                    SQLVerbindung.Open();

                    // The article may not have an ID yet, for example when its name was typed but
                    // not left; then the ID is taken by name.
                    if (Artikel_ID == 0) {
                        SQLKom = new SqlCeCommand("select ID from Artikel where Bezeichnung = '" + txtArtikelbezeichnung.Text.Replace("'", "''") + "'", SQLVerbindung);
                        SQLRead = SQLKom.ExecuteReader();
                        haveRow = SQLRead.Read();
                        if (haveRow)
                            Artikel_ID = SQLRead.GetInt32(0);
                    }

                    //Vorhandenen Datensatz updaten, oder neuen anlegen
                    haveRow = false;
                    // Each supplier has at most one Preise row per article: an existing row is
                    // updated, otherwise a new one is inserted.
                    SQLKom = new SqlCeCommand("select ID from Preise where Lieferanten_ID = '" + LieferantenID.ToString() + "' and Artikel_ID = '" + Artikel_ID.ToString() + "'", SQLVerbindung);
                    SQLRead = SQLKom.ExecuteReader();
                    haveRow = SQLRead.Read();
                    if (!haveRow) {
                        // Prices are written with three decimals, and any comma becomes a dot so
                        // that the SQL literal is a number. Example: 1.5 under a German culture
                        // formats as "1,500" and is stored as "1.500".
                        SQLKom = new SqlCeCommand("insert into Preise (Artikel_ID, Lieferanten_ID, Preis1, Preis2, Preis2Ab, Preis3, Preis3Ab, Preis4, Preis4Ab, Bestellnummer) values('" + Artikel_ID.ToString() + "','" + LieferantenID.ToString() + "','" + String.Format("{0:F3}", _Preis1).Replace(",", ".") + "','" + String.Format("{0:F3}", _Preis2).Replace(",", ".") + "','" + _PreisAb2.ToString() + "','" + String.Format("{0:F3}", _Preis3).Replace(",", ".") + "','" + _PreisAb3.ToString() + "','" + String.Format("{0:F3}", _Preis4).Replace(",", ".") + "','" + _PreisAb4.ToString() + "','" + txtBestellnummer.Text.Replace("'", "''") + "')", SQLVerbindung);
                    } else {
                        // The row ID comes from the reader of the existence check just above.
                        SQLKom = new SqlCeCommand("update Preise set Artikel_ID = '" + Artikel_ID.ToString() + "', Lieferanten_ID = '" + LieferantenID.ToString() + "', Preis1 = '" + String.Format("{0:F3}", _Preis1).Replace(",", ".") + "', Preis2 = '" + String.Format("{0:F3}", _Preis2).Replace(",", ".") + "', Preis2Ab = '" + _PreisAb2.ToString() + "', Preis3 = '" + String.Format("{0:F3}", _Preis3).Replace(",", ".") + "', Preis3Ab = '" + _PreisAb3.ToString() + "', Preis4 = '" + String.Format("{0:F3}", _Preis4).Replace(",", ".") + "', Preis4Ab = '" + _PreisAb4.ToString() + "', Bestellnummer = '" + txtBestellnummer.Text.Replace("'", "''") + "' where ID = '" + SQLRead.GetInt32(0).ToString() + "'", SQLVerbindung);
                    }
                    SQLKom.ExecuteNonQuery();

                    SQLVerbindung.Close();

                    // Reloads the list so the saved tiers and LieferantenPreise match the database
                    // again.
                    PreiseLaden();
                } else
                    MessageBox.Show("Sie müssen noch einen Lieferanten auswählen", "Hinweis", MessageBoxButtons.OK);
            } else
                MessageBox.Show("Bitte die Eingabe der Preise und Mengen überprüfen.", "Hinweis", MessageBoxButtons.OK);
        }

        private void cboxLieferanten_SelectedIndexChanged(object sender, EventArgs e) {
        }

        /// <summary>
        /// Rebuilds the price list and LieferantenPreise together, so a row index stays valid in
        /// both. Each row holds nine columns in header order: supplier, price, quantity 2, price 2,
        /// quantity 3, price 3, quantity 4, price 4, order number; the SELECT lists the fields in
        /// that order.
        /// </summary>
        private void PreiseLaden() {
            bool haveRow = false;

            lstviewPreise.Items.Clear();
            LieferantenPreise.Clear();

            SqlCeDataReader SQLRead = null;
            SqlCeCommand SQLKom = null;

            SQLVerbindung.Open();
            // Resolves the ID by name when it is still 0, so prices can be listed before a save
            // has set it.
            if (Artikel_ID == 0) {
                SQLKom = new SqlCeCommand("select ID from Artikel where Bezeichnung = '" + txtArtikelbezeichnung.Text.Replace("'", "''") + "'", SQLVerbindung);
                SQLRead = SQLKom.ExecuteReader();
                haveRow = SQLRead.Read();
                if (haveRow) {
                    Artikel_ID = SQLRead.GetInt32(0);
                    haveRow = false;
                }
            }

            SQLKom = new SqlCeCommand("select Lieferanten_ID,Preis1,Preis2Ab,Preis2,Preis3Ab,Preis3,Preis4Ab,Preis4,Bestellnummer, ID from Preise where Artikel_ID = '" + Artikel_ID.ToString() + "'", SQLVerbindung);
            SQLRead = SQLKom.ExecuteReader();
            while (SQLRead.Read()) {
                lstviewPreise.Items.Add(ValueSuchenKeyZurueck(SQLRead.GetInt32(0), LieferantenListe));
                // The raw database value goes through PreiseAusListeZumBearbeitenAnzeigen, which
                // expects a dot as separator. It hides zeros and drops one trailing decimal zero.
                // Quantities pass through the same helper, so a 0 shows as empty.
                lstviewPreise.Items[lstviewPreise.Items.Count - 1].SubItems.Add(PreiseAusListeZumBearbeitenAnzeigen(SQLRead.GetSqlDecimal(1).ToString()));
                lstviewPreise.Items[lstviewPreise.Items.Count - 1].SubItems.Add(PreiseAusListeZumBearbeitenAnzeigen(SQLRead.GetInt32(2).ToString()));
                lstviewPreise.Items[lstviewPreise.Items.Count - 1].SubItems.Add(PreiseAusListeZumBearbeitenAnzeigen(SQLRead.GetSqlDecimal(3).ToString()));
                lstviewPreise.Items[lstviewPreise.Items.Count - 1].SubItems.Add(PreiseAusListeZumBearbeitenAnzeigen(SQLRead.GetInt32(4).ToString()));
                lstviewPreise.Items[lstviewPreise.Items.Count - 1].SubItems.Add(PreiseAusListeZumBearbeitenAnzeigen(SQLRead.GetSqlDecimal(5).ToString()));
                lstviewPreise.Items[lstviewPreise.Items.Count - 1].SubItems.Add(PreiseAusListeZumBearbeitenAnzeigen(SQLRead.GetInt32(6).ToString()));
                lstviewPreise.Items[lstviewPreise.Items.Count - 1].SubItems.Add(PreiseAusListeZumBearbeitenAnzeigen(SQLRead.GetSqlDecimal(7).ToString()));
                lstviewPreise.Items[lstviewPreise.Items.Count - 1].SubItems.Add(SQLRead.GetString(8));
                // Keeps the Preise row ID at the same index as the list row just added.
                LieferantenPreise.Add(SQLRead.GetInt32(9));
            }
            SQLVerbindung.Close();
        }

        /// <summary>
        /// Copies the selected price row back into the edit fields so it can be changed and saved
        /// again. Setting the text of the drop-down list selects the supplier with that exact name.
        /// </summary>
        private void lstviewPreise_DoubleClick(object sender, EventArgs e) {
            cboxLieferanten.Text = lstviewPreise.Items[lstviewPreise.SelectedIndices[0]].SubItems[0].Text;
            txtPreis1.Text = PreiseAusListeZumBearbeitenAnzeigen(lstviewPreise.Items[lstviewPreise.SelectedIndices[0]].SubItems[1].Text);
            txtPreis2Ab.Text = PreiseAusListeZumBearbeitenAnzeigen(lstviewPreise.Items[lstviewPreise.SelectedIndices[0]].SubItems[2].Text);
            txtPreis2.Text = PreiseAusListeZumBearbeitenAnzeigen(lstviewPreise.Items[lstviewPreise.SelectedIndices[0]].SubItems[3].Text);
            txtPreis3Ab.Text = PreiseAusListeZumBearbeitenAnzeigen(lstviewPreise.Items[lstviewPreise.SelectedIndices[0]].SubItems[4].Text);
            txtPreis3.Text = PreiseAusListeZumBearbeitenAnzeigen(lstviewPreise.Items[lstviewPreise.SelectedIndices[0]].SubItems[5].Text);
            txtPreis4Ab.Text = PreiseAusListeZumBearbeitenAnzeigen(lstviewPreise.Items[lstviewPreise.SelectedIndices[0]].SubItems[6].Text);
            txtPreis4.Text = PreiseAusListeZumBearbeitenAnzeigen(lstviewPreise.Items[lstviewPreise.SelectedIndices[0]].SubItems[7].Text);
            txtBestellnummer.Text = lstviewPreise.Items[lstviewPreise.SelectedIndices[0]].SubItems[8].Text;
        }

        /// <summary>
        /// Turns a stored number into edit text. The zero forms become empty; a three-decimal value
        /// ending in 0 loses that digit; a dot becomes a comma. Example: "1.250" gives "1,25",
        /// "0.500" gives "0,50", "1.255" gives "1,255", "0.000" gives "". Text that already uses a
        /// comma comes back unchanged.
        /// </summary>
        private string PreiseAusListeZumBearbeitenAnzeigen(string _Wert) {
            if (_Wert.Equals("0") || _Wert.Equals("0.00") || _Wert.Equals("0.000"))
                return "";
            else {
                if (_Wert.Contains(".")) {
                    if ((_Wert.Length - _Wert.IndexOf('.')) == 4 && _Wert.Substring((_Wert.Length - 1), 1).Equals("0"))
                        return _Wert.Substring(0, _Wert.Length - 1).Replace(".", ",");
                }
                return _Wert.Replace(".", ",");
            }
        }

        /// <summary>
        /// Widens the category drop-down so its longest entry fits, adding the scrollbar width when
        /// there are more items than MaxDropDownItems. The width only grows and never shrinks below
        /// its current value. MeasureString widths are cut to whole pixels.
        /// </summary>
        private void cboxKategorie_DropDown(object sender, EventArgs e) {
            ComboBox combo = (ComboBox)sender;
            int width = combo.DropDownWidth;
            Graphics g = combo.CreateGraphics();
            Font font = combo.Font;

            int vertScrollBarWidth = (combo.Items.Count > combo.MaxDropDownItems)
                ? SystemInformation.VerticalScrollBarWidth : 0;

            int newWidth;
            foreach (string s in combo.Items) {
                newWidth = (int)g.MeasureString(s, font).Width
                    + vertScrollBarWidth;
                if (width < newWidth) {
                    width = newWidth;
                }
            }
            combo.DropDownWidth = width;
            g.Dispose();
        }

        protected Bitmap CopyBitmap(Bitmap source) {
            return new Bitmap(source);
        }

        /// <summary>
        /// The decoded image is copied into a new Bitmap before the stream is closed, so the
        /// returned picture no longer depends on the stream. A missing file returns null, which
        /// clears the picture box.
        /// </summary>
        private Bitmap BildZuweisen(string _Pfad) {
            //Bildzuweisung
            FileStream fs = null;
            Bitmap _BildNew = null;

            // File.Exists is false for a null or empty path, so an unset slot simply yields no
            // picture.
            if (File.Exists(_Pfad)) {
                // Opened read-only. A file that is not an image makes Image.FromStream throw
                // ArgumentException; the finally block still closes the stream.
                fs = new System.IO.FileStream(_Pfad, System.IO.FileMode.Open, FileAccess.Read);
                try {
                    _BildNew = (Bitmap)Image.FromStream(fs);
                    return new Bitmap(_BildNew);
                } finally {
                    if (_BildNew != null)
                        _BildNew.Dispose();
                    fs.Close();
                }
            } else
                return null;
        }

        /// <summary>
        /// wenn der Text sich änder, so wird im Hintergrund sofort ein neuer Bild Pfad abgelegt
        /// </summary>
        private void cboxBauform_SelectedIndexChanged(object sender, EventArgs e) {
            // Keeps BildPfad[0] in step with the selected package form and shows that picture when
            // its path is not empty. Clearing the selection empties the path but leaves the
            // picture box as it is. A selection shows the package form picture even when the
            // article has its own; picboxBild_Click switches back.
            bool haveRow = false;
            bool connectionIsOpen = false;
            SqlCeDataReader SQLRead = null;
            SqlCeCommand SQLKom = null;

            if (cboxBauform.SelectedIndex == -1) {
                BildPfad[0] = "";
            } else {
                // ArtikelAnzeigen selects a package form while it holds the connection open; the
                // state check stops this handler from opening it again or closing it under
                // ArtikelAnzeigen.
                if (SQLVerbindung.State == ConnectionState.Open)
                    connectionIsOpen = true;
                else
                    SQLVerbindung.Open();

                SQLKom = new SqlCeCommand("select BildPfad from Bauform where Name = @Name", SQLVerbindung);
                // The name is passed as a parameter, so quotes in it need no escaping here.
                SQLKom.Parameters.AddWithValue("@Name", cboxBauform.Items[cboxBauform.SelectedIndex].ToString());
                SQLRead = SQLKom.ExecuteReader();
                haveRow = SQLRead.Read();
                if (haveRow) {
                    BildPfad[0] = SQLRead.GetString(0);
                    if (BildPfad[0].Length > 0)
                        picboxBild.Image = BildZuweisen(BildPfad[0]);
                }

                if (!connectionIsOpen) {
                    SQLVerbindung.Close();
                    SQLKom.Dispose();
                }
            }
        }

        /// <summary>
        /// Documents need a saved article ID. The list is reloaded after the modal dialog closes.
        /// The same 1 is passed to TechnischeInfo in TechnischeInformationenLaden and
        /// btnDokumentLoeschen_Click.
        /// </summary>
        private void btnDokumentHinzufuegen_Click(object sender, EventArgs e) {
            if (Artikel_ID == 0)
                MessageBox.Show("Der Artikel muss erst gespeichert werden, um Dokumente hinzuzufügen.", "Hinweis");
            else {
                TechnischeInformationHinzufuegen TIH = new TechnischeInformationHinzufuegen(SQLVerbindung, Artikel_ID, 1);
                TIH.ShowDialog();
                TechnischeInformationenLaden();
            }
        }

        /// <summary>
        /// TechnischeInfo receives the list view. The field is then replaced with whatever Laden
        /// returns.
        /// </summary>
        private void TechnischeInformationenLaden() {
            TechnischeInfo TI = new TechnischeInfo(SQLVerbindung, Artikel_ID, 1, lstviewDokumente);
            lstviewDokumente.Items.Clear();
            lstviewDokumente = TI.Laden();
        }

        /// <summary>
        /// Switches between the article picture and the package form picture, but only when both
        /// paths are set. BildArtikel starts as false, so the first click shows the package form
        /// picture.
        /// </summary>
        private void picboxBild_Click(object sender, EventArgs e) {
            if (!String.IsNullOrEmpty(BildPfad[0]) && !String.IsNullOrEmpty(BildPfad[1])) {
                if (BildArtikel) {
                    picboxBild.Image = BildZuweisen(BildPfad[1]);
                    BildArtikel = false;
                } else {
                    picboxBild.Image = BildZuweisen(BildPfad[0]);
                    BildArtikel = true;
                }
            }
        }

        /// <summary>
        /// Doppelklick öffnet ein Dokument
        /// </summary>
        private void lstviewDokumente_DoubleClick(object sender, EventArgs e) {
            // An entry whose ForeColor is Blue skips the file check. Process.Start then runs the
            // path from the second column.
            if (File.Exists(lstviewDokumente.SelectedItems[0].SubItems[1].Text) || lstviewDokumente.SelectedItems[0].ForeColor == Color.Blue) { //Schauen ob die Datei noch vorhanden ist
                Process P = new Process();
                //Add the filename
                P.StartInfo.FileName = lstviewDokumente.SelectedItems[0].SubItems[1].Text;
                P.Start();
            } else
                MessageBox.Show("Die Datei '" + lstviewDokumente.SelectedItems[0].SubItems[1].Text + "'\nkonnte nicht gefunden werden.", "Hinweis");
        }

        /// <summary>
        /// Verbotene Zeichen, werden abgefangen durch prüfung gegen:
        /// || \ / " '  | > < |
        /// </summary>
        private void VerboteneZeichen(object sender, KeyPressEventArgs e) {
            // Setting Handled to true drops the key, so rejected characters never reach the order
            // number field.
            EingabeUeberpruefung EingabeUeberpruefung = new EingabeUeberpruefung();
            e.Handled = EingabeUeberpruefung.VerboteneZeichen1KeyPressEvent(e);
        }

        // Prüft die eingabe des Kommas und der Zahlen in der PreisTextBox
        private void NurZahlenUndKomma(object sender, KeyPressEventArgs e) {
            // The comma-count check runs only when the first filter has accepted the key.
            EingabeUeberpruefung EingabeUeberpruefung = new EingabeUeberpruefung();
            e.Handled = EingabeUeberpruefung.NurZahlenUndKomma(e);
            if (!e.Handled)
                e.Handled = EingabeUeberpruefung.NurEinKomma((TextBox)sender, e);
        }

        /// <summary>
        /// Lets only the keys accepted by EingabeUeberpruefung.NurZahlen reach the quantity boxes.
        /// </summary>
        private void NurZahlen(object sender, KeyPressEventArgs e) {
            EingabeUeberpruefung EingabeUeberpruefung = new EingabeUeberpruefung();
            e.Handled = EingabeUeberpruefung.NurZahlen(e);
        }

        /// <summary>
        /// Works only with exactly one selected document, which is identified by its path column;
        /// the list is reloaded afterwards.
        /// </summary>
        private void btnDokumentLoeschen_Click(object sender, EventArgs e) {
            if (lstviewDokumente.SelectedItems.Count == 1) {
                TechnischeInfo TechInfo = new TechnischeInfo(SQLVerbindung, Artikel_ID, 1);
                TechInfo.Loeschen(lstviewDokumente.SelectedItems[0].SubItems[1].Text);
                TechnischeInformationenLaden();
            }
        }

        /// <summary>
        /// A separator selection falls back to the last real category, or to no selection if there
        /// was none. Setting SelectedItem raises this event again, but that second run sees a real
        /// item or null, so it does not loop.
        /// </summary>
        private void cboxKategorie_SelectedValueChanged(object sender, EventArgs e) {
            if (cboxKategorie.SelectedItem != null) {
                if (cboxKategorie.SelectedItem.Equals(Trennzeichen)) {
                    if (AlteAuswahlKategorie.Length == 0)
                        cboxKategorie.SelectedItem = null;
                    else
                        cboxKategorie.SelectedItem = AlteAuswahlKategorie;
                } else
                    AlteAuswahlKategorie = cboxKategorie.SelectedItem.ToString();
            }
        }

        /// <summary>
        /// Wired to KeyUp on the form and most fields: Escape closes the form and nothing is saved.
        /// </summary>
        private void ESC(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }

        /// <summary>
        /// The selected row index picks the Preise ID from LieferantenPreise; this relies on
        /// PreiseLaden having filled both in the same order.
        /// </summary>
        private void btnLieferantenPreisLoeschen_Click(object sender, EventArgs e) {
            if (lstviewPreise.SelectedIndices.Count > 0) {
                SQLVerbindung.Open();
                SQLKommando = new SqlCeCommand("delete Preise where ID = '" + LieferantenPreise[lstviewPreise.SelectedIndices[0]].ToString() + "'", SQLVerbindung);
                SQLKommando.ExecuteNonQuery();
                SQLVerbindung.Close();

                PreiseLaden();
            }
        }

        /// <summary>
        /// Neu berechnen der Hintergrundfarbe des aktuellenBestand
        /// </summary>
        private void nudMindestbestand_TextChanged(object sender, EventArgs e) {
            Farben();
        }

        /// <summary>
        /// Neu berechnen der Hintergrundfarbe des aktuellenBestand
        /// </summary>
        private void nudAktuellerBestand_TextChanged(object sender, EventArgs e) {
            Farben();
        }

        /// <summary>
        /// Überwacht den Überschuss von Ziffern vor und hinter dem Komma
        /// </summary>
        private void CopyPaste(object sender, EventArgs e) {
            // Runs on TextChanged, so pasted text is checked too. Assigning Text raises
            // TextChanged again, and the helpers then run on their own output.
            EingabeUeberpruefung EingabeUeberpruefung = new EingabeUeberpruefung();
            ((TextBox)sender).Text = EingabeUeberpruefung.NurEinKommaCopyPaste((TextBox)sender);
            EingabeUeberpruefung.MaxAnzahlZeichenInclKomma((TextBox)sender, 10, 3);
        }

        /// <summary>
        /// Prüft die UIP Text Box, auf zulässige Zeichen
        /// </summary>
        private void UIP_NurZahlen(object sender, KeyPressEventArgs e) {
            EingabeUeberpruefung EingabeUeberpruefung = new EingabeUeberpruefung();
            e.Handled = EingabeUeberpruefung.NurZahlenUndKomma(e);
            if (!e.Handled)
                e.Handled = EingabeUeberpruefung.NurEinKomma((TextBox)sender, e);
        }

        /// <summary>
        /// Locks the name as soon as an article ID is known, for example when ArtikelAnzeigen
        /// writes the stored name.
        /// </summary>
        private void txtArtikelbezeichnung_TextChanged(object sender, EventArgs e) {
            if (txtArtikelbezeichnung.Text.Length > 0 && Artikel_ID != 0)
                txtArtikelbezeichnung.ReadOnly = true;
        }

        /// <summary>
        /// Drops a key once EingabeUeberpruefung.MaxAnzahlZeichen reports the limit of 5 for the
        /// box.
        /// </summary>
        private void MaxAnzahlZeichen(object sender, KeyPressEventArgs e) {
            EingabeUeberpruefung EingabeUeberpruefung = new EingabeUeberpruefung();
            e.Handled = EingabeUeberpruefung.MaxAnzahlZeichen((TextBox)sender, 5);
        }

        /// <summary>
        /// TextChanged variant with limit 5; the return value is not used.
        /// </summary>
        private void MaxAnzahlZeichen5CopyPaste(object sender, EventArgs e) {
            EingabeUeberpruefung EingabeUeberpruefung = new EingabeUeberpruefung();
            EingabeUeberpruefung.MaxAnzahlZeichen((TextBox)sender, 5);
        }

        /// <summary>
        /// TextChanged variant with limit 6, attached to the tolerance box.
        /// </summary>
        private void MaxAnzahlZeichen6CopyPaste(object sender, EventArgs e) {
            EingabeUeberpruefung EingabeUeberpruefung = new EingabeUeberpruefung();
            EingabeUeberpruefung.MaxAnzahlZeichen((TextBox)sender, 6);
        }

        /// <summary>
        /// Replaces the text with the helper's result on every change; the assignment raises
        /// TextChanged once more with the cleaned text.
        /// </summary>
        private void TextEntfernen(object sender, EventArgs e) {
            EingabeUeberpruefung EingabeUeberpruefung = new EingabeUeberpruefung();
            TextBox txtbox = (TextBox)sender;
            txtbox.Text = EingabeUeberpruefung.TextEntfernen(txtbox.Text);
        }

        /// <summary>
        /// Opens the datasheet search with the current name; the using block disposes the dialog
        /// after it closes.
        /// </summary>
        private void btDatenblattSuchen_Click(object sender, EventArgs e) {
            using (DatenblattSuchen DS = new DatenblattSuchen(txtArtikelbezeichnung.Text)) {
                DS.ShowDialog();
            }
        }

        /// <summary>
        /// Blocks further keys once the value is above 999, except Backspace (code 8), and always
        /// blocks minus. Example: at 999 a fourth digit is still allowed (up to 9999); at 1000 the
        /// next digit is rejected.
        /// </summary>
        private void Zahlenbereich_NUD(object sender, KeyPressEventArgs e) {
            NumericUpDown nud = null;
            if (sender is NumericUpDown) {
                nud = (NumericUpDown)sender;

                if (nud.Text.Length > 0 && (Convert.ToInt32(nud.Text) > 999 && e.KeyChar != 8))
                    e.Handled = true;
                if (e.KeyChar == '-')
                    e.Handled = true;
            }
        }

        /// <summary>
        /// Cuts the text of nudMindestbestand to its first four characters. Example: "12345"
        /// becomes "1234".
        /// </summary>
        private void nud_HochRunterBetaetigt(object sender, EventArgs e) {
            NumericUpDown nud = null;
            if (sender is NumericUpDown) {
                nud = (NumericUpDown)sender;
                if (nud.Text.Length >= 4)
                    nud.Text = nud.Text.Substring(0, 4);
            }
        }

        /// <summary>
        /// Enter moves focus to the next tab stop, descending into containers and wrapping around
        /// at the end. On a NumericUpDown the numpad minus key is marked handled.
        /// </summary>
        private void NaechstesControlAktiv(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return)
                this.SelectNextControl((Control)sender, true, true, true, true);

            NumericUpDown nud = null;
            if (sender is NumericUpDown) {
                nud = (NumericUpDown)sender;

                if (e.KeyData == Keys.Subtract)
                    e.Handled = true;
            }
        }

        /// <summary>
        /// Diese Classe erstellt eine simple Art und Weises einen KeyValuePair mit einer
        /// ArrayList zu bauen
        /// </summary>
        private class UZKEintrag {
            private int _id;
            private int _zukategorie;

            /// <summary>
            /// Both values are fixed at construction and exposed only through getters.
            /// </summary>
            public UZKEintrag(int ID, int ZuKategorie) {
                _id = ID;
                _zukategorie = ZuKategorie;
            }

            //ReadOnly
            public int ID { get { return _id; } }
            public int ZuKategorie { get { return _zukategorie; } }
        }
    }
}
