namespace Bauteileverwaltung
{
    partial class Projekt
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

        #region Vom Windows Form-Designer generierter Code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Projekt));
            this.label1 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.grpboxBeschreibung = new System.Windows.Forms.GroupBox();
            this.rtxtBeschreibung = new System.Windows.Forms.RichTextBox();
            this.btnBildLaden = new System.Windows.Forms.Button();
            this.btnBildLoeschen = new System.Windows.Forms.Button();
            this.grpboxBauelemente = new System.Windows.Forms.GroupBox();
            this.btnVerbrauchAbziehen = new System.Windows.Forms.Button();
            this.btnBauelementHinzufuegen = new System.Windows.Forms.Button();
            this.btnBauelementLoeschen = new System.Windows.Forms.Button();
            this.lstBauelemente = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.grpboxDateienWeblinks = new System.Windows.Forms.GroupBox();
            this.btnTechnischeInfoHinzufuegen = new System.Windows.Forms.Button();
            this.btnTechnischeInfoLoeschen = new System.Windows.Forms.Button();
            this.lstDateienWeblinks = new System.Windows.Forms.ListView();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.btnSpeichern = new System.Windows.Forms.Button();
            this.picBild = new System.Windows.Forms.PictureBox();
            this.grpboxBeschreibung.SuspendLayout();
            this.grpboxBauelemente.SuspendLayout();
            this.grpboxDateienWeblinks.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBild)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Name:";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(56, 16);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(616, 20);
            this.txtName.TabIndex = 1;
            this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            this.txtName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ESC);
            // 
            // grpboxBeschreibung
            // 
            this.grpboxBeschreibung.Controls.Add(this.rtxtBeschreibung);
            this.grpboxBeschreibung.Location = new System.Drawing.Point(20, 54);
            this.grpboxBeschreibung.Name = "grpboxBeschreibung";
            this.grpboxBeschreibung.Size = new System.Drawing.Size(652, 170);
            this.grpboxBeschreibung.TabIndex = 2;
            this.grpboxBeschreibung.TabStop = false;
            this.grpboxBeschreibung.Text = "Beschreibung";
            // 
            // rtxtBeschreibung
            // 
            this.rtxtBeschreibung.Location = new System.Drawing.Point(6, 19);
            this.rtxtBeschreibung.Name = "rtxtBeschreibung";
            this.rtxtBeschreibung.Size = new System.Drawing.Size(640, 145);
            this.rtxtBeschreibung.TabIndex = 0;
            this.rtxtBeschreibung.Text = "";
            this.rtxtBeschreibung.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ESC);
            this.rtxtBeschreibung.TextChanged += new System.EventHandler(this.rtxtBeschreibung_TextChanged);
            // 
            // btnBildLaden
            // 
            this.btnBildLaden.Location = new System.Drawing.Point(691, 172);
            this.btnBildLaden.Name = "btnBildLaden";
            this.btnBildLaden.Size = new System.Drawing.Size(150, 23);
            this.btnBildLaden.TabIndex = 4;
            this.btnBildLaden.Text = "Bild auswählen";
            this.btnBildLaden.UseVisualStyleBackColor = true;
            this.btnBildLaden.Click += new System.EventHandler(this.btnBildLaden_Click);
            // 
            // btnBildLoeschen
            // 
            this.btnBildLoeschen.Location = new System.Drawing.Point(691, 201);
            this.btnBildLoeschen.Name = "btnBildLoeschen";
            this.btnBildLoeschen.Size = new System.Drawing.Size(150, 23);
            this.btnBildLoeschen.TabIndex = 5;
            this.btnBildLoeschen.Text = "Bild löschen";
            this.btnBildLoeschen.UseVisualStyleBackColor = true;
            this.btnBildLoeschen.Click += new System.EventHandler(this.btnBildLoeschen_Click);
            // 
            // grpboxBauelemente
            // 
            this.grpboxBauelemente.Controls.Add(this.btnVerbrauchAbziehen);
            this.grpboxBauelemente.Controls.Add(this.btnBauelementHinzufuegen);
            this.grpboxBauelemente.Controls.Add(this.btnBauelementLoeschen);
            this.grpboxBauelemente.Controls.Add(this.lstBauelemente);
            this.grpboxBauelemente.Enabled = false;
            this.grpboxBauelemente.Location = new System.Drawing.Point(7, 282);
            this.grpboxBauelemente.Name = "grpboxBauelemente";
            this.grpboxBauelemente.Size = new System.Drawing.Size(834, 139);
            this.grpboxBauelemente.TabIndex = 6;
            this.grpboxBauelemente.TabStop = false;
            this.grpboxBauelemente.Text = "Bauelemente";
            // 
            // btnVerbrauchAbziehen
            // 
            this.btnVerbrauchAbziehen.Location = new System.Drawing.Point(749, 91);
            this.btnVerbrauchAbziehen.Name = "btnVerbrauchAbziehen";
            this.btnVerbrauchAbziehen.Size = new System.Drawing.Size(79, 42);
            this.btnVerbrauchAbziehen.TabIndex = 10;
            this.btnVerbrauchAbziehen.Text = "Verbrauch abziehen";
            this.btnVerbrauchAbziehen.UseVisualStyleBackColor = true;
            this.btnVerbrauchAbziehen.Click += new System.EventHandler(this.btnVerbrauchAbziehen_Click);
            // 
            // btnBauelementHinzufuegen
            // 
            this.btnBauelementHinzufuegen.Location = new System.Drawing.Point(749, 19);
            this.btnBauelementHinzufuegen.Name = "btnBauelementHinzufuegen";
            this.btnBauelementHinzufuegen.Size = new System.Drawing.Size(79, 23);
            this.btnBauelementHinzufuegen.TabIndex = 9;
            this.btnBauelementHinzufuegen.Text = "Hinzufügen";
            this.btnBauelementHinzufuegen.UseVisualStyleBackColor = true;
            this.btnBauelementHinzufuegen.Click += new System.EventHandler(this.btnBauelementHinzufuegen_Click);
            // 
            // btnBauelementLoeschen
            // 
            this.btnBauelementLoeschen.Location = new System.Drawing.Point(749, 48);
            this.btnBauelementLoeschen.Name = "btnBauelementLoeschen";
            this.btnBauelementLoeschen.Size = new System.Drawing.Size(79, 23);
            this.btnBauelementLoeschen.TabIndex = 8;
            this.btnBauelementLoeschen.Text = "Löschen";
            this.btnBauelementLoeschen.UseVisualStyleBackColor = true;
            this.btnBauelementLoeschen.Click += new System.EventHandler(this.btnBauelementLoeschen_Click);
            // 
            // lstBauelemente
            // 
            this.lstBauelemente.CheckBoxes = true;
            this.lstBauelemente.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader7,
            this.columnHeader4,
            this.columnHeader8,
            this.columnHeader9});
            this.lstBauelemente.FullRowSelect = true;
            this.lstBauelemente.GridLines = true;
            this.lstBauelemente.Location = new System.Drawing.Point(6, 19);
            this.lstBauelemente.MultiSelect = false;
            this.lstBauelemente.Name = "lstBauelemente";
            this.lstBauelemente.ShowItemToolTips = true;
            this.lstBauelemente.Size = new System.Drawing.Size(715, 114);
            this.lstBauelemente.TabIndex = 0;
            this.lstBauelemente.UseCompatibleStateImageBehavior = false;
            this.lstBauelemente.View = System.Windows.Forms.View.Details;
            this.lstBauelemente.DoubleClick += new System.EventHandler(this.lstBauelemente_DoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Menge";
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Artikelbez.";
            this.columnHeader2.Width = 130;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Artikelbeschreibung";
            this.columnHeader3.Width = 130;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Kategorie";
            this.columnHeader7.Width = 120;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Lagerort";
            this.columnHeader4.Width = 120;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Bestand";
            this.columnHeader8.Width = 55;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Abgezogen";
            this.columnHeader9.Width = 70;
            // 
            // grpboxDateienWeblinks
            // 
            this.grpboxDateienWeblinks.Controls.Add(this.btnTechnischeInfoHinzufuegen);
            this.grpboxDateienWeblinks.Controls.Add(this.btnTechnischeInfoLoeschen);
            this.grpboxDateienWeblinks.Controls.Add(this.lstDateienWeblinks);
            this.grpboxDateienWeblinks.Enabled = false;
            this.grpboxDateienWeblinks.Location = new System.Drawing.Point(7, 443);
            this.grpboxDateienWeblinks.Name = "grpboxDateienWeblinks";
            this.grpboxDateienWeblinks.Size = new System.Drawing.Size(834, 139);
            this.grpboxDateienWeblinks.TabIndex = 7;
            this.grpboxDateienWeblinks.TabStop = false;
            this.grpboxDateienWeblinks.Text = "Dateien / Weblinks";
            // 
            // btnTechnischeInfoHinzufuegen
            // 
            this.btnTechnischeInfoHinzufuegen.Location = new System.Drawing.Point(749, 79);
            this.btnTechnischeInfoHinzufuegen.Name = "btnTechnischeInfoHinzufuegen";
            this.btnTechnischeInfoHinzufuegen.Size = new System.Drawing.Size(79, 23);
            this.btnTechnischeInfoHinzufuegen.TabIndex = 11;
            this.btnTechnischeInfoHinzufuegen.Text = "Hinzufügen";
            this.btnTechnischeInfoHinzufuegen.UseVisualStyleBackColor = true;
            this.btnTechnischeInfoHinzufuegen.Click += new System.EventHandler(this.btnTechnischeInfoHinzufuegen_Click);
            // 
            // btnTechnischeInfoLoeschen
            // 
            this.btnTechnischeInfoLoeschen.Location = new System.Drawing.Point(749, 108);
            this.btnTechnischeInfoLoeschen.Name = "btnTechnischeInfoLoeschen";
            this.btnTechnischeInfoLoeschen.Size = new System.Drawing.Size(79, 23);
            this.btnTechnischeInfoLoeschen.TabIndex = 10;
            this.btnTechnischeInfoLoeschen.Text = "Löschen";
            this.btnTechnischeInfoLoeschen.UseVisualStyleBackColor = true;
            this.btnTechnischeInfoLoeschen.Click += new System.EventHandler(this.btnTechnischeInfoLoeschen_Click);
            // 
            // lstDateienWeblinks
            // 
            this.lstDateienWeblinks.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader6});
            this.lstDateienWeblinks.FullRowSelect = true;
            this.lstDateienWeblinks.GridLines = true;
            this.lstDateienWeblinks.Location = new System.Drawing.Point(6, 19);
            this.lstDateienWeblinks.MultiSelect = false;
            this.lstDateienWeblinks.Name = "lstDateienWeblinks";
            this.lstDateienWeblinks.Size = new System.Drawing.Size(715, 114);
            this.lstDateienWeblinks.TabIndex = 0;
            this.lstDateienWeblinks.UseCompatibleStateImageBehavior = false;
            this.lstDateienWeblinks.View = System.Windows.Forms.View.Details;
            this.lstDateienWeblinks.DoubleClick += new System.EventHandler(this.lstDateienWeblinks_DoubleClick);
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Name";
            this.columnHeader5.Width = 371;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Pfad";
            this.columnHeader6.Width = 204;
            // 
            // btnSpeichern
            // 
            this.btnSpeichern.Location = new System.Drawing.Point(20, 239);
            this.btnSpeichern.Name = "btnSpeichern";
            this.btnSpeichern.Size = new System.Drawing.Size(75, 23);
            this.btnSpeichern.TabIndex = 8;
            this.btnSpeichern.Text = "Speichern";
            this.btnSpeichern.UseVisualStyleBackColor = true;
            this.btnSpeichern.Click += new System.EventHandler(this.btnSpeichern_Click);
            // 
            // picBild
            // 
            this.picBild.Image = global::Bauteileverwaltung.Properties.Resources.KeinBild;
            this.picBild.InitialImage = null;
            this.picBild.Location = new System.Drawing.Point(691, 16);
            this.picBild.Name = "picBild";
            this.picBild.Size = new System.Drawing.Size(150, 150);
            this.picBild.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picBild.TabIndex = 3;
            this.picBild.TabStop = false;
            // 
            // Projekt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(867, 606);
            this.Controls.Add(this.btnSpeichern);
            this.Controls.Add(this.grpboxDateienWeblinks);
            this.Controls.Add(this.grpboxBauelemente);
            this.Controls.Add(this.btnBildLoeschen);
            this.Controls.Add(this.btnBildLaden);
            this.Controls.Add(this.picBild);
            this.Controls.Add(this.grpboxBeschreibung);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Projekt";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Projekt";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Projekt_FormClosing);
            this.grpboxBeschreibung.ResumeLayout(false);
            this.grpboxBauelemente.ResumeLayout(false);
            this.grpboxDateienWeblinks.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picBild)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.GroupBox grpboxBeschreibung;
        private System.Windows.Forms.RichTextBox rtxtBeschreibung;
        private System.Windows.Forms.PictureBox picBild;
        private System.Windows.Forms.Button btnBildLaden;
        private System.Windows.Forms.Button btnBildLoeschen;
        private System.Windows.Forms.GroupBox grpboxBauelemente;
        private System.Windows.Forms.ListView lstBauelemente;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.GroupBox grpboxDateienWeblinks;
        private System.Windows.Forms.ListView lstDateienWeblinks;
        private System.Windows.Forms.Button btnBauelementHinzufuegen;
        private System.Windows.Forms.Button btnBauelementLoeschen;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.Button btnTechnischeInfoHinzufuegen;
        private System.Windows.Forms.Button btnTechnischeInfoLoeschen;
        private System.Windows.Forms.Button btnSpeichern;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.Button btnVerbrauchAbziehen;
        private System.Windows.Forms.ColumnHeader columnHeader9;
    }
}
