/*
 * Attaches a named file path or web link to one article, under a given Art value, in
 * TechnischeInformationen. The user enters a name and then a path, typed or chosen in the file
 * dialog. Saving happens by button or by Enter in the path box. Saving updates the name of an
 * existing row with the same article, path and Art, or inserts a new one, then clears the fields
 * for the next entry. Escape on any control closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data.SqlServerCe;
using System.Windows.Forms;
using System.IO;

namespace Bauteileverwaltung
{
    public class TechnischeInformationHinzufuegen : Form
    {
        private TextBox txtBezeichnung;
        private TextBox txtPfad;
        private Label label1;
        private Label label2;
        private Button btnSuchen;
        private Button btnAbbrechen;
        private Button btnSpeichern;
        private OpenFileDialog ofdDateiAuswaehlen;
        private CheckBox chkWeblink;
        private IContainer components = null;

        public SqlCeConnection SQLVerbindung;
        public int Artikel_ID = 0;
        /// <summary>
        /// Part of the duplicate lookup, so the same path can be stored once per Art value for an
        /// article.
        /// </summary>
        public int Art = 0;

        public TechnischeInformationHinzufuegen(SqlCeConnection _sqlverbindung, int _artikel_id, int _Art)
        {
            InitializeComponent();
            SQLVerbindung = _sqlverbindung;
            Artikel_ID = _artikel_id;
            Art = _Art;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TechnischeInformationHinzufuegen));
            txtBezeichnung = new TextBox();
            txtPfad = new TextBox();
            label1 = new Label();
            label2 = new Label();
            btnSuchen = new Button();
            btnAbbrechen = new Button();
            btnSpeichern = new Button();
            ofdDateiAuswaehlen = new OpenFileDialog();
            chkWeblink = new CheckBox();
            SuspendLayout();
            // txtBezeichnung
            txtBezeichnung.Location = new Point(90, 35);
            txtBezeichnung.Name = "txtBezeichnung";
            txtBezeichnung.Size = new Size(323, 20);
            txtBezeichnung.TabIndex = 0;
            txtBezeichnung.KeyDown += new KeyEventHandler(txtBezeichnung_KeyDown);
            txtBezeichnung.KeyUp += new KeyEventHandler(ESC);
            // txtPfad
            txtPfad.Location = new Point(90, 61);
            txtPfad.Name = "txtPfad";
            txtPfad.Size = new Size(323, 20);
            txtPfad.TabIndex = 1;
            txtPfad.KeyDown += new KeyEventHandler(txtPfad_KeyDown);
            txtPfad.KeyUp += new KeyEventHandler(ESC);
            // label1
            label1.AutoSize = true;
            label1.Location = new Point(12, 38);
            label1.Name = "label1";
            label1.Size = new Size(72, 13);
            label1.TabIndex = 2;
            label1.Text = "Bezeichnung:";
            // label2
            label2.AutoSize = true;
            label2.Location = new Point(12, 64);
            label2.Name = "label2";
            label2.Size = new Size(32, 13);
            label2.TabIndex = 3;
            label2.Text = "Pfad:";
            // btnSuchen
            btnSuchen.Location = new Point(432, 59);
            btnSuchen.Name = "btnSuchen";
            btnSuchen.Size = new Size(75, 23);
            btnSuchen.TabIndex = 4;
            btnSuchen.Text = "Suchen";
            btnSuchen.UseVisualStyleBackColor = true;
            btnSuchen.Click += new EventHandler(btnSuchen_Click);
            btnSuchen.KeyUp += new KeyEventHandler(ESC);
            // btnAbbrechen
            btnAbbrechen.Location = new Point(432, 139);
            btnAbbrechen.Name = "btnAbbrechen";
            btnAbbrechen.Size = new Size(75, 23);
            btnAbbrechen.TabIndex = 5;
            btnAbbrechen.Text = "Abbrechen";
            btnAbbrechen.UseVisualStyleBackColor = true;
            btnAbbrechen.Click += new EventHandler(btnAbbrechen_Click);
            btnAbbrechen.KeyUp += new KeyEventHandler(ESC);
            // btnSpeichern
            btnSpeichern.Location = new Point(15, 139);
            btnSpeichern.Name = "btnSpeichern";
            btnSpeichern.Size = new Size(75, 23);
            btnSpeichern.TabIndex = 6;
            btnSpeichern.Text = "Speichern";
            btnSpeichern.UseVisualStyleBackColor = true;
            btnSpeichern.Click += new EventHandler(btnSpeichern_Click);
            btnSpeichern.KeyUp += new KeyEventHandler(ESC);
            // ofdDateiAuswaehlen
            ofdDateiAuswaehlen.FileOk += new CancelEventHandler(ofdDateiAuswaehlen_FileOk);
            // chkWeblink
            chkWeblink.AutoSize = true;
            chkWeblink.Location = new Point(90, 87);
            chkWeblink.Name = "chkWeblink";
            chkWeblink.Size = new Size(65, 17);
            chkWeblink.TabIndex = 7;
            chkWeblink.Text = "Weblink";
            chkWeblink.UseVisualStyleBackColor = true;
            chkWeblink.KeyUp += new KeyEventHandler(ESC);
            // TechnischeInformationHinzufuegen
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(517, 174);
            Controls.Add(chkWeblink);
            Controls.Add(btnSpeichern);
            Controls.Add(btnAbbrechen);
            Controls.Add(btnSuchen);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(txtPfad);
            Controls.Add(txtBezeichnung);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            Name = "TechnischeInformationHinzufuegen";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Technische Information hinzufuegen";
            KeyUp += new KeyEventHandler(ESC);
            ResumeLayout(false);
            PerformLayout();
        }

        private void btnSuchen_Click(object sender, EventArgs e)
        {
            // Clearing FileName keeps the dialog from opening with the previous choice. The chosen
            // path reaches txtPfad only through the FileOk handler, so cancelling leaves it
            // unchanged.
            ofdDateiAuswaehlen.FileName = "";
            ofdDateiAuswaehlen.Title = "Dokument ausw\u00E4hlen...";
            ofdDateiAuswaehlen.Filter = "PDF (*.pdf)|*.pdf|Textdatei (*.doc,*.odt,*.txt,*.rtf)|*.doc;*.odt;*.txt;*.rtf|Tabellendatei (*.xls,*.ods)|*.xls;*.ods|Bilddatei (*.jpg,*.tiff,*.bmp)|*.jpg;*.tiff;*.bmp | Alle Dateien (*)|*.*";
            ofdDateiAuswaehlen.ShowDialog();
            txtPfad.Focus();
        }

        private void ofdDateiAuswaehlen_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            txtPfad.Text = ofdDateiAuswaehlen.FileName;
        }

        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnSpeichern_Click(object sender, EventArgs e)
        {
            Speichern();
        }

        private void Speichern()
        {
            Boolean vorhanden = false;
            // Typ value: 1 for a file, 2 for a web link. It is written only when inserting.
            int pfadtyp = 1;
            if (txtBezeichnung.Text.Trim().Length == 0)
                MessageBox.Show(@"Bitte eine Bezeichnung eingeben.", "Hinweis");
            else
            {
                // The existence check is skipped for web links, so any path text, even an empty
                // one, is accepted when Weblink is checked.
                if ((!File.Exists(txtPfad.Text) && !chkWeblink.Checked))
                    MessageBox.Show(@"Die angegebene Datei konnte nicht gefunden werden.", "Hinweis");
                else
                {
                    SqlCeDataReader datensaetze = null;
                    SqlCeCommand kommando = null;
                    SQLVerbindung.Open();
                    if (chkWeblink.Checked)
                        pfadtyp = 2;
                    kommando = new SqlCeCommand("select ID from TechnischeInformationen where Artikel_ID = @Artikel_ID AND Pfad = @Pfad And Art = @Art", SQLVerbindung);
                    kommando.Parameters.AddWithValue("@Artikel_ID", Artikel_ID.ToString());
                    kommando.Parameters.AddWithValue("@Pfad", txtPfad.Text);
                    kommando.Parameters.AddWithValue("@Art", Art.ToString());
                    datensaetze = kommando.ExecuteReader();
                    // A found row keeps the reader on it, so GetInt32(0) below reads its ID.
                    vorhanden = datensaetze.Read();
                    if (vorhanden)
                    {
                        // Only Bezeichnung changes. Typ keeps its stored value even if the Weblink
                        // box was toggled.
                        kommando = new SqlCeCommand("update TechnischeInformationen set Bezeichnung = @Bezeichnung where ID = @ID And Art = @Art", SQLVerbindung);
                        kommando.Parameters.AddWithValue("@Bezeichnung", txtBezeichnung.Text);
                        kommando.Parameters.AddWithValue("@ID", datensaetze.GetInt32(0).ToString());
                        kommando.Parameters.AddWithValue("@Art", Art.ToString());
                    }
                    else
                    {
                        kommando = new SqlCeCommand("insert into TechnischeInformationen (Artikel_ID,Bezeichnung,Pfad,Typ,Art) values(@Artikel_ID,@Bezeichnung,@Pfad,@Typ,@Art)", SQLVerbindung);
                        kommando.Parameters.AddWithValue("@Artikel_ID", Artikel_ID.ToString());
                        kommando.Parameters.AddWithValue("@Bezeichnung", txtBezeichnung.Text);
                        kommando.Parameters.AddWithValue("@Pfad", txtPfad.Text);
                        kommando.Parameters.AddWithValue("@Typ", pfadtyp.ToString());
                        kommando.Parameters.AddWithValue("@Art", Art.ToString());
                    }
                    kommando.ExecuteNonQuery();
                    SQLVerbindung.Close();
                    // The Weblink checkbox keeps its state for the next entry.
                    txtBezeichnung.Text = "";
                    txtPfad.Text = "";
                }
            }
            // Focus returns to the name field on every path, including after a validation message.
            txtBezeichnung.Focus();
        }

        private void txtBezeichnung_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves on only when a name is present, so an empty name keeps the focus here.
            if (e.KeyData == Keys.Enter && txtBezeichnung.Text.Trim().Length > 0)
                txtPfad.Focus();
        }

        private void txtPfad_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter saves only with a non-empty path. Speichern still checks the name and whether
            // the file exists.
            if (e.KeyData == Keys.Enter && txtPfad.Text.Trim().Length > 0)
                Speichern();
        }

        /// <summary>
        /// Wired to KeyUp of the form and every control, so Escape closes the dialog wherever focus
        /// is.
        /// </summary>
        private void ESC(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }
    }
}
