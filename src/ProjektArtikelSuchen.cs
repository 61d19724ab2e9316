/*
 * Searches articles by two text filters and an optional category, lists the matches, and adds the
 * chosen article with a quantity to one project. On load the category combo box is filled, and
 * KategorieID is built in the same order so a combo index maps to a category ID. A search does the
 * same for lstArtikel and ArtikelID. A save, by button or double-click, looks up the article
 * through the selected row's index. Each database step opens the shared connection and closes it
 * after reading.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlServerCe;

namespace Bauteileverwaltung
{
    public class ProjektArtikelSuchen : Form
    {
        private Label label1;
        private Label label2;
        private TextBox txtArtikelnummer;
        private TextBox txtArtikelbezeichnung;
        private GroupBox groupBox1;
        private ListView lstArtikel;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private Button btnSpeichern;
        private Button btnAbbrechen;
        private Label label3;
        private NumericUpDown nudMenge;
        private Button btnSuchen;
        private ComboBox cboxKategorie;
        private Label label4;
        private ColumnHeader columnHeader4;
        private IContainer components = null;

        /// <summary>
        /// Supplied by the caller. Each method here calls Open itself, so the connection must be
        /// closed whenever a handler runs.
        /// </summary>
        private SqlCeConnection SQLVerbindung = null;
        private SqlCeCommand SQLKommando = null;
        private SqlCeDataReader SQLReader = null;
        /// <summary>
        /// The project that every saved selection is added to.
        /// </summary>
        private int ProjektID = 0;

        //Artikel_ID
        private List<int> ArtikelID = new List<int>();

        //Kategorien_ID
        private List<int> KategorieID = new List<int>();

        public ProjektArtikelSuchen(SqlCeConnection _SQLVerbindung, int _ProjektID)
        {
            InitializeComponent();
            SQLVerbindung = _SQLVerbindung;
            ProjektID = _ProjektID;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ProjektArtikelSuchen));
            label1 = new Label();
            label2 = new Label();
            txtArtikelnummer = new TextBox();
            txtArtikelbezeichnung = new TextBox();
            groupBox1 = new GroupBox();
            cboxKategorie = new ComboBox();
            label4 = new Label();
            lstArtikel = new ListView();
            columnHeader1 = new ColumnHeader();
            columnHeader2 = new ColumnHeader();
            columnHeader3 = new ColumnHeader();
            btnSpeichern = new Button();
            btnAbbrechen = new Button();
            label3 = new Label();
            nudMenge = new NumericUpDown();
            btnSuchen = new Button();
            columnHeader4 = new ColumnHeader();
            groupBox1.SuspendLayout();
            ((ISupportInitialize)nudMenge).BeginInit();
            SuspendLayout();
            // label1
            label1.AutoSize = true;
            label1.Location = new Point(11, 32);
            label1.Name = "label1";
            label1.Size = new Size(76, 13);
            label1.TabIndex = 0;
            label1.Text = "Artikelnummer:";
            // label2
            label2.AutoSize = true;
            label2.Location = new Point(11, 62);
            label2.Name = "label2";
            label2.Size = new Size(100, 13);
            label2.TabIndex = 1;
            label2.Text = "Artikelbezeichnung:";
            // txtArtikelnummer
            txtArtikelnummer.Location = new Point(130, 29);
            txtArtikelnummer.Name = "txtArtikelnummer";
            txtArtikelnummer.Size = new Size(356, 20);
            txtArtikelnummer.TabIndex = 2;
            // txtArtikelbezeichnung
            txtArtikelbezeichnung.Location = new Point(130, 59);
            txtArtikelbezeichnung.Name = "txtArtikelbezeichnung";
            txtArtikelbezeichnung.Size = new Size(356, 20);
            txtArtikelbezeichnung.TabIndex = 3;
            // groupBox1
            groupBox1.Controls.Add(cboxKategorie);
            groupBox1.Controls.Add(label4);
            groupBox1.Controls.Add(txtArtikelnummer);
            groupBox1.Controls.Add(txtArtikelbezeichnung);
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(label2);
            groupBox1.Location = new Point(12, 12);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(500, 129);
            groupBox1.TabIndex = 4;
            groupBox1.TabStop = false;
            groupBox1.Text = "Zu suchender Artikel enth\u00E4lt";
            // cboxKategorie
            cboxKategorie.DropDownStyle = ComboBoxStyle.DropDownList;
            cboxKategorie.FormattingEnabled = true;
            cboxKategorie.Location = new Point(130, 90);
            cboxKategorie.Name = "cboxKategorie";
            cboxKategorie.Size = new Size(356, 21);
            cboxKategorie.TabIndex = 5;
            // label4
            label4.AutoSize = true;
            label4.Location = new Point(11, 93);
            label4.Name = "label4";
            label4.Size = new Size(55, 13);
            label4.TabIndex = 4;
            label4.Text = "Kategorie:";
            // lstArtikel
            lstArtikel.Columns.AddRange(new ColumnHeader[] { columnHeader1, columnHeader2, columnHeader3, columnHeader4 });
            lstArtikel.FullRowSelect = true;
            lstArtikel.GridLines = true;
            lstArtikel.Location = new Point(12, 156);
            lstArtikel.MultiSelect = false;
            lstArtikel.Name = "lstArtikel";
            lstArtikel.Size = new Size(581, 194);
            lstArtikel.TabIndex = 5;
            lstArtikel.UseCompatibleStateImageBehavior = false;
            lstArtikel.View = View.Details;
            lstArtikel.DoubleClick += new EventHandler(lstArtikel_DoubleClick);
            // columnHeader1
            columnHeader1.Text = "Artikelnummer";
            columnHeader1.Width = 150;
            // columnHeader2
            columnHeader2.Text = "Artikelbezeichnung";
            columnHeader2.Width = 150;
            // columnHeader3
            columnHeader3.Text = "Kategorie";
            columnHeader3.Width = 150;
            // btnSpeichern
            btnSpeichern.Location = new Point(287, 366);
            btnSpeichern.Name = "btnSpeichern";
            btnSpeichern.Size = new Size(75, 23);
            btnSpeichern.TabIndex = 6;
            btnSpeichern.Text = "Speichern";
            btnSpeichern.UseVisualStyleBackColor = true;
            btnSpeichern.Click += new EventHandler(btnSpeichern_Click);
            // btnAbbrechen
            btnAbbrechen.Location = new Point(518, 366);
            btnAbbrechen.Name = "btnAbbrechen";
            btnAbbrechen.Size = new Size(75, 23);
            btnAbbrechen.TabIndex = 7;
            btnAbbrechen.Text = "Abbrechen";
            btnAbbrechen.UseVisualStyleBackColor = true;
            btnAbbrechen.Click += new EventHandler(btnAbbrechen_Click);
            // label3
            label3.AutoSize = true;
            label3.Location = new Point(12, 371);
            label3.Name = "label3";
            label3.Size = new Size(43, 13);
            label3.TabIndex = 8;
            label3.Text = "Menge:";
            // nudMenge
            nudMenge.Location = new Point(61, 369);
            nudMenge.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            nudMenge.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            nudMenge.Name = "nudMenge";
            nudMenge.Size = new Size(48, 20);
            nudMenge.TabIndex = 9;
            nudMenge.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // btnSuchen
            btnSuchen.Location = new Point(518, 44);
            btnSuchen.Name = "btnSuchen";
            btnSuchen.Size = new Size(75, 47);
            btnSuchen.TabIndex = 10;
            btnSuchen.Text = "Suchen";
            btnSuchen.UseVisualStyleBackColor = true;
            btnSuchen.Click += new EventHandler(btnSuchen_Click);
            // columnHeader4
            columnHeader4.Text = "Bauform";
            columnHeader4.Width = 120;
            // ProjektArtikelSuchen
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(605, 410);
            Controls.Add(btnSuchen);
            Controls.Add(nudMenge);
            Controls.Add(label3);
            Controls.Add(btnAbbrechen);
            Controls.Add(btnSpeichern);
            Controls.Add(lstArtikel);
            Controls.Add(groupBox1);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            Name = "ProjektArtikelSuchen";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Projekt Artikel suchen";
            Load += new EventHandler(ProjektArtikelSuchen_Load);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((ISupportInitialize)nudMenge).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnSuchen_Click(object sender, EventArgs e)
        {
            // Each empty text filter becomes LIKE '%', which matches any non-null value, so the
            // WHERE clause always has both conditions joined by And.
            string where = "";
            ArtikelID.Clear();
            SQLVerbindung.Open();
            if (txtArtikelnummer.Text.Trim().Length > 0)
                where = "AD.Bezeichnung like @Bezeichnung And ";
            else
                where = "AD.Bezeichnung like '%' And ";
            if (txtArtikelbezeichnung.Text.Trim().Length > 0)
                where += "AD.Beschreibung like @Beschreibung ";
            else
                where += "AD.Beschreibung like '%' ";
            // The category condition is added only while an item is selected. Once chosen in this
            // drop-down list, it stays in effect for later searches.
            if (cboxKategorie.SelectedItem != null)
                where += "And AD.Kategorie_ID = @Kategorie_ID ";
            // UK is the article's own category and HK is its parent via ZuKategorie. The left
            // joins keep articles that have no category, location or Bauform. Rows are sorted by
            // parent name, then sub-category name, then Bezeichnung.
            SQLKommando = new SqlCeCommand("select AD.Bezeichnung, AD.Beschreibung, HK.Name AS Hauptkategorie, UK.Name AS Unterkategorie, AD.ID, LP.Name AS Lagerplatz, BF.Name AS Bauform FROM Artikel AS AD LEFT OUTER JOIN Lagerplatz AS LP ON AD.Lagerplatz_ID = LP.ID LEFT OUTER JOIN Kategorie AS UK ON AD.Kategorie_ID = UK.ID LEFT OUTER JOIN Kategorie AS HK ON UK.ZuKategorie = HK.ID Left Outer Join Bauform AS BF ON AD.Bauform_ID = BF.ID where " + where + " order by HK.Name,UK.Name,AD.Bezeichnung", SQLVerbindung);
            // The number box filters the Bezeichnung column. The trimmed text is wrapped in % for
            // a contains match, so "100" becomes "%100%" and matches "R100K".
            if (txtArtikelnummer.Text.Trim().Length > 0)
                SQLKommando.Parameters.Add("@Bezeichnung", "%" + txtArtikelnummer.Text.Trim() + "%");
            if (txtArtikelbezeichnung.Text.Trim().Length > 0)
                SQLKommando.Parameters.Add("@Beschreibung", "%" + txtArtikelbezeichnung.Text.Trim() + "%");
            if (cboxKategorie.SelectedItem != null)
                SQLKommando.Parameters.Add("@Kategorie_ID", KategorieID[cboxKategorie.SelectedIndex]);
            SQLKommando.Prepare();
            SQLReader = SQLKommando.ExecuteReader();
            lstArtikel.Items.Clear();
            lstArtikel.BeginUpdate();
            // Each row adds one item plus three sub-items in column order: number, description,
            // "parent -> sub" category and Bauform.
            while (SQLReader.Read())
            {
                lstArtikel.Items.Add(SQLReader.GetString(0));
                lstArtikel.Items[lstArtikel.Items.Count - 1].SubItems.Add(SQLReader.GetString(1));
                // Column 2 is null when the article has no category or its category has no parent.
                // A non-null parent implies a non-null sub-category name, since HK is joined
                // through UK.
                if (!SQLReader.IsDBNull(2))
                    lstArtikel.Items[lstArtikel.Items.Count - 1].SubItems.Add(SQLReader.GetString(2) + " -> " + SQLReader.GetString(3));
                else
                    lstArtikel.Items[lstArtikel.Items.Count - 1].SubItems.Add("");
                // The ID is appended in the same iteration as the list item, so ArtikelID[i]
                // belongs to lstArtikel.Items[i].
                ArtikelID.Add(SQLReader.GetInt32(4));
                if (!SQLReader.IsDBNull(6))
                    lstArtikel.Items[lstArtikel.Items.Count - 1].SubItems.Add(SQLReader.GetString(6));
                else
                    lstArtikel.Items[lstArtikel.Items.Count - 1].SubItems.Add("");
            }
            SQLVerbindung.Close();
            lstArtikel.EndUpdate();
            // An empty result is reported only after the list has been cleared and the connection
            // closed.
            if (lstArtikel.Items.Count == 0)
                MessageBox.Show(@"Es wurden keine passenden Artikel gefunden.", "Hinweis");
        }

        private void btnSpeichern_Click(object sender, EventArgs e)
        {
            AuswahlSpeichern();
        }

        /// <summary>
        /// Does nothing without a selection. The list allows one selection only, so
        /// SelectedIndices[0] is the chosen row and indexes ArtikelID.
        /// </summary>
        private void AuswahlSpeichern()
        {
            if (lstArtikel.SelectedItems.Count > 0)
            {
                //Artikel hinzufuegen
                ProjektKlasse Projekt = new ProjektKlasse(SQLVerbindung);
                // The quantity control is limited to 1 to 9999, so converting it to int cannot
                // overflow.
                Projekt.ArtikelHinzufuegen(ProjektID, ArtikelID[lstArtikel.SelectedIndices[0]], Convert.ToInt32(nudMenge.Value));
                //Formular zuruecksetzen
                txtArtikelbezeichnung.Text = "";
                // The category, the quantity and the ArtikelID list are kept. The dialog stays
                // open so more articles can be added, and the next search clears ArtikelID.
                txtArtikelnummer.Text = "";
                lstArtikel.Items.Clear();
            }
        }

        private void lstArtikel_DoubleClick(object sender, EventArgs e)
        {
            AuswahlSpeichern();
        }

        private void ProjektArtikelSuchen_Load(object sender, EventArgs e)
        {
            KategorieListeLaden();
        }

        /// <summary>
        /// Because of the inner join, only categories that have a parent are offered, each shown as
        /// "parent -&gt; child". Top-level categories cannot be chosen as a filter.
        /// </summary>
        private void KategorieListeLaden()
        {
            KategorieID.Clear();
            cboxKategorie.Items.Clear();
            SQLVerbindung.Open();
            SQLKommando = new SqlCeCommand("select HK.Name AS Hauptkategorie, UK.Name AS Unterkategorie, UK.ID FROM Kategorie AS UK INNER JOIN Kategorie AS HK ON HK.ID = UK.ZuKategorie order by HK.Name", SQLVerbindung);
            SQLReader = SQLKommando.ExecuteReader();
            while (SQLReader.Read())
            {
                cboxKategorie.Items.Add(SQLReader.GetString(0) + " -> " + SQLReader.GetString(1));
                KategorieID.Add(SQLReader.GetInt32(2));
            }
            SQLVerbindung.Close();
        }
    }
}
