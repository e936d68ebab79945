namespace TalriVan
{
	partial class mainForm
	{
		/// <summary>
		/// Variable nécessaire au concepteur.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		/// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Code généré par le Concepteur Windows Form

		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(mainForm));
            this.logTextBox = new System.Windows.Forms.TextBox();
            this.cmdComboBox = new System.Windows.Forms.ComboBox();
            this.paramTextBox = new System.Windows.Forms.TextBox();
            this.commandLabel = new System.Windows.Forms.Label();
            this.parametreLabel = new System.Windows.Forms.Label();
            this.infoTLlabel = new System.Windows.Forms.Label();
            this.action2Label = new System.Windows.Forms.Label();
            this.infoLabel = new System.Windows.Forms.Label();
            this.communicationsGroupBox = new System.Windows.Forms.GroupBox();
            this.disconnectButton = new System.Windows.Forms.Button();
            this.refreshListButton = new System.Windows.Forms.Button();
            this.action1Label = new System.Windows.Forms.Label();
            this.connectButton = new System.Windows.Forms.Button();
            this.portComboBox = new System.Windows.Forms.ComboBox();
            this.portsLlabel = new System.Windows.Forms.Label();
            this.cmdGroupBox = new System.Windows.Forms.GroupBox();
            this.updateButton = new System.Windows.Forms.Button();
            this.adminButton = new System.Windows.Forms.Button();
            this.langueComboBox = new System.Windows.Forms.ComboBox();
            this.quitButton = new System.Windows.Forms.Button();
            this.logsGroupBox = new System.Windows.Forms.GroupBox();
            this.mainToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.getButton = new System.Windows.Forms.Button();
            this.setButton = new System.Windows.Forms.Button();
            this.get2Button = new System.Windows.Forms.Button();
            this.set2Button = new System.Windows.Forms.Button();
            this.lantedorPictureBox = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.mainTabControl = new System.Windows.Forms.TabControl();
            this.tabMode = new System.Windows.Forms.TabPage();
            this.aboutTextBox = new System.Windows.Forms.TextBox();
            this.recepteurButton = new System.Windows.Forms.Button();
            this.emetteurButton = new System.Windows.Forms.Button();
            this.action3Label = new System.Windows.Forms.Label();
            this.tabAppairage = new System.Windows.Forms.TabPage();
            this.delPairButton = new System.Windows.Forms.Button();
            this.action4Label = new System.Windows.Forms.Label();
            this.appairageListBox = new System.Windows.Forms.ListBox();
            this.tabPilotage = new System.Windows.Forms.TabPage();
            this.tabRSSI = new System.Windows.Forms.TabPage();
            this.percentLabel = new System.Windows.Forms.Label();
            this.rssiNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.reFillButton = new System.Windows.Forms.Button();
            this.action5Label = new System.Windows.Forms.Label();
            this.rssiListBox = new System.Windows.Forms.ListBox();
            this.labelListBox = new System.Windows.Forms.ListBox();
            this.firmwareOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.communicationsGroupBox.SuspendLayout();
            this.cmdGroupBox.SuspendLayout();
            this.logsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lantedorPictureBox)).BeginInit();
            this.panel1.SuspendLayout();
            this.mainTabControl.SuspendLayout();
            this.tabMode.SuspendLayout();
            this.tabAppairage.SuspendLayout();
            this.tabPilotage.SuspendLayout();
            this.tabRSSI.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rssiNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // logTextBox
            // 
            this.logTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.logTextBox.Font = new System.Drawing.Font("Courier New", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.logTextBox.Location = new System.Drawing.Point(3, 16);
            this.logTextBox.Multiline = true;
            this.logTextBox.Name = "logTextBox";
            this.logTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.logTextBox.Size = new System.Drawing.Size(523, 279);
            this.logTextBox.TabIndex = 0;
            // 
            // cmdComboBox
            // 
            this.cmdComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmdComboBox.FormattingEnabled = true;
            this.cmdComboBox.Location = new System.Drawing.Point(11, 26);
            this.cmdComboBox.Name = "cmdComboBox";
            this.cmdComboBox.Size = new System.Drawing.Size(166, 21);
            this.cmdComboBox.TabIndex = 1;
            this.cmdComboBox.SelectedIndexChanged += new System.EventHandler(this.cmdComboBox_SelectedIndexChanged);
            // 
            // paramTextBox
            // 
            this.paramTextBox.Location = new System.Drawing.Point(183, 27);
            this.paramTextBox.Name = "paramTextBox";
            this.paramTextBox.Size = new System.Drawing.Size(98, 20);
            this.paramTextBox.TabIndex = 2;
            // 
            // commandLabel
            // 
            this.commandLabel.AutoSize = true;
            this.commandLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.commandLabel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.commandLabel.Location = new System.Drawing.Point(8, 10);
            this.commandLabel.Name = "commandLabel";
            this.commandLabel.Size = new System.Drawing.Size(68, 13);
            this.commandLabel.TabIndex = 3;
            this.commandLabel.Text = "Commande";
            // 
            // parametreLabel
            // 
            this.parametreLabel.AutoSize = true;
            this.parametreLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.parametreLabel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.parametreLabel.Location = new System.Drawing.Point(180, 10);
            this.parametreLabel.Name = "parametreLabel";
            this.parametreLabel.Size = new System.Drawing.Size(64, 13);
            this.parametreLabel.TabIndex = 4;
            this.parametreLabel.Text = "Paramètre";
            // 
            // infoTLlabel
            // 
            this.infoTLlabel.AutoSize = true;
            this.infoTLlabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.infoTLlabel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.infoTLlabel.Location = new System.Drawing.Point(8, 59);
            this.infoTLlabel.Name = "infoTLlabel";
            this.infoTLlabel.Size = new System.Drawing.Size(33, 13);
            this.infoTLlabel.TabIndex = 5;
            this.infoTLlabel.Text = "Info:";
            // 
            // action2Label
            // 
            this.action2Label.AutoSize = true;
            this.action2Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.action2Label.ForeColor = System.Drawing.SystemColors.WindowText;
            this.action2Label.Location = new System.Drawing.Point(295, 10);
            this.action2Label.Name = "action2Label";
            this.action2Label.Size = new System.Drawing.Size(43, 13);
            this.action2Label.TabIndex = 7;
            this.action2Label.Text = "Action";
            // 
            // infoLabel
            // 
            this.infoLabel.AutoSize = true;
            this.infoLabel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.infoLabel.Location = new System.Drawing.Point(42, 59);
            this.infoLabel.Name = "infoLabel";
            this.infoLabel.Size = new System.Drawing.Size(16, 13);
            this.infoLabel.TabIndex = 8;
            this.infoLabel.Text = "...";
            // 
            // communicationsGroupBox
            // 
            this.communicationsGroupBox.Controls.Add(this.disconnectButton);
            this.communicationsGroupBox.Controls.Add(this.refreshListButton);
            this.communicationsGroupBox.Controls.Add(this.action1Label);
            this.communicationsGroupBox.Controls.Add(this.connectButton);
            this.communicationsGroupBox.Controls.Add(this.portComboBox);
            this.communicationsGroupBox.Controls.Add(this.portsLlabel);
            this.communicationsGroupBox.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.communicationsGroupBox.Location = new System.Drawing.Point(3, 3);
            this.communicationsGroupBox.Name = "communicationsGroupBox";
            this.communicationsGroupBox.Size = new System.Drawing.Size(399, 73);
            this.communicationsGroupBox.TabIndex = 0;
            this.communicationsGroupBox.TabStop = false;
            this.communicationsGroupBox.Text = "Communications";
            // 
            // disconnectButton
            // 
            this.disconnectButton.ForeColor = System.Drawing.SystemColors.WindowText;
            this.disconnectButton.Image = global::TalriVan.Properties.Resources.disconnect;
            this.disconnectButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.disconnectButton.Location = new System.Drawing.Point(189, 35);
            this.disconnectButton.Name = "disconnectButton";
            this.disconnectButton.Size = new System.Drawing.Size(98, 23);
            this.disconnectButton.TabIndex = 11;
            this.disconnectButton.Text = "Déconnecter";
            this.disconnectButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.mainToolTip.SetToolTip(this.disconnectButton, "Déconnecter le port série");
            this.disconnectButton.UseVisualStyleBackColor = true;
            this.disconnectButton.Click += new System.EventHandler(this.disconnectButton_Click);
            // 
            // refreshListButton
            // 
            this.refreshListButton.ForeColor = System.Drawing.SystemColors.WindowText;
            this.refreshListButton.Image = global::TalriVan.Properties.Resources.arrow_refresh;
            this.refreshListButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.refreshListButton.Location = new System.Drawing.Point(293, 33);
            this.refreshListButton.Name = "refreshListButton";
            this.refreshListButton.Size = new System.Drawing.Size(98, 23);
            this.refreshListButton.TabIndex = 10;
            this.refreshListButton.Text = "Rafraichir";
            this.refreshListButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.mainToolTip.SetToolTip(this.refreshListButton, "Mettre à jour la liste des ports séries disponibles");
            this.refreshListButton.UseVisualStyleBackColor = true;
            this.refreshListButton.Click += new System.EventHandler(this.refreshListButton_Click);
            // 
            // action1Label
            // 
            this.action1Label.AutoSize = true;
            this.action1Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.action1Label.ForeColor = System.Drawing.SystemColors.WindowText;
            this.action1Label.Location = new System.Drawing.Point(186, 17);
            this.action1Label.Name = "action1Label";
            this.action1Label.Size = new System.Drawing.Size(43, 13);
            this.action1Label.TabIndex = 9;
            this.action1Label.Text = "Action";
            // 
            // connectButton
            // 
            this.connectButton.ForeColor = System.Drawing.SystemColors.WindowText;
            this.connectButton.Image = global::TalriVan.Properties.Resources.connect;
            this.connectButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.connectButton.Location = new System.Drawing.Point(189, 33);
            this.connectButton.Name = "connectButton";
            this.connectButton.Size = new System.Drawing.Size(98, 23);
            this.connectButton.TabIndex = 8;
            this.connectButton.Text = "Connecter";
            this.connectButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.mainToolTip.SetToolTip(this.connectButton, "Connecter au port série sélectionné");
            this.connectButton.UseVisualStyleBackColor = true;
            this.connectButton.Click += new System.EventHandler(this.connectButton_Click);
            // 
            // portComboBox
            // 
            this.portComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.portComboBox.FormattingEnabled = true;
            this.portComboBox.Location = new System.Drawing.Point(9, 35);
            this.portComboBox.Name = "portComboBox";
            this.portComboBox.Size = new System.Drawing.Size(174, 21);
            this.portComboBox.TabIndex = 4;
            this.portComboBox.SelectedIndexChanged += new System.EventHandler(this.portComboBox_SelectedIndexChanged);
            // 
            // portsLlabel
            // 
            this.portsLlabel.AutoSize = true;
            this.portsLlabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.portsLlabel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.portsLlabel.Location = new System.Drawing.Point(6, 19);
            this.portsLlabel.Name = "portsLlabel";
            this.portsLlabel.Size = new System.Drawing.Size(36, 13);
            this.portsLlabel.TabIndex = 5;
            this.portsLlabel.Text = "Ports";
            // 
            // cmdGroupBox
            // 
            this.cmdGroupBox.Controls.Add(this.updateButton);
            this.cmdGroupBox.Controls.Add(this.adminButton);
            this.cmdGroupBox.Controls.Add(this.langueComboBox);
            this.cmdGroupBox.Controls.Add(this.quitButton);
            this.cmdGroupBox.Location = new System.Drawing.Point(408, 3);
            this.cmdGroupBox.Name = "cmdGroupBox";
            this.cmdGroupBox.Size = new System.Drawing.Size(111, 182);
            this.cmdGroupBox.TabIndex = 3;
            this.cmdGroupBox.TabStop = false;
            // 
            // updateButton
            // 
            this.updateButton.ForeColor = System.Drawing.SystemColors.WindowText;
            this.updateButton.Image = global::TalriVan.Properties.Resources.wand;
            this.updateButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.updateButton.Location = new System.Drawing.Point(6, 80);
            this.updateButton.Name = "updateButton";
            this.updateButton.Size = new System.Drawing.Size(98, 23);
            this.updateButton.TabIndex = 2;
            this.updateButton.Text = "Mettre à jour";
            this.updateButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.updateButton.UseVisualStyleBackColor = true;
            this.updateButton.Click += new System.EventHandler(this.updateButton_Click);
            // 
            // adminButton
            // 
            this.adminButton.ForeColor = System.Drawing.SystemColors.WindowText;
            this.adminButton.Image = global::TalriVan.Properties.Resources.key;
            this.adminButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.adminButton.Location = new System.Drawing.Point(7, 41);
            this.adminButton.Name = "adminButton";
            this.adminButton.Size = new System.Drawing.Size(98, 23);
            this.adminButton.TabIndex = 1;
            this.adminButton.Text = "Administration";
            this.adminButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.adminButton.UseVisualStyleBackColor = true;
            this.adminButton.Visible = false;
            this.adminButton.Click += new System.EventHandler(this.adminButton_Click);
            // 
            // langueComboBox
            // 
            this.langueComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.langueComboBox.FormattingEnabled = true;
            this.langueComboBox.Location = new System.Drawing.Point(7, 14);
            this.langueComboBox.Name = "langueComboBox";
            this.langueComboBox.Size = new System.Drawing.Size(98, 21);
            this.langueComboBox.TabIndex = 0;
            this.langueComboBox.SelectedIndexChanged += new System.EventHandler(this.langueComboBox_SelectedIndexChanged);
            // 
            // quitButton
            // 
            this.quitButton.ForeColor = System.Drawing.SystemColors.WindowText;
            this.quitButton.Image = global::TalriVan.Properties.Resources.door_out;
            this.quitButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.quitButton.Location = new System.Drawing.Point(7, 135);
            this.quitButton.Name = "quitButton";
            this.quitButton.Size = new System.Drawing.Size(98, 23);
            this.quitButton.TabIndex = 3;
            this.quitButton.Text = "Quitter";
            this.quitButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.quitButton.UseVisualStyleBackColor = true;
            this.quitButton.Click += new System.EventHandler(this.quitButton_Click);
            // 
            // logsGroupBox
            // 
            this.logsGroupBox.Controls.Add(this.logTextBox);
            this.logsGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.logsGroupBox.ForeColor = System.Drawing.SystemColors.Highlight;
            this.logsGroupBox.Location = new System.Drawing.Point(0, 244);
            this.logsGroupBox.Name = "logsGroupBox";
            this.logsGroupBox.Size = new System.Drawing.Size(529, 298);
            this.logsGroupBox.TabIndex = 2;
            this.logsGroupBox.TabStop = false;
            this.logsGroupBox.Text = "Logs";
            // 
            // getButton
            // 
            this.getButton.ForeColor = System.Drawing.SystemColors.WindowText;
            this.getButton.Image = global::TalriVan.Properties.Resources.arrow_left;
            this.getButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.getButton.Location = new System.Drawing.Point(287, 49);
            this.getButton.Name = "getButton";
            this.getButton.Size = new System.Drawing.Size(98, 23);
            this.getButton.TabIndex = 9;
            this.getButton.Text = "Recevoir";
            this.getButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.mainToolTip.SetToolTip(this.getButton, "Transaction avec une commande de réception de paramètre");
            this.getButton.UseVisualStyleBackColor = true;
            this.getButton.Click += new System.EventHandler(this.getButton_Click);
            // 
            // setButton
            // 
            this.setButton.ForeColor = System.Drawing.SystemColors.WindowText;
            this.setButton.Image = global::TalriVan.Properties.Resources.arrow_right;
            this.setButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.setButton.Location = new System.Drawing.Point(287, 24);
            this.setButton.Name = "setButton";
            this.setButton.Size = new System.Drawing.Size(98, 23);
            this.setButton.TabIndex = 6;
            this.setButton.Text = "Envoyer";
            this.setButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.mainToolTip.SetToolTip(this.setButton, "Transaction avec une commande d\'envoi de paramètre");
            this.setButton.UseVisualStyleBackColor = true;
            this.setButton.Click += new System.EventHandler(this.setButton_Click);
            // 
            // get2Button
            // 
            this.get2Button.ForeColor = System.Drawing.SystemColors.WindowText;
            this.get2Button.Image = global::TalriVan.Properties.Resources.arrow_left;
            this.get2Button.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.get2Button.Location = new System.Drawing.Point(287, 49);
            this.get2Button.Name = "get2Button";
            this.get2Button.Size = new System.Drawing.Size(98, 23);
            this.get2Button.TabIndex = 12;
            this.get2Button.Text = "Recevoir";
            this.get2Button.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.mainToolTip.SetToolTip(this.get2Button, "Transaction avec une commande de réception de paramètre");
            this.get2Button.UseVisualStyleBackColor = true;
            this.get2Button.Click += new System.EventHandler(this.get2Button_Click);
            // 
            // set2Button
            // 
            this.set2Button.ForeColor = System.Drawing.SystemColors.WindowText;
            this.set2Button.Image = global::TalriVan.Properties.Resources.arrow_right;
            this.set2Button.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.set2Button.Location = new System.Drawing.Point(287, 24);
            this.set2Button.Name = "set2Button";
            this.set2Button.Size = new System.Drawing.Size(98, 23);
            this.set2Button.TabIndex = 10;
            this.set2Button.Text = "Envoyer";
            this.set2Button.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.mainToolTip.SetToolTip(this.set2Button, "Transaction avec une commande d\'envoi de paramètre");
            this.set2Button.UseVisualStyleBackColor = true;
            this.set2Button.Click += new System.EventHandler(this.set2Button_Click);
            // 
            // lantedorPictureBox
            // 
            this.lantedorPictureBox.Image = global::TalriVan.Properties.Resources.LogoLantedor2016;
            this.lantedorPictureBox.Location = new System.Drawing.Point(404, 191);
            this.lantedorPictureBox.Name = "lantedorPictureBox";
            this.lantedorPictureBox.Size = new System.Drawing.Size(116, 37);
            this.lantedorPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.lantedorPictureBox.TabIndex = 10;
            this.lantedorPictureBox.TabStop = false;
            this.mainToolTip.SetToolTip(this.lantedorPictureBox, "hello");
            this.lantedorPictureBox.Click += new System.EventHandler(this.lantedorPictureBox_Click);
            this.lantedorPictureBox.DoubleClick += new System.EventHandler(this.lantedorPictureBox_DoubleClick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.mainTabControl);
            this.panel1.Controls.Add(this.lantedorPictureBox);
            this.panel1.Controls.Add(this.cmdGroupBox);
            this.panel1.Controls.Add(this.communicationsGroupBox);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(529, 244);
            this.panel1.TabIndex = 11;
            // 
            // mainTabControl
            // 
            this.mainTabControl.Controls.Add(this.tabMode);
            this.mainTabControl.Controls.Add(this.tabAppairage);
            this.mainTabControl.Controls.Add(this.tabPilotage);
            this.mainTabControl.Controls.Add(this.tabRSSI);
            this.mainTabControl.Location = new System.Drawing.Point(3, 82);
            this.mainTabControl.Name = "mainTabControl";
            this.mainTabControl.SelectedIndex = 0;
            this.mainTabControl.Size = new System.Drawing.Size(399, 156);
            this.mainTabControl.TabIndex = 11;
            // 
            // tabMode
            // 
            this.tabMode.Controls.Add(this.aboutTextBox);
            this.tabMode.Controls.Add(this.recepteurButton);
            this.tabMode.Controls.Add(this.emetteurButton);
            this.tabMode.Controls.Add(this.action3Label);
            this.tabMode.Location = new System.Drawing.Point(4, 22);
            this.tabMode.Name = "tabMode";
            this.tabMode.Padding = new System.Windows.Forms.Padding(3);
            this.tabMode.Size = new System.Drawing.Size(391, 130);
            this.tabMode.TabIndex = 0;
            this.tabMode.Text = "Mode";
            this.tabMode.UseVisualStyleBackColor = true;
            // 
            // aboutTextBox
            // 
            this.aboutTextBox.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.aboutTextBox.Location = new System.Drawing.Point(9, 10);
            this.aboutTextBox.Multiline = true;
            this.aboutTextBox.Name = "aboutTextBox";
            this.aboutTextBox.ReadOnly = true;
            this.aboutTextBox.Size = new System.Drawing.Size(274, 114);
            this.aboutTextBox.TabIndex = 12;
            // 
            // recepteurButton
            // 
            this.recepteurButton.Image = global::TalriVan.Properties.Resources.arrow_in;
            this.recepteurButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.recepteurButton.Location = new System.Drawing.Point(289, 63);
            this.recepteurButton.Name = "recepteurButton";
            this.recepteurButton.Size = new System.Drawing.Size(96, 25);
            this.recepteurButton.TabIndex = 10;
            this.recepteurButton.Text = "button2";
            this.recepteurButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.recepteurButton.UseVisualStyleBackColor = true;
            this.recepteurButton.Click += new System.EventHandler(this.recepteurButton_Click);
            // 
            // emetteurButton
            // 
            this.emetteurButton.Image = global::TalriVan.Properties.Resources.arrow_out;
            this.emetteurButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.emetteurButton.Location = new System.Drawing.Point(289, 32);
            this.emetteurButton.Name = "emetteurButton";
            this.emetteurButton.Size = new System.Drawing.Size(96, 25);
            this.emetteurButton.TabIndex = 9;
            this.emetteurButton.Text = "button1";
            this.emetteurButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.emetteurButton.UseVisualStyleBackColor = true;
            this.emetteurButton.Click += new System.EventHandler(this.emetteurButton_Click);
            // 
            // action3Label
            // 
            this.action3Label.AutoSize = true;
            this.action3Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.action3Label.ForeColor = System.Drawing.SystemColors.WindowText;
            this.action3Label.Location = new System.Drawing.Point(295, 10);
            this.action3Label.Name = "action3Label";
            this.action3Label.Size = new System.Drawing.Size(43, 13);
            this.action3Label.TabIndex = 8;
            this.action3Label.Text = "Action";
            // 
            // tabAppairage
            // 
            this.tabAppairage.Controls.Add(this.delPairButton);
            this.tabAppairage.Controls.Add(this.action4Label);
            this.tabAppairage.Controls.Add(this.appairageListBox);
            this.tabAppairage.Location = new System.Drawing.Point(4, 22);
            this.tabAppairage.Name = "tabAppairage";
            this.tabAppairage.Padding = new System.Windows.Forms.Padding(3);
            this.tabAppairage.Size = new System.Drawing.Size(391, 130);
            this.tabAppairage.TabIndex = 2;
            this.tabAppairage.Text = "Appairage";
            this.tabAppairage.UseVisualStyleBackColor = true;
            // 
            // delPairButton
            // 
            this.delPairButton.Image = global::TalriVan.Properties.Resources.link_delete;
            this.delPairButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.delPairButton.Location = new System.Drawing.Point(289, 32);
            this.delPairButton.Name = "delPairButton";
            this.delPairButton.Size = new System.Drawing.Size(96, 25);
            this.delPairButton.TabIndex = 10;
            this.delPairButton.Text = "button1";
            this.delPairButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.delPairButton.UseVisualStyleBackColor = true;
            this.delPairButton.Click += new System.EventHandler(this.delPairButton_Click);
            // 
            // action4Label
            // 
            this.action4Label.AutoSize = true;
            this.action4Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.action4Label.ForeColor = System.Drawing.SystemColors.WindowText;
            this.action4Label.Location = new System.Drawing.Point(295, 10);
            this.action4Label.Name = "action4Label";
            this.action4Label.Size = new System.Drawing.Size(43, 13);
            this.action4Label.TabIndex = 9;
            this.action4Label.Text = "Action";
            // 
            // appairageListBox
            // 
            this.appairageListBox.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.appairageListBox.FormattingEnabled = true;
            this.appairageListBox.ItemHeight = 14;
            this.appairageListBox.Location = new System.Drawing.Point(6, 10);
            this.appairageListBox.Name = "appairageListBox";
            this.appairageListBox.ScrollAlwaysVisible = true;
            this.appairageListBox.Size = new System.Drawing.Size(277, 116);
            this.appairageListBox.TabIndex = 0;
            this.appairageListBox.SelectedIndexChanged += new System.EventHandler(this.appairageListBox_SelectedIndexChanged);
            // 
            // tabPilotage
            // 
            this.tabPilotage.Controls.Add(this.getButton);
            this.tabPilotage.Controls.Add(this.setButton);
            this.tabPilotage.Controls.Add(this.infoTLlabel);
            this.tabPilotage.Controls.Add(this.parametreLabel);
            this.tabPilotage.Controls.Add(this.cmdComboBox);
            this.tabPilotage.Controls.Add(this.commandLabel);
            this.tabPilotage.Controls.Add(this.infoLabel);
            this.tabPilotage.Controls.Add(this.action2Label);
            this.tabPilotage.Controls.Add(this.paramTextBox);
            this.tabPilotage.Location = new System.Drawing.Point(4, 22);
            this.tabPilotage.Name = "tabPilotage";
            this.tabPilotage.Padding = new System.Windows.Forms.Padding(3);
            this.tabPilotage.Size = new System.Drawing.Size(391, 130);
            this.tabPilotage.TabIndex = 1;
            this.tabPilotage.Text = "Pilotage";
            this.tabPilotage.UseVisualStyleBackColor = true;
            // 
            // tabRSSI
            // 
            this.tabRSSI.Controls.Add(this.percentLabel);
            this.tabRSSI.Controls.Add(this.rssiNumericUpDown);
            this.tabRSSI.Controls.Add(this.reFillButton);
            this.tabRSSI.Controls.Add(this.get2Button);
            this.tabRSSI.Controls.Add(this.set2Button);
            this.tabRSSI.Controls.Add(this.action5Label);
            this.tabRSSI.Controls.Add(this.rssiListBox);
            this.tabRSSI.Controls.Add(this.labelListBox);
            this.tabRSSI.Location = new System.Drawing.Point(4, 22);
            this.tabRSSI.Name = "tabRSSI";
            this.tabRSSI.Padding = new System.Windows.Forms.Padding(3);
            this.tabRSSI.Size = new System.Drawing.Size(391, 130);
            this.tabRSSI.TabIndex = 3;
            this.tabRSSI.Text = "RSSI";
            this.tabRSSI.UseVisualStyleBackColor = true;
            // 
            // percentLabel
            // 
            this.percentLabel.AutoSize = true;
            this.percentLabel.Location = new System.Drawing.Point(90, 63);
            this.percentLabel.Name = "percentLabel";
            this.percentLabel.Size = new System.Drawing.Size(35, 13);
            this.percentLabel.TabIndex = 15;
            this.percentLabel.Text = "label1";
            this.percentLabel.Visible = false;
            // 
            // rssiNumericUpDown
            // 
            this.rssiNumericUpDown.Location = new System.Drawing.Point(131, 61);
            this.rssiNumericUpDown.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.rssiNumericUpDown.Name = "rssiNumericUpDown";
            this.rssiNumericUpDown.Size = new System.Drawing.Size(48, 20);
            this.rssiNumericUpDown.TabIndex = 14;
            this.rssiNumericUpDown.Value = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.rssiNumericUpDown.Visible = false;
            this.rssiNumericUpDown.ValueChanged += new System.EventHandler(this.rssiNumericUpDown_ValueChanged);
            // 
            // reFillButton
            // 
            this.reFillButton.Image = global::TalriVan.Properties.Resources.wrench;
            this.reFillButton.Location = new System.Drawing.Point(88, 3);
            this.reFillButton.Name = "reFillButton";
            this.reFillButton.Size = new System.Drawing.Size(26, 27);
            this.reFillButton.TabIndex = 13;
            this.reFillButton.UseVisualStyleBackColor = true;
            this.reFillButton.Click += new System.EventHandler(this.reFillButton_Click);
            // 
            // action5Label
            // 
            this.action5Label.AutoSize = true;
            this.action5Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.action5Label.ForeColor = System.Drawing.SystemColors.WindowText;
            this.action5Label.Location = new System.Drawing.Point(295, 10);
            this.action5Label.Name = "action5Label";
            this.action5Label.Size = new System.Drawing.Size(43, 13);
            this.action5Label.TabIndex = 11;
            this.action5Label.Text = "Action";
            // 
            // rssiListBox
            // 
            this.rssiListBox.Dock = System.Windows.Forms.DockStyle.Left;
            this.rssiListBox.Font = new System.Drawing.Font("Courier New", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rssiListBox.FormattingEnabled = true;
            this.rssiListBox.ItemHeight = 12;
            this.rssiListBox.Items.AddRange(new object[] {
            "32",
            "32",
            "32",
            "32",
            "32",
            "32",
            "32",
            "32",
            "32",
            "32"});
            this.rssiListBox.Location = new System.Drawing.Point(38, 3);
            this.rssiListBox.Name = "rssiListBox";
            this.rssiListBox.Size = new System.Drawing.Size(44, 124);
            this.rssiListBox.TabIndex = 1;
            this.rssiListBox.SelectedIndexChanged += new System.EventHandler(this.rssiListBox_SelectedIndexChanged);
            this.rssiListBox.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.rssiListBox_MouseDoubleClick);
            // 
            // labelListBox
            // 
            this.labelListBox.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.labelListBox.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelListBox.Font = new System.Drawing.Font("Courier New", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelListBox.FormattingEnabled = true;
            this.labelListBox.ItemHeight = 12;
            this.labelListBox.Items.AddRange(new object[] {
            "100%",
            "90%",
            "80%",
            "70%",
            "60%",
            "50%",
            "40%",
            "30%",
            "20%",
            "10%"});
            this.labelListBox.Location = new System.Drawing.Point(3, 3);
            this.labelListBox.Name = "labelListBox";
            this.labelListBox.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.labelListBox.Size = new System.Drawing.Size(35, 124);
            this.labelListBox.TabIndex = 0;
            // 
            // firmwareOpenFileDialog
            // 
            this.firmwareOpenFileDialog.FileName = "PN200267_firmware_talrivan.bin";
            this.firmwareOpenFileDialog.Filter = "Firmware file|*.bin";
            this.firmwareOpenFileDialog.ShowHelp = true;
            // 
            // mainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(529, 542);
            this.Controls.Add(this.logsGroupBox);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "mainForm";
            this.Text = "Oxymaf60 Radio";
            this.Load += new System.EventHandler(this.mainForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mainForm_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.mainForm_KeyUp);
            this.communicationsGroupBox.ResumeLayout(false);
            this.communicationsGroupBox.PerformLayout();
            this.cmdGroupBox.ResumeLayout(false);
            this.logsGroupBox.ResumeLayout(false);
            this.logsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lantedorPictureBox)).EndInit();
            this.panel1.ResumeLayout(false);
            this.mainTabControl.ResumeLayout(false);
            this.tabMode.ResumeLayout(false);
            this.tabMode.PerformLayout();
            this.tabAppairage.ResumeLayout(false);
            this.tabAppairage.PerformLayout();
            this.tabPilotage.ResumeLayout(false);
            this.tabPilotage.PerformLayout();
            this.tabRSSI.ResumeLayout(false);
            this.tabRSSI.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rssiNumericUpDown)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.TextBox logTextBox;
		private System.Windows.Forms.ComboBox cmdComboBox;
		private System.Windows.Forms.TextBox paramTextBox;
		private System.Windows.Forms.Label commandLabel;
		private System.Windows.Forms.Label parametreLabel;
		private System.Windows.Forms.Label infoTLlabel;
		private System.Windows.Forms.Button setButton;
		private System.Windows.Forms.Label action2Label;
		private System.Windows.Forms.Label infoLabel;
		private System.Windows.Forms.GroupBox communicationsGroupBox;
		private System.Windows.Forms.Button refreshListButton;
		private System.Windows.Forms.Label action1Label;
		private System.Windows.Forms.Button connectButton;
		private System.Windows.Forms.ComboBox portComboBox;
		private System.Windows.Forms.Label portsLlabel;
		private System.Windows.Forms.GroupBox cmdGroupBox;
		private System.Windows.Forms.Button quitButton;
		private System.Windows.Forms.GroupBox logsGroupBox;
		private System.Windows.Forms.Button getButton;
		private System.Windows.Forms.Button disconnectButton;
		private System.Windows.Forms.ToolTip mainToolTip;
		private System.Windows.Forms.PictureBox lantedorPictureBox;
		private System.Windows.Forms.ComboBox langueComboBox;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button adminButton;
		private System.Windows.Forms.TabControl mainTabControl;
		private System.Windows.Forms.TabPage tabMode;
		private System.Windows.Forms.TabPage tabAppairage;
		private System.Windows.Forms.TabPage tabPilotage;
		private System.Windows.Forms.Label action3Label;
		private System.Windows.Forms.Button recepteurButton;
		private System.Windows.Forms.Button emetteurButton;
		private System.Windows.Forms.TextBox aboutTextBox;
		private System.Windows.Forms.Label action4Label;
		private System.Windows.Forms.ListBox appairageListBox;
		private System.Windows.Forms.Button delPairButton;
		private System.Windows.Forms.Button updateButton;
		private System.Windows.Forms.OpenFileDialog firmwareOpenFileDialog;
		private System.Windows.Forms.TabPage tabRSSI;
		private System.Windows.Forms.Button get2Button;
		private System.Windows.Forms.Button set2Button;
		private System.Windows.Forms.Label action5Label;
		private System.Windows.Forms.ListBox rssiListBox;
		private System.Windows.Forms.ListBox labelListBox;
		private System.Windows.Forms.Button reFillButton;
		private System.Windows.Forms.NumericUpDown rssiNumericUpDown;
		private System.Windows.Forms.Label percentLabel;
	}
}
