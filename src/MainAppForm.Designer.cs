namespace SyteRo
{
    partial class MainAppForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.CloseButton = new System.Windows.Forms.Button();
            this.groupBoxLogIntoSFT = new System.Windows.Forms.GroupBox();
            this.chkboxRememberSFTSettings = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtSFTServer = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtSFTPassword = new System.Windows.Forms.TextBox();
            this.txtSFTEmail = new System.Windows.Forms.TextBox();
            this.btnLoadSFTContainers = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.dxOrgComboBox = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtBoxSearchSFTContainers = new System.Windows.Forms.TextBox();
            this.dataGridViewSFTContainers = new System.Windows.Forms.DataGridView();
            this.btnIronBoxDXLogin = new System.Windows.Forms.Button();
            this.groupBoxSelectSFTContainer = new System.Windows.Forms.GroupBox();
            this.labelNumSFTContainersSelected = new System.Windows.Forms.Label();
            this.checkBoxDisableIronBoxSFTContainer = new System.Windows.Forms.CheckBox();
            this.textBoxNewSFTContainerNameAfterMigrationSuffix = new System.Windows.Forms.TextBox();
            this.checkBoxRenameSFTContainer = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBoxSelectDXOrganization = new System.Windows.Forms.GroupBox();
            this.comboBoxStorageEndpoints = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.groupBoxRunMigration = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textBoxCustomDataTTL = new System.Windows.Forms.TextBox();
            this.checkBoxUseCustomDataExpiration = new System.Windows.Forms.CheckBox();
            this.checkBoxCopyNotificationLists = new System.Windows.Forms.CheckBox();
            this.checkBoxCopyACLs = new System.Windows.Forms.CheckBox();
            this.checkBoxEnableDXContainer = new System.Windows.Forms.CheckBox();
            this.checkBoxCopyFiles = new System.Windows.Forms.CheckBox();
            this.MigrateSelectedContainerButton = new System.Windows.Forms.Button();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnClearOutput = new System.Windows.Forms.Button();
            this.buttonSaveLog = new System.Windows.Forms.Button();
            this.btnCopyOutput = new System.Windows.Forms.Button();
            this.txtBoxOutput = new System.Windows.Forms.TextBox();
            this.checkBoxSetSFTEasyAccessForwarding = new System.Windows.Forms.CheckBox();
            this.groupBoxLogIntoSFT.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSFTContainers)).BeginInit();
            this.groupBoxSelectSFTContainer.SuspendLayout();
            this.groupBoxSelectDXOrganization.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.groupBoxRunMigration.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // CloseButton
            // 
            this.CloseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CloseButton.Location = new System.Drawing.Point(1130, 929);
            this.CloseButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(166, 51);
            this.CloseButton.TabIndex = 0;
            this.CloseButton.Text = "Close";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // groupBoxLogIntoSFT
            // 
            this.groupBoxLogIntoSFT.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBoxLogIntoSFT.Controls.Add(this.chkboxRememberSFTSettings);
            this.groupBoxLogIntoSFT.Controls.Add(this.label5);
            this.groupBoxLogIntoSFT.Controls.Add(this.txtSFTServer);
            this.groupBoxLogIntoSFT.Controls.Add(this.label3);
            this.groupBoxLogIntoSFT.Controls.Add(this.label4);
            this.groupBoxLogIntoSFT.Controls.Add(this.txtSFTPassword);
            this.groupBoxLogIntoSFT.Controls.Add(this.txtSFTEmail);
            this.groupBoxLogIntoSFT.Controls.Add(this.btnLoadSFTContainers);
            this.groupBoxLogIntoSFT.Location = new System.Drawing.Point(19, 15);
            this.groupBoxLogIntoSFT.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBoxLogIntoSFT.Name = "groupBoxLogIntoSFT";
            this.groupBoxLogIntoSFT.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBoxLogIntoSFT.Size = new System.Drawing.Size(772, 305);
            this.groupBoxLogIntoSFT.TabIndex = 1;
            this.groupBoxLogIntoSFT.TabStop = false;
            this.groupBoxLogIntoSFT.Text = "Step 1: Log into IronBox SFT (1.0)";
            // 
            // chkboxRememberSFTSettings
            // 
            this.chkboxRememberSFTSettings.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkboxRememberSFTSettings.AutoSize = true;
            this.chkboxRememberSFTSettings.Checked = true;
            this.chkboxRememberSFTSettings.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkboxRememberSFTSettings.Location = new System.Drawing.Point(155, 181);
            this.chkboxRememberSFTSettings.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkboxRememberSFTSettings.Name = "chkboxRememberSFTSettings";
            this.chkboxRememberSFTSettings.Size = new System.Drawing.Size(355, 24);
            this.chkboxRememberSFTSettings.TabIndex = 17;
            this.chkboxRememberSFTSettings.Text = "Encrypt and save my IronBox SFT credentials";
            this.chkboxRememberSFTSettings.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(29, 144);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(55, 20);
            this.label5.TabIndex = 11;
            this.label5.Text = "Server";
            // 
            // txtSFTServer
            // 
            this.txtSFTServer.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtSFTServer.Location = new System.Drawing.Point(155, 138);
            this.txtSFTServer.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtSFTServer.Name = "txtSFTServer";
            this.txtSFTServer.Size = new System.Drawing.Size(594, 26);
            this.txtSFTServer.TabIndex = 10;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(29, 102);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(78, 20);
            this.label3.TabIndex = 9;
            this.label3.Text = "Password";
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(29, 59);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(48, 20);
            this.label4.TabIndex = 8;
            this.label4.Text = "Email";
            // 
            // txtSFTPassword
            // 
            this.txtSFTPassword.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtSFTPassword.Location = new System.Drawing.Point(155, 96);
            this.txtSFTPassword.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtSFTPassword.Name = "txtSFTPassword";
            this.txtSFTPassword.Size = new System.Drawing.Size(594, 26);
            this.txtSFTPassword.TabIndex = 7;
            this.txtSFTPassword.UseSystemPasswordChar = true;
            // 
            // txtSFTEmail
            // 
            this.txtSFTEmail.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtSFTEmail.Location = new System.Drawing.Point(155, 56);
            this.txtSFTEmail.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtSFTEmail.Name = "txtSFTEmail";
            this.txtSFTEmail.Size = new System.Drawing.Size(594, 26);
            this.txtSFTEmail.TabIndex = 6;
            // 
            // btnLoadSFTContainers
            // 
            this.btnLoadSFTContainers.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnLoadSFTContainers.Location = new System.Drawing.Point(155, 225);
            this.btnLoadSFTContainers.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnLoadSFTContainers.Name = "btnLoadSFTContainers";
            this.btnLoadSFTContainers.Size = new System.Drawing.Size(231, 49);
            this.btnLoadSFTContainers.TabIndex = 16;
            this.btnLoadSFTContainers.Text = "Login into IronBox SFT";
            this.btnLoadSFTContainers.UseVisualStyleBackColor = true;
            this.btnLoadSFTContainers.Click += new System.EventHandler(this.BtnLoadSFTContainers_Click);
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(33, 152);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(99, 20);
            this.label7.TabIndex = 14;
            this.label7.Text = "Organization";
            // 
            // dxOrgComboBox
            // 
            this.dxOrgComboBox.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dxOrgComboBox.Enabled = false;
            this.dxOrgComboBox.FormattingEnabled = true;
            this.dxOrgComboBox.Location = new System.Drawing.Point(168, 149);
            this.dxOrgComboBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dxOrgComboBox.Name = "dxOrgComboBox";
            this.dxOrgComboBox.Size = new System.Drawing.Size(265, 28);
            this.dxOrgComboBox.TabIndex = 13;
            this.dxOrgComboBox.SelectedIndexChanged += new System.EventHandler(this.DxOrgComboBox_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(25, 92);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(60, 20);
            this.label6.TabIndex = 19;
            this.label6.Text = "Search";
            // 
            // txtBoxSearchSFTContainers
            // 
            this.txtBoxSearchSFTContainers.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtBoxSearchSFTContainers.Location = new System.Drawing.Point(108, 87);
            this.txtBoxSearchSFTContainers.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtBoxSearchSFTContainers.Name = "txtBoxSearchSFTContainers";
            this.txtBoxSearchSFTContainers.Size = new System.Drawing.Size(314, 26);
            this.txtBoxSearchSFTContainers.TabIndex = 18;
            this.txtBoxSearchSFTContainers.TextChanged += new System.EventHandler(this.TxtBoxSearchSFTContainers_TextChanged);
            // 
            // dataGridViewSFTContainers
            // 
            this.dataGridViewSFTContainers.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewSFTContainers.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewSFTContainers.Location = new System.Drawing.Point(26, 154);
            this.dataGridViewSFTContainers.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dataGridViewSFTContainers.Name = "dataGridViewSFTContainers";
            this.dataGridViewSFTContainers.RowHeadersWidth = 62;
            this.dataGridViewSFTContainers.RowTemplate.Height = 28;
            this.dataGridViewSFTContainers.Size = new System.Drawing.Size(722, 186);
            this.dataGridViewSFTContainers.TabIndex = 15;
            this.dataGridViewSFTContainers.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewSFTContainers_CellClick);
            this.dataGridViewSFTContainers.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewSFTContainers_CellContentClick);
            this.dataGridViewSFTContainers.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewSFTContainers_CellEndEdit);
            this.dataGridViewSFTContainers.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewSFTContainers_CellMouseUp);
            this.dataGridViewSFTContainers.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewSFTContainers_CellValueChanged);
            this.dataGridViewSFTContainers.SelectionChanged += new System.EventHandler(this.DataGridViewSFTContainers_SelectionChanged);
            this.dataGridViewSFTContainers.BindingContextChanged += new System.EventHandler(this.dataGridViewSFTContainers_BindingContextChanged);
            this.dataGridViewSFTContainers.Click += new System.EventHandler(this.dataGridViewSFTContainers_Click);
            // 
            // btnIronBoxDXLogin
            // 
            this.btnIronBoxDXLogin.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnIronBoxDXLogin.Location = new System.Drawing.Point(166, 59);
            this.btnIronBoxDXLogin.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnIronBoxDXLogin.Name = "btnIronBoxDXLogin";
            this.btnIronBoxDXLogin.Size = new System.Drawing.Size(267, 49);
            this.btnIronBoxDXLogin.TabIndex = 20;
            this.btnIronBoxDXLogin.Text = "Login to IronBox DX (2.0)";
            this.btnIronBoxDXLogin.UseVisualStyleBackColor = true;
            this.btnIronBoxDXLogin.Click += new System.EventHandler(this.BtnIronBoxDXLogin_Click);
            // 
            // groupBoxSelectSFTContainer
            // 
            this.groupBoxSelectSFTContainer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBoxSelectSFTContainer.Controls.Add(this.checkBoxSetSFTEasyAccessForwarding);
            this.groupBoxSelectSFTContainer.Controls.Add(this.labelNumSFTContainersSelected);
            this.groupBoxSelectSFTContainer.Controls.Add(this.checkBoxDisableIronBoxSFTContainer);
            this.groupBoxSelectSFTContainer.Controls.Add(this.textBoxNewSFTContainerNameAfterMigrationSuffix);
            this.groupBoxSelectSFTContainer.Controls.Add(this.checkBoxRenameSFTContainer);
            this.groupBoxSelectSFTContainer.Controls.Add(this.label6);
            this.groupBoxSelectSFTContainer.Controls.Add(this.label1);
            this.groupBoxSelectSFTContainer.Controls.Add(this.txtBoxSearchSFTContainers);
            this.groupBoxSelectSFTContainer.Controls.Add(this.dataGridViewSFTContainers);
            this.groupBoxSelectSFTContainer.Enabled = false;
            this.groupBoxSelectSFTContainer.Location = new System.Drawing.Point(19, 328);
            this.groupBoxSelectSFTContainer.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBoxSelectSFTContainer.Name = "groupBoxSelectSFTContainer";
            this.groupBoxSelectSFTContainer.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBoxSelectSFTContainer.Size = new System.Drawing.Size(772, 501);
            this.groupBoxSelectSFTContainer.TabIndex = 18;
            this.groupBoxSelectSFTContainer.TabStop = false;
            this.groupBoxSelectSFTContainer.Text = "Step 2: Select an IronBox SFT (1.0) secure package to migrate";
            // 
            // labelNumSFTContainersSelected
            // 
            this.labelNumSFTContainersSelected.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelNumSFTContainersSelected.AutoSize = true;
            this.labelNumSFTContainersSelected.Location = new System.Drawing.Point(25, 357);
            this.labelNumSFTContainersSelected.Name = "labelNumSFTContainersSelected";
            this.labelNumSFTContainersSelected.Size = new System.Drawing.Size(245, 20);
            this.labelNumSFTContainersSelected.TabIndex = 23;
            this.labelNumSFTContainersSelected.Text = "labelNumSFTContainersSelected";
            // 
            // checkBoxDisableIronBoxSFTContainer
            // 
            this.checkBoxDisableIronBoxSFTContainer.AutoSize = true;
            this.checkBoxDisableIronBoxSFTContainer.Location = new System.Drawing.Point(26, 430);
            this.checkBoxDisableIronBoxSFTContainer.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkBoxDisableIronBoxSFTContainer.Name = "checkBoxDisableIronBoxSFTContainer";
            this.checkBoxDisableIronBoxSFTContainer.Size = new System.Drawing.Size(383, 24);
            this.checkBoxDisableIronBoxSFTContainer.TabIndex = 22;
            this.checkBoxDisableIronBoxSFTContainer.Text = "Disable IronBox SFT 1.0 container after migration";
            this.checkBoxDisableIronBoxSFTContainer.UseVisualStyleBackColor = true;
            this.checkBoxDisableIronBoxSFTContainer.CheckedChanged += new System.EventHandler(this.checkBoxDisableIronBoxSFTContainer_CheckedChanged);
            // 
            // textBoxNewSFTContainerNameAfterMigrationSuffix
            // 
            this.textBoxNewSFTContainerNameAfterMigrationSuffix.Location = new System.Drawing.Point(529, 398);
            this.textBoxNewSFTContainerNameAfterMigrationSuffix.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBoxNewSFTContainerNameAfterMigrationSuffix.Name = "textBoxNewSFTContainerNameAfterMigrationSuffix";
            this.textBoxNewSFTContainerNameAfterMigrationSuffix.Size = new System.Drawing.Size(214, 26);
            this.textBoxNewSFTContainerNameAfterMigrationSuffix.TabIndex = 21;
            this.textBoxNewSFTContainerNameAfterMigrationSuffix.Text = "-migrated";
            // 
            // checkBoxRenameSFTContainer
            // 
            this.checkBoxRenameSFTContainer.AutoSize = true;
            this.checkBoxRenameSFTContainer.Checked = true;
            this.checkBoxRenameSFTContainer.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxRenameSFTContainer.Location = new System.Drawing.Point(26, 399);
            this.checkBoxRenameSFTContainer.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkBoxRenameSFTContainer.Name = "checkBoxRenameSFTContainer";
            this.checkBoxRenameSFTContainer.Size = new System.Drawing.Size(464, 24);
            this.checkBoxRenameSFTContainer.TabIndex = 20;
            this.checkBoxRenameSFTContainer.Text = "Rename IronBox SFT 1.0 container after migration with suffix";
            this.checkBoxRenameSFTContainer.UseVisualStyleBackColor = true;
            this.checkBoxRenameSFTContainer.CheckedChanged += new System.EventHandler(this.CheckBoxRenameSFTContainer_CheckedChanged);
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(27, 53);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(706, 20);
            this.label1.TabIndex = 16;
            this.label1.Text = "Please select an IronBox (v1.0) secure package to migrate to IronBox DX (hold Ctrl" +
    " for multi-select):";
            // 
            // groupBoxSelectDXOrganization
            // 
            this.groupBoxSelectDXOrganization.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxSelectDXOrganization.Controls.Add(this.comboBoxStorageEndpoints);
            this.groupBoxSelectDXOrganization.Controls.Add(this.label2);
            this.groupBoxSelectDXOrganization.Controls.Add(this.btnIronBoxDXLogin);
            this.groupBoxSelectDXOrganization.Controls.Add(this.dxOrgComboBox);
            this.groupBoxSelectDXOrganization.Controls.Add(this.label7);
            this.groupBoxSelectDXOrganization.Enabled = false;
            this.groupBoxSelectDXOrganization.Location = new System.Drawing.Point(804, 15);
            this.groupBoxSelectDXOrganization.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBoxSelectDXOrganization.Name = "groupBoxSelectDXOrganization";
            this.groupBoxSelectDXOrganization.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBoxSelectDXOrganization.Size = new System.Drawing.Size(461, 305);
            this.groupBoxSelectDXOrganization.TabIndex = 19;
            this.groupBoxSelectDXOrganization.TabStop = false;
            this.groupBoxSelectDXOrganization.Text = "Step 3: Log into IronBox DX (2.0)";
            // 
            // comboBoxStorageEndpoints
            // 
            this.comboBoxStorageEndpoints.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxStorageEndpoints.Enabled = false;
            this.comboBoxStorageEndpoints.FormattingEnabled = true;
            this.comboBoxStorageEndpoints.Location = new System.Drawing.Point(166, 210);
            this.comboBoxStorageEndpoints.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboBoxStorageEndpoints.Name = "comboBoxStorageEndpoints";
            this.comboBoxStorageEndpoints.Size = new System.Drawing.Size(266, 28);
            this.comboBoxStorageEndpoints.TabIndex = 21;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(32, 212);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 20);
            this.label2.TabIndex = 22;
            this.label2.Text = "Storage";
            // 
            // tabControl2
            // 
            this.tabControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl2.Controls.Add(this.tabPage3);
            this.tabControl2.Controls.Add(this.tabPage4);
            this.tabControl2.Location = new System.Drawing.Point(6, 19);
            this.tabControl2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(1295, 886);
            this.tabControl2.TabIndex = 22;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.groupBoxRunMigration);
            this.tabPage3.Controls.Add(this.groupBoxLogIntoSFT);
            this.tabPage3.Controls.Add(this.groupBoxSelectDXOrganization);
            this.tabPage3.Controls.Add(this.groupBoxSelectSFTContainer);
            this.tabPage3.Location = new System.Drawing.Point(4, 29);
            this.tabPage3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tabPage3.Size = new System.Drawing.Size(1287, 853);
            this.tabPage3.TabIndex = 0;
            this.tabPage3.Text = "General";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // groupBoxRunMigration
            // 
            this.groupBoxRunMigration.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxRunMigration.Controls.Add(this.label8);
            this.groupBoxRunMigration.Controls.Add(this.textBoxCustomDataTTL);
            this.groupBoxRunMigration.Controls.Add(this.checkBoxUseCustomDataExpiration);
            this.groupBoxRunMigration.Controls.Add(this.checkBoxCopyNotificationLists);
            this.groupBoxRunMigration.Controls.Add(this.checkBoxCopyACLs);
            this.groupBoxRunMigration.Controls.Add(this.checkBoxEnableDXContainer);
            this.groupBoxRunMigration.Controls.Add(this.checkBoxCopyFiles);
            this.groupBoxRunMigration.Controls.Add(this.MigrateSelectedContainerButton);
            this.groupBoxRunMigration.Enabled = false;
            this.groupBoxRunMigration.Location = new System.Drawing.Point(804, 328);
            this.groupBoxRunMigration.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBoxRunMigration.Name = "groupBoxRunMigration";
            this.groupBoxRunMigration.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBoxRunMigration.Size = new System.Drawing.Size(461, 501);
            this.groupBoxRunMigration.TabIndex = 22;
            this.groupBoxRunMigration.TabStop = false;
            this.groupBoxRunMigration.Text = "Step 4: Review and migrate";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(32, 240);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(192, 22);
            this.label8.TabIndex = 29;
            this.label8.Text = "Expire data after hours";
            this.label8.Click += new System.EventHandler(this.label8_Click);
            // 
            // textBoxCustomDataTTL
            // 
            this.textBoxCustomDataTTL.Location = new System.Drawing.Point(240, 239);
            this.textBoxCustomDataTTL.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBoxCustomDataTTL.Name = "textBoxCustomDataTTL";
            this.textBoxCustomDataTTL.Size = new System.Drawing.Size(203, 26);
            this.textBoxCustomDataTTL.TabIndex = 28;
            this.textBoxCustomDataTTL.TextChanged += new System.EventHandler(this.textBoxCustomDataTTL_TextChanged);
            this.textBoxCustomDataTTL.Leave += new System.EventHandler(this.textBoxCustomDataTTL_Leave);
            // 
            // checkBoxUseCustomDataExpiration
            // 
            this.checkBoxUseCustomDataExpiration.AutoSize = true;
            this.checkBoxUseCustomDataExpiration.Location = new System.Drawing.Point(22, 195);
            this.checkBoxUseCustomDataExpiration.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBoxUseCustomDataExpiration.Name = "checkBoxUseCustomDataExpiration";
            this.checkBoxUseCustomDataExpiration.Size = new System.Drawing.Size(228, 24);
            this.checkBoxUseCustomDataExpiration.TabIndex = 27;
            this.checkBoxUseCustomDataExpiration.Text = "Use custom data expiration";
            this.checkBoxUseCustomDataExpiration.UseVisualStyleBackColor = true;
            this.checkBoxUseCustomDataExpiration.CheckedChanged += new System.EventHandler(this.checkBoxUseCustomDataExpiration_CheckedChanged);
            // 
            // checkBoxCopyNotificationLists
            // 
            this.checkBoxCopyNotificationLists.AutoSize = true;
            this.checkBoxCopyNotificationLists.Checked = true;
            this.checkBoxCopyNotificationLists.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxCopyNotificationLists.Location = new System.Drawing.Point(22, 161);
            this.checkBoxCopyNotificationLists.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBoxCopyNotificationLists.Name = "checkBoxCopyNotificationLists";
            this.checkBoxCopyNotificationLists.Size = new System.Drawing.Size(307, 24);
            this.checkBoxCopyNotificationLists.TabIndex = 26;
            this.checkBoxCopyNotificationLists.Text = "Copy upload/download notification lists";
            this.checkBoxCopyNotificationLists.UseVisualStyleBackColor = true;
            // 
            // checkBoxCopyACLs
            // 
            this.checkBoxCopyACLs.AutoSize = true;
            this.checkBoxCopyACLs.Checked = true;
            this.checkBoxCopyACLs.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxCopyACLs.Location = new System.Drawing.Point(22, 128);
            this.checkBoxCopyACLs.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBoxCopyACLs.Name = "checkBoxCopyACLs";
            this.checkBoxCopyACLs.Size = new System.Drawing.Size(243, 24);
            this.checkBoxCopyACLs.TabIndex = 25;
            this.checkBoxCopyACLs.Text = "Copy IronBox 1.0 ACLs to 2.0";
            this.checkBoxCopyACLs.UseVisualStyleBackColor = true;
            // 
            // checkBoxEnableDXContainer
            // 
            this.checkBoxEnableDXContainer.AutoSize = true;
            this.checkBoxEnableDXContainer.Checked = true;
            this.checkBoxEnableDXContainer.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxEnableDXContainer.Location = new System.Drawing.Point(22, 94);
            this.checkBoxEnableDXContainer.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBoxEnableDXContainer.Name = "checkBoxEnableDXContainer";
            this.checkBoxEnableDXContainer.Size = new System.Drawing.Size(240, 24);
            this.checkBoxEnableDXContainer.TabIndex = 24;
            this.checkBoxEnableDXContainer.Text = "Enable IronBox 2.0 container";
            this.checkBoxEnableDXContainer.UseVisualStyleBackColor = true;
            // 
            // checkBoxCopyFiles
            // 
            this.checkBoxCopyFiles.AutoSize = true;
            this.checkBoxCopyFiles.Checked = true;
            this.checkBoxCopyFiles.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxCopyFiles.Location = new System.Drawing.Point(22, 60);
            this.checkBoxCopyFiles.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBoxCopyFiles.Name = "checkBoxCopyFiles";
            this.checkBoxCopyFiles.Size = new System.Drawing.Size(268, 24);
            this.checkBoxCopyFiles.TabIndex = 23;
            this.checkBoxCopyFiles.Text = "Copy files from IronBox 1.0 to 2.0";
            this.checkBoxCopyFiles.UseVisualStyleBackColor = true;
            // 
            // MigrateSelectedContainerButton
            // 
            this.MigrateSelectedContainerButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.MigrateSelectedContainerButton.BackColor = System.Drawing.Color.LightGreen;
            this.MigrateSelectedContainerButton.Location = new System.Drawing.Point(22, 300);
            this.MigrateSelectedContainerButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.MigrateSelectedContainerButton.Name = "MigrateSelectedContainerButton";
            this.MigrateSelectedContainerButton.Size = new System.Drawing.Size(421, 132);
            this.MigrateSelectedContainerButton.TabIndex = 3;
            this.MigrateSelectedContainerButton.Text = "Migrate selected secure package to IronBox DX";
            this.MigrateSelectedContainerButton.UseVisualStyleBackColor = false;
            this.MigrateSelectedContainerButton.Click += new System.EventHandler(this.MigrateSelectedContainerButton_Click_1);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.groupBox2);
            this.tabPage4.Location = new System.Drawing.Point(4, 29);
            this.tabPage4.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tabPage4.Size = new System.Drawing.Size(1287, 853);
            this.tabPage4.TabIndex = 1;
            this.tabPage4.Text = "Output";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnClearOutput);
            this.groupBox2.Controls.Add(this.buttonSaveLog);
            this.groupBox2.Controls.Add(this.btnCopyOutput);
            this.groupBox2.Controls.Add(this.txtBoxOutput);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(4, 5);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox2.Size = new System.Drawing.Size(1279, 843);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Output";
            // 
            // btnClearOutput
            // 
            this.btnClearOutput.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnClearOutput.Location = new System.Drawing.Point(14, 775);
            this.btnClearOutput.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnClearOutput.Name = "btnClearOutput";
            this.btnClearOutput.Size = new System.Drawing.Size(231, 49);
            this.btnClearOutput.TabIndex = 23;
            this.btnClearOutput.Text = "Clear";
            this.btnClearOutput.UseVisualStyleBackColor = true;
            this.btnClearOutput.Click += new System.EventHandler(this.btnClearOutput_Click_1);
            // 
            // buttonSaveLog
            // 
            this.buttonSaveLog.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonSaveLog.Location = new System.Drawing.Point(488, 775);
            this.buttonSaveLog.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.buttonSaveLog.Name = "buttonSaveLog";
            this.buttonSaveLog.Size = new System.Drawing.Size(231, 49);
            this.buttonSaveLog.TabIndex = 22;
            this.buttonSaveLog.Text = "Save";
            this.buttonSaveLog.UseVisualStyleBackColor = true;
            this.buttonSaveLog.Click += new System.EventHandler(this.ButtonSaveLog_Click);
            // 
            // btnCopyOutput
            // 
            this.btnCopyOutput.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCopyOutput.Location = new System.Drawing.Point(251, 775);
            this.btnCopyOutput.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnCopyOutput.Name = "btnCopyOutput";
            this.btnCopyOutput.Size = new System.Drawing.Size(231, 49);
            this.btnCopyOutput.TabIndex = 21;
            this.btnCopyOutput.Text = "Copy to Clipboard";
            this.btnCopyOutput.UseVisualStyleBackColor = true;
            this.btnCopyOutput.Click += new System.EventHandler(this.btnCopyOutput_Click_1);
            // 
            // txtBoxOutput
            // 
            this.txtBoxOutput.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBoxOutput.BackColor = System.Drawing.Color.Black;
            this.txtBoxOutput.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBoxOutput.ForeColor = System.Drawing.Color.LightGray;
            this.txtBoxOutput.Location = new System.Drawing.Point(14, 26);
            this.txtBoxOutput.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtBoxOutput.Multiline = true;
            this.txtBoxOutput.Name = "txtBoxOutput";
            this.txtBoxOutput.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtBoxOutput.Size = new System.Drawing.Size(1257, 737);
            this.txtBoxOutput.TabIndex = 0;
            // 
            // checkBoxSetSFTEasyAccessForwarding
            // 
            this.checkBoxSetSFTEasyAccessForwarding.AutoSize = true;
            this.checkBoxSetSFTEasyAccessForwarding.Checked = true;
            this.checkBoxSetSFTEasyAccessForwarding.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSetSFTEasyAccessForwarding.Location = new System.Drawing.Point(26, 458);
            this.checkBoxSetSFTEasyAccessForwarding.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkBoxSetSFTEasyAccessForwarding.Name = "checkBoxSetSFTEasyAccessForwarding";
            this.checkBoxSetSFTEasyAccessForwarding.Size = new System.Drawing.Size(376, 24);
            this.checkBoxSetSFTEasyAccessForwarding.TabIndex = 24;
            this.checkBoxSetSFTEasyAccessForwarding.Text = "Migrate Easy Access settings and forward to DX";
            this.checkBoxSetSFTEasyAccessForwarding.UseVisualStyleBackColor = true;
            this.checkBoxSetSFTEasyAccessForwarding.CheckedChanged += new System.EventHandler(this.checkBoxSetSFTEasyAccessForwarding_CheckedChanged);
            // 
            // MainAppForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1313, 994);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.tabControl2);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "MainAppForm";
            this.Text = "Form1";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainAppForm_FormClosing);
            this.Load += new System.EventHandler(this.MainAppForm_Load);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MainAppForm_MouseClick);
            this.groupBoxLogIntoSFT.ResumeLayout(false);
            this.groupBoxLogIntoSFT.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSFTContainers)).EndInit();
            this.groupBoxSelectSFTContainer.ResumeLayout(false);
            this.groupBoxSelectSFTContainer.PerformLayout();
            this.groupBoxSelectDXOrganization.ResumeLayout(false);
            this.groupBoxSelectDXOrganization.PerformLayout();
            this.tabControl2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.groupBoxRunMigration.ResumeLayout(false);
            this.groupBoxRunMigration.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button CloseButton;
        private System.Windows.Forms.GroupBox groupBoxLogIntoSFT;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtSFTPassword;
        private System.Windows.Forms.TextBox txtSFTEmail;
        private System.Windows.Forms.Button btnLoadSFTContainers;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtSFTServer;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox dxOrgComboBox;
        private System.Windows.Forms.CheckBox chkboxRememberSFTSettings;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtBoxSearchSFTContainers;
        private System.Windows.Forms.DataGridView dataGridViewSFTContainers;
        private System.Windows.Forms.Button btnIronBoxDXLogin;
        private System.Windows.Forms.GroupBox groupBoxSelectSFTContainer;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBoxSelectDXOrganization;
        private System.Windows.Forms.ComboBox comboBoxStorageEndpoints;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxNewSFTContainerNameAfterMigrationSuffix;
        private System.Windows.Forms.CheckBox checkBoxRenameSFTContainer;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnClearOutput;
        private System.Windows.Forms.Button buttonSaveLog;
        private System.Windows.Forms.Button btnCopyOutput;
        private System.Windows.Forms.TextBox txtBoxOutput;
        private System.Windows.Forms.GroupBox groupBoxRunMigration;
        private System.Windows.Forms.Button MigrateSelectedContainerButton;
        private System.Windows.Forms.CheckBox checkBoxDisableIronBoxSFTContainer;
        private System.Windows.Forms.CheckBox checkBoxCopyNotificationLists;
        private System.Windows.Forms.CheckBox checkBoxCopyACLs;
        private System.Windows.Forms.CheckBox checkBoxEnableDXContainer;
        private System.Windows.Forms.CheckBox checkBoxCopyFiles;
        private System.Windows.Forms.CheckBox checkBoxUseCustomDataExpiration;
        private System.Windows.Forms.TextBox textBoxCustomDataTTL;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label labelNumSFTContainersSelected;
        private System.Windows.Forms.CheckBox checkBoxSetSFTEasyAccessForwarding;
    }
}
