/*
 * Shows a small dialog whose text box is prefilled with the article designation given to the
 * constructor. Search appends the trimmed, escaped text to SuchAdresse and starts that address as
 * a process. The dialog stays open after a search; only cancel or the Escape key closes it.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace Bauteileverwaltung
{
    /// <summary>
    /// Sucht im Internet nach dem Datenblatt eines Artikels. Der Browser öffnet die Suche nach dem
    /// Text im Feld, der mit der Artikelbezeichnung vorbelegt ist.
    /// </summary>
    public class DatenblattSuchen : Form
    {
        /// <summary>
        /// Die Adresse der Datenblattsuche; der Suchtext wird angehängt.
        /// </summary>
        public const string SuchAdresse = "https://www.alldatasheet.com/view.jsp?Searchword=";

        private Label label1;
        private TextBox txtSuchtext;
        private Button btnSuchen;
        private Button btnAbbrechen;
        private IContainer components = null;

        public DatenblattSuchen(string _Artikelbezeichnung)
        {
            InitializeComponent();
            txtSuchtext.Text = _Artikelbezeichnung;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DatenblattSuchen));
            label1 = new Label();
            txtSuchtext = new TextBox();
            btnSuchen = new Button();
            btnAbbrechen = new Button();
            SuspendLayout();
            // label1
            label1.AutoSize = true;
            label1.Location = new Point(12, 15);
            label1.Name = "label1";
            label1.Text = "Artikelbezeichnung:";
            // txtSuchtext
            txtSuchtext.Location = new Point(130, 12);
            txtSuchtext.Name = "txtSuchtext";
            txtSuchtext.Size = new Size(280, 20);
            txtSuchtext.TabIndex = 0;
            // btnSuchen
            btnSuchen.Location = new Point(12, 45);
            btnSuchen.Name = "btnSuchen";
            btnSuchen.Size = new Size(75, 23);
            btnSuchen.TabIndex = 1;
            btnSuchen.Text = "Suchen";
            btnSuchen.Click += new EventHandler(btnSuchen_Click);
            // btnAbbrechen
            btnAbbrechen.Location = new Point(335, 45);
            btnAbbrechen.Name = "btnAbbrechen";
            btnAbbrechen.Size = new Size(75, 23);
            btnAbbrechen.TabIndex = 2;
            btnAbbrechen.Text = "Abbrechen";
            btnAbbrechen.Click += new EventHandler(btnAbbrechen_Click);
            // DatenblattSuchen
            AcceptButton = btnSuchen;
            CancelButton = btnAbbrechen;
            ClientSize = new Size(422, 80);
            Controls.Add(label1);
            Controls.Add(txtSuchtext);
            Controls.Add(btnSuchen);
            Controls.Add(btnAbbrechen);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            Name = "DatenblattSuchen";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Datenblatt suchen";
            ResumeLayout(false);
            PerformLayout();
        }

        private void btnSuchen_Click(object sender, EventArgs e)
        {
            Process P = new Process();
            // Trimming and then Uri.EscapeDataString turn " BC 547 " into BC%20547, so spaces and
            // symbols stay inside the query; an empty box starts the bare address.
            P.StartInfo.FileName = SuchAdresse + Uri.EscapeDataString(txtSuchtext.Text.Trim());
            P.Start();
        }

        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
