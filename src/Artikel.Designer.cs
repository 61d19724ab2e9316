namespace Bauteileverwaltung {
    partial class Artikel {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Artikel));
            this.grpboxArtikeldaten = new System.Windows.Forms.GroupBox();
            this.btnBildLoeschen = new System.Windows.Forms.Button();
            this.rdbtnRoHSNein = new System.Windows.Forms.RadioButton();
            this.rdbtnRoHSJa = new System.Windows.Forms.RadioButton();
            this.label26 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.txtVerpackungsgewicht = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.txtTemperaturBis = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txtTemperaturVon = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.cboxBauform = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtToleranz = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtP = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtI = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtU = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.btnBildAuswaehlen = new System.Windows.Forms.Button();
            this.picboxBild = new System.Windows.Forms.PictureBox();
            this.txtArtikelbeschreibung = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtArtikelbezeichnung = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ofdBildAuswaehlen = new System.Windows.Forms.OpenFileDialog();
            this.grpboxTechnischeInformationen = new System.Windows.Forms.GroupBox();
            this.btDatenblattSuchen = new System.Windows.Forms.Button();
            this.lstviewDokumente = new System.Windows.Forms.ListView();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.btnDokumentHinzufuegen = new System.Windows.Forms.Button();
            this.btnDokumentLoeschen = new System.Windows.Forms.Button();
            this.grpboxPreise = new System.Windows.Forms.GroupBox();
            this.btnLieferantenPreisLoeschen = new System.Windows.Forms.Button();
            this.txtBestellnummer = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.btnLieferantenPreisSpeichern = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.txtPreis4 = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtPreis4Ab = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.txtPreis3 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtPreis3Ab = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtPreis2 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtPreis2Ab = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.cboxLieferanten = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtPreis1 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.lstviewPreise = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.grpboxZuordnungen = new System.Windows.Forms.GroupBox();
            this.cboxLagerplatz = new System.Windows.Forms.ComboBox();
            this.label30 = new System.Windows.Forms.Label();
            this.cboxKategorie = new System.Windows.Forms.ComboBox();
            this.label29 = new System.Windows.Forms.Label();
            this.grpboxBestand = new System.Windows.Forms.GroupBox();
            this.nudMaxbestand = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.nudMindestbestand = new System.Windows.Forms.NumericUpDown();
            this.label32 = new System.Windows.Forms.Label();
            this.nudAktuellerBestand = new System.Windows.Forms.NumericUpDown();
            this.label31 = new System.Windows.Forms.Label();
            this.btnArtikelLoeschen = new System.Windows.Forms.Button();
            this.btnArtikelSpeichern = new System.Windows.Forms.Button();
            this.btnNeuerArtikel = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.gbAllgemein = new System.Windows.Forms.GroupBox();
            this.chkbNichtBestellvorschlag = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbOffeneBestellmengen = new System.Windows.Forms.TextBox();
            this.grpboxArtikeldaten.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picboxBild)).BeginInit();
            this.grpboxTechnischeInformationen.SuspendLayout();
            this.grpboxPreise.SuspendLayout();
            this.grpboxZuordnungen.SuspendLayout();
            this.grpboxBestand.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxbestand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMindestbestand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAktuellerBestand)).BeginInit();
            this.gbAllgemein.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpboxArtikeldaten
            // 
            this.grpboxArtikeldaten.Controls.Add(this.btnBildLoeschen);
            this.grpboxArtikeldaten.Controls.Add(this.rdbtnRoHSNein);
            this.grpboxArtikeldaten.Controls.Add(this.rdbtnRoHSJa);
            this.grpboxArtikeldaten.Controls.Add(this.label26);
            this.grpboxArtikeldaten.Controls.Add(this.label28);
            this.grpboxArtikeldaten.Controls.Add(this.txtVerpackungsgewicht);
            this.grpboxArtikeldaten.Controls.Add(this.label27);
            this.grpboxArtikeldaten.Controls.Add(this.label25);
            this.grpboxArtikeldaten.Controls.Add(this.txtTemperaturBis);
            this.grpboxArtikeldaten.Controls.Add(this.label24);
            this.grpboxArtikeldaten.Controls.Add(this.txtTemperaturVon);
            this.grpboxArtikeldaten.Controls.Add(this.label23);
            this.grpboxArtikeldaten.Controls.Add(this.cboxBauform);
            this.grpboxArtikeldaten.Controls.Add(this.label22);
            this.grpboxArtikeldaten.Controls.Add(this.txtToleranz);
            this.grpboxArtikeldaten.Controls.Add(this.label21);
            this.grpboxArtikeldaten.Controls.Add(this.txtP);
            this.grpboxArtikeldaten.Controls.Add(this.label20);
            this.grpboxArtikeldaten.Controls.Add(this.txtI);
            this.grpboxArtikeldaten.Controls.Add(this.label19);
            this.grpboxArtikeldaten.Controls.Add(this.txtU);
            this.grpboxArtikeldaten.Controls.Add(this.label18);
            this.grpboxArtikeldaten.Controls.Add(this.btnBildAuswaehlen);
            this.grpboxArtikeldaten.Controls.Add(this.picboxBild);
            this.grpboxArtikeldaten.Controls.Add(this.txtArtikelbeschreibung);
            this.grpboxArtikeldaten.Controls.Add(this.label2);
            this.grpboxArtikeldaten.Controls.Add(this.txtArtikelbezeichnung);
            this.grpboxArtikeldaten.Controls.Add(this.label1);
            this.grpboxArtikeldaten.Location = new System.Drawing.Point(12, 12);
            this.grpboxArtikeldaten.Name = "grpboxArtikeldaten";
            this.grpboxArtikeldaten.Size = new System.Drawing.Size(623, 185);
            this.grpboxArtikeldaten.TabIndex = 0;
            this.grpboxArtikeldaten.TabStop = false;
            this.grpboxArtikeldaten.Text = "Artikeldaten";
            // 
            // btnBildLoeschen
            // 
            this.btnBildLoeschen.Location = new System.Drawing.Point(514, 151);
            this.btnBildLoeschen.Name = "btnBildLoeschen";
            this.btnBildLoeschen.Size = new System.Drawing.Size(95, 23);
            this.btnBildLoeschen.TabIndex = 14;
            this.btnBildLoeschen.Text = "Bild löschen";
            this.btnBildLoeschen.UseVisualStyleBackColor = true;
            this.btnBildLoeschen.Click += new System.EventHandler(this.btnBildLoeschen_Click);
            // 
            // rdbtnRoHSNein
            // 
            this.rdbtnRoHSNein.AutoSize = true;
            this.rdbtnRoHSNein.Location = new System.Drawing.Point(172, 155);
            this.rdbtnRoHSNein.Name = "rdbtnRoHSNein";
            this.rdbtnRoHSNein.Size = new System.Drawing.Size(47, 17);
            this.rdbtnRoHSNein.TabIndex = 11;
            this.rdbtnRoHSNein.Text = "Nein";
            this.rdbtnRoHSNein.UseVisualStyleBackColor = true;
            this.rdbtnRoHSNein.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NaechstesControlAktiv);
            this.rdbtnRoHSNein.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ESC);
            // 
            // rdbtnRoHSJa
            // 
            this.rdbtnRoHSJa.AutoSize = true;
            this.rdbtnRoHSJa.Checked = true;
            this.rdbtnRoHSJa.Location = new System.Drawing.Point(96, 155);
            this.rdbtnRoHSJa.Name = "rdbtnRoHSJa";
            this.rdbtnRoHSJa.Size = new System.Drawing.Size(36, 17);
            this.rdbtnRoHSJa.TabIndex = 10;
            this.rdbtnRoHSJa.TabStop = true;
            this.rdbtnRoHSJa.Text = "Ja";
            this.rdbtnRoHSJa.UseVisualStyleBackColor = true;
            this.rdbtnRoHSJa.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NaechstesControlAktiv);
            this.rdbtnRoHSJa.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ESC);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(7, 157);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(80, 13);
            this.label26.TabIndex = 26;
            this.label26.Text = "RoHS konform:";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(433, 157);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(19, 13);
            this.label28.TabIndex = 25;
            this.label28.Text = "kg";
            // 
            // txtVerpackungsgewicht
            // 
            this.txtVerpackungsgewicht.Location = new System.Drawing.Point(359, 154);
            this.txtVerpackungsgewicht.Name = "txtVerpackungsgewicht";
            this.txtVerpackungsgewicht.Size = new System.Drawing.Size(68, 20);
            this.txtVerpackungsgewicht.TabIndex = 12;
            this.txtVerpackungsgewicht.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NaechstesControlAktiv);
            this.txtVerpackungsgewicht.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ESC);
            this.txtVerpackungsgewicht.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NurZahlenUndKomma);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(245, 157);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(110, 13);
            this.label27.TabIndex = 23;
            this.label27.Text = "Verpackungsgewicht:";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(211, 121);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(18, 13);
            this.label25.TabIndex = 20;
            this.label25.Text = "°C";
            // 
            // txtTemperaturBis
            // 
            this.txtTemperaturBis.Location = new System.Drawing.Point(172, 118);
            this.txtTemperaturBis.Name = "txtTemperaturBis";
            this.txtTemperaturBis.Size = new System.Drawing.Size(36, 20);
            this.txtTemperaturBis.TabIndex = 8;
            this.txtTemperaturBis.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NaechstesControlAktiv);
            this.txtTemperaturBis.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ESC);
            this.txtTemperaturBis.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NurZahlenUndKomma);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(134, 121);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(34, 13);
            this.label24.TabIndex = 18;
            this.label24.Text = "°C bis";
            // 
            // txtTemperaturVon
            // 
            this.txtTemperaturVon.Location = new System.Drawing.Point(95, 118);
            this.txtTemperaturVon.Name = "txtTemperaturVon";
            this.txtTemperaturVon.Size = new System.Drawing.Size(36, 20);
            this.txtTemperaturVon.TabIndex = 7;
            this.txtTemperaturVon.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NaechstesControlAktiv);
            this.txtTemperaturVon.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ESC);
            this.txtTemperaturVon.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NurZahlenUndKomma);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(7, 121);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(82, 13);
            this.label23.TabIndex = 16;
            this.label23.Text = "Temperatur von";
            // 
            // cboxBauform
            // 
            this.cboxBauform.FormattingEnabled = true;
            this.cboxBauform.Location = new System.Drawing.Point(285, 118);
            this.cboxBauform.Name = "cboxBauform";
            this.cboxBauform.Size = new System.Drawing.Size(167, 21);
            this.cboxBauform.TabIndex = 9;
            this.toolTip.SetToolTip(this.cboxBauform, "Wenn eine Bauform hier noch nicht angezeigt wird,\r\nso kann sie durch eingeben der" +
                    " Bezeichnung \r\nautomatisch angelegt werden.");
            this.cboxBauform.SelectedIndexChanged += new System.EventHandler(this.cboxBauform_SelectedIndexChanged);
            this.cboxBauform.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NaechstesControlAktiv);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(230, 121);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(49, 13);
            this.label22.TabIndex = 14;
            this.label22.Text = "Bauform:";
            // 
            // txtToleranz
            // 
            this.txtToleranz.Location = new System.Drawing.Point(392, 82);
            this.txtToleranz.Name = "txtToleranz";
            this.txtToleranz.Size = new System.Drawing.Size(60, 20);
            this.txtToleranz.TabIndex = 6;
            this.txtToleranz.TextChanged += new System.EventHandler(this.MaxAnzahlZeichen6CopyPaste);
            this.txtToleranz.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NaechstesControlAktiv);
            this.txtToleranz.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ESC);
            this.txtToleranz.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NurZahlenUndKomma);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(329, 85);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(65, 13);
            this.label21.TabIndex = 12;
            this.label21.Text = "Toleranz[%]:";
            // 
            // txtP
            // 
            this.txtP.Location = new System.Drawing.Point(255, 82);
            this.txtP.Name = "txtP";
            this.txtP.Size = new System.Drawing.Size(60, 20);
            this.txtP.TabIndex = 5;
            this.txtP.TextChanged += new System.EventHandler(this.TextEntfernen);
            this.txtP.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NaechstesControlAktiv);
            this.txtP.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ESC);
            this.txtP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.UIP_NurZahlen);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(222, 85);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(34, 13);
            this.label20.TabIndex = 10;
            this.label20.Text = "P[W]:";
            // 
            // txtI
            // 
            this.txtI.Location = new System.Drawing.Point(141, 82);
            this.txtI.Name = "txtI";
            this.txtI.Size = new System.Drawing.Size(60, 20);
            this.txtI.TabIndex = 4;
            this.txtI.TextChanged += new System.EventHandler(this.TextEntfernen);
            this.txtI.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NaechstesControlAktiv);
            this.txtI.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ESC);
            this.txtI.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.UIP_NurZahlen);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(115, 85);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(26, 13);
            this.label19.TabIndex = 8;
            this.label19.Text = "I[A]:";
            // 
            // txtU
            // 
            this.txtU.Location = new System.Drawing.Point(38, 82);
            this.txtU.Name = "txtU";
            this.txtU.Size = new System.Drawing.Size(60, 20);
            this.txtU.TabIndex = 3;
            this.txtU.TextChanged += new System.EventHandler(this.TextEntfernen);
            this.txtU.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NaechstesControlAktiv);
            this.txtU.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ESC);
            this.txtU.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.UIP_NurZahlen);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(6, 85);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(31, 13);
            this.label18.TabIndex = 6;
            this.label18.Text = "U[V]:";
            // 
            // btnBildAuswaehlen
            // 
            this.btnBildAuswaehlen.Location = new System.Drawing.Point(514, 116);
            this.btnBildAuswaehlen.Name = "btnBildAuswaehlen";
            this.btnBildAuswaehlen.Size = new System.Drawing.Size(95, 23);
            this.btnBildAuswaehlen.TabIndex = 13;
            this.btnBildAuswaehlen.Text = "Bild auswählen";
            this.btnBildAuswaehlen.UseVisualStyleBackColor = true;
            this.btnBildAuswaehlen.Click += new System.EventHandler(this.btnBildAuswaehlen_Click);
            // 
            // picboxBild
            // 
            this.picboxBild.Location = new System.Drawing.Point(511, 11);
            this.picboxBild.Name = "picboxBild";
            this.picboxBild.Size = new System.Drawing.Size(100, 100);
            this.picboxBild.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picboxBild.TabIndex = 4;
            this.picboxBild.TabStop = false;
            this.picboxBild.Click += new System.EventHandler(this.picboxBild_Click);
            // 
            // txtArtikelbeschreibung
            // 
            this.txtArtikelbeschreibung.Location = new System.Drawing.Point(87, 47);
            this.txtArtikelbeschreibung.Name = "txtArtikelbeschreibung";
            this.txtArtikelbeschreibung.Size = new System.Drawing.Size(365, 20);
            this.txtArtikelbeschreibung.TabIndex = 2;
            this.txtArtikelbeschreibung.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NaechstesControlAktiv);
            this.txtArtikelbeschreibung.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ESC);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(75, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Beschreibung:";
            // 
            // txtArtikelbezeichnung
            // 
            this.txtArtikelbezeichnung.Location = new System.Drawing.Point(87, 22);
            this.txtArtikelbezeichnung.Name = "txtArtikelbezeichnung";
            this.txtArtikelbezeichnung.Size = new System.Drawing.Size(365, 20);
            this.txtArtikelbezeichnung.TabIndex = 1;
            this.txtArtikelbezeichnung.TextChanged += new System.EventHandler(this.txtArtikelbezeichnung_TextChanged);
            this.txtArtikelbezeichnung.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NaechstesControlAktiv);
            this.txtArtikelbezeichnung.Leave += new System.EventHandler(this.txtArtikelbezeichnung_Leave);
            this.txtArtikelbezeichnung.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ESC);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Bezeichnung:";
            // 
            // ofdBildAuswaehlen
            // 
            this.ofdBildAuswaehlen.FileOk += new System.ComponentModel.CancelEventHandler(this.ofdBildAuswaehlen_FileOk);
            // 
            // grpboxTechnischeInformationen
            // 
            this.grpboxTechnischeInformationen.Controls.Add(this.btDatenblattSuchen);
            this.grpboxTechnischeInformationen.Controls.Add(this.lstviewDokumente);
            this.grpboxTechnischeInformationen.Controls.Add(this.btnDokumentHinzufuegen);
            this.grpboxTechnischeInformationen.Controls.Add(this.btnDokumentLoeschen);
            this.grpboxTechnischeInformationen.Enabled = false;
            this.grpboxTechnischeInformationen.Location = new System.Drawing.Point(12, 376);
            this.grpboxTechnischeInformationen.Name = "grpboxTechnischeInformationen";
            this.grpboxTechnischeInformationen.Size = new System.Drawing.Size(623, 132);
            this.grpboxTechnischeInformationen.TabIndex = 2;
            this.grpboxTechnischeInformationen.TabStop = false;
            this.grpboxTechnischeInformationen.Text = "Technische Informationen";
            // 
            // btDatenblattSuchen
            // 
            this.btDatenblattSuchen.Location = new System.Drawing.Point(533, 22);
            this.btDatenblattSuchen.Name = "btDatenblattSuchen";
            this.btDatenblattSuchen.Size = new System.Drawing.Size(75, 39);
            this.btDatenblattSuchen.TabIndex = 17;
            this.btDatenblattSuchen.Text = "Internet suche";
            this.btDatenblattSuchen.UseVisualStyleBackColor = true;
            this.btDatenblattSuchen.Click += new System.EventHandler(this.btDatenblattSuchen_Click);
            // 
            // lstviewDokumente
            // 
            this.lstviewDokumente.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader10,
            this.columnHeader11});
            this.lstviewDokumente.FullRowSelect = true;
            this.lstviewDokumente.Location = new System.Drawing.Point(15, 22);
            this.lstviewDokumente.MultiSelect = false;
            this.lstviewDokumente.Name = "lstviewDokumente";
            this.lstviewDokumente.Size = new System.Drawing.Size(489, 97);
            this.lstviewDokumente.TabIndex = 0;
            this.lstviewDokumente.UseCompatibleStateImageBehavior = false;
            this.lstviewDokumente.View = System.Windows.Forms.View.Details;
            this.lstviewDokumente.DoubleClick += new System.EventHandler(this.lstviewDokumente_DoubleClick);
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "Bezeichnung";
            this.columnHeader10.Width = 281;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "Pfad";
            this.columnHeader11.Width = 180;
            // 
            // btnDokumentHinzufuegen
            // 
            this.btnDokumentHinzufuegen.Location = new System.Drawing.Point(533, 67);
            this.btnDokumentHinzufuegen.Name = "btnDokumentHinzufuegen";
            this.btnDokumentHinzufuegen.Size = new System.Drawing.Size(75, 23);
            this.btnDokumentHinzufuegen.TabIndex = 15;
            this.btnDokumentHinzufuegen.Text = "Hinzufügen";
            this.btnDokumentHinzufuegen.UseVisualStyleBackColor = true;
            this.btnDokumentHinzufuegen.Click += new System.EventHandler(this.btnDokumentHinzufuegen_Click);
            // 
            // btnDokumentLoeschen
            // 
            this.btnDokumentLoeschen.Location = new System.Drawing.Point(534, 96);
            this.btnDokumentLoeschen.Name = "btnDokumentLoeschen";
            this.btnDokumentLoeschen.Size = new System.Drawing.Size(75, 23);
            this.btnDokumentLoeschen.TabIndex = 16;
            this.btnDokumentLoeschen.Text = "Löschen";
            this.btnDokumentLoeschen.UseVisualStyleBackColor = true;
            this.btnDokumentLoeschen.Click += new System.EventHandler(this.btnDokumentLoeschen_Click);
            // 
            // grpboxPreise
            // 
            this.grpboxPreise.Controls.Add(this.btnLieferantenPreisLoeschen);
            this.grpboxPreise.Controls.Add(this.txtBestellnummer);
            this.grpboxPreise.Controls.Add(this.label34);
            this.grpboxPreise.Controls.Add(this.label33);
            this.grpboxPreise.Controls.Add(this.btnLieferantenPreisSpeichern);
            this.grpboxPreise.Controls.Add(this.label15);
            this.grpboxPreise.Controls.Add(this.txtPreis4);
            this.grpboxPreise.Controls.Add(this.label16);
            this.grpboxPreise.Controls.Add(this.txtPreis4Ab);
            this.grpboxPreise.Controls.Add(this.label17);
            this.grpboxPreise.Controls.Add(this.label12);
            this.grpboxPreise.Controls.Add(this.txtPreis3);
            this.grpboxPreise.Controls.Add(this.label13);
            this.grpboxPreise.Controls.Add(this.txtPreis3Ab);
            this.grpboxPreise.Controls.Add(this.label14);
            this.grpboxPreise.Controls.Add(this.label9);
            this.grpboxPreise.Controls.Add(this.txtPreis2);
            this.grpboxPreise.Controls.Add(this.label11);
            this.grpboxPreise.Controls.Add(this.txtPreis2Ab);
            this.grpboxPreise.Controls.Add(this.label10);
            this.grpboxPreise.Controls.Add(this.label8);
            this.grpboxPreise.Controls.Add(this.cboxLieferanten);
            this.grpboxPreise.Controls.Add(this.label7);
            this.grpboxPreise.Controls.Add(this.txtPreis1);
            this.grpboxPreise.Controls.Add(this.label6);
            this.grpboxPreise.Controls.Add(this.lstviewPreise);
            this.grpboxPreise.Enabled = false;
            this.grpboxPreise.Location = new System.Drawing.Point(12, 512);
            this.grpboxPreise.Name = "grpboxPreise";
            this.grpboxPreise.Size = new System.Drawing.Size(623, 223);
            this.grpboxPreise.TabIndex = 3;
            this.grpboxPreise.TabStop = false;
            this.grpboxPreise.Text = "Preise";
            // 
            // btnLieferantenPreisLoeschen
            // 
            this.btnLieferantenPreisLoeschen.Location = new System.Drawing.Point(533, 162);
            this.btnLieferantenPreisLoeschen.Name = "btnLieferantenPreisLoeschen";
            this.btnLieferantenPreisLoeschen.Size = new System.Drawing.Size(75, 23);
            this.btnLieferantenPreisLoeschen.TabIndex = 29;
            this.btnLieferantenPreisLoeschen.Text = "Löschen";
            this.btnLieferantenPreisLoeschen.UseVisualStyleBackColor = true;
            this.btnLieferantenPreisLoeschen.Click += new System.EventHandler(this.btnLieferantenPreisLoeschen_Click);
            // 
            // txtBestellnummer
            // 
            this.txtBestellnummer.Location = new System.Drawing.Point(452, 125);
            this.txtBestellnummer.Name = "txtBestellnummer";
            this.txtBestellnummer.Size = new System.Drawing.Size(156, 20);
            this.txtBestellnummer.TabIndex = 20;
            this.txtBestellnummer.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NaechstesControlAktiv);
            this.txtBestellnummer.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.VerboteneZeichen);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(369, 128);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(78, 13);
            this.label34.TabIndex = 23;
            this.label34.Text = "Bestellnummer:";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(11, 167);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(60, 13);
            this.label33.TabIndex = 22;
            this.label33.Text = "Ab 1 Stück";
            // 
            // btnLieferantenPreisSpeichern
            // 
            this.btnLieferantenPreisSpeichern.Location = new System.Drawing.Point(533, 188);
            this.btnLieferantenPreisSpeichern.Name = "btnLieferantenPreisSpeichern";
            this.btnLieferantenPreisSpeichern.Size = new System.Drawing.Size(75, 23);
            this.btnLieferantenPreisSpeichern.TabIndex = 28;
            this.btnLieferantenPreisSpeichern.Text = "Speichern";
            this.btnLieferantenPreisSpeichern.UseVisualStyleBackColor = true;
            this.btnLieferantenPreisSpeichern.Click += new System.EventHandler(this.btnLieferantenPreisSpeichern_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(503, 193);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(13, 13);
            this.label15.TabIndex = 20;
            this.label15.Text = "€";
            // 
            // txtPreis4
            // 
            this.txtPreis4.Location = new System.Drawing.Point(452, 190);
            this.txtPreis4.Name = "txtPreis4";
            this.txtPreis4.Size = new System.Drawing.Size(51, 20);
            this.txtPreis4.TabIndex = 27;
            this.txtPreis4.TextChanged += new System.EventHandler(this.CopyPaste);
            this.txtPreis4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NaechstesControlAktiv);
            this.txtPreis4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NurZahlenUndKomma);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(396, 193);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(42, 13);
            this.label16.TabIndex = 18;
            this.label16.Text = "Preis 4:";
            // 
            // txtPreis4Ab
            // 
            this.txtPreis4Ab.Location = new System.Drawing.Point(452, 164);
            this.txtPreis4Ab.Name = "txtPreis4Ab";
            this.txtPreis4Ab.Size = new System.Drawing.Size(51, 20);
            this.txtPreis4Ab.TabIndex = 26;
            this.txtPreis4Ab.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NaechstesControlAktiv);
            this.txtPreis4Ab.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NurZahlen);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(382, 167);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(56, 13);
            this.label17.TabIndex = 16;
            this.label17.Text = "Ab Menge";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(364, 193);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(13, 13);
            this.label12.TabIndex = 15;
            this.label12.Text = "€";
            // 
            // txtPreis3
            // 
            this.txtPreis3.Location = new System.Drawing.Point(313, 190);
            this.txtPreis3.Name = "txtPreis3";
            this.txtPreis3.Size = new System.Drawing.Size(51, 20);
            this.txtPreis3.TabIndex = 25;
            this.txtPreis3.TextChanged += new System.EventHandler(this.CopyPaste);
            this.txtPreis3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NaechstesControlAktiv);
            this.txtPreis3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NurZahlenUndKomma);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(262, 193);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(42, 13);
            this.label13.TabIndex = 13;
            this.label13.Text = "Preis 3:";
            // 
            // txtPreis3Ab
            // 
            this.txtPreis3Ab.Location = new System.Drawing.Point(313, 164);
            this.txtPreis3Ab.Name = "txtPreis3Ab";
            this.txtPreis3Ab.Size = new System.Drawing.Size(51, 20);
            this.txtPreis3Ab.TabIndex = 24;
            this.txtPreis3Ab.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NaechstesControlAktiv);
            this.txtPreis3Ab.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NurZahlen);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(251, 167);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(56, 13);
            this.label14.TabIndex = 11;
            this.label14.Text = "Ab Menge";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(234, 193);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(13, 13);
            this.label9.TabIndex = 10;
            this.label9.Text = "€";
            // 
            // txtPreis2
            // 
            this.txtPreis2.Location = new System.Drawing.Point(183, 190);
            this.txtPreis2.Name = "txtPreis2";
            this.txtPreis2.Size = new System.Drawing.Size(51, 20);
            this.txtPreis2.TabIndex = 23;
            this.txtPreis2.TextChanged += new System.EventHandler(this.CopyPaste);
            this.txtPreis2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NaechstesControlAktiv);
            this.txtPreis2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NurZahlenUndKomma);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(133, 193);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(42, 13);
            this.label11.TabIndex = 8;
            this.label11.Text = "Preis 2:";
            // 
            // txtPreis2Ab
            // 
            this.txtPreis2Ab.Location = new System.Drawing.Point(183, 164);
            this.txtPreis2Ab.Name = "txtPreis2Ab";
            this.txtPreis2Ab.Size = new System.Drawing.Size(51, 20);
            this.txtPreis2Ab.TabIndex = 22;
            this.txtPreis2Ab.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NaechstesControlAktiv);
            this.txtPreis2Ab.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NurZahlen);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(119, 167);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(56, 13);
            this.label10.TabIndex = 6;
            this.label10.Text = "Ab Menge";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(11, 128);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(51, 13);
            this.label8.TabIndex = 5;
            this.label8.Text = "Lieferant:";
            // 
            // cboxLieferanten
            // 
            this.cboxLieferanten.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxLieferanten.FormattingEnabled = true;
            this.cboxLieferanten.Location = new System.Drawing.Point(68, 125);
            this.cboxLieferanten.Name = "cboxLieferanten";
            this.cboxLieferanten.Size = new System.Drawing.Size(236, 21);
            this.cboxLieferanten.TabIndex = 19;
            this.cboxLieferanten.SelectedIndexChanged += new System.EventHandler(this.cboxLieferanten_SelectedIndexChanged);
            this.cboxLieferanten.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NaechstesControlAktiv);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(99, 193);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(13, 13);
            this.label7.TabIndex = 3;
            this.label7.Text = "€";
            // 
            // txtPreis1
            // 
            this.txtPreis1.Location = new System.Drawing.Point(48, 190);
            this.txtPreis1.Name = "txtPreis1";
            this.txtPreis1.Size = new System.Drawing.Size(51, 20);
            this.txtPreis1.TabIndex = 21;
            this.txtPreis1.TextChanged += new System.EventHandler(this.CopyPaste);
            this.txtPreis1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NaechstesControlAktiv);
            this.txtPreis1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NurZahlenUndKomma);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(9, 193);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(33, 13);
            this.label6.TabIndex = 1;
            this.label6.Text = "Preis:";
            // 
            // lstviewPreise
            // 
            this.lstviewPreise.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9});
            this.lstviewPreise.FullRowSelect = true;
            this.lstviewPreise.GridLines = true;
            this.lstviewPreise.Location = new System.Drawing.Point(9, 19);
            this.lstviewPreise.MultiSelect = false;
            this.lstviewPreise.Name = "lstviewPreise";
            this.lstviewPreise.Size = new System.Drawing.Size(608, 97);
            this.lstviewPreise.TabIndex = 0;
            this.lstviewPreise.UseCompatibleStateImageBehavior = false;
            this.lstviewPreise.View = System.Windows.Forms.View.Details;
            this.lstviewPreise.DoubleClick += new System.EventHandler(this.lstviewPreise_DoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Lieferant";
            this.columnHeader1.Width = 104;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Preis [€]";
            this.columnHeader2.Width = 70;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Ab Menge";
            this.columnHeader3.Width = 64;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Preis 2 [€]";
            this.columnHeader4.Width = 70;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Ab Menge";
            this.columnHeader5.Width = 64;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Preis 3 [€]";
            this.columnHeader6.Width = 70;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Ab Menge";
            this.columnHeader7.Width = 64;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Preis 4 [€]";
            this.columnHeader8.Width = 70;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Bestellnummer";
            this.columnHeader9.Width = 70;
            // 
            // grpboxZuordnungen
            // 
            this.grpboxZuordnungen.Controls.Add(this.cboxLagerplatz);
            this.grpboxZuordnungen.Controls.Add(this.label30);
            this.grpboxZuordnungen.Controls.Add(this.cboxKategorie);
            this.grpboxZuordnungen.Controls.Add(this.label29);
            this.grpboxZuordnungen.Location = new System.Drawing.Point(12, 203);
            this.grpboxZuordnungen.Name = "grpboxZuordnungen";
            this.grpboxZuordnungen.Size = new System.Drawing.Size(623, 61);
            this.grpboxZuordnungen.TabIndex = 4;
            this.grpboxZuordnungen.TabStop = false;
            this.grpboxZuordnungen.Text = "Zuordnungen";
            // 
            // cboxLagerplatz
            // 
            this.cboxLagerplatz.FormattingEnabled = true;
            this.cboxLagerplatz.Location = new System.Drawing.Point(405, 23);
            this.cboxLagerplatz.Name = "cboxLagerplatz";
            this.cboxLagerplatz.Size = new System.Drawing.Size(204, 21);
            this.cboxLagerplatz.TabIndex = 18;
            this.toolTip.SetToolTip(this.cboxLagerplatz, "Wenn ein Lagerplatz hier noch nicht angezeigt wird,\r\nso kann er durch eingeben der" +
                    " Bezeichnung \r\nautomatisch angelegt werden.");
            this.cboxLagerplatz.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NaechstesControlAktiv);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(340, 26);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(59, 13);
            this.label30.TabIndex = 2;
            this.label30.Text = "Lagerplatz:";
            // 
            // cboxKategorie
            // 
            this.cboxKategorie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxKategorie.DropDownWidth = 203;
            this.cboxKategorie.FormattingEnabled = true;
            this.cboxKategorie.Location = new System.Drawing.Point(61, 23);
            this.cboxKategorie.Name = "cboxKategorie";
            this.cboxKategorie.Size = new System.Drawing.Size(203, 21);
            this.cboxKategorie.TabIndex = 17;
            this.cboxKategorie.SelectedValueChanged += new System.EventHandler(this.cboxKategorie_SelectedValueChanged);
            this.cboxKategorie.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NaechstesControlAktiv);
            this.cboxKategorie.DropDown += new System.EventHandler(this.cboxKategorie_DropDown);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(6, 26);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(55, 13);
            this.label29.TabIndex = 0;
            this.label29.Text = "Kategorie:";
            // 
            // grpboxBestand
            // 
            this.grpboxBestand.BackColor = System.Drawing.SystemColors.Control;
            this.grpboxBestand.Controls.Add(this.nudMaxbestand);
            this.grpboxBestand.Controls.Add(this.label3);
            this.grpboxBestand.Controls.Add(this.nudMindestbestand);
            this.grpboxBestand.Controls.Add(this.label32);
            this.grpboxBestand.Controls.Add(this.nudAktuellerBestand);
            this.grpboxBestand.Controls.Add(this.label31);
            this.grpboxBestand.Location = new System.Drawing.Point(12, 270);
            this.grpboxBestand.Name = "grpboxBestand";
            this.grpboxBestand.Size = new System.Drawing.Size(175, 100);
            this.grpboxBestand.TabIndex = 5;
            this.grpboxBestand.TabStop = false;
            this.grpboxBestand.Text = "Bestand";
            // 
            // nudMaxbestand
            // 
            this.nudMaxbestand.Location = new System.Drawing.Point(105, 71);
            this.nudMaxbestand.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.nudMaxbestand.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudMaxbestand.Name = "nudMaxbestand";
            this.nudMaxbestand.Size = new System.Drawing.Size(47, 20);
            this.nudMaxbestand.TabIndex = 32;
            this.toolTip.SetToolTip(this.nudMaxbestand, "Auf diesen Wert wird \r\nbei Unterschreitung\r\ndes Mindestbestandes\r\naufgefüllt.");
            this.nudMaxbestand.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudMaxbestand.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Zahlenbereich_NUD);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 73);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 13);
            this.label3.TabIndex = 31;
            this.label3.Text = "Maxbestand:";
            // 
            // nudMindestbestand
            // 
            this.nudMindestbestand.Location = new System.Drawing.Point(105, 45);
            this.nudMindestbestand.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.nudMindestbestand.Name = "nudMindestbestand";
            this.nudMindestbestand.Size = new System.Drawing.Size(47, 20);
            this.nudMindestbestand.TabIndex = 30;
            this.toolTip.SetToolTip(this.nudMindestbestand, "Wird dieser Wert unterschritten,\r\nso wird dieser Artikel innerhalb des\r\nBestellvor" +
                    "schlag angezeigt, sofern \r\nmindestens ein Lieferant mit Preisen\r\nhinterlegt ist." +
                    "");
            this.nudMindestbestand.TextChanged += new System.EventHandler(this.nudMindestbestand_TextChanged);
            this.nudMindestbestand.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NaechstesControlAktiv);
            this.nudMindestbestand.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ESC);
            this.nudMindestbestand.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Zahlenbereich_NUD);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(7, 47);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(85, 13);
            this.label32.TabIndex = 3;
            this.label32.Text = "Mindestbestand:";
            // 
            // nudAktuellerBestand
            // 
            this.nudAktuellerBestand.BackColor = System.Drawing.SystemColors.Window;
            this.nudAktuellerBestand.ForeColor = System.Drawing.SystemColors.WindowText;
            this.nudAktuellerBestand.Location = new System.Drawing.Point(105, 19);
            this.nudAktuellerBestand.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.nudAktuellerBestand.Name = "nudAktuellerBestand";
            this.nudAktuellerBestand.Size = new System.Drawing.Size(47, 20);
            this.nudAktuellerBestand.TabIndex = 29;
            this.nudAktuellerBestand.TextChanged += new System.EventHandler(this.nudAktuellerBestand_TextChanged);
            this.nudAktuellerBestand.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NaechstesControlAktiv);
            this.nudAktuellerBestand.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ESC);
            this.nudAktuellerBestand.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Zahlenbereich_NUD);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.BackColor = System.Drawing.SystemColors.Control;
            this.label31.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label31.Location = new System.Drawing.Point(6, 21);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(93, 13);
            this.label31.TabIndex = 0;
            this.label31.Text = "Aktueller Bestand:";
            // 
            // btnArtikelLoeschen
            // 
            this.btnArtikelLoeschen.Location = new System.Drawing.Point(498, 253);
            this.btnArtikelLoeschen.Name = "btnArtikelLoeschen";
            this.btnArtikelLoeschen.Size = new System.Drawing.Size(75, 46);
            this.btnArtikelLoeschen.TabIndex = 32;
            this.btnArtikelLoeschen.Text = "Artikel löschen";
            this.btnArtikelLoeschen.UseVisualStyleBackColor = true;
            this.btnArtikelLoeschen.Visible = false;
            this.btnArtikelLoeschen.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ESC);
            // 
            // btnArtikelSpeichern
            // 
            this.btnArtikelSpeichern.Location = new System.Drawing.Point(545, 300);
            this.btnArtikelSpeichern.Name = "btnArtikelSpeichern";
            this.btnArtikelSpeichern.Size = new System.Drawing.Size(75, 46);
            this.btnArtikelSpeichern.TabIndex = 33;
            this.btnArtikelSpeichern.Text = "Artikel speichern";
            this.btnArtikelSpeichern.UseVisualStyleBackColor = true;
            this.btnArtikelSpeichern.Click += new System.EventHandler(this.btnArtikelSpeichern_Click);
            this.btnArtikelSpeichern.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ESC);
            // 
            // btnNeuerArtikel
            // 
            this.btnNeuerArtikel.Location = new System.Drawing.Point(440, 300);
            this.btnNeuerArtikel.Name = "btnNeuerArtikel";
            this.btnNeuerArtikel.Size = new System.Drawing.Size(75, 46);
            this.btnNeuerArtikel.TabIndex = 31;
            this.btnNeuerArtikel.Text = "Neuer Artikel";
            this.btnNeuerArtikel.UseVisualStyleBackColor = true;
            this.btnNeuerArtikel.Click += new System.EventHandler(this.btnFelderLoeschen_Click);
            this.btnNeuerArtikel.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ESC);
            // 
            // toolTip
            // 
            this.toolTip.AutoPopDelay = 10000;
            this.toolTip.InitialDelay = 500;
            this.toolTip.ReshowDelay = 100;
            // 
            // gbAllgemein
            // 
            this.gbAllgemein.Controls.Add(this.tbOffeneBestellmengen);
            this.gbAllgemein.Controls.Add(this.label4);
            this.gbAllgemein.Controls.Add(this.chkbNichtBestellvorschlag);
            this.gbAllgemein.Location = new System.Drawing.Point(210, 270);
            this.gbAllgemein.Name = "gbAllgemein";
            this.gbAllgemein.Size = new System.Drawing.Size(201, 100);
            this.gbAllgemein.TabIndex = 34;
            this.gbAllgemein.TabStop = false;
            this.gbAllgemein.Text = "Allgemein";
            // 
            // chkbNichtBestellvorschlag
            // 
            this.chkbNichtBestellvorschlag.AutoSize = true;
            this.chkbNichtBestellvorschlag.Location = new System.Drawing.Point(6, 22);
            this.chkbNichtBestellvorschlag.Name = "chkbNichtBestellvorschlag";
            this.chkbNichtBestellvorschlag.Size = new System.Drawing.Size(190, 17);
            this.chkbNichtBestellvorschlag.TabIndex = 0;
            this.chkbNichtBestellvorschlag.Text = "Nicht im Bestellvorschlag anzeigen";
            this.chkbNichtBestellvorschlag.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.SystemColors.Control;
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label4.Location = new System.Drawing.Point(6, 47);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(117, 13);
            this.label4.TabIndex = 33;
            this.label4.Text = "Offene Bestellmengen: ";
            // 
            // tbOffeneBestellmengen
            // 
            this.tbOffeneBestellmengen.Location = new System.Drawing.Point(121, 44);
            this.tbOffeneBestellmengen.Name = "tbOffeneBestellmengen";
            this.tbOffeneBestellmengen.ReadOnly = true;
            this.tbOffeneBestellmengen.Size = new System.Drawing.Size(36, 20);
            this.tbOffeneBestellmengen.TabIndex = 27;
            // 
            // Artikel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(646, 742);
            this.Controls.Add(this.gbAllgemein);
            this.Controls.Add(this.btnNeuerArtikel);
            this.Controls.Add(this.btnArtikelSpeichern);
            this.Controls.Add(this.btnArtikelLoeschen);
            this.Controls.Add(this.grpboxBestand);
            this.Controls.Add(this.grpboxZuordnungen);
            this.Controls.Add(this.grpboxPreise);
            this.Controls.Add(this.grpboxTechnischeInformationen);
            this.Controls.Add(this.grpboxArtikeldaten);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Artikel";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Artikel";
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ESC);
            this.grpboxArtikeldaten.ResumeLayout(false);
            this.grpboxArtikeldaten.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picboxBild)).EndInit();
            this.grpboxTechnischeInformationen.ResumeLayout(false);
            this.grpboxPreise.ResumeLayout(false);
            this.grpboxPreise.PerformLayout();
            this.grpboxZuordnungen.ResumeLayout(false);
            this.grpboxZuordnungen.PerformLayout();
            this.grpboxBestand.ResumeLayout(false);
            this.grpboxBestand.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxbestand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMindestbestand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAktuellerBestand)).EndInit();
            this.gbAllgemein.ResumeLayout(false);
            this.gbAllgemein.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.GroupBox grpboxArtikeldaten;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox picboxBild;
        private System.Windows.Forms.TextBox txtArtikelbeschreibung;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtArtikelbezeichnung;
        private System.Windows.Forms.Button btnBildAuswaehlen;
        private System.Windows.Forms.OpenFileDialog ofdBildAuswaehlen;
        private System.Windows.Forms.GroupBox grpboxTechnischeInformationen;
        private System.Windows.Forms.Button btnDokumentLoeschen;
        private System.Windows.Forms.GroupBox grpboxPreise;
        private System.Windows.Forms.ListView lstviewPreise;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cboxLieferanten;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtPreis1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtPreis4;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtPreis4Ab;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtPreis3;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtPreis3Ab;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtPreis2;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtPreis2Ab;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button btnLieferantenPreisSpeichern;
        private System.Windows.Forms.TextBox txtToleranz;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txtP;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txtI;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txtU;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox txtTemperaturBis;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox txtTemperaturVon;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.ComboBox cboxBauform;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox txtVerpackungsgewicht;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Button btnDokumentHinzufuegen;
        private System.Windows.Forms.RadioButton rdbtnRoHSNein;
        private System.Windows.Forms.RadioButton rdbtnRoHSJa;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.GroupBox grpboxZuordnungen;
        private System.Windows.Forms.ComboBox cboxLagerplatz;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.ComboBox cboxKategorie;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Button btnBildLoeschen;
        private System.Windows.Forms.GroupBox grpboxBestand;
        private System.Windows.Forms.NumericUpDown nudMindestbestand;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.NumericUpDown nudAktuellerBestand;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Button btnArtikelLoeschen;
        private System.Windows.Forms.Button btnArtikelSpeichern;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Button btnNeuerArtikel;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.TextBox txtBestellnummer;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.ListView lstviewDokumente;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Button btnLieferantenPreisLoeschen;
        private System.Windows.Forms.GroupBox gbAllgemein;
        private System.Windows.Forms.CheckBox chkbNichtBestellvorschlag;
        private System.Windows.Forms.Button btDatenblattSuchen;
        private System.Windows.Forms.NumericUpDown nudMaxbestand;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbOffeneBestellmengen;
        private System.Windows.Forms.Label label4;

    }
}
