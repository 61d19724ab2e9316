namespace Bauteileverwaltung
{
    partial class Hinzufuegen
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Hinzufuegen));
            this.txtBezeichnung = new System.Windows.Forms.TextBox();
            this.btnSpeichern = new System.Windows.Forms.Button();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.btnBildLoeschen = new System.Windows.Forms.Button();
            this.btnBildAuswaehlen = new System.Windows.Forms.Button();
            this.ofdBildAuswaehlen = new System.Windows.Forms.OpenFileDialog();
            this.picBild = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picBild)).BeginInit();
            this.SuspendLayout();
            // 
            // txtBezeichnung
            // 
            this.txtBezeichnung.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBezeichnung.Location = new System.Drawing.Point(38, 36);
            this.txtBezeichnung.Name = "txtBezeichnung";
            this.txtBezeichnung.Size = new System.Drawing.Size(276, 20);
            this.txtBezeichnung.TabIndex = 0;
            this.txtBezeichnung.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBezeichnung_KeyDown);
            this.txtBezeichnung.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtBezeichnung_KeyUp);
            this.txtBezeichnung.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.VerboteneZeichen);
            // 
            // btnSpeichern
            // 
            this.btnSpeichern.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSpeichern.Location = new System.Drawing.Point(335, 34);
            this.btnSpeichern.Name = "btnSpeichern";
            this.btnSpeichern.Size = new System.Drawing.Size(75, 23);
            this.btnSpeichern.TabIndex = 1;
            this.btnSpeichern.Text = "Speichern";
            this.btnSpeichern.UseVisualStyleBackColor = true;
            this.btnSpeichern.Click += new System.EventHandler(this.btnSpeichern_Click);
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAbbrechen.Location = new System.Drawing.Point(427, 34);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(75, 23);
            this.btnAbbrechen.TabIndex = 2;
            this.btnAbbrechen.Text = "Abbrechen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);
            // 
            // btnBildLoeschen
            // 
            this.btnBildLoeschen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBildLoeschen.Location = new System.Drawing.Point(38, 140);
            this.btnBildLoeschen.Name = "btnBildLoeschen";
            this.btnBildLoeschen.Size = new System.Drawing.Size(89, 23);
            this.btnBildLoeschen.TabIndex = 4;
            this.btnBildLoeschen.Text = "Bild löschen";
            this.btnBildLoeschen.UseVisualStyleBackColor = true;
            this.btnBildLoeschen.Click += new System.EventHandler(this.btnBildLoeschen_Click);
            // 
            // btnBildAuswaehlen
            // 
            this.btnBildAuswaehlen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBildAuswaehlen.Location = new System.Drawing.Point(38, 102);
            this.btnBildAuswaehlen.Name = "btnBildAuswaehlen";
            this.btnBildAuswaehlen.Size = new System.Drawing.Size(89, 23);
            this.btnBildAuswaehlen.TabIndex = 5;
            this.btnBildAuswaehlen.Text = "Bild auswählen";
            this.btnBildAuswaehlen.UseVisualStyleBackColor = true;
            this.btnBildAuswaehlen.Click += new System.EventHandler(this.btnBildAuswaehlen_Click);
            // 
            // ofdBildAuswaehlen
            // 
            this.ofdBildAuswaehlen.FileOk += new System.ComponentModel.CancelEventHandler(this.ofdBildAuswaehlen_FileOk);
            // 
            // picBild
            // 
            this.picBild.Location = new System.Drawing.Point(148, 72);
            this.picBild.Name = "picBild";
            this.picBild.Size = new System.Drawing.Size(100, 100);
            this.picBild.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picBild.TabIndex = 3;
            this.picBild.TabStop = false;
            // 
            // Hinzufuegen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(530, 179);
            this.Controls.Add(this.btnBildAuswaehlen);
            this.Controls.Add(this.btnBildLoeschen);
            this.Controls.Add(this.picBild);
            this.Controls.Add(this.btnAbbrechen);
            this.Controls.Add(this.btnSpeichern);
            this.Controls.Add(this.txtBezeichnung);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Hinzufuegen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Hinzufuegen";
            ((System.ComponentModel.ISupportInitialize)(this.picBild)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox txtBezeichnung;
        private System.Windows.Forms.Button btnSpeichern;
        private System.Windows.Forms.Button btnAbbrechen;
        private System.Windows.Forms.PictureBox picBild;
        private System.Windows.Forms.Button btnBildLoeschen;
        private System.Windows.Forms.Button btnBildAuswaehlen;
        private System.Windows.Forms.OpenFileDialog ofdBildAuswaehlen;
    }
}
