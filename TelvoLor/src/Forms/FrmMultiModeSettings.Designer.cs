namespace TelvoLor.Forms
{
    partial class FrmMultiModeSettings
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblWarning = new System.Windows.Forms.Label();
            this.lblSonar1 = new System.Windows.Forms.Label();
            this.btnSlot0 = new System.Windows.Forms.Button();
            this.btnSlot1 = new System.Windows.Forms.Button();
            this.btnSlot2 = new System.Windows.Forms.Button();
            this.btnSlot3 = new System.Windows.Forms.Button();
            this.btnSlot4 = new System.Windows.Forms.Button();
            this.label124 = new System.Windows.Forms.Label();
            this.cmbMultiMode_Frequency0 = new System.Windows.Forms.ComboBox();
            this.cmbMultiMode_Frequency1 = new System.Windows.Forms.ComboBox();
            this.cmbMultiMode_Frequency2 = new System.Windows.Forms.ComboBox();
            this.cmbMultiMode_Frequency3 = new System.Windows.Forms.ComboBox();
            this.cmbMultiMode_Frequency4 = new System.Windows.Forms.ComboBox();
            this.lblSectorCoverage = new System.Windows.Forms.Label();
            this.cmbMultiMode_SectorCoverage0 = new System.Windows.Forms.ComboBox();
            this.cmbMultiMode_SectorCoverage1 = new System.Windows.Forms.ComboBox();
            this.cmbMultiMode_SectorCoverage2 = new System.Windows.Forms.ComboBox();
            this.cmbMultiMode_SectorCoverage3 = new System.Windows.Forms.ComboBox();
            this.cmbMultiMode_SectorCoverage4 = new System.Windows.Forms.ComboBox();
            this.lblSectorRotate = new System.Windows.Forms.Label();
            this.cmbMultiMode_SectorRotate0 = new System.Windows.Forms.ComboBox();
            this.cmbMultiMode_SectorRotate1 = new System.Windows.Forms.ComboBox();
            this.cmbMultiMode_SectorRotate2 = new System.Windows.Forms.ComboBox();
            this.cmbMultiMode_SectorRotate3 = new System.Windows.Forms.ComboBox();
            this.cmbMultiMode_SectorRotate4 = new System.Windows.Forms.ComboBox();
            this.lblGain = new System.Windows.Forms.Label();
            this.cmbMultiMode_Gain0 = new System.Windows.Forms.ComboBox();
            this.cmbMultiMode_Gain1 = new System.Windows.Forms.ComboBox();
            this.cmbMultiMode_Gain2 = new System.Windows.Forms.ComboBox();
            this.cmbMultiMode_Gain3 = new System.Windows.Forms.ComboBox();
            this.cmbMultiMode_Gain4 = new System.Windows.Forms.ComboBox();
            this.lblAbsorption = new System.Windows.Forms.Label();
            this.txtMultiMode_Absorption0 = new System.Windows.Forms.TextBox();
            this.txtMultiMode_Absorption1 = new System.Windows.Forms.TextBox();
            this.txtMultiMode_Absorption2 = new System.Windows.Forms.TextBox();
            this.txtMultiMode_Absorption3 = new System.Windows.Forms.TextBox();
            this.txtMultiMode_Absorption4 = new System.Windows.Forms.TextBox();
            this.lblSpreading = new System.Windows.Forms.Label();
            this.txtMultiMode_Spreading0 = new System.Windows.Forms.TextBox();
            this.txtMultiMode_Spreading1 = new System.Windows.Forms.TextBox();
            this.txtMultiMode_Spreading2 = new System.Windows.Forms.TextBox();
            this.txtMultiMode_Spreading3 = new System.Windows.Forms.TextBox();
            this.txtMultiMode_Spreading4 = new System.Windows.Forms.TextBox();
            this.lblDisplaySlot = new System.Windows.Forms.Label();
            this.chkMultiMode_DisplaySlot0 = new System.Windows.Forms.CheckBox();
            this.label41 = new System.Windows.Forms.Label();
            this.chkMultiMode_DisplaySlot1 = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.chkMultiMode_DisplaySlot2 = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.chkMultiMode_DisplaySlot3 = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.chkMultiMode_DisplaySlot4 = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lblSonar2 = new System.Windows.Forms.Label();
            this.lblSlot0 = new System.Windows.Forms.Label();
            this.lblSlot1 = new System.Windows.Forms.Label();
            this.lblSlot2 = new System.Windows.Forms.Label();
            this.lblSlot3 = new System.Windows.Forms.Label();
            this.lblSlot4 = new System.Windows.Forms.Label();
            this.lblFrequency2 = new System.Windows.Forms.Label();
            this.cmbMultiMode2_Frequency0 = new System.Windows.Forms.ComboBox();
            this.cmbMultiMode2_Frequency1 = new System.Windows.Forms.ComboBox();
            this.cmbMultiMode2_Frequency2 = new System.Windows.Forms.ComboBox();
            this.cmbMultiMode2_Frequency3 = new System.Windows.Forms.ComboBox();
            this.cmbMultiMode2_Frequency4 = new System.Windows.Forms.ComboBox();
            this.lblSectorCoverage2 = new System.Windows.Forms.Label();
            this.cmbMultiMode2_SectorCoverage0 = new System.Windows.Forms.ComboBox();
            this.cmbMultiMode2_SectorCoverage1 = new System.Windows.Forms.ComboBox();
            this.cmbMultiMode2_SectorCoverage2 = new System.Windows.Forms.ComboBox();
            this.cmbMultiMode2_SectorCoverage3 = new System.Windows.Forms.ComboBox();
            this.cmbMultiMode2_SectorCoverage4 = new System.Windows.Forms.ComboBox();
            this.lblSectorRotate2 = new System.Windows.Forms.Label();
            this.cmbMultiMode2_SectorRotate0 = new System.Windows.Forms.ComboBox();
            this.cmbMultiMode2_SectorRotate1 = new System.Windows.Forms.ComboBox();
            this.cmbMultiMode2_SectorRotate2 = new System.Windows.Forms.ComboBox();
            this.cmbMultiMode2_SectorRotate3 = new System.Windows.Forms.ComboBox();
            this.cmbMultiMode2_SectorRotate4 = new System.Windows.Forms.ComboBox();
            this.lblGain2 = new System.Windows.Forms.Label();
            this.cmbMultiMode2_Gain0 = new System.Windows.Forms.ComboBox();
            this.cmbMultiMode2_Gain1 = new System.Windows.Forms.ComboBox();
            this.cmbMultiMode2_Gain2 = new System.Windows.Forms.ComboBox();
            this.cmbMultiMode2_Gain3 = new System.Windows.Forms.ComboBox();
            this.cmbMultiMode2_Gain4 = new System.Windows.Forms.ComboBox();
            this.lblAbsorption2 = new System.Windows.Forms.Label();
            this.txtMultiMode2_Absorption0 = new System.Windows.Forms.TextBox();
            this.txtMultiMode2_Absorption1 = new System.Windows.Forms.TextBox();
            this.txtMultiMode2_Absorption2 = new System.Windows.Forms.TextBox();
            this.txtMultiMode2_Absorption3 = new System.Windows.Forms.TextBox();
            this.txtMultiMode2_Absorption4 = new System.Windows.Forms.TextBox();
            this.lblSpreading2 = new System.Windows.Forms.Label();
            this.txtMultiMode2_Spreading0 = new System.Windows.Forms.TextBox();
            this.txtMultiMode2_Spreading1 = new System.Windows.Forms.TextBox();
            this.txtMultiMode2_Spreading2 = new System.Windows.Forms.TextBox();
            this.txtMultiMode2_Spreading3 = new System.Windows.Forms.TextBox();
            this.txtMultiMode2_Spreading4 = new System.Windows.Forms.TextBox();
            this.lblDisplaySlot2 = new System.Windows.Forms.Label();
            this.chkMultiMode2_DisplaySlot0 = new System.Windows.Forms.CheckBox();
            this.lblMultiMode2_DisplaySlot0 = new System.Windows.Forms.Label();
            this.chkMultiMode2_DisplaySlot1 = new System.Windows.Forms.CheckBox();
            this.lblMultiMode2_DisplaySlot1 = new System.Windows.Forms.Label();
            this.chkMultiMode2_DisplaySlot2 = new System.Windows.Forms.CheckBox();
            this.lblMultiMode2_DisplaySlot2 = new System.Windows.Forms.Label();
            this.chkMultiMode2_DisplaySlot3 = new System.Windows.Forms.CheckBox();
            this.lblMultiMode2_DisplaySlot3 = new System.Windows.Forms.Label();
            this.chkMultiMode2_DisplaySlot4 = new System.Windows.Forms.CheckBox();
            this.lblMultiMode2_DisplaySlot4 = new System.Windows.Forms.Label();
            this.chkMultiMode_Enabled = new System.Windows.Forms.CheckBox();
            this.lblNumSlots = new System.Windows.Forms.Label();
            this.cmbMultiMode_NumSlots = new System.Windows.Forms.ComboBox();
            this.lblMissionMode = new System.Windows.Forms.Label();
            this.cmbMultiMode_ModeSelect = new System.Windows.Forms.ComboBox();
            this.btnRenameMode = new System.Windows.Forms.Button();
            this.btnLoadPresets = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblWarning
            // 
            this.lblWarning.AutoSize = true;
            this.lblWarning.ForeColor = System.Drawing.Color.Red;
            this.lblWarning.Location = new System.Drawing.Point(12, 10);
            this.lblWarning.Name = "lblWarning";
            this.lblWarning.Text = "Values in red are not allowed with the current sonar options.";
            this.lblWarning.Visible = false;
            // 
            // lblSonar1
            // 
            this.lblSonar1.AutoSize = true;
            this.lblSonar1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblSonar1.Location = new System.Drawing.Point(12, 35);
            this.lblSonar1.Name = "lblSonar1";
            this.lblSonar1.Text = "Sonar 1";
            // 
            // btnSlot0
            // 
            this.btnSlot0.Location = new System.Drawing.Point(110, 30);
            this.btnSlot0.Name = "btnSlot0";
            this.btnSlot0.Size = new System.Drawing.Size(75, 23);
            this.btnSlot0.TabIndex = 0;
            this.btnSlot0.Tag = "0";
            this.btnSlot0.Text = "Slot 0";
            this.btnSlot0.UseVisualStyleBackColor = true;
            this.btnSlot0.Click += new System.EventHandler(this.btnSlot_Click);
            // 
            // btnSlot1
            // 
            this.btnSlot1.Location = new System.Drawing.Point(191, 30);
            this.btnSlot1.Name = "btnSlot1";
            this.btnSlot1.Size = new System.Drawing.Size(75, 23);
            this.btnSlot1.TabIndex = 1;
            this.btnSlot1.Tag = "1";
            this.btnSlot1.Text = "Slot 1";
            this.btnSlot1.UseVisualStyleBackColor = true;
            this.btnSlot1.Click += new System.EventHandler(this.btnSlot_Click);
            // 
            // btnSlot2
            // 
            this.btnSlot2.Location = new System.Drawing.Point(272, 30);
            this.btnSlot2.Name = "btnSlot2";
            this.btnSlot2.Size = new System.Drawing.Size(75, 23);
            this.btnSlot2.TabIndex = 2;
            this.btnSlot2.Tag = "2";
            this.btnSlot2.Text = "Slot 2";
            this.btnSlot2.UseVisualStyleBackColor = true;
            this.btnSlot2.Click += new System.EventHandler(this.btnSlot_Click);
            // 
            // btnSlot3
            // 
            this.btnSlot3.Location = new System.Drawing.Point(353, 30);
            this.btnSlot3.Name = "btnSlot3";
            this.btnSlot3.Size = new System.Drawing.Size(75, 23);
            this.btnSlot3.TabIndex = 3;
            this.btnSlot3.Tag = "3";
            this.btnSlot3.Text = "Slot 3";
            this.btnSlot3.UseVisualStyleBackColor = true;
            this.btnSlot3.Click += new System.EventHandler(this.btnSlot_Click);
            // 
            // btnSlot4
            // 
            this.btnSlot4.Location = new System.Drawing.Point(434, 30);
            this.btnSlot4.Name = "btnSlot4";
            this.btnSlot4.Size = new System.Drawing.Size(75, 23);
            this.btnSlot4.TabIndex = 4;
            this.btnSlot4.Tag = "4";
            this.btnSlot4.Text = "Slot 4";
            this.btnSlot4.UseVisualStyleBackColor = true;
            this.btnSlot4.Click += new System.EventHandler(this.btnSlot_Click);
            // 
            // label124
            // 
            this.label124.AutoSize = true;
            this.label124.Location = new System.Drawing.Point(12, 59);
            this.label124.Name = "label124";
            this.label124.Text = "Frequency (kHz)";
            // 
            // cmbMultiMode_Frequency0
            // 
            this.cmbMultiMode_Frequency0.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbMultiMode_Frequency0.FormattingEnabled = true;
            this.cmbMultiMode_Frequency0.Location = new System.Drawing.Point(110, 56);
            this.cmbMultiMode_Frequency0.Name = "cmbMultiMode_Frequency0";
            this.cmbMultiMode_Frequency0.Size = new System.Drawing.Size(75, 21);
            this.cmbMultiMode_Frequency0.TabIndex = 5;
            this.cmbMultiMode_Frequency0.Tag = "0";
            this.cmbMultiMode_Frequency0.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbMultiMode_FrequencyHead1_DrawItem);
            this.cmbMultiMode_Frequency0.SelectedIndexChanged += new System.EventHandler(this.cmbMultiMode_Frequency_SelectedIndexChanged);
            this.cmbMultiMode_Frequency0.Enter += new System.EventHandler(this.cmbMultiMode_Frequency_Enter);
            this.cmbMultiMode_Frequency0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbMultiMode_PosDecimal_KeyPress);
            this.cmbMultiMode_Frequency0.Leave += new System.EventHandler(this.cmbMultiMode_Frequency_Leave);
            this.cmbMultiMode_Frequency0.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cmbMultiMode_Frequency_PreviewKeyDown);
            // 
            // cmbMultiMode_Frequency1
            // 
            this.cmbMultiMode_Frequency1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbMultiMode_Frequency1.FormattingEnabled = true;
            this.cmbMultiMode_Frequency1.Location = new System.Drawing.Point(191, 56);
            this.cmbMultiMode_Frequency1.Name = "cmbMultiMode_Frequency1";
            this.cmbMultiMode_Frequency1.Size = new System.Drawing.Size(75, 21);
            this.cmbMultiMode_Frequency1.TabIndex = 6;
            this.cmbMultiMode_Frequency1.Tag = "1";
            this.cmbMultiMode_Frequency1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbMultiMode_FrequencyHead1_DrawItem);
            this.cmbMultiMode_Frequency1.SelectedIndexChanged += new System.EventHandler(this.cmbMultiMode_Frequency_SelectedIndexChanged);
            this.cmbMultiMode_Frequency1.Enter += new System.EventHandler(this.cmbMultiMode_Frequency_Enter);
            this.cmbMultiMode_Frequency1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbMultiMode_PosDecimal_KeyPress);
            this.cmbMultiMode_Frequency1.Leave += new System.EventHandler(this.cmbMultiMode_Frequency_Leave);
            this.cmbMultiMode_Frequency1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cmbMultiMode_Frequency_PreviewKeyDown);
            // 
            // cmbMultiMode_Frequency2
            // 
            this.cmbMultiMode_Frequency2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbMultiMode_Frequency2.FormattingEnabled = true;
            this.cmbMultiMode_Frequency2.Location = new System.Drawing.Point(272, 56);
            this.cmbMultiMode_Frequency2.Name = "cmbMultiMode_Frequency2";
            this.cmbMultiMode_Frequency2.Size = new System.Drawing.Size(75, 21);
            this.cmbMultiMode_Frequency2.TabIndex = 7;
            this.cmbMultiMode_Frequency2.Tag = "2";
            this.cmbMultiMode_Frequency2.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbMultiMode_FrequencyHead1_DrawItem);
            this.cmbMultiMode_Frequency2.SelectedIndexChanged += new System.EventHandler(this.cmbMultiMode_Frequency_SelectedIndexChanged);
            this.cmbMultiMode_Frequency2.Enter += new System.EventHandler(this.cmbMultiMode_Frequency_Enter);
            this.cmbMultiMode_Frequency2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbMultiMode_PosDecimal_KeyPress);
            this.cmbMultiMode_Frequency2.Leave += new System.EventHandler(this.cmbMultiMode_Frequency_Leave);
            this.cmbMultiMode_Frequency2.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cmbMultiMode_Frequency_PreviewKeyDown);
            // 
            // cmbMultiMode_Frequency3
            // 
            this.cmbMultiMode_Frequency3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbMultiMode_Frequency3.FormattingEnabled = true;
            this.cmbMultiMode_Frequency3.Location = new System.Drawing.Point(353, 56);
            this.cmbMultiMode_Frequency3.Name = "cmbMultiMode_Frequency3";
            this.cmbMultiMode_Frequency3.Size = new System.Drawing.Size(75, 21);
            this.cmbMultiMode_Frequency3.TabIndex = 8;
            this.cmbMultiMode_Frequency3.Tag = "3";
            this.cmbMultiMode_Frequency3.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbMultiMode_FrequencyHead1_DrawItem);
            this.cmbMultiMode_Frequency3.SelectedIndexChanged += new System.EventHandler(this.cmbMultiMode_Frequency_SelectedIndexChanged);
            this.cmbMultiMode_Frequency3.Enter += new System.EventHandler(this.cmbMultiMode_Frequency_Enter);
            this.cmbMultiMode_Frequency3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbMultiMode_PosDecimal_KeyPress);
            this.cmbMultiMode_Frequency3.Leave += new System.EventHandler(this.cmbMultiMode_Frequency_Leave);
            this.cmbMultiMode_Frequency3.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cmbMultiMode_Frequency_PreviewKeyDown);
            // 
            // cmbMultiMode_Frequency4
            // 
            this.cmbMultiMode_Frequency4.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbMultiMode_Frequency4.FormattingEnabled = true;
            this.cmbMultiMode_Frequency4.Location = new System.Drawing.Point(434, 56);
            this.cmbMultiMode_Frequency4.Name = "cmbMultiMode_Frequency4";
            this.cmbMultiMode_Frequency4.Size = new System.Drawing.Size(75, 21);
            this.cmbMultiMode_Frequency4.TabIndex = 9;
            this.cmbMultiMode_Frequency4.Tag = "4";
            this.cmbMultiMode_Frequency4.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbMultiMode_FrequencyHead1_DrawItem);
            this.cmbMultiMode_Frequency4.SelectedIndexChanged += new System.EventHandler(this.cmbMultiMode_Frequency_SelectedIndexChanged);
            this.cmbMultiMode_Frequency4.Enter += new System.EventHandler(this.cmbMultiMode_Frequency_Enter);
            this.cmbMultiMode_Frequency4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbMultiMode_PosDecimal_KeyPress);
            this.cmbMultiMode_Frequency4.Leave += new System.EventHandler(this.cmbMultiMode_Frequency_Leave);
            this.cmbMultiMode_Frequency4.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cmbMultiMode_Frequency_PreviewKeyDown);
            // 
            // lblSectorCoverage
            // 
            this.lblSectorCoverage.AutoSize = true;
            this.lblSectorCoverage.Location = new System.Drawing.Point(12, 80);
            this.lblSectorCoverage.Name = "lblSectorCoverage";
            this.lblSectorCoverage.Text = "Sector Coverage";
            // 
            // cmbMultiMode_SectorCoverage0
            // 
            this.cmbMultiMode_SectorCoverage0.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbMultiMode_SectorCoverage0.FormattingEnabled = true;
            this.cmbMultiMode_SectorCoverage0.Location = new System.Drawing.Point(110, 77);
            this.cmbMultiMode_SectorCoverage0.Name = "cmbMultiMode_SectorCoverage0";
            this.cmbMultiMode_SectorCoverage0.Size = new System.Drawing.Size(75, 21);
            this.cmbMultiMode_SectorCoverage0.TabIndex = 10;
            this.cmbMultiMode_SectorCoverage0.Tag = "0";
            this.cmbMultiMode_SectorCoverage0.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbMultiMode_SectorCoverageHead1_DrawItem);
            this.cmbMultiMode_SectorCoverage0.SelectedIndexChanged += new System.EventHandler(this.cmbMultiMode_SectorCoverage_SelectedIndexChanged);
            this.cmbMultiMode_SectorCoverage0.Enter += new System.EventHandler(this.cmbMultiMode_SectorCoverage_Enter);
            this.cmbMultiMode_SectorCoverage0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbMultiMode_PosDecimal_KeyPress);
            this.cmbMultiMode_SectorCoverage0.Leave += new System.EventHandler(this.cmbMultiMode_SectorCoverage_Leave);
            this.cmbMultiMode_SectorCoverage0.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cmbMultiMode_SectorCoverage_PreviewKeyDown);
            // 
            // cmbMultiMode_SectorCoverage1
            // 
            this.cmbMultiMode_SectorCoverage1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbMultiMode_SectorCoverage1.FormattingEnabled = true;
            this.cmbMultiMode_SectorCoverage1.Location = new System.Drawing.Point(191, 77);
            this.cmbMultiMode_SectorCoverage1.Name = "cmbMultiMode_SectorCoverage1";
            this.cmbMultiMode_SectorCoverage1.Size = new System.Drawing.Size(75, 21);
            this.cmbMultiMode_SectorCoverage1.TabIndex = 11;
            this.cmbMultiMode_SectorCoverage1.Tag = "1";
            this.cmbMultiMode_SectorCoverage1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbMultiMode_SectorCoverageHead1_DrawItem);
            this.cmbMultiMode_SectorCoverage1.SelectedIndexChanged += new System.EventHandler(this.cmbMultiMode_SectorCoverage_SelectedIndexChanged);
            this.cmbMultiMode_SectorCoverage1.Enter += new System.EventHandler(this.cmbMultiMode_SectorCoverage_Enter);
            this.cmbMultiMode_SectorCoverage1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbMultiMode_PosDecimal_KeyPress);
            this.cmbMultiMode_SectorCoverage1.Leave += new System.EventHandler(this.cmbMultiMode_SectorCoverage_Leave);
            this.cmbMultiMode_SectorCoverage1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cmbMultiMode_SectorCoverage_PreviewKeyDown);
            // 
            // cmbMultiMode_SectorCoverage2
            // 
            this.cmbMultiMode_SectorCoverage2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbMultiMode_SectorCoverage2.FormattingEnabled = true;
            this.cmbMultiMode_SectorCoverage2.Location = new System.Drawing.Point(272, 77);
            this.cmbMultiMode_SectorCoverage2.Name = "cmbMultiMode_SectorCoverage2";
            this.cmbMultiMode_SectorCoverage2.Size = new System.Drawing.Size(75, 21);
            this.cmbMultiMode_SectorCoverage2.TabIndex = 12;
            this.cmbMultiMode_SectorCoverage2.Tag = "2";
            this.cmbMultiMode_SectorCoverage2.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbMultiMode_SectorCoverageHead1_DrawItem);
            this.cmbMultiMode_SectorCoverage2.SelectedIndexChanged += new System.EventHandler(this.cmbMultiMode_SectorCoverage_SelectedIndexChanged);
            this.cmbMultiMode_SectorCoverage2.Enter += new System.EventHandler(this.cmbMultiMode_SectorCoverage_Enter);
            this.cmbMultiMode_SectorCoverage2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbMultiMode_PosDecimal_KeyPress);
            this.cmbMultiMode_SectorCoverage2.Leave += new System.EventHandler(this.cmbMultiMode_SectorCoverage_Leave);
            this.cmbMultiMode_SectorCoverage2.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cmbMultiMode_SectorCoverage_PreviewKeyDown);
            // 
            // cmbMultiMode_SectorCoverage3
            // 
            this.cmbMultiMode_SectorCoverage3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbMultiMode_SectorCoverage3.FormattingEnabled = true;
            this.cmbMultiMode_SectorCoverage3.Location = new System.Drawing.Point(353, 77);
            this.cmbMultiMode_SectorCoverage3.Name = "cmbMultiMode_SectorCoverage3";
            this.cmbMultiMode_SectorCoverage3.Size = new System.Drawing.Size(75, 21);
            this.cmbMultiMode_SectorCoverage3.TabIndex = 13;
            this.cmbMultiMode_SectorCoverage3.Tag = "3";
            this.cmbMultiMode_SectorCoverage3.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbMultiMode_SectorCoverageHead1_DrawItem);
            this.cmbMultiMode_SectorCoverage3.SelectedIndexChanged += new System.EventHandler(this.cmbMultiMode_SectorCoverage_SelectedIndexChanged);
            this.cmbMultiMode_SectorCoverage3.Enter += new System.EventHandler(this.cmbMultiMode_SectorCoverage_Enter);
            this.cmbMultiMode_SectorCoverage3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbMultiMode_PosDecimal_KeyPress);
            this.cmbMultiMode_SectorCoverage3.Leave += new System.EventHandler(this.cmbMultiMode_SectorCoverage_Leave);
            this.cmbMultiMode_SectorCoverage3.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cmbMultiMode_SectorCoverage_PreviewKeyDown);
            // 
            // cmbMultiMode_SectorCoverage4
            // 
            this.cmbMultiMode_SectorCoverage4.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbMultiMode_SectorCoverage4.FormattingEnabled = true;
            this.cmbMultiMode_SectorCoverage4.Location = new System.Drawing.Point(434, 77);
            this.cmbMultiMode_SectorCoverage4.Name = "cmbMultiMode_SectorCoverage4";
            this.cmbMultiMode_SectorCoverage4.Size = new System.Drawing.Size(75, 21);
            this.cmbMultiMode_SectorCoverage4.TabIndex = 14;
            this.cmbMultiMode_SectorCoverage4.Tag = "4";
            this.cmbMultiMode_SectorCoverage4.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbMultiMode_SectorCoverageHead1_DrawItem);
            this.cmbMultiMode_SectorCoverage4.SelectedIndexChanged += new System.EventHandler(this.cmbMultiMode_SectorCoverage_SelectedIndexChanged);
            this.cmbMultiMode_SectorCoverage4.Enter += new System.EventHandler(this.cmbMultiMode_SectorCoverage_Enter);
            this.cmbMultiMode_SectorCoverage4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbMultiMode_PosDecimal_KeyPress);
            this.cmbMultiMode_SectorCoverage4.Leave += new System.EventHandler(this.cmbMultiMode_SectorCoverage_Leave);
            this.cmbMultiMode_SectorCoverage4.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cmbMultiMode_SectorCoverage_PreviewKeyDown);
            // 
            // lblSectorRotate
            // 
            this.lblSectorRotate.AutoSize = true;
            this.lblSectorRotate.Location = new System.Drawing.Point(12, 101);
            this.lblSectorRotate.Name = "lblSectorRotate";
            this.lblSectorRotate.Text = "Sector Rotate";
            // 
            // cmbMultiMode_SectorRotate0
            // 
            this.cmbMultiMode_SectorRotate0.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbMultiMode_SectorRotate0.FormattingEnabled = true;
            this.cmbMultiMode_SectorRotate0.Location = new System.Drawing.Point(110, 98);
            this.cmbMultiMode_SectorRotate0.Name = "cmbMultiMode_SectorRotate0";
            this.cmbMultiMode_SectorRotate0.Size = new System.Drawing.Size(75, 21);
            this.cmbMultiMode_SectorRotate0.TabIndex = 15;
            this.cmbMultiMode_SectorRotate0.Tag = "0";
            this.cmbMultiMode_SectorRotate0.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbMultiMode_SectorRotateHead1_DrawItem);
            this.cmbMultiMode_SectorRotate0.SelectedIndexChanged += new System.EventHandler(this.cmbMultiMode_SectorRotate_SelectedIndexChanged);
            this.cmbMultiMode_SectorRotate0.Enter += new System.EventHandler(this.cmbMultiMode_SectorRotate_Enter);
            this.cmbMultiMode_SectorRotate0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbMultiMode_NegDecimal_KeyPress);
            this.cmbMultiMode_SectorRotate0.Leave += new System.EventHandler(this.cmbMultiMode_SectorRotate_Leave);
            this.cmbMultiMode_SectorRotate0.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cmbMultiMode_SectorRotate_PreviewKeyDown);
            // 
            // cmbMultiMode_SectorRotate1
            // 
            this.cmbMultiMode_SectorRotate1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbMultiMode_SectorRotate1.FormattingEnabled = true;
            this.cmbMultiMode_SectorRotate1.Location = new System.Drawing.Point(191, 98);
            this.cmbMultiMode_SectorRotate1.Name = "cmbMultiMode_SectorRotate1";
            this.cmbMultiMode_SectorRotate1.Size = new System.Drawing.Size(75, 21);
            this.cmbMultiMode_SectorRotate1.TabIndex = 16;
            this.cmbMultiMode_SectorRotate1.Tag = "1";
            this.cmbMultiMode_SectorRotate1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbMultiMode_SectorRotateHead1_DrawItem);
            this.cmbMultiMode_SectorRotate1.SelectedIndexChanged += new System.EventHandler(this.cmbMultiMode_SectorRotate_SelectedIndexChanged);
            this.cmbMultiMode_SectorRotate1.Enter += new System.EventHandler(this.cmbMultiMode_SectorRotate_Enter);
            this.cmbMultiMode_SectorRotate1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbMultiMode_NegDecimal_KeyPress);
            this.cmbMultiMode_SectorRotate1.Leave += new System.EventHandler(this.cmbMultiMode_SectorRotate_Leave);
            this.cmbMultiMode_SectorRotate1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cmbMultiMode_SectorRotate_PreviewKeyDown);
            // 
            // cmbMultiMode_SectorRotate2
            // 
            this.cmbMultiMode_SectorRotate2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbMultiMode_SectorRotate2.FormattingEnabled = true;
            this.cmbMultiMode_SectorRotate2.Location = new System.Drawing.Point(272, 98);
            this.cmbMultiMode_SectorRotate2.Name = "cmbMultiMode_SectorRotate2";
            this.cmbMultiMode_SectorRotate2.Size = new System.Drawing.Size(75, 21);
            this.cmbMultiMode_SectorRotate2.TabIndex = 17;
            this.cmbMultiMode_SectorRotate2.Tag = "2";
            this.cmbMultiMode_SectorRotate2.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbMultiMode_SectorRotateHead1_DrawItem);
            this.cmbMultiMode_SectorRotate2.SelectedIndexChanged += new System.EventHandler(this.cmbMultiMode_SectorRotate_SelectedIndexChanged);
            this.cmbMultiMode_SectorRotate2.Enter += new System.EventHandler(this.cmbMultiMode_SectorRotate_Enter);
            this.cmbMultiMode_SectorRotate2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbMultiMode_NegDecimal_KeyPress);
            this.cmbMultiMode_SectorRotate2.Leave += new System.EventHandler(this.cmbMultiMode_SectorRotate_Leave);
            this.cmbMultiMode_SectorRotate2.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cmbMultiMode_SectorRotate_PreviewKeyDown);
            // 
            // cmbMultiMode_SectorRotate3
            // 
            this.cmbMultiMode_SectorRotate3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbMultiMode_SectorRotate3.FormattingEnabled = true;
            this.cmbMultiMode_SectorRotate3.Location = new System.Drawing.Point(353, 98);
            this.cmbMultiMode_SectorRotate3.Name = "cmbMultiMode_SectorRotate3";
            this.cmbMultiMode_SectorRotate3.Size = new System.Drawing.Size(75, 21);
            this.cmbMultiMode_SectorRotate3.TabIndex = 18;
            this.cmbMultiMode_SectorRotate3.Tag = "3";
            this.cmbMultiMode_SectorRotate3.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbMultiMode_SectorRotateHead1_DrawItem);
            this.cmbMultiMode_SectorRotate3.SelectedIndexChanged += new System.EventHandler(this.cmbMultiMode_SectorRotate_SelectedIndexChanged);
            this.cmbMultiMode_SectorRotate3.Enter += new System.EventHandler(this.cmbMultiMode_SectorRotate_Enter);
            this.cmbMultiMode_SectorRotate3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbMultiMode_NegDecimal_KeyPress);
            this.cmbMultiMode_SectorRotate3.Leave += new System.EventHandler(this.cmbMultiMode_SectorRotate_Leave);
            this.cmbMultiMode_SectorRotate3.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cmbMultiMode_SectorRotate_PreviewKeyDown);
            // 
            // cmbMultiMode_SectorRotate4
            // 
            this.cmbMultiMode_SectorRotate4.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbMultiMode_SectorRotate4.FormattingEnabled = true;
            this.cmbMultiMode_SectorRotate4.Location = new System.Drawing.Point(434, 98);
            this.cmbMultiMode_SectorRotate4.Name = "cmbMultiMode_SectorRotate4";
            this.cmbMultiMode_SectorRotate4.Size = new System.Drawing.Size(75, 21);
            this.cmbMultiMode_SectorRotate4.TabIndex = 19;
            this.cmbMultiMode_SectorRotate4.Tag = "4";
            this.cmbMultiMode_SectorRotate4.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbMultiMode_SectorRotateHead1_DrawItem);
            this.cmbMultiMode_SectorRotate4.SelectedIndexChanged += new System.EventHandler(this.cmbMultiMode_SectorRotate_SelectedIndexChanged);
            this.cmbMultiMode_SectorRotate4.Enter += new System.EventHandler(this.cmbMultiMode_SectorRotate_Enter);
            this.cmbMultiMode_SectorRotate4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbMultiMode_NegDecimal_KeyPress);
            this.cmbMultiMode_SectorRotate4.Leave += new System.EventHandler(this.cmbMultiMode_SectorRotate_Leave);
            this.cmbMultiMode_SectorRotate4.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cmbMultiMode_SectorRotate_PreviewKeyDown);
            // 
            // lblGain
            // 
            this.lblGain.AutoSize = true;
            this.lblGain.Location = new System.Drawing.Point(12, 122);
            this.lblGain.Name = "lblGain";
            this.lblGain.Text = "Gain";
            // 
            // cmbMultiMode_Gain0
            // 
            this.cmbMultiMode_Gain0.FormattingEnabled = true;
            this.cmbMultiMode_Gain0.Location = new System.Drawing.Point(110, 119);
            this.cmbMultiMode_Gain0.Name = "cmbMultiMode_Gain0";
            this.cmbMultiMode_Gain0.Size = new System.Drawing.Size(75, 21);
            this.cmbMultiMode_Gain0.TabIndex = 20;
            this.cmbMultiMode_Gain0.Tag = "0";
            this.cmbMultiMode_Gain0.SelectedIndexChanged += new System.EventHandler(this.cmbMultiMode_Gain_SelectedIndexChanged);
            this.cmbMultiMode_Gain0.Enter += new System.EventHandler(this.cmbMultiMode_Gain_Enter);
            this.cmbMultiMode_Gain0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbMultiMode_PosDecimal_KeyPress);
            this.cmbMultiMode_Gain0.Leave += new System.EventHandler(this.cmbMultiMode_Gain_Leave);
            this.cmbMultiMode_Gain0.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cmbMultiMode_Gain_PreviewKeyDown);
            // 
            // cmbMultiMode_Gain1
            // 
            this.cmbMultiMode_Gain1.FormattingEnabled = true;
            this.cmbMultiMode_Gain1.Location = new System.Drawing.Point(191, 119);
            this.cmbMultiMode_Gain1.Name = "cmbMultiMode_Gain1";
            this.cmbMultiMode_Gain1.Size = new System.Drawing.Size(75, 21);
            this.cmbMultiMode_Gain1.TabIndex = 21;
            this.cmbMultiMode_Gain1.Tag = "1";
            this.cmbMultiMode_Gain1.SelectedIndexChanged += new System.EventHandler(this.cmbMultiMode_Gain_SelectedIndexChanged);
            this.cmbMultiMode_Gain1.Enter += new System.EventHandler(this.cmbMultiMode_Gain_Enter);
            this.cmbMultiMode_Gain1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbMultiMode_PosDecimal_KeyPress);
            this.cmbMultiMode_Gain1.Leave += new System.EventHandler(this.cmbMultiMode_Gain_Leave);
            this.cmbMultiMode_Gain1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cmbMultiMode_Gain_PreviewKeyDown);
            // 
            // cmbMultiMode_Gain2
            // 
            this.cmbMultiMode_Gain2.FormattingEnabled = true;
            this.cmbMultiMode_Gain2.Location = new System.Drawing.Point(272, 119);
            this.cmbMultiMode_Gain2.Name = "cmbMultiMode_Gain2";
            this.cmbMultiMode_Gain2.Size = new System.Drawing.Size(75, 21);
            this.cmbMultiMode_Gain2.TabIndex = 22;
            this.cmbMultiMode_Gain2.Tag = "2";
            this.cmbMultiMode_Gain2.SelectedIndexChanged += new System.EventHandler(this.cmbMultiMode_Gain_SelectedIndexChanged);
            this.cmbMultiMode_Gain2.Enter += new System.EventHandler(this.cmbMultiMode_Gain_Enter);
            this.cmbMultiMode_Gain2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbMultiMode_PosDecimal_KeyPress);
            this.cmbMultiMode_Gain2.Leave += new System.EventHandler(this.cmbMultiMode_Gain_Leave);
            this.cmbMultiMode_Gain2.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cmbMultiMode_Gain_PreviewKeyDown);
            // 
            // cmbMultiMode_Gain3
            // 
            this.cmbMultiMode_Gain3.FormattingEnabled = true;
            this.cmbMultiMode_Gain3.Location = new System.Drawing.Point(353, 119);
            this.cmbMultiMode_Gain3.Name = "cmbMultiMode_Gain3";
            this.cmbMultiMode_Gain3.Size = new System.Drawing.Size(75, 21);
            this.cmbMultiMode_Gain3.TabIndex = 23;
            this.cmbMultiMode_Gain3.Tag = "3";
            this.cmbMultiMode_Gain3.SelectedIndexChanged += new System.EventHandler(this.cmbMultiMode_Gain_SelectedIndexChanged);
            this.cmbMultiMode_Gain3.Enter += new System.EventHandler(this.cmbMultiMode_Gain_Enter);
            this.cmbMultiMode_Gain3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbMultiMode_PosDecimal_KeyPress);
            this.cmbMultiMode_Gain3.Leave += new System.EventHandler(this.cmbMultiMode_Gain_Leave);
            this.cmbMultiMode_Gain3.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cmbMultiMode_Gain_PreviewKeyDown);
            // 
            // cmbMultiMode_Gain4
            // 
            this.cmbMultiMode_Gain4.FormattingEnabled = true;
            this.cmbMultiMode_Gain4.Location = new System.Drawing.Point(434, 119);
            this.cmbMultiMode_Gain4.Name = "cmbMultiMode_Gain4";
            this.cmbMultiMode_Gain4.Size = new System.Drawing.Size(75, 21);
            this.cmbMultiMode_Gain4.TabIndex = 24;
            this.cmbMultiMode_Gain4.Tag = "4";
            this.cmbMultiMode_Gain4.SelectedIndexChanged += new System.EventHandler(this.cmbMultiMode_Gain_SelectedIndexChanged);
            this.cmbMultiMode_Gain4.Enter += new System.EventHandler(this.cmbMultiMode_Gain_Enter);
            this.cmbMultiMode_Gain4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbMultiMode_PosDecimal_KeyPress);
            this.cmbMultiMode_Gain4.Leave += new System.EventHandler(this.cmbMultiMode_Gain_Leave);
            this.cmbMultiMode_Gain4.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cmbMultiMode_Gain_PreviewKeyDown);
            // 
            // lblAbsorption
            // 
            this.lblAbsorption.AutoSize = true;
            this.lblAbsorption.Location = new System.Drawing.Point(12, 143);
            this.lblAbsorption.Name = "lblAbsorption";
            this.lblAbsorption.Text = "Absorption (dB/km)";
            // 
            // txtMultiMode_Absorption0
            // 
            this.txtMultiMode_Absorption0.Location = new System.Drawing.Point(110, 140);
            this.txtMultiMode_Absorption0.Name = "txtMultiMode_Absorption0";
            this.txtMultiMode_Absorption0.Size = new System.Drawing.Size(75, 20);
            this.txtMultiMode_Absorption0.TabIndex = 25;
            this.txtMultiMode_Absorption0.Tag = "0";
            this.txtMultiMode_Absorption0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMultiMode_DigitsOnly_KeyPress);
            this.txtMultiMode_Absorption0.Leave += new System.EventHandler(this.txtMultiMode_Absorption_Leave);
            this.txtMultiMode_Absorption0.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtMultiMode_Absorption_PreviewKeyDown);
            // 
            // txtMultiMode_Absorption1
            // 
            this.txtMultiMode_Absorption1.Location = new System.Drawing.Point(191, 140);
            this.txtMultiMode_Absorption1.Name = "txtMultiMode_Absorption1";
            this.txtMultiMode_Absorption1.Size = new System.Drawing.Size(75, 20);
            this.txtMultiMode_Absorption1.TabIndex = 26;
            this.txtMultiMode_Absorption1.Tag = "1";
            this.txtMultiMode_Absorption1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMultiMode_DigitsOnly_KeyPress);
            this.txtMultiMode_Absorption1.Leave += new System.EventHandler(this.txtMultiMode_Absorption_Leave);
            this.txtMultiMode_Absorption1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtMultiMode_Absorption_PreviewKeyDown);
            // 
            // txtMultiMode_Absorption2
            // 
            this.txtMultiMode_Absorption2.Location = new System.Drawing.Point(272, 140);
            this.txtMultiMode_Absorption2.Name = "txtMultiMode_Absorption2";
            this.txtMultiMode_Absorption2.Size = new System.Drawing.Size(75, 20);
            this.txtMultiMode_Absorption2.TabIndex = 27;
            this.txtMultiMode_Absorption2.Tag = "2";
            this.txtMultiMode_Absorption2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMultiMode_DigitsOnly_KeyPress);
            this.txtMultiMode_Absorption2.Leave += new System.EventHandler(this.txtMultiMode_Absorption_Leave);
            this.txtMultiMode_Absorption2.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtMultiMode_Absorption_PreviewKeyDown);
            // 
            // txtMultiMode_Absorption3
            // 
            this.txtMultiMode_Absorption3.Location = new System.Drawing.Point(353, 140);
            this.txtMultiMode_Absorption3.Name = "txtMultiMode_Absorption3";
            this.txtMultiMode_Absorption3.Size = new System.Drawing.Size(75, 20);
            this.txtMultiMode_Absorption3.TabIndex = 28;
            this.txtMultiMode_Absorption3.Tag = "3";
            this.txtMultiMode_Absorption3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMultiMode_DigitsOnly_KeyPress);
            this.txtMultiMode_Absorption3.Leave += new System.EventHandler(this.txtMultiMode_Absorption_Leave);
            this.txtMultiMode_Absorption3.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtMultiMode_Absorption_PreviewKeyDown);
            // 
            // txtMultiMode_Absorption4
            // 
            this.txtMultiMode_Absorption4.Location = new System.Drawing.Point(434, 140);
            this.txtMultiMode_Absorption4.Name = "txtMultiMode_Absorption4";
            this.txtMultiMode_Absorption4.Size = new System.Drawing.Size(75, 20);
            this.txtMultiMode_Absorption4.TabIndex = 29;
            this.txtMultiMode_Absorption4.Tag = "4";
            this.txtMultiMode_Absorption4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMultiMode_DigitsOnly_KeyPress);
            this.txtMultiMode_Absorption4.Leave += new System.EventHandler(this.txtMultiMode_Absorption_Leave);
            this.txtMultiMode_Absorption4.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtMultiMode_Absorption_PreviewKeyDown);
            // 
            // lblSpreading
            // 
            this.lblSpreading.AutoSize = true;
            this.lblSpreading.Location = new System.Drawing.Point(12, 164);
            this.lblSpreading.Name = "lblSpreading";
            this.lblSpreading.Text = "Spreading";
            // 
            // txtMultiMode_Spreading0
            // 
            this.txtMultiMode_Spreading0.Location = new System.Drawing.Point(110, 161);
            this.txtMultiMode_Spreading0.Name = "txtMultiMode_Spreading0";
            this.txtMultiMode_Spreading0.Size = new System.Drawing.Size(75, 20);
            this.txtMultiMode_Spreading0.TabIndex = 30;
            this.txtMultiMode_Spreading0.Tag = "0";
            this.txtMultiMode_Spreading0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMultiMode_DigitsOnly_KeyPress);
            this.txtMultiMode_Spreading0.Leave += new System.EventHandler(this.txtMultiMode_Spreading_Leave);
            this.txtMultiMode_Spreading0.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtMultiMode_Spreading_PreviewKeyDown);
            // 
            // txtMultiMode_Spreading1
            // 
            this.txtMultiMode_Spreading1.Location = new System.Drawing.Point(191, 161);
            this.txtMultiMode_Spreading1.Name = "txtMultiMode_Spreading1";
            this.txtMultiMode_Spreading1.Size = new System.Drawing.Size(75, 20);
            this.txtMultiMode_Spreading1.TabIndex = 31;
            this.txtMultiMode_Spreading1.Tag = "1";
            this.txtMultiMode_Spreading1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMultiMode_DigitsOnly_KeyPress);
            this.txtMultiMode_Spreading1.Leave += new System.EventHandler(this.txtMultiMode_Spreading_Leave);
            this.txtMultiMode_Spreading1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtMultiMode_Spreading_PreviewKeyDown);
            // 
            // txtMultiMode_Spreading2
            // 
            this.txtMultiMode_Spreading2.Location = new System.Drawing.Point(272, 161);
            this.txtMultiMode_Spreading2.Name = "txtMultiMode_Spreading2";
            this.txtMultiMode_Spreading2.Size = new System.Drawing.Size(75, 20);
            this.txtMultiMode_Spreading2.TabIndex = 32;
            this.txtMultiMode_Spreading2.Tag = "2";
            this.txtMultiMode_Spreading2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMultiMode_DigitsOnly_KeyPress);
            this.txtMultiMode_Spreading2.Leave += new System.EventHandler(this.txtMultiMode_Spreading_Leave);
            this.txtMultiMode_Spreading2.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtMultiMode_Spreading_PreviewKeyDown);
            // 
            // txtMultiMode_Spreading3
            // 
            this.txtMultiMode_Spreading3.Location = new System.Drawing.Point(353, 161);
            this.txtMultiMode_Spreading3.Name = "txtMultiMode_Spreading3";
            this.txtMultiMode_Spreading3.Size = new System.Drawing.Size(75, 20);
            this.txtMultiMode_Spreading3.TabIndex = 33;
            this.txtMultiMode_Spreading3.Tag = "3";
            this.txtMultiMode_Spreading3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMultiMode_DigitsOnly_KeyPress);
            this.txtMultiMode_Spreading3.Leave += new System.EventHandler(this.txtMultiMode_Spreading_Leave);
            this.txtMultiMode_Spreading3.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtMultiMode_Spreading_PreviewKeyDown);
            // 
            // txtMultiMode_Spreading4
            // 
            this.txtMultiMode_Spreading4.Location = new System.Drawing.Point(434, 161);
            this.txtMultiMode_Spreading4.Name = "txtMultiMode_Spreading4";
            this.txtMultiMode_Spreading4.Size = new System.Drawing.Size(75, 20);
            this.txtMultiMode_Spreading4.TabIndex = 34;
            this.txtMultiMode_Spreading4.Tag = "4";
            this.txtMultiMode_Spreading4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMultiMode_DigitsOnly_KeyPress);
            this.txtMultiMode_Spreading4.Leave += new System.EventHandler(this.txtMultiMode_Spreading_Leave);
            this.txtMultiMode_Spreading4.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtMultiMode_Spreading_PreviewKeyDown);
            // 
            // lblDisplaySlot
            // 
            this.lblDisplaySlot.AutoSize = true;
            this.lblDisplaySlot.Location = new System.Drawing.Point(12, 184);
            this.lblDisplaySlot.Name = "lblDisplaySlot";
            this.lblDisplaySlot.Text = "Display Slot";
            // 
            // chkMultiMode_DisplaySlot0
            // 
            this.chkMultiMode_DisplaySlot0.AutoSize = true;
            this.chkMultiMode_DisplaySlot0.Location = new System.Drawing.Point(114, 184);
            this.chkMultiMode_DisplaySlot0.Name = "chkMultiMode_DisplaySlot0";
            this.chkMultiMode_DisplaySlot0.Size = new System.Drawing.Size(15, 14);
            this.chkMultiMode_DisplaySlot0.TabIndex = 35;
            this.chkMultiMode_DisplaySlot0.Tag = "0";
            this.chkMultiMode_DisplaySlot0.UseVisualStyleBackColor = true;
            this.chkMultiMode_DisplaySlot0.CheckedChanged += new System.EventHandler(this.chkMultiMode_DisplaySlot_CheckedChanged);
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(132, 184);
            this.label41.Name = "label41";
            this.label41.Text = "Show";
            // 
            // chkMultiMode_DisplaySlot1
            // 
            this.chkMultiMode_DisplaySlot1.AutoSize = true;
            this.chkMultiMode_DisplaySlot1.Location = new System.Drawing.Point(195, 184);
            this.chkMultiMode_DisplaySlot1.Name = "chkMultiMode_DisplaySlot1";
            this.chkMultiMode_DisplaySlot1.Size = new System.Drawing.Size(15, 14);
            this.chkMultiMode_DisplaySlot1.TabIndex = 36;
            this.chkMultiMode_DisplaySlot1.Tag = "1";
            this.chkMultiMode_DisplaySlot1.UseVisualStyleBackColor = true;
            this.chkMultiMode_DisplaySlot1.CheckedChanged += new System.EventHandler(this.chkMultiMode_DisplaySlot_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(213, 184);
            this.label1.Name = "label1";
            this.label1.Text = "Show";
            // 
            // chkMultiMode_DisplaySlot2
            // 
            this.chkMultiMode_DisplaySlot2.AutoSize = true;
            this.chkMultiMode_DisplaySlot2.Location = new System.Drawing.Point(276, 184);
            this.chkMultiMode_DisplaySlot2.Name = "chkMultiMode_DisplaySlot2";
            this.chkMultiMode_DisplaySlot2.Size = new System.Drawing.Size(15, 14);
            this.chkMultiMode_DisplaySlot2.TabIndex = 37;
            this.chkMultiMode_DisplaySlot2.Tag = "2";
            this.chkMultiMode_DisplaySlot2.UseVisualStyleBackColor = true;
            this.chkMultiMode_DisplaySlot2.CheckedChanged += new System.EventHandler(this.chkMultiMode_DisplaySlot_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(294, 184);
            this.label2.Name = "label2";
            this.label2.Text = "Show";
            // 
            // chkMultiMode_DisplaySlot3
            // 
            this.chkMultiMode_DisplaySlot3.AutoSize = true;
            this.chkMultiMode_DisplaySlot3.Location = new System.Drawing.Point(357, 184);
            this.chkMultiMode_DisplaySlot3.Name = "chkMultiMode_DisplaySlot3";
            this.chkMultiMode_DisplaySlot3.Size = new System.Drawing.Size(15, 14);
            this.chkMultiMode_DisplaySlot3.TabIndex = 38;
            this.chkMultiMode_DisplaySlot3.Tag = "3";
            this.chkMultiMode_DisplaySlot3.UseVisualStyleBackColor = true;
            this.chkMultiMode_DisplaySlot3.CheckedChanged += new System.EventHandler(this.chkMultiMode_DisplaySlot_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(375, 184);
            this.label3.Name = "label3";
            this.label3.Text = "Show";
            // 
            // chkMultiMode_DisplaySlot4
            // 
            this.chkMultiMode_DisplaySlot4.AutoSize = true;
            this.chkMultiMode_DisplaySlot4.Location = new System.Drawing.Point(438, 184);
            this.chkMultiMode_DisplaySlot4.Name = "chkMultiMode_DisplaySlot4";
            this.chkMultiMode_DisplaySlot4.Size = new System.Drawing.Size(15, 14);
            this.chkMultiMode_DisplaySlot4.TabIndex = 39;
            this.chkMultiMode_DisplaySlot4.Tag = "4";
            this.chkMultiMode_DisplaySlot4.UseVisualStyleBackColor = true;
            this.chkMultiMode_DisplaySlot4.CheckedChanged += new System.EventHandler(this.chkMultiMode_DisplaySlot_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(456, 184);
            this.label4.Name = "label4";
            this.label4.Text = "Show";
            // 
            // lblSonar2
            // 
            this.lblSonar2.AutoSize = true;
            this.lblSonar2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblSonar2.Location = new System.Drawing.Point(12, 204);
            this.lblSonar2.Name = "lblSonar2";
            this.lblSonar2.Text = "Sonar 2";
            // 
            // lblSlot0
            // 
            this.lblSlot0.AutoSize = true;
            this.lblSlot0.Location = new System.Drawing.Point(110, 204);
            this.lblSlot0.Name = "lblSlot0";
            this.lblSlot0.Text = "Slot 0";
            // 
            // lblSlot1
            // 
            this.lblSlot1.AutoSize = true;
            this.lblSlot1.Location = new System.Drawing.Point(191, 204);
            this.lblSlot1.Name = "lblSlot1";
            this.lblSlot1.Text = "Slot 1";
            // 
            // lblSlot2
            // 
            this.lblSlot2.AutoSize = true;
            this.lblSlot2.Location = new System.Drawing.Point(272, 204);
            this.lblSlot2.Name = "lblSlot2";
            this.lblSlot2.Text = "Slot 2";
            // 
            // lblSlot3
            // 
            this.lblSlot3.AutoSize = true;
            this.lblSlot3.Location = new System.Drawing.Point(353, 204);
            this.lblSlot3.Name = "lblSlot3";
            this.lblSlot3.Text = "Slot 3";
            // 
            // lblSlot4
            // 
            this.lblSlot4.AutoSize = true;
            this.lblSlot4.Location = new System.Drawing.Point(434, 204);
            this.lblSlot4.Name = "lblSlot4";
            this.lblSlot4.Text = "Slot 4";
            // 
            // lblFrequency2
            // 
            this.lblFrequency2.AutoSize = true;
            this.lblFrequency2.Location = new System.Drawing.Point(12, 223);
            this.lblFrequency2.Name = "lblFrequency2";
            this.lblFrequency2.Text = "Frequency (kHz)";
            // 
            // cmbMultiMode2_Frequency0
            // 
            this.cmbMultiMode2_Frequency0.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbMultiMode2_Frequency0.FormattingEnabled = true;
            this.cmbMultiMode2_Frequency0.Location = new System.Drawing.Point(110, 220);
            this.cmbMultiMode2_Frequency0.Name = "cmbMultiMode2_Frequency0";
            this.cmbMultiMode2_Frequency0.Size = new System.Drawing.Size(75, 21);
            this.cmbMultiMode2_Frequency0.TabIndex = 40;
            this.cmbMultiMode2_Frequency0.Tag = "0";
            this.cmbMultiMode2_Frequency0.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbMultiMode_FrequencyHead2_DrawItem);
            this.cmbMultiMode2_Frequency0.SelectedIndexChanged += new System.EventHandler(this.cmbMultiMode2_Frequency_SelectedIndexChanged);
            this.cmbMultiMode2_Frequency0.Enter += new System.EventHandler(this.cmbMultiMode2_Frequency_Enter);
            this.cmbMultiMode2_Frequency0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbMultiMode_PosDecimal_KeyPress);
            this.cmbMultiMode2_Frequency0.Leave += new System.EventHandler(this.cmbMultiMode2_Frequency_Leave);
            this.cmbMultiMode2_Frequency0.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cmbMultiMode2_Frequency_PreviewKeyDown);
            // 
            // cmbMultiMode2_Frequency1
            // 
            this.cmbMultiMode2_Frequency1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbMultiMode2_Frequency1.FormattingEnabled = true;
            this.cmbMultiMode2_Frequency1.Location = new System.Drawing.Point(191, 220);
            this.cmbMultiMode2_Frequency1.Name = "cmbMultiMode2_Frequency1";
            this.cmbMultiMode2_Frequency1.Size = new System.Drawing.Size(75, 21);
            this.cmbMultiMode2_Frequency1.TabIndex = 41;
            this.cmbMultiMode2_Frequency1.Tag = "1";
            this.cmbMultiMode2_Frequency1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbMultiMode_FrequencyHead2_DrawItem);
            this.cmbMultiMode2_Frequency1.SelectedIndexChanged += new System.EventHandler(this.cmbMultiMode2_Frequency_SelectedIndexChanged);
            this.cmbMultiMode2_Frequency1.Enter += new System.EventHandler(this.cmbMultiMode2_Frequency_Enter);
            this.cmbMultiMode2_Frequency1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbMultiMode_PosDecimal_KeyPress);
            this.cmbMultiMode2_Frequency1.Leave += new System.EventHandler(this.cmbMultiMode2_Frequency_Leave);
            this.cmbMultiMode2_Frequency1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cmbMultiMode2_Frequency_PreviewKeyDown);
            // 
            // cmbMultiMode2_Frequency2
            // 
            this.cmbMultiMode2_Frequency2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbMultiMode2_Frequency2.FormattingEnabled = true;
            this.cmbMultiMode2_Frequency2.Location = new System.Drawing.Point(272, 220);
            this.cmbMultiMode2_Frequency2.Name = "cmbMultiMode2_Frequency2";
            this.cmbMultiMode2_Frequency2.Size = new System.Drawing.Size(75, 21);
            this.cmbMultiMode2_Frequency2.TabIndex = 42;
            this.cmbMultiMode2_Frequency2.Tag = "2";
            this.cmbMultiMode2_Frequency2.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbMultiMode_FrequencyHead2_DrawItem);
            this.cmbMultiMode2_Frequency2.SelectedIndexChanged += new System.EventHandler(this.cmbMultiMode2_Frequency_SelectedIndexChanged);
            this.cmbMultiMode2_Frequency2.Enter += new System.EventHandler(this.cmbMultiMode2_Frequency_Enter);
            this.cmbMultiMode2_Frequency2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbMultiMode_PosDecimal_KeyPress);
            this.cmbMultiMode2_Frequency2.Leave += new System.EventHandler(this.cmbMultiMode2_Frequency_Leave);
            this.cmbMultiMode2_Frequency2.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cmbMultiMode2_Frequency_PreviewKeyDown);
            // 
            // cmbMultiMode2_Frequency3
            // 
            this.cmbMultiMode2_Frequency3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbMultiMode2_Frequency3.FormattingEnabled = true;
            this.cmbMultiMode2_Frequency3.Location = new System.Drawing.Point(353, 220);
            this.cmbMultiMode2_Frequency3.Name = "cmbMultiMode2_Frequency3";
            this.cmbMultiMode2_Frequency3.Size = new System.Drawing.Size(75, 21);
            this.cmbMultiMode2_Frequency3.TabIndex = 43;
            this.cmbMultiMode2_Frequency3.Tag = "3";
            this.cmbMultiMode2_Frequency3.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbMultiMode_FrequencyHead2_DrawItem);
            this.cmbMultiMode2_Frequency3.SelectedIndexChanged += new System.EventHandler(this.cmbMultiMode2_Frequency_SelectedIndexChanged);
            this.cmbMultiMode2_Frequency3.Enter += new System.EventHandler(this.cmbMultiMode2_Frequency_Enter);
            this.cmbMultiMode2_Frequency3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbMultiMode_PosDecimal_KeyPress);
            this.cmbMultiMode2_Frequency3.Leave += new System.EventHandler(this.cmbMultiMode2_Frequency_Leave);
            this.cmbMultiMode2_Frequency3.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cmbMultiMode2_Frequency_PreviewKeyDown);
            // 
            // cmbMultiMode2_Frequency4
            // 
            this.cmbMultiMode2_Frequency4.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbMultiMode2_Frequency4.FormattingEnabled = true;
            this.cmbMultiMode2_Frequency4.Location = new System.Drawing.Point(434, 220);
            this.cmbMultiMode2_Frequency4.Name = "cmbMultiMode2_Frequency4";
            this.cmbMultiMode2_Frequency4.Size = new System.Drawing.Size(75, 21);
            this.cmbMultiMode2_Frequency4.TabIndex = 44;
            this.cmbMultiMode2_Frequency4.Tag = "4";
            this.cmbMultiMode2_Frequency4.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbMultiMode_FrequencyHead2_DrawItem);
            this.cmbMultiMode2_Frequency4.SelectedIndexChanged += new System.EventHandler(this.cmbMultiMode2_Frequency_SelectedIndexChanged);
            this.cmbMultiMode2_Frequency4.Enter += new System.EventHandler(this.cmbMultiMode2_Frequency_Enter);
            this.cmbMultiMode2_Frequency4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbMultiMode_PosDecimal_KeyPress);
            this.cmbMultiMode2_Frequency4.Leave += new System.EventHandler(this.cmbMultiMode2_Frequency_Leave);
            this.cmbMultiMode2_Frequency4.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cmbMultiMode2_Frequency_PreviewKeyDown);
            // 
            // lblSectorCoverage2
            // 
            this.lblSectorCoverage2.AutoSize = true;
            this.lblSectorCoverage2.Location = new System.Drawing.Point(12, 244);
            this.lblSectorCoverage2.Name = "lblSectorCoverage2";
            this.lblSectorCoverage2.Text = "Sector Coverage";
            // 
            // cmbMultiMode2_SectorCoverage0
            // 
            this.cmbMultiMode2_SectorCoverage0.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbMultiMode2_SectorCoverage0.FormattingEnabled = true;
            this.cmbMultiMode2_SectorCoverage0.Location = new System.Drawing.Point(110, 241);
            this.cmbMultiMode2_SectorCoverage0.Name = "cmbMultiMode2_SectorCoverage0";
            this.cmbMultiMode2_SectorCoverage0.Size = new System.Drawing.Size(75, 21);
            this.cmbMultiMode2_SectorCoverage0.TabIndex = 45;
            this.cmbMultiMode2_SectorCoverage0.Tag = "0";
            this.cmbMultiMode2_SectorCoverage0.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbMultiMode_SectorCoverageHead2_DrawItem);
            this.cmbMultiMode2_SectorCoverage0.SelectedIndexChanged += new System.EventHandler(this.cmbMultiMode2_SectorCoverage_SelectedIndexChanged);
            this.cmbMultiMode2_SectorCoverage0.Enter += new System.EventHandler(this.cmbMultiMode2_SectorCoverage_Enter);
            this.cmbMultiMode2_SectorCoverage0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbMultiMode_PosDecimal_KeyPress);
            this.cmbMultiMode2_SectorCoverage0.Leave += new System.EventHandler(this.cmbMultiMode2_SectorCoverage_Leave);
            this.cmbMultiMode2_SectorCoverage0.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cmbMultiMode2_SectorCoverage_PreviewKeyDown);
            // 
            // cmbMultiMode2_SectorCoverage1
            // 
            this.cmbMultiMode2_SectorCoverage1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbMultiMode2_SectorCoverage1.FormattingEnabled = true;
            this.cmbMultiMode2_SectorCoverage1.Location = new System.Drawing.Point(191, 241);
            this.cmbMultiMode2_SectorCoverage1.Name = "cmbMultiMode2_SectorCoverage1";
            this.cmbMultiMode2_SectorCoverage1.Size = new System.Drawing.Size(75, 21);
            this.cmbMultiMode2_SectorCoverage1.TabIndex = 46;
            this.cmbMultiMode2_SectorCoverage1.Tag = "1";
            this.cmbMultiMode2_SectorCoverage1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbMultiMode_SectorCoverageHead2_DrawItem);
            this.cmbMultiMode2_SectorCoverage1.SelectedIndexChanged += new System.EventHandler(this.cmbMultiMode2_SectorCoverage_SelectedIndexChanged);
            this.cmbMultiMode2_SectorCoverage1.Enter += new System.EventHandler(this.cmbMultiMode2_SectorCoverage_Enter);
            this.cmbMultiMode2_SectorCoverage1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbMultiMode_PosDecimal_KeyPress);
            this.cmbMultiMode2_SectorCoverage1.Leave += new System.EventHandler(this.cmbMultiMode2_SectorCoverage_Leave);
            this.cmbMultiMode2_SectorCoverage1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cmbMultiMode2_SectorCoverage_PreviewKeyDown);
            // 
            // cmbMultiMode2_SectorCoverage2
            // 
            this.cmbMultiMode2_SectorCoverage2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbMultiMode2_SectorCoverage2.FormattingEnabled = true;
            this.cmbMultiMode2_SectorCoverage2.Location = new System.Drawing.Point(272, 241);
            this.cmbMultiMode2_SectorCoverage2.Name = "cmbMultiMode2_SectorCoverage2";
            this.cmbMultiMode2_SectorCoverage2.Size = new System.Drawing.Size(75, 21);
            this.cmbMultiMode2_SectorCoverage2.TabIndex = 47;
            this.cmbMultiMode2_SectorCoverage2.Tag = "2";
            this.cmbMultiMode2_SectorCoverage2.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbMultiMode_SectorCoverageHead2_DrawItem);
            this.cmbMultiMode2_SectorCoverage2.SelectedIndexChanged += new System.EventHandler(this.cmbMultiMode2_SectorCoverage_SelectedIndexChanged);
            this.cmbMultiMode2_SectorCoverage2.Enter += new System.EventHandler(this.cmbMultiMode2_SectorCoverage_Enter);
            this.cmbMultiMode2_SectorCoverage2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbMultiMode_PosDecimal_KeyPress);
            this.cmbMultiMode2_SectorCoverage2.Leave += new System.EventHandler(this.cmbMultiMode2_SectorCoverage_Leave);
            this.cmbMultiMode2_SectorCoverage2.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cmbMultiMode2_SectorCoverage_PreviewKeyDown);
            // 
            // cmbMultiMode2_SectorCoverage3
            // 
            this.cmbMultiMode2_SectorCoverage3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbMultiMode2_SectorCoverage3.FormattingEnabled = true;
            this.cmbMultiMode2_SectorCoverage3.Location = new System.Drawing.Point(353, 241);
            this.cmbMultiMode2_SectorCoverage3.Name = "cmbMultiMode2_SectorCoverage3";
            this.cmbMultiMode2_SectorCoverage3.Size = new System.Drawing.Size(75, 21);
            this.cmbMultiMode2_SectorCoverage3.TabIndex = 48;
            this.cmbMultiMode2_SectorCoverage3.Tag = "3";
            this.cmbMultiMode2_SectorCoverage3.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbMultiMode_SectorCoverageHead2_DrawItem);
            this.cmbMultiMode2_SectorCoverage3.SelectedIndexChanged += new System.EventHandler(this.cmbMultiMode2_SectorCoverage_SelectedIndexChanged);
            this.cmbMultiMode2_SectorCoverage3.Enter += new System.EventHandler(this.cmbMultiMode2_SectorCoverage_Enter);
            this.cmbMultiMode2_SectorCoverage3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbMultiMode_PosDecimal_KeyPress);
            this.cmbMultiMode2_SectorCoverage3.Leave += new System.EventHandler(this.cmbMultiMode2_SectorCoverage_Leave);
            this.cmbMultiMode2_SectorCoverage3.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cmbMultiMode2_SectorCoverage_PreviewKeyDown);
            // 
            // cmbMultiMode2_SectorCoverage4
            // 
            this.cmbMultiMode2_SectorCoverage4.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbMultiMode2_SectorCoverage4.FormattingEnabled = true;
            this.cmbMultiMode2_SectorCoverage4.Location = new System.Drawing.Point(434, 241);
            this.cmbMultiMode2_SectorCoverage4.Name = "cmbMultiMode2_SectorCoverage4";
            this.cmbMultiMode2_SectorCoverage4.Size = new System.Drawing.Size(75, 21);
            this.cmbMultiMode2_SectorCoverage4.TabIndex = 49;
            this.cmbMultiMode2_SectorCoverage4.Tag = "4";
            this.cmbMultiMode2_SectorCoverage4.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbMultiMode_SectorCoverageHead2_DrawItem);
            this.cmbMultiMode2_SectorCoverage4.SelectedIndexChanged += new System.EventHandler(this.cmbMultiMode2_SectorCoverage_SelectedIndexChanged);
            this.cmbMultiMode2_SectorCoverage4.Enter += new System.EventHandler(this.cmbMultiMode2_SectorCoverage_Enter);
            this.cmbMultiMode2_SectorCoverage4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbMultiMode_PosDecimal_KeyPress);
            this.cmbMultiMode2_SectorCoverage4.Leave += new System.EventHandler(this.cmbMultiMode2_SectorCoverage_Leave);
            this.cmbMultiMode2_SectorCoverage4.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cmbMultiMode2_SectorCoverage_PreviewKeyDown);
            // 
            // lblSectorRotate2
            // 
            this.lblSectorRotate2.AutoSize = true;
            this.lblSectorRotate2.Location = new System.Drawing.Point(12, 265);
            this.lblSectorRotate2.Name = "lblSectorRotate2";
            this.lblSectorRotate2.Text = "Sector Rotate";
            // 
            // cmbMultiMode2_SectorRotate0
            // 
            this.cmbMultiMode2_SectorRotate0.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbMultiMode2_SectorRotate0.FormattingEnabled = true;
            this.cmbMultiMode2_SectorRotate0.Location = new System.Drawing.Point(110, 262);
            this.cmbMultiMode2_SectorRotate0.Name = "cmbMultiMode2_SectorRotate0";
            this.cmbMultiMode2_SectorRotate0.Size = new System.Drawing.Size(75, 21);
            this.cmbMultiMode2_SectorRotate0.TabIndex = 50;
            this.cmbMultiMode2_SectorRotate0.Tag = "0";
            this.cmbMultiMode2_SectorRotate0.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbMultiMode_SectorRotateHead2_DrawItem);
            this.cmbMultiMode2_SectorRotate0.SelectedIndexChanged += new System.EventHandler(this.cmbMultiMode2_SectorRotate_SelectedIndexChanged);
            this.cmbMultiMode2_SectorRotate0.Enter += new System.EventHandler(this.cmbMultiMode2_SectorRotate_Enter);
            this.cmbMultiMode2_SectorRotate0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbMultiMode_NegDecimal_KeyPress);
            this.cmbMultiMode2_SectorRotate0.Leave += new System.EventHandler(this.cmbMultiMode2_SectorRotate_Leave);
            this.cmbMultiMode2_SectorRotate0.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cmbMultiMode2_SectorRotate_PreviewKeyDown);
            // 
            // cmbMultiMode2_SectorRotate1
            // 
            this.cmbMultiMode2_SectorRotate1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbMultiMode2_SectorRotate1.FormattingEnabled = true;
            this.cmbMultiMode2_SectorRotate1.Location = new System.Drawing.Point(191, 262);
            this.cmbMultiMode2_SectorRotate1.Name = "cmbMultiMode2_SectorRotate1";
            this.cmbMultiMode2_SectorRotate1.Size = new System.Drawing.Size(75, 21);
            this.cmbMultiMode2_SectorRotate1.TabIndex = 51;
            this.cmbMultiMode2_SectorRotate1.Tag = "1";
            this.cmbMultiMode2_SectorRotate1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbMultiMode_SectorRotateHead2_DrawItem);
            this.cmbMultiMode2_SectorRotate1.SelectedIndexChanged += new System.EventHandler(this.cmbMultiMode2_SectorRotate_SelectedIndexChanged);
            this.cmbMultiMode2_SectorRotate1.Enter += new System.EventHandler(this.cmbMultiMode2_SectorRotate_Enter);
            this.cmbMultiMode2_SectorRotate1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbMultiMode_NegDecimal_KeyPress);
            this.cmbMultiMode2_SectorRotate1.Leave += new System.EventHandler(this.cmbMultiMode2_SectorRotate_Leave);
            this.cmbMultiMode2_SectorRotate1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cmbMultiMode2_SectorRotate_PreviewKeyDown);
            // 
            // cmbMultiMode2_SectorRotate2
            // 
            this.cmbMultiMode2_SectorRotate2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbMultiMode2_SectorRotate2.FormattingEnabled = true;
            this.cmbMultiMode2_SectorRotate2.Location = new System.Drawing.Point(272, 262);
            this.cmbMultiMode2_SectorRotate2.Name = "cmbMultiMode2_SectorRotate2";
            this.cmbMultiMode2_SectorRotate2.Size = new System.Drawing.Size(75, 21);
            this.cmbMultiMode2_SectorRotate2.TabIndex = 52;
            this.cmbMultiMode2_SectorRotate2.Tag = "2";
            this.cmbMultiMode2_SectorRotate2.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbMultiMode_SectorRotateHead2_DrawItem);
            this.cmbMultiMode2_SectorRotate2.SelectedIndexChanged += new System.EventHandler(this.cmbMultiMode2_SectorRotate_SelectedIndexChanged);
            this.cmbMultiMode2_SectorRotate2.Enter += new System.EventHandler(this.cmbMultiMode2_SectorRotate_Enter);
            this.cmbMultiMode2_SectorRotate2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbMultiMode_NegDecimal_KeyPress);
            this.cmbMultiMode2_SectorRotate2.Leave += new System.EventHandler(this.cmbMultiMode2_SectorRotate_Leave);
            this.cmbMultiMode2_SectorRotate2.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cmbMultiMode2_SectorRotate_PreviewKeyDown);
            // 
            // cmbMultiMode2_SectorRotate3
            // 
            this.cmbMultiMode2_SectorRotate3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbMultiMode2_SectorRotate3.FormattingEnabled = true;
            this.cmbMultiMode2_SectorRotate3.Location = new System.Drawing.Point(353, 262);
            this.cmbMultiMode2_SectorRotate3.Name = "cmbMultiMode2_SectorRotate3";
            this.cmbMultiMode2_SectorRotate3.Size = new System.Drawing.Size(75, 21);
            this.cmbMultiMode2_SectorRotate3.TabIndex = 53;
            this.cmbMultiMode2_SectorRotate3.Tag = "3";
            this.cmbMultiMode2_SectorRotate3.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbMultiMode_SectorRotateHead2_DrawItem);
            this.cmbMultiMode2_SectorRotate3.SelectedIndexChanged += new System.EventHandler(this.cmbMultiMode2_SectorRotate_SelectedIndexChanged);
            this.cmbMultiMode2_SectorRotate3.Enter += new System.EventHandler(this.cmbMultiMode2_SectorRotate_Enter);
            this.cmbMultiMode2_SectorRotate3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbMultiMode_NegDecimal_KeyPress);
            this.cmbMultiMode2_SectorRotate3.Leave += new System.EventHandler(this.cmbMultiMode2_SectorRotate_Leave);
            this.cmbMultiMode2_SectorRotate3.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cmbMultiMode2_SectorRotate_PreviewKeyDown);
            // 
            // cmbMultiMode2_SectorRotate4
            // 
            this.cmbMultiMode2_SectorRotate4.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbMultiMode2_SectorRotate4.FormattingEnabled = true;
            this.cmbMultiMode2_SectorRotate4.Location = new System.Drawing.Point(434, 262);
            this.cmbMultiMode2_SectorRotate4.Name = "cmbMultiMode2_SectorRotate4";
            this.cmbMultiMode2_SectorRotate4.Size = new System.Drawing.Size(75, 21);
            this.cmbMultiMode2_SectorRotate4.TabIndex = 54;
            this.cmbMultiMode2_SectorRotate4.Tag = "4";
            this.cmbMultiMode2_SectorRotate4.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbMultiMode_SectorRotateHead2_DrawItem);
            this.cmbMultiMode2_SectorRotate4.SelectedIndexChanged += new System.EventHandler(this.cmbMultiMode2_SectorRotate_SelectedIndexChanged);
            this.cmbMultiMode2_SectorRotate4.Enter += new System.EventHandler(this.cmbMultiMode2_SectorRotate_Enter);
            this.cmbMultiMode2_SectorRotate4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbMultiMode_NegDecimal_KeyPress);
            this.cmbMultiMode2_SectorRotate4.Leave += new System.EventHandler(this.cmbMultiMode2_SectorRotate_Leave);
            this.cmbMultiMode2_SectorRotate4.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cmbMultiMode2_SectorRotate_PreviewKeyDown);
            // 
            // lblGain2
            // 
            this.lblGain2.AutoSize = true;
            this.lblGain2.Location = new System.Drawing.Point(12, 286);
            this.lblGain2.Name = "lblGain2";
            this.lblGain2.Text = "Gain";
            // 
            // cmbMultiMode2_Gain0
            // 
            this.cmbMultiMode2_Gain0.FormattingEnabled = true;
            this.cmbMultiMode2_Gain0.Location = new System.Drawing.Point(110, 283);
            this.cmbMultiMode2_Gain0.Name = "cmbMultiMode2_Gain0";
            this.cmbMultiMode2_Gain0.Size = new System.Drawing.Size(75, 21);
            this.cmbMultiMode2_Gain0.TabIndex = 55;
            this.cmbMultiMode2_Gain0.Tag = "0";
            this.cmbMultiMode2_Gain0.SelectedIndexChanged += new System.EventHandler(this.cmbMultiMode2_Gain_SelectedIndexChanged);
            this.cmbMultiMode2_Gain0.Enter += new System.EventHandler(this.cmbMultiMode2_Gain_Enter);
            this.cmbMultiMode2_Gain0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbMultiMode_PosDecimal_KeyPress);
            this.cmbMultiMode2_Gain0.Leave += new System.EventHandler(this.cmbMultiMode2_Gain_Leave);
            this.cmbMultiMode2_Gain0.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cmbMultiMode2_Gain_PreviewKeyDown);
            // 
            // cmbMultiMode2_Gain1
            // 
            this.cmbMultiMode2_Gain1.FormattingEnabled = true;
            this.cmbMultiMode2_Gain1.Location = new System.Drawing.Point(191, 283);
            this.cmbMultiMode2_Gain1.Name = "cmbMultiMode2_Gain1";
            this.cmbMultiMode2_Gain1.Size = new System.Drawing.Size(75, 21);
            this.cmbMultiMode2_Gain1.TabIndex = 56;
            this.cmbMultiMode2_Gain1.Tag = "1";
            this.cmbMultiMode2_Gain1.SelectedIndexChanged += new System.EventHandler(this.cmbMultiMode2_Gain_SelectedIndexChanged);
            this.cmbMultiMode2_Gain1.Enter += new System.EventHandler(this.cmbMultiMode2_Gain_Enter);
            this.cmbMultiMode2_Gain1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbMultiMode_PosDecimal_KeyPress);
            this.cmbMultiMode2_Gain1.Leave += new System.EventHandler(this.cmbMultiMode2_Gain_Leave);
            this.cmbMultiMode2_Gain1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cmbMultiMode2_Gain_PreviewKeyDown);
            // 
            // cmbMultiMode2_Gain2
            // 
            this.cmbMultiMode2_Gain2.FormattingEnabled = true;
            this.cmbMultiMode2_Gain2.Location = new System.Drawing.Point(272, 283);
            this.cmbMultiMode2_Gain2.Name = "cmbMultiMode2_Gain2";
            this.cmbMultiMode2_Gain2.Size = new System.Drawing.Size(75, 21);
            this.cmbMultiMode2_Gain2.TabIndex = 57;
            this.cmbMultiMode2_Gain2.Tag = "2";
            this.cmbMultiMode2_Gain2.SelectedIndexChanged += new System.EventHandler(this.cmbMultiMode2_Gain_SelectedIndexChanged);
            this.cmbMultiMode2_Gain2.Enter += new System.EventHandler(this.cmbMultiMode2_Gain_Enter);
            this.cmbMultiMode2_Gain2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbMultiMode_PosDecimal_KeyPress);
            this.cmbMultiMode2_Gain2.Leave += new System.EventHandler(this.cmbMultiMode2_Gain_Leave);
            this.cmbMultiMode2_Gain2.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cmbMultiMode2_Gain_PreviewKeyDown);
            // 
            // cmbMultiMode2_Gain3
            // 
            this.cmbMultiMode2_Gain3.FormattingEnabled = true;
            this.cmbMultiMode2_Gain3.Location = new System.Drawing.Point(353, 283);
            this.cmbMultiMode2_Gain3.Name = "cmbMultiMode2_Gain3";
            this.cmbMultiMode2_Gain3.Size = new System.Drawing.Size(75, 21);
            this.cmbMultiMode2_Gain3.TabIndex = 58;
            this.cmbMultiMode2_Gain3.Tag = "3";
            this.cmbMultiMode2_Gain3.SelectedIndexChanged += new System.EventHandler(this.cmbMultiMode2_Gain_SelectedIndexChanged);
            this.cmbMultiMode2_Gain3.Enter += new System.EventHandler(this.cmbMultiMode2_Gain_Enter);
            this.cmbMultiMode2_Gain3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbMultiMode_PosDecimal_KeyPress);
            this.cmbMultiMode2_Gain3.Leave += new System.EventHandler(this.cmbMultiMode2_Gain_Leave);
            this.cmbMultiMode2_Gain3.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cmbMultiMode2_Gain_PreviewKeyDown);
            // 
            // cmbMultiMode2_Gain4
            // 
            this.cmbMultiMode2_Gain4.FormattingEnabled = true;
            this.cmbMultiMode2_Gain4.Location = new System.Drawing.Point(434, 283);
            this.cmbMultiMode2_Gain4.Name = "cmbMultiMode2_Gain4";
            this.cmbMultiMode2_Gain4.Size = new System.Drawing.Size(75, 21);
            this.cmbMultiMode2_Gain4.TabIndex = 59;
            this.cmbMultiMode2_Gain4.Tag = "4";
            this.cmbMultiMode2_Gain4.SelectedIndexChanged += new System.EventHandler(this.cmbMultiMode2_Gain_SelectedIndexChanged);
            this.cmbMultiMode2_Gain4.Enter += new System.EventHandler(this.cmbMultiMode2_Gain_Enter);
            this.cmbMultiMode2_Gain4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbMultiMode_PosDecimal_KeyPress);
            this.cmbMultiMode2_Gain4.Leave += new System.EventHandler(this.cmbMultiMode2_Gain_Leave);
            this.cmbMultiMode2_Gain4.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cmbMultiMode2_Gain_PreviewKeyDown);
            // 
            // lblAbsorption2
            // 
            this.lblAbsorption2.AutoSize = true;
            this.lblAbsorption2.Location = new System.Drawing.Point(12, 307);
            this.lblAbsorption2.Name = "lblAbsorption2";
            this.lblAbsorption2.Text = "Absorption (dB/km)";
            // 
            // txtMultiMode2_Absorption0
            // 
            this.txtMultiMode2_Absorption0.Location = new System.Drawing.Point(110, 304);
            this.txtMultiMode2_Absorption0.Name = "txtMultiMode2_Absorption0";
            this.txtMultiMode2_Absorption0.Size = new System.Drawing.Size(75, 20);
            this.txtMultiMode2_Absorption0.TabIndex = 60;
            this.txtMultiMode2_Absorption0.Tag = "0";
            this.txtMultiMode2_Absorption0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMultiMode_DigitsOnly_KeyPress);
            this.txtMultiMode2_Absorption0.Leave += new System.EventHandler(this.txtMultiMode2_Absorption_Leave);
            this.txtMultiMode2_Absorption0.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtMultiMode2_Absorption_PreviewKeyDown);
            // 
            // txtMultiMode2_Absorption1
            // 
            this.txtMultiMode2_Absorption1.Location = new System.Drawing.Point(191, 304);
            this.txtMultiMode2_Absorption1.Name = "txtMultiMode2_Absorption1";
            this.txtMultiMode2_Absorption1.Size = new System.Drawing.Size(75, 20);
            this.txtMultiMode2_Absorption1.TabIndex = 61;
            this.txtMultiMode2_Absorption1.Tag = "1";
            this.txtMultiMode2_Absorption1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMultiMode_DigitsOnly_KeyPress);
            this.txtMultiMode2_Absorption1.Leave += new System.EventHandler(this.txtMultiMode2_Absorption_Leave);
            this.txtMultiMode2_Absorption1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtMultiMode2_Absorption_PreviewKeyDown);
            // 
            // txtMultiMode2_Absorption2
            // 
            this.txtMultiMode2_Absorption2.Location = new System.Drawing.Point(272, 304);
            this.txtMultiMode2_Absorption2.Name = "txtMultiMode2_Absorption2";
            this.txtMultiMode2_Absorption2.Size = new System.Drawing.Size(75, 20);
            this.txtMultiMode2_Absorption2.TabIndex = 62;
            this.txtMultiMode2_Absorption2.Tag = "2";
            this.txtMultiMode2_Absorption2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMultiMode_DigitsOnly_KeyPress);
            this.txtMultiMode2_Absorption2.Leave += new System.EventHandler(this.txtMultiMode2_Absorption_Leave);
            this.txtMultiMode2_Absorption2.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtMultiMode2_Absorption_PreviewKeyDown);
            // 
            // txtMultiMode2_Absorption3
            // 
            this.txtMultiMode2_Absorption3.Location = new System.Drawing.Point(353, 304);
            this.txtMultiMode2_Absorption3.Name = "txtMultiMode2_Absorption3";
            this.txtMultiMode2_Absorption3.Size = new System.Drawing.Size(75, 20);
            this.txtMultiMode2_Absorption3.TabIndex = 63;
            this.txtMultiMode2_Absorption3.Tag = "3";
            this.txtMultiMode2_Absorption3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMultiMode_DigitsOnly_KeyPress);
            this.txtMultiMode2_Absorption3.Leave += new System.EventHandler(this.txtMultiMode2_Absorption_Leave);
            this.txtMultiMode2_Absorption3.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtMultiMode2_Absorption_PreviewKeyDown);
            // 
            // txtMultiMode2_Absorption4
            // 
            this.txtMultiMode2_Absorption4.Location = new System.Drawing.Point(434, 304);
            this.txtMultiMode2_Absorption4.Name = "txtMultiMode2_Absorption4";
            this.txtMultiMode2_Absorption4.Size = new System.Drawing.Size(75, 20);
            this.txtMultiMode2_Absorption4.TabIndex = 64;
            this.txtMultiMode2_Absorption4.Tag = "4";
            this.txtMultiMode2_Absorption4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMultiMode_DigitsOnly_KeyPress);
            this.txtMultiMode2_Absorption4.Leave += new System.EventHandler(this.txtMultiMode2_Absorption_Leave);
            this.txtMultiMode2_Absorption4.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtMultiMode2_Absorption_PreviewKeyDown);
            // 
            // lblSpreading2
            // 
            this.lblSpreading2.AutoSize = true;
            this.lblSpreading2.Location = new System.Drawing.Point(12, 328);
            this.lblSpreading2.Name = "lblSpreading2";
            this.lblSpreading2.Text = "Spreading";
            // 
            // txtMultiMode2_Spreading0
            // 
            this.txtMultiMode2_Spreading0.Location = new System.Drawing.Point(110, 325);
            this.txtMultiMode2_Spreading0.Name = "txtMultiMode2_Spreading0";
            this.txtMultiMode2_Spreading0.Size = new System.Drawing.Size(75, 20);
            this.txtMultiMode2_Spreading0.TabIndex = 65;
            this.txtMultiMode2_Spreading0.Tag = "0";
            this.txtMultiMode2_Spreading0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMultiMode_DigitsOnly_KeyPress);
            this.txtMultiMode2_Spreading0.Leave += new System.EventHandler(this.txtMultiMode2_Spreading_Leave);
            this.txtMultiMode2_Spreading0.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtMultiMode2_Spreading_PreviewKeyDown);
            // 
            // txtMultiMode2_Spreading1
            // 
            this.txtMultiMode2_Spreading1.Location = new System.Drawing.Point(191, 325);
            this.txtMultiMode2_Spreading1.Name = "txtMultiMode2_Spreading1";
            this.txtMultiMode2_Spreading1.Size = new System.Drawing.Size(75, 20);
            this.txtMultiMode2_Spreading1.TabIndex = 66;
            this.txtMultiMode2_Spreading1.Tag = "1";
            this.txtMultiMode2_Spreading1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMultiMode_DigitsOnly_KeyPress);
            this.txtMultiMode2_Spreading1.Leave += new System.EventHandler(this.txtMultiMode2_Spreading_Leave);
            this.txtMultiMode2_Spreading1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtMultiMode2_Spreading_PreviewKeyDown);
            // 
            // txtMultiMode2_Spreading2
            // 
            this.txtMultiMode2_Spreading2.Location = new System.Drawing.Point(272, 325);
            this.txtMultiMode2_Spreading2.Name = "txtMultiMode2_Spreading2";
            this.txtMultiMode2_Spreading2.Size = new System.Drawing.Size(75, 20);
            this.txtMultiMode2_Spreading2.TabIndex = 67;
            this.txtMultiMode2_Spreading2.Tag = "2";
            this.txtMultiMode2_Spreading2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMultiMode_DigitsOnly_KeyPress);
            this.txtMultiMode2_Spreading2.Leave += new System.EventHandler(this.txtMultiMode2_Spreading_Leave);
            this.txtMultiMode2_Spreading2.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtMultiMode2_Spreading_PreviewKeyDown);
            // 
            // txtMultiMode2_Spreading3
            // 
            this.txtMultiMode2_Spreading3.Location = new System.Drawing.Point(353, 325);
            this.txtMultiMode2_Spreading3.Name = "txtMultiMode2_Spreading3";
            this.txtMultiMode2_Spreading3.Size = new System.Drawing.Size(75, 20);
            this.txtMultiMode2_Spreading3.TabIndex = 68;
            this.txtMultiMode2_Spreading3.Tag = "3";
            this.txtMultiMode2_Spreading3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMultiMode_DigitsOnly_KeyPress);
            this.txtMultiMode2_Spreading3.Leave += new System.EventHandler(this.txtMultiMode2_Spreading_Leave);
            this.txtMultiMode2_Spreading3.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtMultiMode2_Spreading_PreviewKeyDown);
            // 
            // txtMultiMode2_Spreading4
            // 
            this.txtMultiMode2_Spreading4.Location = new System.Drawing.Point(434, 325);
            this.txtMultiMode2_Spreading4.Name = "txtMultiMode2_Spreading4";
            this.txtMultiMode2_Spreading4.Size = new System.Drawing.Size(75, 20);
            this.txtMultiMode2_Spreading4.TabIndex = 69;
            this.txtMultiMode2_Spreading4.Tag = "4";
            this.txtMultiMode2_Spreading4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMultiMode_DigitsOnly_KeyPress);
            this.txtMultiMode2_Spreading4.Leave += new System.EventHandler(this.txtMultiMode2_Spreading_Leave);
            this.txtMultiMode2_Spreading4.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtMultiMode2_Spreading_PreviewKeyDown);
            // 
            // lblDisplaySlot2
            // 
            this.lblDisplaySlot2.AutoSize = true;
            this.lblDisplaySlot2.Location = new System.Drawing.Point(12, 348);
            this.lblDisplaySlot2.Name = "lblDisplaySlot2";
            this.lblDisplaySlot2.Text = "Display Slot";
            // 
            // chkMultiMode2_DisplaySlot0
            // 
            this.chkMultiMode2_DisplaySlot0.AutoSize = true;
            this.chkMultiMode2_DisplaySlot0.Location = new System.Drawing.Point(114, 348);
            this.chkMultiMode2_DisplaySlot0.Name = "chkMultiMode2_DisplaySlot0";
            this.chkMultiMode2_DisplaySlot0.Size = new System.Drawing.Size(15, 14);
            this.chkMultiMode2_DisplaySlot0.TabIndex = 70;
            this.chkMultiMode2_DisplaySlot0.Tag = "0";
            this.chkMultiMode2_DisplaySlot0.UseVisualStyleBackColor = true;
            this.chkMultiMode2_DisplaySlot0.CheckedChanged += new System.EventHandler(this.chkMultiMode2_DisplaySlot_CheckedChanged);
            // 
            // lblMultiMode2_DisplaySlot0
            // 
            this.lblMultiMode2_DisplaySlot0.AutoSize = true;
            this.lblMultiMode2_DisplaySlot0.Location = new System.Drawing.Point(132, 348);
            this.lblMultiMode2_DisplaySlot0.Name = "lblMultiMode2_DisplaySlot0";
            this.lblMultiMode2_DisplaySlot0.Text = "Show";
            // 
            // chkMultiMode2_DisplaySlot1
            // 
            this.chkMultiMode2_DisplaySlot1.AutoSize = true;
            this.chkMultiMode2_DisplaySlot1.Location = new System.Drawing.Point(195, 348);
            this.chkMultiMode2_DisplaySlot1.Name = "chkMultiMode2_DisplaySlot1";
            this.chkMultiMode2_DisplaySlot1.Size = new System.Drawing.Size(15, 14);
            this.chkMultiMode2_DisplaySlot1.TabIndex = 71;
            this.chkMultiMode2_DisplaySlot1.Tag = "1";
            this.chkMultiMode2_DisplaySlot1.UseVisualStyleBackColor = true;
            this.chkMultiMode2_DisplaySlot1.CheckedChanged += new System.EventHandler(this.chkMultiMode2_DisplaySlot_CheckedChanged);
            // 
            // lblMultiMode2_DisplaySlot1
            // 
            this.lblMultiMode2_DisplaySlot1.AutoSize = true;
            this.lblMultiMode2_DisplaySlot1.Location = new System.Drawing.Point(213, 348);
            this.lblMultiMode2_DisplaySlot1.Name = "lblMultiMode2_DisplaySlot1";
            this.lblMultiMode2_DisplaySlot1.Text = "Show";
            // 
            // chkMultiMode2_DisplaySlot2
            // 
            this.chkMultiMode2_DisplaySlot2.AutoSize = true;
            this.chkMultiMode2_DisplaySlot2.Location = new System.Drawing.Point(276, 348);
            this.chkMultiMode2_DisplaySlot2.Name = "chkMultiMode2_DisplaySlot2";
            this.chkMultiMode2_DisplaySlot2.Size = new System.Drawing.Size(15, 14);
            this.chkMultiMode2_DisplaySlot2.TabIndex = 72;
            this.chkMultiMode2_DisplaySlot2.Tag = "2";
            this.chkMultiMode2_DisplaySlot2.UseVisualStyleBackColor = true;
            this.chkMultiMode2_DisplaySlot2.CheckedChanged += new System.EventHandler(this.chkMultiMode2_DisplaySlot_CheckedChanged);
            // 
            // lblMultiMode2_DisplaySlot2
            // 
            this.lblMultiMode2_DisplaySlot2.AutoSize = true;
            this.lblMultiMode2_DisplaySlot2.Location = new System.Drawing.Point(294, 348);
            this.lblMultiMode2_DisplaySlot2.Name = "lblMultiMode2_DisplaySlot2";
            this.lblMultiMode2_DisplaySlot2.Text = "Show";
            // 
            // chkMultiMode2_DisplaySlot3
            // 
            this.chkMultiMode2_DisplaySlot3.AutoSize = true;
            this.chkMultiMode2_DisplaySlot3.Location = new System.Drawing.Point(357, 348);
            this.chkMultiMode2_DisplaySlot3.Name = "chkMultiMode2_DisplaySlot3";
            this.chkMultiMode2_DisplaySlot3.Size = new System.Drawing.Size(15, 14);
            this.chkMultiMode2_DisplaySlot3.TabIndex = 73;
            this.chkMultiMode2_DisplaySlot3.Tag = "3";
            this.chkMultiMode2_DisplaySlot3.UseVisualStyleBackColor = true;
            this.chkMultiMode2_DisplaySlot3.CheckedChanged += new System.EventHandler(this.chkMultiMode2_DisplaySlot_CheckedChanged);
            // 
            // lblMultiMode2_DisplaySlot3
            // 
            this.lblMultiMode2_DisplaySlot3.AutoSize = true;
            this.lblMultiMode2_DisplaySlot3.Location = new System.Drawing.Point(375, 348);
            this.lblMultiMode2_DisplaySlot3.Name = "lblMultiMode2_DisplaySlot3";
            this.lblMultiMode2_DisplaySlot3.Text = "Show";
            // 
            // chkMultiMode2_DisplaySlot4
            // 
            this.chkMultiMode2_DisplaySlot4.AutoSize = true;
            this.chkMultiMode2_DisplaySlot4.Location = new System.Drawing.Point(438, 348);
            this.chkMultiMode2_DisplaySlot4.Name = "chkMultiMode2_DisplaySlot4";
            this.chkMultiMode2_DisplaySlot4.Size = new System.Drawing.Size(15, 14);
            this.chkMultiMode2_DisplaySlot4.TabIndex = 74;
            this.chkMultiMode2_DisplaySlot4.Tag = "4";
            this.chkMultiMode2_DisplaySlot4.UseVisualStyleBackColor = true;
            this.chkMultiMode2_DisplaySlot4.CheckedChanged += new System.EventHandler(this.chkMultiMode2_DisplaySlot_CheckedChanged);
            // 
            // lblMultiMode2_DisplaySlot4
            // 
            this.lblMultiMode2_DisplaySlot4.AutoSize = true;
            this.lblMultiMode2_DisplaySlot4.Location = new System.Drawing.Point(456, 348);
            this.lblMultiMode2_DisplaySlot4.Name = "lblMultiMode2_DisplaySlot4";
            this.lblMultiMode2_DisplaySlot4.Text = "Show";
            // 
            // chkMultiMode_Enabled
            // 
            this.chkMultiMode_Enabled.AutoSize = true;
            this.chkMultiMode_Enabled.Location = new System.Drawing.Point(12, 375);
            this.chkMultiMode_Enabled.Name = "chkMultiMode_Enabled";
            this.chkMultiMode_Enabled.TabIndex = 75;
            this.chkMultiMode_Enabled.Text = "Enable Multi-Mode";
            this.chkMultiMode_Enabled.UseVisualStyleBackColor = true;
            this.chkMultiMode_Enabled.CheckedChanged += new System.EventHandler(this.chkMultiMode_Enabled_CheckedChanged);
            // 
            // lblNumSlots
            // 
            this.lblNumSlots.AutoSize = true;
            this.lblNumSlots.Location = new System.Drawing.Point(232, 375);
            this.lblNumSlots.Name = "lblNumSlots";
            this.lblNumSlots.Text = "Slots";
            // 
            // cmbMultiMode_NumSlots
            // 
            this.cmbMultiMode_NumSlots.FormattingEnabled = true;
            this.cmbMultiMode_NumSlots.Items.AddRange(new object[] {
            "2",
            "3",
            "4",
            "5"});
            this.cmbMultiMode_NumSlots.Location = new System.Drawing.Point(272, 371);
            this.cmbMultiMode_NumSlots.Name = "cmbMultiMode_NumSlots";
            this.cmbMultiMode_NumSlots.Size = new System.Drawing.Size(75, 21);
            this.cmbMultiMode_NumSlots.TabIndex = 76;
            this.cmbMultiMode_NumSlots.SelectedIndexChanged += new System.EventHandler(this.cmbMultiMode_NumSlots_SelectedIndexChanged);
            this.cmbMultiMode_NumSlots.Enter += new System.EventHandler(this.cmbMultiMode_NumSlots_Enter);
            this.cmbMultiMode_NumSlots.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbMultiMode_NumSlots_KeyPress);
            // 
            // lblMissionMode
            // 
            this.lblMissionMode.AutoSize = true;
            this.lblMissionMode.Location = new System.Drawing.Point(12, 402);
            this.lblMissionMode.Name = "lblMissionMode";
            this.lblMissionMode.Text = "Mode";
            // 
            // cmbMultiMode_ModeSelect
            // 
            this.cmbMultiMode_ModeSelect.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbMultiMode_ModeSelect.FormattingEnabled = true;
            this.cmbMultiMode_ModeSelect.Items.AddRange(new object[] {
            "Mode 1",
            "Mode 2",
            "Mode 3",
            "Mode 4",
            "Mode 5"});
            this.cmbMultiMode_ModeSelect.Location = new System.Drawing.Point(110, 398);
            this.cmbMultiMode_ModeSelect.Name = "cmbMultiMode_ModeSelect";
            this.cmbMultiMode_ModeSelect.Size = new System.Drawing.Size(156, 21);
            this.cmbMultiMode_ModeSelect.TabIndex = 77;
            this.cmbMultiMode_ModeSelect.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbMultiMode_ModeSelect_DrawItem);
            this.cmbMultiMode_ModeSelect.SelectedIndexChanged += new System.EventHandler(this.cmbMultiMode_ModeSelect_SelectedIndexChanged);
            this.cmbMultiMode_ModeSelect.Enter += new System.EventHandler(this.cmbMultiMode_ModeSelect_Enter);
            this.cmbMultiMode_ModeSelect.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbMultiMode_ModeSelect_KeyPress);
            // 
            // btnRenameMode
            // 
            this.btnRenameMode.Location = new System.Drawing.Point(272, 397);
            this.btnRenameMode.Name = "btnRenameMode";
            this.btnRenameMode.Size = new System.Drawing.Size(75, 23);
            this.btnRenameMode.TabIndex = 78;
            this.btnRenameMode.Text = "Rename...";
            this.btnRenameMode.UseVisualStyleBackColor = true;
            this.btnRenameMode.Click += new System.EventHandler(this.btnRenameMode_Click);
            // 
            // btnLoadPresets
            // 
            this.btnLoadPresets.Location = new System.Drawing.Point(353, 397);
            this.btnLoadPresets.Name = "btnLoadPresets";
            this.btnLoadPresets.Size = new System.Drawing.Size(156, 23);
            this.btnLoadPresets.TabIndex = 79;
            this.btnLoadPresets.Text = "Load Presets...";
            this.btnLoadPresets.UseVisualStyleBackColor = true;
            this.btnLoadPresets.Click += new System.EventHandler(this.btnLoadPresets_Click);
            // 
            // FrmMultiModeSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(521, 431);
            this.Controls.Add(this.btnLoadPresets);
            this.Controls.Add(this.btnRenameMode);
            this.Controls.Add(this.cmbMultiMode_ModeSelect);
            this.Controls.Add(this.lblMissionMode);
            this.Controls.Add(this.cmbMultiMode_NumSlots);
            this.Controls.Add(this.lblNumSlots);
            this.Controls.Add(this.chkMultiMode_Enabled);
            this.Controls.Add(this.lblMultiMode2_DisplaySlot4);
            this.Controls.Add(this.chkMultiMode2_DisplaySlot4);
            this.Controls.Add(this.lblMultiMode2_DisplaySlot3);
            this.Controls.Add(this.chkMultiMode2_DisplaySlot3);
            this.Controls.Add(this.lblMultiMode2_DisplaySlot2);
            this.Controls.Add(this.chkMultiMode2_DisplaySlot2);
            this.Controls.Add(this.lblMultiMode2_DisplaySlot1);
            this.Controls.Add(this.chkMultiMode2_DisplaySlot1);
            this.Controls.Add(this.lblMultiMode2_DisplaySlot0);
            this.Controls.Add(this.chkMultiMode2_DisplaySlot0);
            this.Controls.Add(this.lblDisplaySlot2);
            this.Controls.Add(this.txtMultiMode2_Spreading4);
            this.Controls.Add(this.txtMultiMode2_Spreading3);
            this.Controls.Add(this.txtMultiMode2_Spreading2);
            this.Controls.Add(this.txtMultiMode2_Spreading1);
            this.Controls.Add(this.txtMultiMode2_Spreading0);
            this.Controls.Add(this.lblSpreading2);
            this.Controls.Add(this.txtMultiMode2_Absorption4);
            this.Controls.Add(this.txtMultiMode2_Absorption3);
            this.Controls.Add(this.txtMultiMode2_Absorption2);
            this.Controls.Add(this.txtMultiMode2_Absorption1);
            this.Controls.Add(this.txtMultiMode2_Absorption0);
            this.Controls.Add(this.lblAbsorption2);
            this.Controls.Add(this.cmbMultiMode2_Gain4);
            this.Controls.Add(this.cmbMultiMode2_Gain3);
            this.Controls.Add(this.cmbMultiMode2_Gain2);
            this.Controls.Add(this.cmbMultiMode2_Gain1);
            this.Controls.Add(this.cmbMultiMode2_Gain0);
            this.Controls.Add(this.lblGain2);
            this.Controls.Add(this.cmbMultiMode2_SectorRotate4);
            this.Controls.Add(this.cmbMultiMode2_SectorRotate3);
            this.Controls.Add(this.cmbMultiMode2_SectorRotate2);
            this.Controls.Add(this.cmbMultiMode2_SectorRotate1);
            this.Controls.Add(this.cmbMultiMode2_SectorRotate0);
            this.Controls.Add(this.lblSectorRotate2);
            this.Controls.Add(this.cmbMultiMode2_SectorCoverage4);
            this.Controls.Add(this.cmbMultiMode2_SectorCoverage3);
            this.Controls.Add(this.cmbMultiMode2_SectorCoverage2);
            this.Controls.Add(this.cmbMultiMode2_SectorCoverage1);
            this.Controls.Add(this.cmbMultiMode2_SectorCoverage0);
            this.Controls.Add(this.lblSectorCoverage2);
            this.Controls.Add(this.cmbMultiMode2_Frequency4);
            this.Controls.Add(this.cmbMultiMode2_Frequency3);
            this.Controls.Add(this.cmbMultiMode2_Frequency2);
            this.Controls.Add(this.cmbMultiMode2_Frequency1);
            this.Controls.Add(this.cmbMultiMode2_Frequency0);
            this.Controls.Add(this.lblFrequency2);
            this.Controls.Add(this.lblSlot4);
            this.Controls.Add(this.lblSlot3);
            this.Controls.Add(this.lblSlot2);
            this.Controls.Add(this.lblSlot1);
            this.Controls.Add(this.lblSlot0);
            this.Controls.Add(this.lblSonar2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.chkMultiMode_DisplaySlot4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.chkMultiMode_DisplaySlot3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.chkMultiMode_DisplaySlot2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.chkMultiMode_DisplaySlot1);
            this.Controls.Add(this.label41);
            this.Controls.Add(this.chkMultiMode_DisplaySlot0);
            this.Controls.Add(this.lblDisplaySlot);
            this.Controls.Add(this.txtMultiMode_Spreading4);
            this.Controls.Add(this.txtMultiMode_Spreading3);
            this.Controls.Add(this.txtMultiMode_Spreading2);
            this.Controls.Add(this.txtMultiMode_Spreading1);
            this.Controls.Add(this.txtMultiMode_Spreading0);
            this.Controls.Add(this.lblSpreading);
            this.Controls.Add(this.txtMultiMode_Absorption4);
            this.Controls.Add(this.txtMultiMode_Absorption3);
            this.Controls.Add(this.txtMultiMode_Absorption2);
            this.Controls.Add(this.txtMultiMode_Absorption1);
            this.Controls.Add(this.txtMultiMode_Absorption0);
            this.Controls.Add(this.lblAbsorption);
            this.Controls.Add(this.cmbMultiMode_Gain4);
            this.Controls.Add(this.cmbMultiMode_Gain3);
            this.Controls.Add(this.cmbMultiMode_Gain2);
            this.Controls.Add(this.cmbMultiMode_Gain1);
            this.Controls.Add(this.cmbMultiMode_Gain0);
            this.Controls.Add(this.lblGain);
            this.Controls.Add(this.cmbMultiMode_SectorRotate4);
            this.Controls.Add(this.cmbMultiMode_SectorRotate3);
            this.Controls.Add(this.cmbMultiMode_SectorRotate2);
            this.Controls.Add(this.cmbMultiMode_SectorRotate1);
            this.Controls.Add(this.cmbMultiMode_SectorRotate0);
            this.Controls.Add(this.lblSectorRotate);
            this.Controls.Add(this.cmbMultiMode_SectorCoverage4);
            this.Controls.Add(this.cmbMultiMode_SectorCoverage3);
            this.Controls.Add(this.cmbMultiMode_SectorCoverage2);
            this.Controls.Add(this.cmbMultiMode_SectorCoverage1);
            this.Controls.Add(this.cmbMultiMode_SectorCoverage0);
            this.Controls.Add(this.lblSectorCoverage);
            this.Controls.Add(this.cmbMultiMode_Frequency4);
            this.Controls.Add(this.cmbMultiMode_Frequency3);
            this.Controls.Add(this.cmbMultiMode_Frequency2);
            this.Controls.Add(this.cmbMultiMode_Frequency1);
            this.Controls.Add(this.cmbMultiMode_Frequency0);
            this.Controls.Add(this.label124);
            this.Controls.Add(this.btnSlot4);
            this.Controls.Add(this.btnSlot3);
            this.Controls.Add(this.btnSlot2);
            this.Controls.Add(this.btnSlot1);
            this.Controls.Add(this.btnSlot0);
            this.Controls.Add(this.lblSonar1);
            this.Controls.Add(this.lblWarning);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "FrmMultiModeSettings";
            this.Text = "Multi-Mode Settings";
            this.Load += new System.EventHandler(this.FrmMultiModeSettings_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMultiModeSettings_FormClosing);
            this.LocationChanged += new System.EventHandler(this.FrmMultiModeSettings_LocationChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmMultiModeSettings_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
