namespace ultraDMX_Configuration
{
    partial class FormMainConfiguration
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMainConfiguration));
            this.GroupBoxCOMPort = new System.Windows.Forms.GroupBox();
            this.ButtonRefresh = new System.Windows.Forms.Button();
            this.labelRX = new System.Windows.Forms.Label();
            this.labelTX = new System.Windows.Forms.Label();
            this.ComboBoxCOMPort = new System.Windows.Forms.ComboBox();
            this.ButtonDetect = new System.Windows.Forms.Button();
            this.menuStripTopMenu = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dMXDisplayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tabPageAdvancedParameters = new System.Windows.Forms.TabPage();
            this.buttonDMXRXSpeedDown = new System.Windows.Forms.Button();
            this.buttonDMXRXSpeedUp = new System.Windows.Forms.Button();
            this.labelDMXRXSpeedValue = new System.Windows.Forms.Label();
            this.comboBoxDMXTXSpeed = new System.Windows.Forms.ComboBox();
            this.comboBoxultraDMXProMode = new System.Windows.Forms.ComboBox();
            this.comboBoxRDMMode = new System.Windows.Forms.ComboBox();
            this.labelDMXRXThrottle = new System.Windows.Forms.Label();
            this.labelDMXTXMode = new System.Windows.Forms.Label();
            this.labelRDMMode = new System.Windows.Forms.Label();
            this.labelProMode = new System.Windows.Forms.Label();
            this.textBoxFWminor = new System.Windows.Forms.TextBox();
            this.textBoxFWmajor = new System.Windows.Forms.TextBox();
            this.labelFWminor = new System.Windows.Forms.Label();
            this.labelFWmajor = new System.Windows.Forms.Label();
            this.ButtonSetUID = new System.Windows.Forms.Button();
            this.buttonUSBRetryCountDown = new System.Windows.Forms.Button();
            this.buttonUSBRetryCountUp = new System.Windows.Forms.Button();
            this.ButtonApplyAdvanced = new System.Windows.Forms.Button();
            this.labelUSBRetryCountValue = new System.Windows.Forms.Label();
            this.trackBarUSBRetryCount = new System.Windows.Forms.TrackBar();
            this.labelUSBRetryCount = new System.Windows.Forms.Label();
            this.labelUID = new System.Windows.Forms.Label();
            this.textBoxUID = new System.Windows.Forms.TextBox();
            this.trackBarDMXRXSpeed = new System.Windows.Forms.TrackBar();
            this.tabPageParameters = new System.Windows.Forms.TabPage();
            this.buttonMarkAfterBreakTimeUp = new System.Windows.Forms.Button();
            this.buttonBreakTimeUp = new System.Windows.Forms.Button();
            this.buttonMarkAfterBreakTimeDown = new System.Windows.Forms.Button();
            this.buttonBreakTimeDown = new System.Windows.Forms.Button();
            this.buttonOutputRateDown = new System.Windows.Forms.Button();
            this.buttonOutputRateUp = new System.Windows.Forms.Button();
            this.LabelDeviceNameValue = new System.Windows.Forms.Label();
            this.LabelManufacturerValue = new System.Windows.Forms.Label();
            this.LabelSerialNumber = new System.Windows.Forms.Label();
            this.LabelFirmwareVersionValue = new System.Windows.Forms.Label();
            this.LabelFirmwareVersion = new System.Windows.Forms.Label();
            this.LabelSerialNumberValue = new System.Windows.Forms.Label();
            this.LabelManufacturer = new System.Windows.Forms.Label();
            this.LabelDeviceName = new System.Windows.Forms.Label();
            this.labelOutputRateValue = new System.Windows.Forms.Label();
            this.trackBarOutputRate = new System.Windows.Forms.TrackBar();
            this.labelDMXMarkAfterBreakTimeValue = new System.Windows.Forms.Label();
            this.trackBarDMXMarkAfterBreakTime = new System.Windows.Forms.TrackBar();
            this.labelDMXMarkAfterBreakTime = new System.Windows.Forms.Label();
            this.labelDMXBreakTimeValue = new System.Windows.Forms.Label();
            this.trackBarDMXBreakTime = new System.Windows.Forms.TrackBar();
            this.LabelDMXBreakTime = new System.Windows.Forms.Label();
            this.LabelDMXOutputRate = new System.Windows.Forms.Label();
            this.ButtonApply = new System.Windows.Forms.Button();
            this.ButtonDefaults = new System.Windows.Forms.Button();
            this.tabControlParameters = new System.Windows.Forms.TabControl();
            this.tabPageFirmware = new System.Windows.Forms.TabPage();
            this.labelSelectFirmwareLabel = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.textBoxOutput = new System.Windows.Forms.TextBox();
            this.buttonUploadFirmware = new System.Windows.Forms.Button();
            this.comboBoxFirmware = new System.Windows.Forms.ComboBox();
            this.labelSerialNumberLabel2 = new System.Windows.Forms.Label();
            this.labelSerialNumberValue2 = new System.Windows.Forms.Label();
            this.labelDeviceNameValue2 = new System.Windows.Forms.Label();
            this.labelFirmwareVersionValue2 = new System.Windows.Forms.Label();
            this.labelFirmwareVersion2Label = new System.Windows.Forms.Label();
            this.labelDeviceName2Label = new System.Windows.Forms.Label();
            this.GroupBoxCOMPort.SuspendLayout();
            this.menuStripTopMenu.SuspendLayout();
            this.tabPageAdvancedParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarUSBRetryCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarDMXRXSpeed)).BeginInit();
            this.tabPageParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarOutputRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarDMXMarkAfterBreakTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarDMXBreakTime)).BeginInit();
            this.tabControlParameters.SuspendLayout();
            this.tabPageFirmware.SuspendLayout();
            this.SuspendLayout();
            // 
            // GroupBoxCOMPort
            // 
            this.GroupBoxCOMPort.Controls.Add(this.ButtonRefresh);
            this.GroupBoxCOMPort.Controls.Add(this.labelRX);
            this.GroupBoxCOMPort.Controls.Add(this.labelTX);
            this.GroupBoxCOMPort.Controls.Add(this.ComboBoxCOMPort);
            this.GroupBoxCOMPort.Controls.Add(this.ButtonDetect);
            this.GroupBoxCOMPort.Location = new System.Drawing.Point(14, 27);
            this.GroupBoxCOMPort.Name = "GroupBoxCOMPort";
            this.GroupBoxCOMPort.Size = new System.Drawing.Size(292, 51);
            this.GroupBoxCOMPort.TabIndex = 4;
            this.GroupBoxCOMPort.TabStop = false;
            this.GroupBoxCOMPort.Text = "COM Port";
            // 
            // ButtonRefresh
            // 
            this.ButtonRefresh.Location = new System.Drawing.Point(169, 18);
            this.ButtonRefresh.Name = "ButtonRefresh";
            this.ButtonRefresh.Size = new System.Drawing.Size(54, 21);
            this.ButtonRefresh.TabIndex = 4;
            this.ButtonRefresh.Text = "Refresh";
            this.ButtonRefresh.UseVisualStyleBackColor = true;
            this.ButtonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
            // 
            // labelRX
            // 
            this.labelRX.AutoSize = true;
            this.labelRX.BackColor = System.Drawing.Color.Black;
            this.labelRX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRX.ForeColor = System.Drawing.Color.Lime;
            this.labelRX.Location = new System.Drawing.Point(139, 12);
            this.labelRX.Name = "labelRX";
            this.labelRX.Size = new System.Drawing.Size(24, 13);
            this.labelRX.TabIndex = 3;
            this.labelRX.Text = "RX";
            this.labelRX.Visible = false;
            // 
            // labelTX
            // 
            this.labelTX.AutoSize = true;
            this.labelTX.BackColor = System.Drawing.Color.Black;
            this.labelTX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTX.ForeColor = System.Drawing.Color.Lime;
            this.labelTX.Location = new System.Drawing.Point(139, 30);
            this.labelTX.Name = "labelTX";
            this.labelTX.Size = new System.Drawing.Size(23, 13);
            this.labelTX.TabIndex = 2;
            this.labelTX.Text = "TX";
            this.labelTX.Visible = false;
            // 
            // ComboBoxCOMPort
            // 
            this.ComboBoxCOMPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxCOMPort.FormattingEnabled = true;
            this.ComboBoxCOMPort.Location = new System.Drawing.Point(18, 18);
            this.ComboBoxCOMPort.Name = "ComboBoxCOMPort";
            this.ComboBoxCOMPort.Size = new System.Drawing.Size(115, 21);
            this.ComboBoxCOMPort.TabIndex = 0;
            this.ComboBoxCOMPort.SelectedIndexChanged += new System.EventHandler(this.ComboBoxCOMPort_SelectedIndexChanged);
            // 
            // ButtonDetect
            // 
            this.ButtonDetect.Location = new System.Drawing.Point(227, 18);
            this.ButtonDetect.Name = "ButtonDetect";
            this.ButtonDetect.Size = new System.Drawing.Size(54, 21);
            this.ButtonDetect.TabIndex = 1;
            this.ButtonDetect.Text = "Detect";
            this.ButtonDetect.UseVisualStyleBackColor = true;
            this.ButtonDetect.Click += new System.EventHandler(this.ButtonDetect_Click);
            // 
            // menuStripTopMenu
            // 
            this.menuStripTopMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.viewToolStripMenuItem});
            this.menuStripTopMenu.Location = new System.Drawing.Point(0, 0);
            this.menuStripTopMenu.Name = "menuStripTopMenu";
            this.menuStripTopMenu.Size = new System.Drawing.Size(318, 24);
            this.menuStripTopMenu.TabIndex = 9;
            this.menuStripTopMenu.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(92, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem,
            this.dMXDisplayToolStripMenuItem,
            this.toolStripSeparator1});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.viewToolStripMenuItem.Text = "View";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // dMXDisplayToolStripMenuItem
            // 
            this.dMXDisplayToolStripMenuItem.Name = "dMXDisplayToolStripMenuItem";
            this.dMXDisplayToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.dMXDisplayToolStripMenuItem.Text = "DMX Display";
            this.dMXDisplayToolStripMenuItem.Click += new System.EventHandler(this.dMXDisplayToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(138, 6);
            // 
            // tabPageAdvancedParameters
            // 
            this.tabPageAdvancedParameters.Controls.Add(this.buttonDMXRXSpeedDown);
            this.tabPageAdvancedParameters.Controls.Add(this.buttonDMXRXSpeedUp);
            this.tabPageAdvancedParameters.Controls.Add(this.labelDMXRXSpeedValue);
            this.tabPageAdvancedParameters.Controls.Add(this.comboBoxDMXTXSpeed);
            this.tabPageAdvancedParameters.Controls.Add(this.comboBoxultraDMXProMode);
            this.tabPageAdvancedParameters.Controls.Add(this.comboBoxRDMMode);
            this.tabPageAdvancedParameters.Controls.Add(this.labelDMXRXThrottle);
            this.tabPageAdvancedParameters.Controls.Add(this.labelDMXTXMode);
            this.tabPageAdvancedParameters.Controls.Add(this.labelRDMMode);
            this.tabPageAdvancedParameters.Controls.Add(this.labelProMode);
            this.tabPageAdvancedParameters.Controls.Add(this.textBoxFWminor);
            this.tabPageAdvancedParameters.Controls.Add(this.textBoxFWmajor);
            this.tabPageAdvancedParameters.Controls.Add(this.labelFWminor);
            this.tabPageAdvancedParameters.Controls.Add(this.labelFWmajor);
            this.tabPageAdvancedParameters.Controls.Add(this.ButtonSetUID);
            this.tabPageAdvancedParameters.Controls.Add(this.buttonUSBRetryCountDown);
            this.tabPageAdvancedParameters.Controls.Add(this.buttonUSBRetryCountUp);
            this.tabPageAdvancedParameters.Controls.Add(this.ButtonApplyAdvanced);
            this.tabPageAdvancedParameters.Controls.Add(this.labelUSBRetryCountValue);
            this.tabPageAdvancedParameters.Controls.Add(this.trackBarUSBRetryCount);
            this.tabPageAdvancedParameters.Controls.Add(this.labelUSBRetryCount);
            this.tabPageAdvancedParameters.Controls.Add(this.labelUID);
            this.tabPageAdvancedParameters.Controls.Add(this.textBoxUID);
            this.tabPageAdvancedParameters.Controls.Add(this.trackBarDMXRXSpeed);
            this.tabPageAdvancedParameters.Location = new System.Drawing.Point(4, 22);
            this.tabPageAdvancedParameters.Name = "tabPageAdvancedParameters";
            this.tabPageAdvancedParameters.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAdvancedParameters.Size = new System.Drawing.Size(284, 237);
            this.tabPageAdvancedParameters.TabIndex = 1;
            this.tabPageAdvancedParameters.Text = "Advanced";
            this.tabPageAdvancedParameters.UseVisualStyleBackColor = true;
            // 
            // buttonDMXRXSpeedDown
            // 
            this.buttonDMXRXSpeedDown.Location = new System.Drawing.Point(106, 182);
            this.buttonDMXRXSpeedDown.Name = "buttonDMXRXSpeedDown";
            this.buttonDMXRXSpeedDown.Size = new System.Drawing.Size(14, 22);
            this.buttonDMXRXSpeedDown.TabIndex = 62;
            this.buttonDMXRXSpeedDown.Text = "-";
            this.buttonDMXRXSpeedDown.UseVisualStyleBackColor = true;
            this.buttonDMXRXSpeedDown.Click += new System.EventHandler(this.buttonDMXRXSpeedDown_Click);
            // 
            // buttonDMXRXSpeedUp
            // 
            this.buttonDMXRXSpeedUp.Location = new System.Drawing.Point(224, 182);
            this.buttonDMXRXSpeedUp.Name = "buttonDMXRXSpeedUp";
            this.buttonDMXRXSpeedUp.Size = new System.Drawing.Size(14, 22);
            this.buttonDMXRXSpeedUp.TabIndex = 63;
            this.buttonDMXRXSpeedUp.Text = "+";
            this.buttonDMXRXSpeedUp.UseVisualStyleBackColor = true;
            this.buttonDMXRXSpeedUp.Click += new System.EventHandler(this.buttonDMXRXSpeedUp_Click);
            // 
            // labelDMXRXSpeedValue
            // 
            this.labelDMXRXSpeedValue.AutoSize = true;
            this.labelDMXRXSpeedValue.Location = new System.Drawing.Point(242, 186);
            this.labelDMXRXSpeedValue.Name = "labelDMXRXSpeedValue";
            this.labelDMXRXSpeedValue.Size = new System.Drawing.Size(19, 13);
            this.labelDMXRXSpeedValue.TabIndex = 61;
            this.labelDMXRXSpeedValue.Text = "10";
            // 
            // comboBoxDMXTXSpeed
            // 
            this.comboBoxDMXTXSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDMXTXSpeed.FormattingEnabled = true;
            this.comboBoxDMXTXSpeed.Items.AddRange(new object[] {
            "Normal",
            "Maximum Compatibility",
            "Extended Break/MAB",
            "Half Output Rate",
            "Half Output Rate + Extended Break/MAB",
            "2x Output Rate",
            "Ultra Fast Update"});
            this.comboBoxDMXTXSpeed.Location = new System.Drawing.Point(105, 155);
            this.comboBoxDMXTXSpeed.Name = "comboBoxDMXTXSpeed";
            this.comboBoxDMXTXSpeed.Size = new System.Drawing.Size(131, 21);
            this.comboBoxDMXTXSpeed.TabIndex = 59;
            // 
            // comboBoxultraDMXProMode
            // 
            this.comboBoxultraDMXProMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxultraDMXProMode.FormattingEnabled = true;
            this.comboBoxultraDMXProMode.Items.AddRange(new object[] {
            "Standard",
            "Splitter"});
            this.comboBoxultraDMXProMode.Location = new System.Drawing.Point(105, 107);
            this.comboBoxultraDMXProMode.Name = "comboBoxultraDMXProMode";
            this.comboBoxultraDMXProMode.Size = new System.Drawing.Size(132, 21);
            this.comboBoxultraDMXProMode.TabIndex = 58;
            // 
            // comboBoxRDMMode
            // 
            this.comboBoxRDMMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRDMMode.FormattingEnabled = true;
            this.comboBoxRDMMode.Items.AddRange(new object[] {
            "Standard (Dormerel)",
            "RDM Responder",
            "16x RDM Responder"});
            this.comboBoxRDMMode.Location = new System.Drawing.Point(105, 131);
            this.comboBoxRDMMode.Name = "comboBoxRDMMode";
            this.comboBoxRDMMode.Size = new System.Drawing.Size(131, 21);
            this.comboBoxRDMMode.TabIndex = 57;
            // 
            // labelDMXRXThrottle
            // 
            this.labelDMXRXThrottle.AutoSize = true;
            this.labelDMXRXThrottle.Location = new System.Drawing.Point(3, 187);
            this.labelDMXRXThrottle.Name = "labelDMXRXThrottle";
            this.labelDMXRXThrottle.Size = new System.Drawing.Size(88, 13);
            this.labelDMXRXThrottle.TabIndex = 55;
            this.labelDMXRXThrottle.Text = "DMX RX Throttle";
            // 
            // labelDMXTXMode
            // 
            this.labelDMXTXMode.AutoSize = true;
            this.labelDMXTXMode.Location = new System.Drawing.Point(3, 161);
            this.labelDMXTXMode.Name = "labelDMXTXMode";
            this.labelDMXTXMode.Size = new System.Drawing.Size(78, 13);
            this.labelDMXTXMode.TabIndex = 53;
            this.labelDMXTXMode.Text = "DMX TX Mode";
            // 
            // labelRDMMode
            // 
            this.labelRDMMode.AutoSize = true;
            this.labelRDMMode.Location = new System.Drawing.Point(3, 137);
            this.labelRDMMode.Name = "labelRDMMode";
            this.labelRDMMode.Size = new System.Drawing.Size(62, 13);
            this.labelRDMMode.TabIndex = 51;
            this.labelRDMMode.Text = "RDM Mode";
            // 
            // labelProMode
            // 
            this.labelProMode.AutoSize = true;
            this.labelProMode.Location = new System.Drawing.Point(3, 113);
            this.labelProMode.Name = "labelProMode";
            this.labelProMode.Size = new System.Drawing.Size(100, 13);
            this.labelProMode.TabIndex = 49;
            this.labelProMode.Text = "ultraDMX Pro Mode";
            // 
            // textBoxFWminor
            // 
            this.textBoxFWminor.Location = new System.Drawing.Point(105, 84);
            this.textBoxFWminor.Name = "textBoxFWminor";
            this.textBoxFWminor.Size = new System.Drawing.Size(105, 20);
            this.textBoxFWminor.TabIndex = 48;
            // 
            // textBoxFWmajor
            // 
            this.textBoxFWmajor.Location = new System.Drawing.Point(105, 60);
            this.textBoxFWmajor.Name = "textBoxFWmajor";
            this.textBoxFWmajor.Size = new System.Drawing.Size(105, 20);
            this.textBoxFWmajor.TabIndex = 47;
            // 
            // labelFWminor
            // 
            this.labelFWminor.AutoSize = true;
            this.labelFWminor.Location = new System.Drawing.Point(3, 89);
            this.labelFWminor.Name = "labelFWminor";
            this.labelFWminor.Size = new System.Drawing.Size(90, 13);
            this.labelFWminor.TabIndex = 46;
            this.labelFWminor.Text = "Label 3 FW minor";
            // 
            // labelFWmajor
            // 
            this.labelFWmajor.AutoSize = true;
            this.labelFWmajor.Location = new System.Drawing.Point(3, 64);
            this.labelFWmajor.Name = "labelFWmajor";
            this.labelFWmajor.Size = new System.Drawing.Size(90, 13);
            this.labelFWmajor.TabIndex = 45;
            this.labelFWmajor.Text = "Label 3 FW major";
            // 
            // ButtonSetUID
            // 
            this.ButtonSetUID.Location = new System.Drawing.Point(60, 207);
            this.ButtonSetUID.Name = "ButtonSetUID";
            this.ButtonSetUID.Size = new System.Drawing.Size(87, 24);
            this.ButtonSetUID.TabIndex = 44;
            this.ButtonSetUID.Text = "Set UID";
            this.ButtonSetUID.UseVisualStyleBackColor = true;
            this.ButtonSetUID.Visible = false;
            this.ButtonSetUID.Click += new System.EventHandler(this.ButtonSetUID_Click);
            // 
            // buttonUSBRetryCountDown
            // 
            this.buttonUSBRetryCountDown.Location = new System.Drawing.Point(106, 12);
            this.buttonUSBRetryCountDown.Name = "buttonUSBRetryCountDown";
            this.buttonUSBRetryCountDown.Size = new System.Drawing.Size(14, 22);
            this.buttonUSBRetryCountDown.TabIndex = 42;
            this.buttonUSBRetryCountDown.Text = "-";
            this.buttonUSBRetryCountDown.UseVisualStyleBackColor = true;
            this.buttonUSBRetryCountDown.Click += new System.EventHandler(this.buttonUSBRetryCountDown_Click);
            // 
            // buttonUSBRetryCountUp
            // 
            this.buttonUSBRetryCountUp.Location = new System.Drawing.Point(224, 12);
            this.buttonUSBRetryCountUp.Name = "buttonUSBRetryCountUp";
            this.buttonUSBRetryCountUp.Size = new System.Drawing.Size(14, 22);
            this.buttonUSBRetryCountUp.TabIndex = 41;
            this.buttonUSBRetryCountUp.Text = "+";
            this.buttonUSBRetryCountUp.UseVisualStyleBackColor = true;
            this.buttonUSBRetryCountUp.Click += new System.EventHandler(this.buttonUSBRetryCountUp_Click);
            // 
            // ButtonApplyAdvanced
            // 
            this.ButtonApplyAdvanced.Location = new System.Drawing.Point(191, 207);
            this.ButtonApplyAdvanced.Name = "ButtonApplyAdvanced";
            this.ButtonApplyAdvanced.Size = new System.Drawing.Size(87, 24);
            this.ButtonApplyAdvanced.TabIndex = 16;
            this.ButtonApplyAdvanced.Text = "Apply";
            this.ButtonApplyAdvanced.UseVisualStyleBackColor = true;
            this.ButtonApplyAdvanced.Click += new System.EventHandler(this.buttonApplyAdvanced_Click);
            // 
            // labelUSBRetryCountValue
            // 
            this.labelUSBRetryCountValue.AutoSize = true;
            this.labelUSBRetryCountValue.Location = new System.Drawing.Point(242, 17);
            this.labelUSBRetryCountValue.Name = "labelUSBRetryCountValue";
            this.labelUSBRetryCountValue.Size = new System.Drawing.Size(19, 13);
            this.labelUSBRetryCountValue.TabIndex = 15;
            this.labelUSBRetryCountValue.Text = "10";
            // 
            // trackBarUSBRetryCount
            // 
            this.trackBarUSBRetryCount.AutoSize = false;
            this.trackBarUSBRetryCount.LargeChange = 1;
            this.trackBarUSBRetryCount.Location = new System.Drawing.Point(115, 12);
            this.trackBarUSBRetryCount.Maximum = 255;
            this.trackBarUSBRetryCount.Name = "trackBarUSBRetryCount";
            this.trackBarUSBRetryCount.Size = new System.Drawing.Size(114, 22);
            this.trackBarUSBRetryCount.TabIndex = 14;
            this.trackBarUSBRetryCount.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarUSBRetryCount.ValueChanged += new System.EventHandler(this.trackBarUSBRetryCount_ValueChanged);
            // 
            // labelUSBRetryCount
            // 
            this.labelUSBRetryCount.AutoSize = true;
            this.labelUSBRetryCount.Location = new System.Drawing.Point(3, 17);
            this.labelUSBRetryCount.Name = "labelUSBRetryCount";
            this.labelUSBRetryCount.Size = new System.Drawing.Size(88, 13);
            this.labelUSBRetryCount.TabIndex = 9;
            this.labelUSBRetryCount.Text = "USB Retry Count";
            // 
            // labelUID
            // 
            this.labelUID.AutoSize = true;
            this.labelUID.Location = new System.Drawing.Point(3, 40);
            this.labelUID.Name = "labelUID";
            this.labelUID.Size = new System.Drawing.Size(26, 13);
            this.labelUID.TabIndex = 11;
            this.labelUID.Text = "UID";
            // 
            // textBoxUID
            // 
            this.textBoxUID.Location = new System.Drawing.Point(105, 37);
            this.textBoxUID.Name = "textBoxUID";
            this.textBoxUID.ReadOnly = true;
            this.textBoxUID.Size = new System.Drawing.Size(105, 20);
            this.textBoxUID.TabIndex = 10;
            // 
            // trackBarDMXRXSpeed
            // 
            this.trackBarDMXRXSpeed.AutoSize = false;
            this.trackBarDMXRXSpeed.LargeChange = 1;
            this.trackBarDMXRXSpeed.Location = new System.Drawing.Point(115, 183);
            this.trackBarDMXRXSpeed.Maximum = 255;
            this.trackBarDMXRXSpeed.Name = "trackBarDMXRXSpeed";
            this.trackBarDMXRXSpeed.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.trackBarDMXRXSpeed.Size = new System.Drawing.Size(114, 22);
            this.trackBarDMXRXSpeed.TabIndex = 60;
            this.trackBarDMXRXSpeed.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarDMXRXSpeed.ValueChanged += new System.EventHandler(this.trackBarDMXRXSpeed_ValueChanged);
            // 
            // tabPageParameters
            // 
            this.tabPageParameters.Controls.Add(this.buttonMarkAfterBreakTimeUp);
            this.tabPageParameters.Controls.Add(this.buttonBreakTimeUp);
            this.tabPageParameters.Controls.Add(this.buttonMarkAfterBreakTimeDown);
            this.tabPageParameters.Controls.Add(this.buttonBreakTimeDown);
            this.tabPageParameters.Controls.Add(this.buttonOutputRateDown);
            this.tabPageParameters.Controls.Add(this.buttonOutputRateUp);
            this.tabPageParameters.Controls.Add(this.LabelDeviceNameValue);
            this.tabPageParameters.Controls.Add(this.LabelManufacturerValue);
            this.tabPageParameters.Controls.Add(this.LabelSerialNumber);
            this.tabPageParameters.Controls.Add(this.LabelFirmwareVersionValue);
            this.tabPageParameters.Controls.Add(this.LabelFirmwareVersion);
            this.tabPageParameters.Controls.Add(this.LabelSerialNumberValue);
            this.tabPageParameters.Controls.Add(this.LabelManufacturer);
            this.tabPageParameters.Controls.Add(this.LabelDeviceName);
            this.tabPageParameters.Controls.Add(this.labelOutputRateValue);
            this.tabPageParameters.Controls.Add(this.trackBarOutputRate);
            this.tabPageParameters.Controls.Add(this.labelDMXMarkAfterBreakTimeValue);
            this.tabPageParameters.Controls.Add(this.trackBarDMXMarkAfterBreakTime);
            this.tabPageParameters.Controls.Add(this.labelDMXMarkAfterBreakTime);
            this.tabPageParameters.Controls.Add(this.labelDMXBreakTimeValue);
            this.tabPageParameters.Controls.Add(this.trackBarDMXBreakTime);
            this.tabPageParameters.Controls.Add(this.LabelDMXBreakTime);
            this.tabPageParameters.Controls.Add(this.LabelDMXOutputRate);
            this.tabPageParameters.Controls.Add(this.ButtonApply);
            this.tabPageParameters.Controls.Add(this.ButtonDefaults);
            this.tabPageParameters.Location = new System.Drawing.Point(4, 22);
            this.tabPageParameters.Name = "tabPageParameters";
            this.tabPageParameters.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageParameters.Size = new System.Drawing.Size(284, 237);
            this.tabPageParameters.TabIndex = 0;
            this.tabPageParameters.Text = "Parameters";
            this.tabPageParameters.UseVisualStyleBackColor = true;
            // 
            // buttonMarkAfterBreakTimeUp
            // 
            this.buttonMarkAfterBreakTimeUp.Location = new System.Drawing.Point(224, 174);
            this.buttonMarkAfterBreakTimeUp.Name = "buttonMarkAfterBreakTimeUp";
            this.buttonMarkAfterBreakTimeUp.Size = new System.Drawing.Size(14, 22);
            this.buttonMarkAfterBreakTimeUp.TabIndex = 44;
            this.buttonMarkAfterBreakTimeUp.Text = "+";
            this.buttonMarkAfterBreakTimeUp.UseVisualStyleBackColor = true;
            this.buttonMarkAfterBreakTimeUp.Click += new System.EventHandler(this.buttonMarkAfterBreakTimeUp_Click);
            // 
            // buttonBreakTimeUp
            // 
            this.buttonBreakTimeUp.Location = new System.Drawing.Point(224, 147);
            this.buttonBreakTimeUp.Name = "buttonBreakTimeUp";
            this.buttonBreakTimeUp.Size = new System.Drawing.Size(14, 22);
            this.buttonBreakTimeUp.TabIndex = 43;
            this.buttonBreakTimeUp.Text = "+";
            this.buttonBreakTimeUp.UseVisualStyleBackColor = true;
            this.buttonBreakTimeUp.Click += new System.EventHandler(this.buttonBreakTimeUp_Click);
            // 
            // buttonMarkAfterBreakTimeDown
            // 
            this.buttonMarkAfterBreakTimeDown.Location = new System.Drawing.Point(106, 174);
            this.buttonMarkAfterBreakTimeDown.Name = "buttonMarkAfterBreakTimeDown";
            this.buttonMarkAfterBreakTimeDown.Size = new System.Drawing.Size(14, 22);
            this.buttonMarkAfterBreakTimeDown.TabIndex = 42;
            this.buttonMarkAfterBreakTimeDown.Text = "-";
            this.buttonMarkAfterBreakTimeDown.UseVisualStyleBackColor = true;
            this.buttonMarkAfterBreakTimeDown.Click += new System.EventHandler(this.buttonMarkAfterBreakTimeDown_Click);
            // 
            // buttonBreakTimeDown
            // 
            this.buttonBreakTimeDown.Location = new System.Drawing.Point(106, 147);
            this.buttonBreakTimeDown.Name = "buttonBreakTimeDown";
            this.buttonBreakTimeDown.Size = new System.Drawing.Size(14, 22);
            this.buttonBreakTimeDown.TabIndex = 41;
            this.buttonBreakTimeDown.Text = "-";
            this.buttonBreakTimeDown.UseVisualStyleBackColor = true;
            this.buttonBreakTimeDown.Click += new System.EventHandler(this.buttonBreakTimeDown_Click);
            // 
            // buttonOutputRateDown
            // 
            this.buttonOutputRateDown.Location = new System.Drawing.Point(106, 119);
            this.buttonOutputRateDown.Name = "buttonOutputRateDown";
            this.buttonOutputRateDown.Size = new System.Drawing.Size(14, 22);
            this.buttonOutputRateDown.TabIndex = 40;
            this.buttonOutputRateDown.Text = "-";
            this.buttonOutputRateDown.UseVisualStyleBackColor = true;
            this.buttonOutputRateDown.Click += new System.EventHandler(this.buttonOutputRateDown_Click);
            // 
            // buttonOutputRateUp
            // 
            this.buttonOutputRateUp.Location = new System.Drawing.Point(224, 120);
            this.buttonOutputRateUp.Name = "buttonOutputRateUp";
            this.buttonOutputRateUp.Size = new System.Drawing.Size(14, 22);
            this.buttonOutputRateUp.TabIndex = 39;
            this.buttonOutputRateUp.Text = "+";
            this.buttonOutputRateUp.UseVisualStyleBackColor = true;
            this.buttonOutputRateUp.Click += new System.EventHandler(this.buttonOutputRateUp_Click);
            // 
            // LabelDeviceNameValue
            // 
            this.LabelDeviceNameValue.AutoSize = true;
            this.LabelDeviceNameValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelDeviceNameValue.Location = new System.Drawing.Point(105, 98);
            this.LabelDeviceNameValue.Name = "LabelDeviceNameValue";
            this.LabelDeviceNameValue.Size = new System.Drawing.Size(74, 13);
            this.LabelDeviceNameValue.TabIndex = 38;
            this.LabelDeviceNameValue.Text = "USB DMX 1";
            // 
            // LabelManufacturerValue
            // 
            this.LabelManufacturerValue.AutoSize = true;
            this.LabelManufacturerValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelManufacturerValue.Location = new System.Drawing.Point(105, 71);
            this.LabelManufacturerValue.Name = "LabelManufacturerValue";
            this.LabelManufacturerValue.Size = new System.Drawing.Size(63, 13);
            this.LabelManufacturerValue.TabIndex = 37;
            this.LabelManufacturerValue.Text = "DMX King";
            // 
            // LabelSerialNumber
            // 
            this.LabelSerialNumber.AutoSize = true;
            this.LabelSerialNumber.Location = new System.Drawing.Point(11, 17);
            this.LabelSerialNumber.Name = "LabelSerialNumber";
            this.LabelSerialNumber.Size = new System.Drawing.Size(73, 13);
            this.LabelSerialNumber.TabIndex = 31;
            this.LabelSerialNumber.Text = "Serial Number";
            // 
            // LabelFirmwareVersionValue
            // 
            this.LabelFirmwareVersionValue.AutoSize = true;
            this.LabelFirmwareVersionValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelFirmwareVersionValue.Location = new System.Drawing.Point(105, 44);
            this.LabelFirmwareVersionValue.Name = "LabelFirmwareVersionValue";
            this.LabelFirmwareVersionValue.Size = new System.Drawing.Size(33, 13);
            this.LabelFirmwareVersionValue.TabIndex = 36;
            this.LabelFirmwareVersionValue.Text = "V0.0";
            // 
            // LabelFirmwareVersion
            // 
            this.LabelFirmwareVersion.AutoSize = true;
            this.LabelFirmwareVersion.Location = new System.Drawing.Point(11, 44);
            this.LabelFirmwareVersion.Name = "LabelFirmwareVersion";
            this.LabelFirmwareVersion.Size = new System.Drawing.Size(87, 13);
            this.LabelFirmwareVersion.TabIndex = 32;
            this.LabelFirmwareVersion.Text = "Firmware Version";
            // 
            // LabelSerialNumberValue
            // 
            this.LabelSerialNumberValue.AutoSize = true;
            this.LabelSerialNumberValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelSerialNumberValue.Location = new System.Drawing.Point(105, 17);
            this.LabelSerialNumberValue.Name = "LabelSerialNumberValue";
            this.LabelSerialNumberValue.Size = new System.Drawing.Size(63, 13);
            this.LabelSerialNumberValue.TabIndex = 35;
            this.LabelSerialNumberValue.Text = "00000000";
            // 
            // LabelManufacturer
            // 
            this.LabelManufacturer.AutoSize = true;
            this.LabelManufacturer.Location = new System.Drawing.Point(11, 71);
            this.LabelManufacturer.Name = "LabelManufacturer";
            this.LabelManufacturer.Size = new System.Drawing.Size(70, 13);
            this.LabelManufacturer.TabIndex = 33;
            this.LabelManufacturer.Text = "Manufacturer";
            // 
            // LabelDeviceName
            // 
            this.LabelDeviceName.AutoSize = true;
            this.LabelDeviceName.Location = new System.Drawing.Point(11, 98);
            this.LabelDeviceName.Name = "LabelDeviceName";
            this.LabelDeviceName.Size = new System.Drawing.Size(72, 13);
            this.LabelDeviceName.TabIndex = 34;
            this.LabelDeviceName.Text = "Device Name";
            // 
            // labelOutputRateValue
            // 
            this.labelOutputRateValue.AutoSize = true;
            this.labelOutputRateValue.Location = new System.Drawing.Point(242, 125);
            this.labelOutputRateValue.Name = "labelOutputRateValue";
            this.labelOutputRateValue.Size = new System.Drawing.Size(32, 13);
            this.labelOutputRateValue.TabIndex = 22;
            this.labelOutputRateValue.Text = "40Hz";
            // 
            // trackBarOutputRate
            // 
            this.trackBarOutputRate.AutoSize = false;
            this.trackBarOutputRate.LargeChange = 1;
            this.trackBarOutputRate.Location = new System.Drawing.Point(115, 119);
            this.trackBarOutputRate.Maximum = 40;
            this.trackBarOutputRate.Minimum = 1;
            this.trackBarOutputRate.Name = "trackBarOutputRate";
            this.trackBarOutputRate.Size = new System.Drawing.Size(114, 22);
            this.trackBarOutputRate.TabIndex = 21;
            this.trackBarOutputRate.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarOutputRate.Value = 40;
            this.trackBarOutputRate.ValueChanged += new System.EventHandler(this.trackBarOutputRate_ValueChanged);
            // 
            // labelDMXMarkAfterBreakTimeValue
            // 
            this.labelDMXMarkAfterBreakTimeValue.AutoSize = true;
            this.labelDMXMarkAfterBreakTimeValue.Location = new System.Drawing.Point(242, 179);
            this.labelDMXMarkAfterBreakTimeValue.Name = "labelDMXMarkAfterBreakTimeValue";
            this.labelDMXMarkAfterBreakTimeValue.Size = new System.Drawing.Size(19, 13);
            this.labelDMXMarkAfterBreakTimeValue.TabIndex = 20;
            this.labelDMXMarkAfterBreakTimeValue.Text = "10";
            // 
            // trackBarDMXMarkAfterBreakTime
            // 
            this.trackBarDMXMarkAfterBreakTime.AutoSize = false;
            this.trackBarDMXMarkAfterBreakTime.LargeChange = 1;
            this.trackBarDMXMarkAfterBreakTime.Location = new System.Drawing.Point(115, 174);
            this.trackBarDMXMarkAfterBreakTime.Maximum = 127;
            this.trackBarDMXMarkAfterBreakTime.Minimum = 1;
            this.trackBarDMXMarkAfterBreakTime.Name = "trackBarDMXMarkAfterBreakTime";
            this.trackBarDMXMarkAfterBreakTime.Size = new System.Drawing.Size(114, 22);
            this.trackBarDMXMarkAfterBreakTime.TabIndex = 19;
            this.trackBarDMXMarkAfterBreakTime.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarDMXMarkAfterBreakTime.Value = 1;
            this.trackBarDMXMarkAfterBreakTime.ValueChanged += new System.EventHandler(this.trackBarDMXMarkAfterBreakTime_ValueChanged);
            // 
            // labelDMXMarkAfterBreakTime
            // 
            this.labelDMXMarkAfterBreakTime.AutoSize = true;
            this.labelDMXMarkAfterBreakTime.Location = new System.Drawing.Point(11, 179);
            this.labelDMXMarkAfterBreakTime.Name = "labelDMXMarkAfterBreakTime";
            this.labelDMXMarkAfterBreakTime.Size = new System.Drawing.Size(87, 13);
            this.labelDMXMarkAfterBreakTime.TabIndex = 18;
            this.labelDMXMarkAfterBreakTime.Text = "Mark After Break";
            // 
            // labelDMXBreakTimeValue
            // 
            this.labelDMXBreakTimeValue.AutoSize = true;
            this.labelDMXBreakTimeValue.Location = new System.Drawing.Point(242, 152);
            this.labelDMXBreakTimeValue.Name = "labelDMXBreakTimeValue";
            this.labelDMXBreakTimeValue.Size = new System.Drawing.Size(19, 13);
            this.labelDMXBreakTimeValue.TabIndex = 17;
            this.labelDMXBreakTimeValue.Text = "10";
            // 
            // trackBarDMXBreakTime
            // 
            this.trackBarDMXBreakTime.AutoSize = false;
            this.trackBarDMXBreakTime.LargeChange = 1;
            this.trackBarDMXBreakTime.Location = new System.Drawing.Point(115, 147);
            this.trackBarDMXBreakTime.Maximum = 127;
            this.trackBarDMXBreakTime.Minimum = 9;
            this.trackBarDMXBreakTime.Name = "trackBarDMXBreakTime";
            this.trackBarDMXBreakTime.Size = new System.Drawing.Size(114, 22);
            this.trackBarDMXBreakTime.TabIndex = 16;
            this.trackBarDMXBreakTime.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarDMXBreakTime.Value = 9;
            this.trackBarDMXBreakTime.ValueChanged += new System.EventHandler(this.trackBarDMXBreakTime_ValueChanged);
            // 
            // LabelDMXBreakTime
            // 
            this.LabelDMXBreakTime.AutoSize = true;
            this.LabelDMXBreakTime.Location = new System.Drawing.Point(11, 152);
            this.LabelDMXBreakTime.Name = "LabelDMXBreakTime";
            this.LabelDMXBreakTime.Size = new System.Drawing.Size(61, 13);
            this.LabelDMXBreakTime.TabIndex = 15;
            this.LabelDMXBreakTime.Text = "Break Time";
            // 
            // LabelDMXOutputRate
            // 
            this.LabelDMXOutputRate.AutoSize = true;
            this.LabelDMXOutputRate.Location = new System.Drawing.Point(11, 125);
            this.LabelDMXOutputRate.Name = "LabelDMXOutputRate";
            this.LabelDMXOutputRate.Size = new System.Drawing.Size(65, 13);
            this.LabelDMXOutputRate.TabIndex = 14;
            this.LabelDMXOutputRate.Text = "Output Rate";
            // 
            // ButtonApply
            // 
            this.ButtonApply.Location = new System.Drawing.Point(191, 207);
            this.ButtonApply.Name = "ButtonApply";
            this.ButtonApply.Size = new System.Drawing.Size(87, 24);
            this.ButtonApply.TabIndex = 7;
            this.ButtonApply.Text = "Apply";
            this.ButtonApply.UseVisualStyleBackColor = true;
            this.ButtonApply.Click += new System.EventHandler(this.ButtonApply_Click);
            // 
            // ButtonDefaults
            // 
            this.ButtonDefaults.Location = new System.Drawing.Point(97, 207);
            this.ButtonDefaults.Name = "ButtonDefaults";
            this.ButtonDefaults.Size = new System.Drawing.Size(87, 24);
            this.ButtonDefaults.TabIndex = 8;
            this.ButtonDefaults.Text = "Defaults";
            this.ButtonDefaults.UseVisualStyleBackColor = true;
            this.ButtonDefaults.Click += new System.EventHandler(this.ButtonDefaults_Click);
            // 
            // tabControlParameters
            // 
            this.tabControlParameters.Controls.Add(this.tabPageParameters);
            this.tabControlParameters.Controls.Add(this.tabPageAdvancedParameters);
            this.tabControlParameters.Controls.Add(this.tabPageFirmware);
            this.tabControlParameters.Location = new System.Drawing.Point(14, 84);
            this.tabControlParameters.Name = "tabControlParameters";
            this.tabControlParameters.SelectedIndex = 0;
            this.tabControlParameters.Size = new System.Drawing.Size(292, 263);
            this.tabControlParameters.TabIndex = 17;
            // 
            // tabPageFirmware
            // 
            this.tabPageFirmware.Controls.Add(this.labelSelectFirmwareLabel);
            this.tabPageFirmware.Controls.Add(this.progressBar);
            this.tabPageFirmware.Controls.Add(this.textBoxOutput);
            this.tabPageFirmware.Controls.Add(this.buttonUploadFirmware);
            this.tabPageFirmware.Controls.Add(this.comboBoxFirmware);
            this.tabPageFirmware.Controls.Add(this.labelSerialNumberLabel2);
            this.tabPageFirmware.Controls.Add(this.labelSerialNumberValue2);
            this.tabPageFirmware.Controls.Add(this.labelDeviceNameValue2);
            this.tabPageFirmware.Controls.Add(this.labelFirmwareVersionValue2);
            this.tabPageFirmware.Controls.Add(this.labelFirmwareVersion2Label);
            this.tabPageFirmware.Controls.Add(this.labelDeviceName2Label);
            this.tabPageFirmware.Location = new System.Drawing.Point(4, 22);
            this.tabPageFirmware.Name = "tabPageFirmware";
            this.tabPageFirmware.Size = new System.Drawing.Size(284, 237);
            this.tabPageFirmware.TabIndex = 2;
            this.tabPageFirmware.Text = "Firmware";
            this.tabPageFirmware.UseVisualStyleBackColor = true;
            // 
            // labelSelectFirmwareLabel
            // 
            this.labelSelectFirmwareLabel.AutoSize = true;
            this.labelSelectFirmwareLabel.Location = new System.Drawing.Point(11, 97);
            this.labelSelectFirmwareLabel.Name = "labelSelectFirmwareLabel";
            this.labelSelectFirmwareLabel.Size = new System.Drawing.Size(101, 13);
            this.labelSelectFirmwareLabel.TabIndex = 49;
            this.labelSelectFirmwareLabel.Text = "Select Firmware File";
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(8, 177);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(269, 14);
            this.progressBar.Step = 1;
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar.TabIndex = 47;
            // 
            // textBoxOutput
            // 
            this.textBoxOutput.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.textBoxOutput.Location = new System.Drawing.Point(8, 148);
            this.textBoxOutput.Name = "textBoxOutput";
            this.textBoxOutput.ReadOnly = true;
            this.textBoxOutput.Size = new System.Drawing.Size(269, 20);
            this.textBoxOutput.TabIndex = 48;
            this.textBoxOutput.TabStop = false;
            this.textBoxOutput.WordWrap = false;
            // 
            // buttonUploadFirmware
            // 
            this.buttonUploadFirmware.Location = new System.Drawing.Point(82, 209);
            this.buttonUploadFirmware.Name = "buttonUploadFirmware";
            this.buttonUploadFirmware.Size = new System.Drawing.Size(129, 25);
            this.buttonUploadFirmware.TabIndex = 46;
            this.buttonUploadFirmware.Text = "Upload Firmware";
            this.buttonUploadFirmware.UseVisualStyleBackColor = true;
            this.buttonUploadFirmware.Click += new System.EventHandler(this.buttonUploadFirmware_Click);
            // 
            // comboBoxFirmware
            // 
            this.comboBoxFirmware.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFirmware.FormattingEnabled = true;
            this.comboBoxFirmware.Location = new System.Drawing.Point(8, 119);
            this.comboBoxFirmware.Name = "comboBoxFirmware";
            this.comboBoxFirmware.Size = new System.Drawing.Size(269, 21);
            this.comboBoxFirmware.TabIndex = 45;
            // 
            // labelSerialNumberLabel2
            // 
            this.labelSerialNumberLabel2.AutoSize = true;
            this.labelSerialNumberLabel2.Location = new System.Drawing.Point(11, 44);
            this.labelSerialNumberLabel2.Name = "labelSerialNumberLabel2";
            this.labelSerialNumberLabel2.Size = new System.Drawing.Size(73, 13);
            this.labelSerialNumberLabel2.TabIndex = 43;
            this.labelSerialNumberLabel2.Text = "Serial Number";
            // 
            // labelSerialNumberValue2
            // 
            this.labelSerialNumberValue2.AutoSize = true;
            this.labelSerialNumberValue2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSerialNumberValue2.Location = new System.Drawing.Point(138, 44);
            this.labelSerialNumberValue2.Name = "labelSerialNumberValue2";
            this.labelSerialNumberValue2.Size = new System.Drawing.Size(97, 13);
            this.labelSerialNumberValue2.TabIndex = 44;
            this.labelSerialNumberValue2.Text = "6A6B:00000000";
            // 
            // labelDeviceNameValue2
            // 
            this.labelDeviceNameValue2.AutoSize = true;
            this.labelDeviceNameValue2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDeviceNameValue2.Location = new System.Drawing.Point(138, 17);
            this.labelDeviceNameValue2.Name = "labelDeviceNameValue2";
            this.labelDeviceNameValue2.Size = new System.Drawing.Size(74, 13);
            this.labelDeviceNameValue2.TabIndex = 42;
            this.labelDeviceNameValue2.Text = "USB DMX 1";
            // 
            // labelFirmwareVersionValue2
            // 
            this.labelFirmwareVersionValue2.AutoSize = true;
            this.labelFirmwareVersionValue2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFirmwareVersionValue2.Location = new System.Drawing.Point(138, 71);
            this.labelFirmwareVersionValue2.Name = "labelFirmwareVersionValue2";
            this.labelFirmwareVersionValue2.Size = new System.Drawing.Size(33, 13);
            this.labelFirmwareVersionValue2.TabIndex = 41;
            this.labelFirmwareVersionValue2.Text = "V0.0";
            // 
            // labelFirmwareVersion2Label
            // 
            this.labelFirmwareVersion2Label.AutoSize = true;
            this.labelFirmwareVersion2Label.Location = new System.Drawing.Point(11, 71);
            this.labelFirmwareVersion2Label.Name = "labelFirmwareVersion2Label";
            this.labelFirmwareVersion2Label.Size = new System.Drawing.Size(124, 13);
            this.labelFirmwareVersion2Label.TabIndex = 39;
            this.labelFirmwareVersion2Label.Text = "Current Firmware Version";
            // 
            // labelDeviceName2Label
            // 
            this.labelDeviceName2Label.AutoSize = true;
            this.labelDeviceName2Label.Location = new System.Drawing.Point(11, 17);
            this.labelDeviceName2Label.Name = "labelDeviceName2Label";
            this.labelDeviceName2Label.Size = new System.Drawing.Size(72, 13);
            this.labelDeviceName2Label.TabIndex = 40;
            this.labelDeviceName2Label.Text = "Device Name";
            // 
            // FormMainConfiguration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(318, 360);
            this.Controls.Add(this.tabControlParameters);
            this.Controls.Add(this.GroupBoxCOMPort);
            this.Controls.Add(this.menuStripTopMenu);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStripTopMenu;
            this.MaximizeBox = false;
            this.Name = "FormMainConfiguration";
            this.Text = "ultraDMX Configuration v1.7";
            this.Load += new System.EventHandler(this.FormMainConfiguration_Load);
            this.GroupBoxCOMPort.ResumeLayout(false);
            this.GroupBoxCOMPort.PerformLayout();
            this.menuStripTopMenu.ResumeLayout(false);
            this.menuStripTopMenu.PerformLayout();
            this.tabPageAdvancedParameters.ResumeLayout(false);
            this.tabPageAdvancedParameters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarUSBRetryCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarDMXRXSpeed)).EndInit();
            this.tabPageParameters.ResumeLayout(false);
            this.tabPageParameters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarOutputRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarDMXMarkAfterBreakTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarDMXBreakTime)).EndInit();
            this.tabControlParameters.ResumeLayout(false);
            this.tabPageFirmware.ResumeLayout(false);
            this.tabPageFirmware.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        internal System.Windows.Forms.GroupBox GroupBoxCOMPort;
        internal System.Windows.Forms.ComboBox ComboBoxCOMPort;
        internal System.Windows.Forms.Button ButtonDetect;
        private System.Windows.Forms.MenuStrip menuStripTopMenu;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dMXDisplayToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.TabPage tabPageAdvancedParameters;
        internal System.Windows.Forms.Button ButtonApplyAdvanced;
        private System.Windows.Forms.Label labelUSBRetryCountValue;
        private System.Windows.Forms.TrackBar trackBarUSBRetryCount;
        internal System.Windows.Forms.Label labelUSBRetryCount;
        internal System.Windows.Forms.Label labelUID;
        private System.Windows.Forms.TextBox textBoxUID;
        private System.Windows.Forms.TabPage tabPageParameters;
        internal System.Windows.Forms.Label LabelDeviceNameValue;
        internal System.Windows.Forms.Label LabelManufacturerValue;
        internal System.Windows.Forms.Label LabelSerialNumber;
        internal System.Windows.Forms.Label LabelFirmwareVersionValue;
        internal System.Windows.Forms.Label LabelFirmwareVersion;
        internal System.Windows.Forms.Label LabelSerialNumberValue;
        internal System.Windows.Forms.Label LabelManufacturer;
        internal System.Windows.Forms.Label LabelDeviceName;
        private System.Windows.Forms.Label labelOutputRateValue;
        private System.Windows.Forms.TrackBar trackBarOutputRate;
        private System.Windows.Forms.Label labelDMXMarkAfterBreakTimeValue;
        private System.Windows.Forms.TrackBar trackBarDMXMarkAfterBreakTime;
        internal System.Windows.Forms.Label labelDMXMarkAfterBreakTime;
        private System.Windows.Forms.Label labelDMXBreakTimeValue;
        private System.Windows.Forms.TrackBar trackBarDMXBreakTime;
        internal System.Windows.Forms.Label LabelDMXBreakTime;
        internal System.Windows.Forms.Label LabelDMXOutputRate;
        internal System.Windows.Forms.Button ButtonApply;
        internal System.Windows.Forms.Button ButtonDefaults;
        private System.Windows.Forms.TabControl tabControlParameters;
        private System.Windows.Forms.Label labelRX;
        private System.Windows.Forms.Label labelTX;
        internal System.Windows.Forms.Button ButtonRefresh;
        private System.Windows.Forms.Button buttonOutputRateDown;
        private System.Windows.Forms.Button buttonOutputRateUp;
        private System.Windows.Forms.Button buttonMarkAfterBreakTimeUp;
        private System.Windows.Forms.Button buttonBreakTimeUp;
        private System.Windows.Forms.Button buttonMarkAfterBreakTimeDown;
        private System.Windows.Forms.Button buttonBreakTimeDown;
        private System.Windows.Forms.Button buttonUSBRetryCountDown;
        private System.Windows.Forms.Button buttonUSBRetryCountUp;
        internal System.Windows.Forms.Button ButtonSetUID;
        private System.Windows.Forms.TextBox textBoxFWminor;
        private System.Windows.Forms.TextBox textBoxFWmajor;
        internal System.Windows.Forms.Label labelFWminor;
        internal System.Windows.Forms.Label labelFWmajor;
        internal System.Windows.Forms.Label labelProMode;
        internal System.Windows.Forms.Label labelDMXRXThrottle;
        internal System.Windows.Forms.Label labelDMXTXMode;
        internal System.Windows.Forms.Label labelRDMMode;
        private System.Windows.Forms.ComboBox comboBoxRDMMode;
        private System.Windows.Forms.ComboBox comboBoxultraDMXProMode;
        private System.Windows.Forms.ComboBox comboBoxDMXTXSpeed;
        private System.Windows.Forms.TrackBar trackBarDMXRXSpeed;
        private System.Windows.Forms.Label labelDMXRXSpeedValue;
        private System.Windows.Forms.Button buttonDMXRXSpeedDown;
        private System.Windows.Forms.Button buttonDMXRXSpeedUp;
        private System.Windows.Forms.TabPage tabPageFirmware;
        internal System.Windows.Forms.Label labelDeviceNameValue2;
        internal System.Windows.Forms.Label labelFirmwareVersionValue2;
        internal System.Windows.Forms.Label labelFirmwareVersion2Label;
        internal System.Windows.Forms.Label labelDeviceName2Label;
        internal System.Windows.Forms.Label labelSerialNumberLabel2;
        internal System.Windows.Forms.Label labelSerialNumberValue2;
        private System.Windows.Forms.ComboBox comboBoxFirmware;
        private System.Windows.Forms.Button buttonUploadFirmware;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.TextBox textBoxOutput;
        private System.Windows.Forms.Label labelSelectFirmwareLabel;
    }
}
