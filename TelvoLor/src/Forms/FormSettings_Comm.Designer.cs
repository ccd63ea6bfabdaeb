namespace TelvoLor.Forms
{
    partial class FormSettings_Comm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSettings_Comm));
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.btnCancel = new System.Windows.Forms.Button();
            this.tbpSensor = new System.Windows.Forms.TabPage();
            this.ipSVP_Address = new IPAddressControlLib.IPAddressControl();
            this.txtSVP_Port = new System.Windows.Forms.TextBox();
            this.ipHeading_Address = new IPAddressControlLib.IPAddressControl();
            this.ipGPS_Address = new IPAddressControlLib.IPAddressControl();
            this.txtHeading_Port = new System.Windows.Forms.TextBox();
            this.txtGPS_Port = new System.Windows.Forms.TextBox();
            this.ipMotion_Address = new IPAddressControlLib.IPAddressControl();
            this.label36 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.textStatus_SEND = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.textStatus_DecodedMessage = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textStatus_RawMessage = new System.Windows.Forms.TextBox();
            this.txtMotion_Port = new System.Windows.Forms.TextBox();
            this.cmbGPS_PPSEdge = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbSVP_StopBits = new System.Windows.Forms.ComboBox();
            this.cmbSVP_Parity = new System.Windows.Forms.ComboBox();
            this.cmbSVP_DatBits = new System.Windows.Forms.ComboBox();
            this.cmbSVP_Baud = new System.Windows.Forms.ComboBox();
            this.cmbSVP_Interface = new System.Windows.Forms.ComboBox();
            this.cmbGPS_SyncOut = new System.Windows.Forms.ComboBox();
            this.cmbGPS_SyncIn = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbHeading_StopBits = new System.Windows.Forms.ComboBox();
            this.cmbHeading_Parity = new System.Windows.Forms.ComboBox();
            this.cmbHeading_DatBits = new System.Windows.Forms.ComboBox();
            this.cmbHeading_Baud = new System.Windows.Forms.ComboBox();
            this.label110 = new System.Windows.Forms.Label();
            this.label109 = new System.Windows.Forms.Label();
            this.label108 = new System.Windows.Forms.Label();
            this.label103 = new System.Windows.Forms.Label();
            this.label102 = new System.Windows.Forms.Label();
            this.cmbMotion_StopBits = new System.Windows.Forms.ComboBox();
            this.cmbMotion_Parity = new System.Windows.Forms.ComboBox();
            this.cmbMotion_DatBits = new System.Windows.Forms.ComboBox();
            this.cmbMotion_Baud = new System.Windows.Forms.ComboBox();
            this.cmbMotion_Interface = new System.Windows.Forms.ComboBox();
            this.cmbGPS_StopBits = new System.Windows.Forms.ComboBox();
            this.cmbGPS_Parity = new System.Windows.Forms.ComboBox();
            this.cmbGPS_DatBits = new System.Windows.Forms.ComboBox();
            this.cmbGPS_Baud = new System.Windows.Forms.ComboBox();
            this.cmbGPS_Interface = new System.Windows.Forms.ComboBox();
            this.cmbHeading_Interface = new System.Windows.Forms.ComboBox();
            this.tbpNetwork = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.ipINS_CurrentSubnetMask = new IPAddressControlLib.IPAddressControl();
            this.label2 = new System.Windows.Forms.Label();
            this.ipINS_CurrentIP = new IPAddressControlLib.IPAddressControl();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnSetIP = new System.Windows.Forms.Button();
            this.ipINS_IP = new IPAddressControlLib.IPAddressControl();
            this.ipGateway_IP = new IPAddressControlLib.IPAddressControl();
            this.ipSubnet_IP = new IPAddressControlLib.IPAddressControl();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ipWC1_IP = new IPAddressControlLib.IPAddressControl();
            this.ipSnippets1_IP = new IPAddressControlLib.IPAddressControl();
            this.ipBathy1_IP = new IPAddressControlLib.IPAddressControl();
            this.ipGui1_IP = new IPAddressControlLib.IPAddressControl();
            this.ipSim1_IP = new IPAddressControlLib.IPAddressControl();
            this.ipSonar1_IP = new IPAddressControlLib.IPAddressControl();
            this.lblWC1_Port = new System.Windows.Forms.Label();
            this.lblSnippets1_Port = new System.Windows.Forms.Label();
            this.lblBathy1_Port = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.txtWC1_Port = new System.Windows.Forms.TextBox();
            this.txtSim1_SerialNumber = new System.Windows.Forms.TextBox();
            this.txtSonar1_SerialNumber = new System.Windows.Forms.TextBox();
            this.txtSnippets1_Port = new System.Windows.Forms.TextBox();
            this.txtBathy1_Port = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.txtGui1_Port = new System.Windows.Forms.TextBox();
            this.txtSonar1_Port = new System.Windows.Forms.TextBox();
            this.txtSim1_Port = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ipWC2_IP = new IPAddressControlLib.IPAddressControl();
            this.ipSnippets2_IP = new IPAddressControlLib.IPAddressControl();
            this.ipBathy2_IP = new IPAddressControlLib.IPAddressControl();
            this.ipGui2_IP = new IPAddressControlLib.IPAddressControl();
            this.ipSim2_IP = new IPAddressControlLib.IPAddressControl();
            this.ipSonar2_IP = new IPAddressControlLib.IPAddressControl();
            this.lblWC2_Port = new System.Windows.Forms.Label();
            this.lblSnippets2_Port = new System.Windows.Forms.Label();
            this.lblBathy2_Port = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.txtWC2_Port = new System.Windows.Forms.TextBox();
            this.txtSim2_SerialNumber = new System.Windows.Forms.TextBox();
            this.txtSonar2_SerialNumber = new System.Windows.Forms.TextBox();
            this.txtSnippets2_Port = new System.Windows.Forms.TextBox();
            this.txtBathy2_Port = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.txtGui2_Port = new System.Windows.Forms.TextBox();
            this.txtSim2_Port = new System.Windows.Forms.TextBox();
            this.txtSonar2_Port = new System.Windows.Forms.TextBox();
            this.txtDiscoveryList = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.btnDiscover = new System.Windows.Forms.Button();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.tbpSensor.SuspendLayout();
            this.tbpNetwork.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "globe-Vista.ico");
            this.imageList.Images.SetKeyName(1, "My-Book-Essential.ico");
            this.imageList.Images.SetKeyName(2, "wifi-modem-Vista.ico");
            this.imageList.Images.SetKeyName(3, "monitor-Vista.ico");
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(336, 541);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // tbpSensor
            // 
            this.tbpSensor.Controls.Add(this.ipSVP_Address);
            this.tbpSensor.Controls.Add(this.txtSVP_Port);
            this.tbpSensor.Controls.Add(this.ipHeading_Address);
            this.tbpSensor.Controls.Add(this.ipGPS_Address);
            this.tbpSensor.Controls.Add(this.txtHeading_Port);
            this.tbpSensor.Controls.Add(this.txtGPS_Port);
            this.tbpSensor.Controls.Add(this.ipMotion_Address);
            this.tbpSensor.Controls.Add(this.label36);
            this.tbpSensor.Controls.Add(this.label35);
            this.tbpSensor.Controls.Add(this.label34);
            this.tbpSensor.Controls.Add(this.label8);
            this.tbpSensor.Controls.Add(this.textStatus_SEND);
            this.tbpSensor.Controls.Add(this.label13);
            this.tbpSensor.Controls.Add(this.label12);
            this.tbpSensor.Controls.Add(this.textStatus_DecodedMessage);
            this.tbpSensor.Controls.Add(this.label5);
            this.tbpSensor.Controls.Add(this.textStatus_RawMessage);
            this.tbpSensor.Controls.Add(this.txtMotion_Port);
            this.tbpSensor.Controls.Add(this.cmbGPS_PPSEdge);
            this.tbpSensor.Controls.Add(this.label11);
            this.tbpSensor.Controls.Add(this.label10);
            this.tbpSensor.Controls.Add(this.label9);
            this.tbpSensor.Controls.Add(this.cmbSVP_StopBits);
            this.tbpSensor.Controls.Add(this.cmbSVP_Parity);
            this.tbpSensor.Controls.Add(this.cmbSVP_DatBits);
            this.tbpSensor.Controls.Add(this.cmbSVP_Baud);
            this.tbpSensor.Controls.Add(this.cmbSVP_Interface);
            this.tbpSensor.Controls.Add(this.cmbGPS_SyncOut);
            this.tbpSensor.Controls.Add(this.cmbGPS_SyncIn);
            this.tbpSensor.Controls.Add(this.label7);
            this.tbpSensor.Controls.Add(this.label6);
            this.tbpSensor.Controls.Add(this.cmbHeading_StopBits);
            this.tbpSensor.Controls.Add(this.cmbHeading_Parity);
            this.tbpSensor.Controls.Add(this.cmbHeading_DatBits);
            this.tbpSensor.Controls.Add(this.cmbHeading_Baud);
            this.tbpSensor.Controls.Add(this.label110);
            this.tbpSensor.Controls.Add(this.label109);
            this.tbpSensor.Controls.Add(this.label108);
            this.tbpSensor.Controls.Add(this.label103);
            this.tbpSensor.Controls.Add(this.label102);
            this.tbpSensor.Controls.Add(this.cmbMotion_StopBits);
            this.tbpSensor.Controls.Add(this.cmbMotion_Parity);
            this.tbpSensor.Controls.Add(this.cmbMotion_DatBits);
            this.tbpSensor.Controls.Add(this.cmbMotion_Baud);
            this.tbpSensor.Controls.Add(this.cmbMotion_Interface);
            this.tbpSensor.Controls.Add(this.cmbGPS_StopBits);
            this.tbpSensor.Controls.Add(this.cmbGPS_Parity);
            this.tbpSensor.Controls.Add(this.cmbGPS_DatBits);
            this.tbpSensor.Controls.Add(this.cmbGPS_Baud);
            this.tbpSensor.Controls.Add(this.cmbGPS_Interface);
            this.tbpSensor.Controls.Add(this.cmbHeading_Interface);
            this.tbpSensor.Location = new System.Drawing.Point(4, 23);
            this.tbpSensor.Name = "tbpSensor";
            this.tbpSensor.Padding = new System.Windows.Forms.Padding(3);
            this.tbpSensor.Size = new System.Drawing.Size(492, 506);
            this.tbpSensor.TabIndex = 1;
            this.tbpSensor.Text = "Sensor";
            this.tbpSensor.UseVisualStyleBackColor = true;
            // 
            // ipSVP_Address
            // 
            this.ipSVP_Address.AllowInternalTab = false;
            this.ipSVP_Address.AutoHeight = true;
            this.ipSVP_Address.BackColor = System.Drawing.SystemColors.Window;
            this.ipSVP_Address.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipSVP_Address.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ipSVP_Address.Location = new System.Drawing.Point(385, 127);
            this.ipSVP_Address.MinimumSize = new System.Drawing.Size(87, 20);
            this.ipSVP_Address.Name = "ipSVP_Address";
            this.ipSVP_Address.ReadOnly = false;
            this.ipSVP_Address.Size = new System.Drawing.Size(99, 20);
            this.ipSVP_Address.TabIndex = 33;
            this.ipSVP_Address.Text = "...";
            // 
            // txtSVP_Port
            // 
            this.txtSVP_Port.Location = new System.Drawing.Point(385, 147);
            this.txtSVP_Port.Name = "txtSVP_Port";
            this.txtSVP_Port.Size = new System.Drawing.Size(99, 20);
            this.txtSVP_Port.TabIndex = 38;
            // 
            // ipHeading_Address
            // 
            this.ipHeading_Address.AllowInternalTab = false;
            this.ipHeading_Address.AutoHeight = true;
            this.ipHeading_Address.BackColor = System.Drawing.SystemColors.Window;
            this.ipHeading_Address.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipHeading_Address.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ipHeading_Address.Location = new System.Drawing.Point(285, 127);
            this.ipHeading_Address.MinimumSize = new System.Drawing.Size(87, 20);
            this.ipHeading_Address.Name = "ipHeading_Address";
            this.ipHeading_Address.ReadOnly = false;
            this.ipHeading_Address.Size = new System.Drawing.Size(99, 20);
            this.ipHeading_Address.TabIndex = 32;
            this.ipHeading_Address.Text = "...";
            // 
            // ipGPS_Address
            // 
            this.ipGPS_Address.AllowInternalTab = false;
            this.ipGPS_Address.AutoHeight = true;
            this.ipGPS_Address.BackColor = System.Drawing.SystemColors.Window;
            this.ipGPS_Address.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipGPS_Address.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ipGPS_Address.Location = new System.Drawing.Point(87, 127);
            this.ipGPS_Address.MinimumSize = new System.Drawing.Size(87, 20);
            this.ipGPS_Address.Name = "ipGPS_Address";
            this.ipGPS_Address.ReadOnly = false;
            this.ipGPS_Address.Size = new System.Drawing.Size(99, 20);
            this.ipGPS_Address.TabIndex = 30;
            this.ipGPS_Address.Text = "...";
            // 
            // txtHeading_Port
            // 
            this.txtHeading_Port.Location = new System.Drawing.Point(285, 147);
            this.txtHeading_Port.Name = "txtHeading_Port";
            this.txtHeading_Port.Size = new System.Drawing.Size(99, 20);
            this.txtHeading_Port.TabIndex = 37;
            // 
            // txtGPS_Port
            // 
            this.txtGPS_Port.Location = new System.Drawing.Point(87, 147);
            this.txtGPS_Port.Name = "txtGPS_Port";
            this.txtGPS_Port.Size = new System.Drawing.Size(99, 20);
            this.txtGPS_Port.TabIndex = 35;
            // 
            // ipMotion_Address
            // 
            this.ipMotion_Address.AllowInternalTab = false;
            this.ipMotion_Address.AutoHeight = true;
            this.ipMotion_Address.BackColor = System.Drawing.SystemColors.Window;
            this.ipMotion_Address.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipMotion_Address.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ipMotion_Address.Location = new System.Drawing.Point(186, 127);
            this.ipMotion_Address.MinimumSize = new System.Drawing.Size(87, 20);
            this.ipMotion_Address.Name = "ipMotion_Address";
            this.ipMotion_Address.ReadOnly = false;
            this.ipMotion_Address.Size = new System.Drawing.Size(99, 20);
            this.ipMotion_Address.TabIndex = 31;
            this.ipMotion_Address.Text = "...";
            // 
            // label36
            // 
            this.label36.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label36.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label36.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label36.Location = new System.Drawing.Point(383, 5);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(99, 23);
            this.label36.TabIndex = 3;
            this.label36.Text = "SVP";
            this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label35
            // 
            this.label35.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label35.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label35.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label35.Location = new System.Drawing.Point(285, 5);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(99, 23);
            this.label35.TabIndex = 2;
            this.label35.Text = "Heading";
            this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label34
            // 
            this.label34.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label34.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label34.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label34.Location = new System.Drawing.Point(187, 5);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(99, 23);
            this.label34.TabIndex = 1;
            this.label34.Text = "Motion";
            this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label8
            // 
            this.label8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(89, 5);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(99, 23);
            this.label8.TabIndex = 0;
            this.label8.Text = "GPS";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textStatus_SEND
            // 
            this.textStatus_SEND.Location = new System.Drawing.Point(87, 318);
            this.textStatus_SEND.Multiline = true;
            this.textStatus_SEND.Name = "textStatus_SEND";
            this.textStatus_SEND.ReadOnly = true;
            this.textStatus_SEND.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textStatus_SEND.Size = new System.Drawing.Size(393, 37);
            this.textStatus_SEND.TabIndex = 46;
            this.textStatus_SEND.Visible = false;
            // 
            // label13
            // 
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(16, 318);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(66, 20);
            this.label13.TabIndex = 45;
            this.label13.Text = "SEND";
            this.label13.Visible = false;
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(16, 257);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(66, 37);
            this.label12.TabIndex = 43;
            this.label12.Text = "Decoded Message";
            this.label12.Visible = false;
            // 
            // textStatus_DecodedMessage
            // 
            this.textStatus_DecodedMessage.Location = new System.Drawing.Point(88, 257);
            this.textStatus_DecodedMessage.Multiline = true;
            this.textStatus_DecodedMessage.Name = "textStatus_DecodedMessage";
            this.textStatus_DecodedMessage.ReadOnly = true;
            this.textStatus_DecodedMessage.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textStatus_DecodedMessage.Size = new System.Drawing.Size(392, 55);
            this.textStatus_DecodedMessage.TabIndex = 44;
            this.textStatus_DecodedMessage.Visible = false;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(16, 196);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(66, 37);
            this.label5.TabIndex = 41;
            this.label5.Text = "Raw Message";
            this.label5.Visible = false;
            // 
            // textStatus_RawMessage
            // 
            this.textStatus_RawMessage.Location = new System.Drawing.Point(88, 196);
            this.textStatus_RawMessage.Multiline = true;
            this.textStatus_RawMessage.Name = "textStatus_RawMessage";
            this.textStatus_RawMessage.ReadOnly = true;
            this.textStatus_RawMessage.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textStatus_RawMessage.Size = new System.Drawing.Size(392, 55);
            this.textStatus_RawMessage.TabIndex = 42;
            this.textStatus_RawMessage.Visible = false;
            // 
            // txtMotion_Port
            // 
            this.txtMotion_Port.Location = new System.Drawing.Point(186, 147);
            this.txtMotion_Port.Name = "txtMotion_Port";
            this.txtMotion_Port.Size = new System.Drawing.Size(99, 20);
            this.txtMotion_Port.TabIndex = 36;
            // 
            // cmbGPS_PPSEdge
            // 
            this.cmbGPS_PPSEdge.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGPS_PPSEdge.FormattingEnabled = true;
            this.cmbGPS_PPSEdge.Items.AddRange(new object[] {
            "Rising",
            "Falling"});
            this.cmbGPS_PPSEdge.Location = new System.Drawing.Point(87, 167);
            this.cmbGPS_PPSEdge.Name = "cmbGPS_PPSEdge";
            this.cmbGPS_PPSEdge.Size = new System.Drawing.Size(99, 21);
            this.cmbGPS_PPSEdge.TabIndex = 40;
            // 
            // label11
            // 
            this.label11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(16, 167);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(73, 21);
            this.label11.TabIndex = 39;
            this.label11.Text = "PPS Edge";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label10
            // 
            this.label10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(16, 147);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(73, 21);
            this.label10.TabIndex = 34;
            this.label10.Text = "Port";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label9
            // 
            this.label9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(16, 127);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(73, 21);
            this.label9.TabIndex = 29;
            this.label9.Text = "IP";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbSVP_StopBits
            // 
            this.cmbSVP_StopBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSVP_StopBits.FormattingEnabled = true;
            this.cmbSVP_StopBits.Items.AddRange(new object[] {
            "1",
            "2"});
            this.cmbSVP_StopBits.Location = new System.Drawing.Point(385, 107);
            this.cmbSVP_StopBits.Name = "cmbSVP_StopBits";
            this.cmbSVP_StopBits.Size = new System.Drawing.Size(99, 21);
            this.cmbSVP_StopBits.TabIndex = 28;
            // 
            // cmbSVP_Parity
            // 
            this.cmbSVP_Parity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSVP_Parity.FormattingEnabled = true;
            this.cmbSVP_Parity.Items.AddRange(new object[] {
            "None",
            "Odd",
            "Even"});
            this.cmbSVP_Parity.Location = new System.Drawing.Point(385, 87);
            this.cmbSVP_Parity.Name = "cmbSVP_Parity";
            this.cmbSVP_Parity.Size = new System.Drawing.Size(99, 21);
            this.cmbSVP_Parity.TabIndex = 23;
            // 
            // cmbSVP_DatBits
            // 
            this.cmbSVP_DatBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSVP_DatBits.FormattingEnabled = true;
            this.cmbSVP_DatBits.Items.AddRange(new object[] {
            "7",
            "8"});
            this.cmbSVP_DatBits.Location = new System.Drawing.Point(385, 67);
            this.cmbSVP_DatBits.Name = "cmbSVP_DatBits";
            this.cmbSVP_DatBits.Size = new System.Drawing.Size(99, 21);
            this.cmbSVP_DatBits.TabIndex = 18;
            // 
            // cmbSVP_Baud
            // 
            this.cmbSVP_Baud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSVP_Baud.FormattingEnabled = true;
            this.cmbSVP_Baud.Items.AddRange(new object[] {
            "300",
            "600",
            "1200",
            "2400",
            "4800",
            "9600",
            "14400",
            "19200",
            "28800",
            "38400",
            "57600",
            "115200"});
            this.cmbSVP_Baud.Location = new System.Drawing.Point(385, 47);
            this.cmbSVP_Baud.MaxDropDownItems = 12;
            this.cmbSVP_Baud.Name = "cmbSVP_Baud";
            this.cmbSVP_Baud.Size = new System.Drawing.Size(99, 21);
            this.cmbSVP_Baud.TabIndex = 13;
            // 
            // cmbSVP_Interface
            // 
            this.cmbSVP_Interface.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSVP_Interface.FormattingEnabled = true;
            this.cmbSVP_Interface.Items.AddRange(new object[] {
            "Off",
            "RS-232",
            "Ethernet"});
            this.cmbSVP_Interface.Location = new System.Drawing.Point(385, 27);
            this.cmbSVP_Interface.Name = "cmbSVP_Interface";
            this.cmbSVP_Interface.Size = new System.Drawing.Size(99, 21);
            this.cmbSVP_Interface.TabIndex = 8;
            this.cmbSVP_Interface.SelectedIndexChanged += new System.EventHandler(this.cmbSVP_Interface_SelectedIndexChanged);
            // 
            // cmbGPS_SyncOut
            // 
            this.cmbGPS_SyncOut.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGPS_SyncOut.FormattingEnabled = true;
            this.cmbGPS_SyncOut.Items.AddRange(new object[] {
            "Rising Edge",
            "Falling Edge"});
            this.cmbGPS_SyncOut.Location = new System.Drawing.Point(87, 383);
            this.cmbGPS_SyncOut.MaxDropDownItems = 3;
            this.cmbGPS_SyncOut.Name = "cmbGPS_SyncOut";
            this.cmbGPS_SyncOut.Size = new System.Drawing.Size(99, 21);
            this.cmbGPS_SyncOut.TabIndex = 50;
            // 
            // cmbGPS_SyncIn
            // 
            this.cmbGPS_SyncIn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGPS_SyncIn.FormattingEnabled = true;
            this.cmbGPS_SyncIn.Items.AddRange(new object[] {
            "Free Run",
            "Rising Edge",
            "Falling Edge",
            "Manual"});
            this.cmbGPS_SyncIn.Location = new System.Drawing.Point(87, 363);
            this.cmbGPS_SyncIn.MaxDropDownItems = 4;
            this.cmbGPS_SyncIn.Name = "cmbGPS_SyncIn";
            this.cmbGPS_SyncIn.Size = new System.Drawing.Size(99, 21);
            this.cmbGPS_SyncIn.TabIndex = 48;
            // 
            // label7
            // 
            this.label7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(16, 383);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(73, 21);
            this.label7.TabIndex = 49;
            this.label7.Text = "Trigger Out";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(16, 363);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(73, 21);
            this.label6.TabIndex = 47;
            this.label6.Text = "Trigger In";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbHeading_StopBits
            // 
            this.cmbHeading_StopBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHeading_StopBits.FormattingEnabled = true;
            this.cmbHeading_StopBits.Items.AddRange(new object[] {
            "1",
            "2"});
            this.cmbHeading_StopBits.Location = new System.Drawing.Point(285, 107);
            this.cmbHeading_StopBits.Name = "cmbHeading_StopBits";
            this.cmbHeading_StopBits.Size = new System.Drawing.Size(101, 21);
            this.cmbHeading_StopBits.TabIndex = 27;
            // 
            // cmbHeading_Parity
            // 
            this.cmbHeading_Parity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHeading_Parity.FormattingEnabled = true;
            this.cmbHeading_Parity.Items.AddRange(new object[] {
            "None",
            "Odd",
            "Even"});
            this.cmbHeading_Parity.Location = new System.Drawing.Point(285, 87);
            this.cmbHeading_Parity.Name = "cmbHeading_Parity";
            this.cmbHeading_Parity.Size = new System.Drawing.Size(101, 21);
            this.cmbHeading_Parity.TabIndex = 22;
            // 
            // cmbHeading_DatBits
            // 
            this.cmbHeading_DatBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHeading_DatBits.FormattingEnabled = true;
            this.cmbHeading_DatBits.Items.AddRange(new object[] {
            "7",
            "8"});
            this.cmbHeading_DatBits.Location = new System.Drawing.Point(285, 67);
            this.cmbHeading_DatBits.Name = "cmbHeading_DatBits";
            this.cmbHeading_DatBits.Size = new System.Drawing.Size(101, 21);
            this.cmbHeading_DatBits.TabIndex = 17;
            // 
            // cmbHeading_Baud
            // 
            this.cmbHeading_Baud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHeading_Baud.FormattingEnabled = true;
            this.cmbHeading_Baud.Items.AddRange(new object[] {
            "300",
            "600",
            "1200",
            "2400",
            "4800",
            "9600",
            "14400",
            "19200",
            "28800",
            "38400",
            "57600",
            "115200"});
            this.cmbHeading_Baud.Location = new System.Drawing.Point(285, 47);
            this.cmbHeading_Baud.MaxDropDownItems = 12;
            this.cmbHeading_Baud.Name = "cmbHeading_Baud";
            this.cmbHeading_Baud.Size = new System.Drawing.Size(101, 21);
            this.cmbHeading_Baud.TabIndex = 12;
            // 
            // label110
            // 
            this.label110.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label110.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label110.Location = new System.Drawing.Point(16, 107);
            this.label110.Name = "label110";
            this.label110.Size = new System.Drawing.Size(73, 21);
            this.label110.TabIndex = 24;
            this.label110.Text = "Stop Bits";
            this.label110.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label109
            // 
            this.label109.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label109.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label109.Location = new System.Drawing.Point(16, 87);
            this.label109.Name = "label109";
            this.label109.Size = new System.Drawing.Size(73, 21);
            this.label109.TabIndex = 19;
            this.label109.Text = "Parity";
            this.label109.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label108
            // 
            this.label108.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label108.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label108.Location = new System.Drawing.Point(16, 67);
            this.label108.Name = "label108";
            this.label108.Size = new System.Drawing.Size(73, 21);
            this.label108.TabIndex = 14;
            this.label108.Text = "Data Bits";
            this.label108.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label103
            // 
            this.label103.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label103.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label103.Location = new System.Drawing.Point(16, 47);
            this.label103.Name = "label103";
            this.label103.Size = new System.Drawing.Size(73, 21);
            this.label103.TabIndex = 9;
            this.label103.Text = "Baud";
            this.label103.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label102
            // 
            this.label102.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label102.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label102.Location = new System.Drawing.Point(16, 27);
            this.label102.Name = "label102";
            this.label102.Size = new System.Drawing.Size(73, 21);
            this.label102.TabIndex = 4;
            this.label102.Text = "Interface";
            this.label102.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbMotion_StopBits
            // 
            this.cmbMotion_StopBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMotion_StopBits.FormattingEnabled = true;
            this.cmbMotion_StopBits.Items.AddRange(new object[] {
            "1",
            "2"});
            this.cmbMotion_StopBits.Location = new System.Drawing.Point(186, 107);
            this.cmbMotion_StopBits.Name = "cmbMotion_StopBits";
            this.cmbMotion_StopBits.Size = new System.Drawing.Size(99, 21);
            this.cmbMotion_StopBits.TabIndex = 26;
            // 
            // cmbMotion_Parity
            // 
            this.cmbMotion_Parity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMotion_Parity.FormattingEnabled = true;
            this.cmbMotion_Parity.Items.AddRange(new object[] {
            "None",
            "Odd",
            "Even"});
            this.cmbMotion_Parity.Location = new System.Drawing.Point(186, 87);
            this.cmbMotion_Parity.Name = "cmbMotion_Parity";
            this.cmbMotion_Parity.Size = new System.Drawing.Size(99, 21);
            this.cmbMotion_Parity.TabIndex = 21;
            // 
            // cmbMotion_DatBits
            // 
            this.cmbMotion_DatBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMotion_DatBits.FormattingEnabled = true;
            this.cmbMotion_DatBits.Items.AddRange(new object[] {
            "7",
            "8"});
            this.cmbMotion_DatBits.Location = new System.Drawing.Point(186, 67);
            this.cmbMotion_DatBits.Name = "cmbMotion_DatBits";
            this.cmbMotion_DatBits.Size = new System.Drawing.Size(99, 21);
            this.cmbMotion_DatBits.TabIndex = 16;
            // 
            // cmbMotion_Baud
            // 
            this.cmbMotion_Baud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMotion_Baud.FormattingEnabled = true;
            this.cmbMotion_Baud.Items.AddRange(new object[] {
            "300",
            "600",
            "1200",
            "2400",
            "4800",
            "9600",
            "14400",
            "19200",
            "28800",
            "38400",
            "57600",
            "115200"});
            this.cmbMotion_Baud.Location = new System.Drawing.Point(186, 47);
            this.cmbMotion_Baud.MaxDropDownItems = 12;
            this.cmbMotion_Baud.Name = "cmbMotion_Baud";
            this.cmbMotion_Baud.Size = new System.Drawing.Size(99, 21);
            this.cmbMotion_Baud.TabIndex = 11;
            // 
            // cmbMotion_Interface
            // 
            this.cmbMotion_Interface.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMotion_Interface.FormattingEnabled = true;
            this.cmbMotion_Interface.Items.AddRange(new object[] {
            "Off",
            "RS-232",
            "Ethernet"});
            this.cmbMotion_Interface.Location = new System.Drawing.Point(186, 27);
            this.cmbMotion_Interface.Name = "cmbMotion_Interface";
            this.cmbMotion_Interface.Size = new System.Drawing.Size(99, 21);
            this.cmbMotion_Interface.TabIndex = 6;
            this.cmbMotion_Interface.SelectedIndexChanged += new System.EventHandler(this.cmbMotion_Driver_SelectedIndexChanged);
            // 
            // cmbGPS_StopBits
            // 
            this.cmbGPS_StopBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGPS_StopBits.FormattingEnabled = true;
            this.cmbGPS_StopBits.Items.AddRange(new object[] {
            "1",
            "2"});
            this.cmbGPS_StopBits.Location = new System.Drawing.Point(87, 107);
            this.cmbGPS_StopBits.Name = "cmbGPS_StopBits";
            this.cmbGPS_StopBits.Size = new System.Drawing.Size(99, 21);
            this.cmbGPS_StopBits.TabIndex = 25;
            // 
            // cmbGPS_Parity
            // 
            this.cmbGPS_Parity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGPS_Parity.FormattingEnabled = true;
            this.cmbGPS_Parity.Items.AddRange(new object[] {
            "None",
            "Odd",
            "Even"});
            this.cmbGPS_Parity.Location = new System.Drawing.Point(87, 87);
            this.cmbGPS_Parity.Name = "cmbGPS_Parity";
            this.cmbGPS_Parity.Size = new System.Drawing.Size(99, 21);
            this.cmbGPS_Parity.TabIndex = 20;
            // 
            // cmbGPS_DatBits
            // 
            this.cmbGPS_DatBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGPS_DatBits.FormattingEnabled = true;
            this.cmbGPS_DatBits.Items.AddRange(new object[] {
            "7",
            "8"});
            this.cmbGPS_DatBits.Location = new System.Drawing.Point(87, 67);
            this.cmbGPS_DatBits.Name = "cmbGPS_DatBits";
            this.cmbGPS_DatBits.Size = new System.Drawing.Size(99, 21);
            this.cmbGPS_DatBits.TabIndex = 15;
            // 
            // cmbGPS_Baud
            // 
            this.cmbGPS_Baud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGPS_Baud.FormattingEnabled = true;
            this.cmbGPS_Baud.Items.AddRange(new object[] {
            "300",
            "600",
            "1200",
            "2400",
            "4800",
            "9600",
            "14400",
            "19200",
            "28800",
            "38400",
            "57600",
            "115200"});
            this.cmbGPS_Baud.Location = new System.Drawing.Point(87, 47);
            this.cmbGPS_Baud.MaxDropDownItems = 12;
            this.cmbGPS_Baud.Name = "cmbGPS_Baud";
            this.cmbGPS_Baud.Size = new System.Drawing.Size(99, 21);
            this.cmbGPS_Baud.TabIndex = 10;
            // 
            // cmbGPS_Interface
            // 
            this.cmbGPS_Interface.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGPS_Interface.FormattingEnabled = true;
            this.cmbGPS_Interface.Items.AddRange(new object[] {
            "Off",
            "RS-232",
            "Ethernet"});
            this.cmbGPS_Interface.Location = new System.Drawing.Point(87, 27);
            this.cmbGPS_Interface.Name = "cmbGPS_Interface";
            this.cmbGPS_Interface.Size = new System.Drawing.Size(99, 21);
            this.cmbGPS_Interface.TabIndex = 5;
            this.cmbGPS_Interface.SelectedIndexChanged += new System.EventHandler(this.cmbGPS_Interface_SelectedIndexChanged);
            // 
            // cmbHeading_Interface
            // 
            this.cmbHeading_Interface.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHeading_Interface.FormattingEnabled = true;
            this.cmbHeading_Interface.Items.AddRange(new object[] {
            "Off",
            "RS-232",
            "Ethernet"});
            this.cmbHeading_Interface.Location = new System.Drawing.Point(285, 27);
            this.cmbHeading_Interface.Name = "cmbHeading_Interface";
            this.cmbHeading_Interface.Size = new System.Drawing.Size(101, 21);
            this.cmbHeading_Interface.TabIndex = 7;
            this.cmbHeading_Interface.SelectedIndexChanged += new System.EventHandler(this.cmbHeading_Interface_SelectedIndexChanged);
            // 
            // tbpNetwork
            // 
            this.tbpNetwork.Controls.Add(this.groupBox4);
            this.tbpNetwork.Controls.Add(this.groupBox3);
            this.tbpNetwork.Controls.Add(this.ipGateway_IP);
            this.tbpNetwork.Controls.Add(this.ipSubnet_IP);
            this.tbpNetwork.Controls.Add(this.groupBox1);
            this.tbpNetwork.Controls.Add(this.groupBox2);
            this.tbpNetwork.Controls.Add(this.txtDiscoveryList);
            this.tbpNetwork.Controls.Add(this.label25);
            this.tbpNetwork.Controls.Add(this.label24);
            this.tbpNetwork.Controls.Add(this.btnDiscover);
            this.tbpNetwork.Location = new System.Drawing.Point(4, 23);
            this.tbpNetwork.Name = "tbpNetwork";
            this.tbpNetwork.Padding = new System.Windows.Forms.Padding(3);
            this.tbpNetwork.Size = new System.Drawing.Size(492, 506);
            this.tbpNetwork.TabIndex = 0;
            this.tbpNetwork.Text = "Network";
            this.tbpNetwork.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Controls.Add(this.ipINS_CurrentSubnetMask);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Controls.Add(this.ipINS_CurrentIP);
            this.groupBox4.Location = new System.Drawing.Point(33, 354);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(429, 37);
            this.groupBox4.TabIndex = 7;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Current INS Settings";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(226, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Subnet Mask";
            // 
            // ipINS_CurrentSubnetMask
            // 
            this.ipINS_CurrentSubnetMask.AllowInternalTab = false;
            this.ipINS_CurrentSubnetMask.AutoHeight = true;
            this.ipINS_CurrentSubnetMask.BackColor = System.Drawing.SystemColors.Window;
            this.ipINS_CurrentSubnetMask.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipINS_CurrentSubnetMask.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ipINS_CurrentSubnetMask.Location = new System.Drawing.Point(302, 11);
            this.ipINS_CurrentSubnetMask.MinimumSize = new System.Drawing.Size(87, 20);
            this.ipINS_CurrentSubnetMask.Name = "ipINS_CurrentSubnetMask";
            this.ipINS_CurrentSubnetMask.ReadOnly = false;
            this.ipINS_CurrentSubnetMask.Size = new System.Drawing.Size(87, 20);
            this.ipINS_CurrentSubnetMask.TabIndex = 3;
            this.ipINS_CurrentSubnetMask.Text = "...";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(36, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "IP";
            // 
            // ipINS_CurrentIP
            // 
            this.ipINS_CurrentIP.AllowInternalTab = false;
            this.ipINS_CurrentIP.AutoHeight = true;
            this.ipINS_CurrentIP.BackColor = System.Drawing.SystemColors.Window;
            this.ipINS_CurrentIP.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipINS_CurrentIP.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ipINS_CurrentIP.Location = new System.Drawing.Point(130, 11);
            this.ipINS_CurrentIP.MinimumSize = new System.Drawing.Size(87, 20);
            this.ipINS_CurrentIP.Name = "ipINS_CurrentIP";
            this.ipINS_CurrentIP.ReadOnly = false;
            this.ipINS_CurrentIP.Size = new System.Drawing.Size(87, 20);
            this.ipINS_CurrentIP.TabIndex = 1;
            this.ipINS_CurrentIP.Text = "...";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.btnSetIP);
            this.groupBox3.Controls.Add(this.ipINS_IP);
            this.groupBox3.Location = new System.Drawing.Point(33, 317);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(429, 37);
            this.groupBox3.TabIndex = 6;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "INS";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(36, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "IP";
            // 
            // btnSetIP
            // 
            this.btnSetIP.Location = new System.Drawing.Point(254, 11);
            this.btnSetIP.Name = "btnSetIP";
            this.btnSetIP.Size = new System.Drawing.Size(129, 20);
            this.btnSetIP.TabIndex = 2;
            this.btnSetIP.Text = "Set IP";
            this.btnSetIP.UseVisualStyleBackColor = true;
            this.btnSetIP.Click += new System.EventHandler(this.btnSetIP_Click);
            // 
            // ipINS_IP
            // 
            this.ipINS_IP.AllowInternalTab = false;
            this.ipINS_IP.AutoHeight = true;
            this.ipINS_IP.BackColor = System.Drawing.SystemColors.Window;
            this.ipINS_IP.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipINS_IP.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ipINS_IP.Location = new System.Drawing.Point(130, 11);
            this.ipINS_IP.MinimumSize = new System.Drawing.Size(87, 20);
            this.ipINS_IP.Name = "ipINS_IP";
            this.ipINS_IP.ReadOnly = false;
            this.ipINS_IP.Size = new System.Drawing.Size(87, 20);
            this.ipINS_IP.TabIndex = 1;
            this.ipINS_IP.Text = "...";
            // 
            // ipGateway_IP
            // 
            this.ipGateway_IP.AllowInternalTab = false;
            this.ipGateway_IP.AutoHeight = true;
            this.ipGateway_IP.BackColor = System.Drawing.SystemColors.Window;
            this.ipGateway_IP.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipGateway_IP.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ipGateway_IP.Location = new System.Drawing.Point(314, 6);
            this.ipGateway_IP.MinimumSize = new System.Drawing.Size(87, 20);
            this.ipGateway_IP.Name = "ipGateway_IP";
            this.ipGateway_IP.ReadOnly = false;
            this.ipGateway_IP.Size = new System.Drawing.Size(87, 20);
            this.ipGateway_IP.TabIndex = 3;
            this.ipGateway_IP.Text = "...";
            // 
            // ipSubnet_IP
            // 
            this.ipSubnet_IP.AllowInternalTab = false;
            this.ipSubnet_IP.AutoHeight = true;
            this.ipSubnet_IP.BackColor = System.Drawing.SystemColors.Window;
            this.ipSubnet_IP.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipSubnet_IP.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ipSubnet_IP.Location = new System.Drawing.Point(163, 6);
            this.ipSubnet_IP.MinimumSize = new System.Drawing.Size(87, 20);
            this.ipSubnet_IP.Name = "ipSubnet_IP";
            this.ipSubnet_IP.ReadOnly = false;
            this.ipSubnet_IP.Size = new System.Drawing.Size(87, 20);
            this.ipSubnet_IP.TabIndex = 1;
            this.ipSubnet_IP.Text = "...";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ipWC1_IP);
            this.groupBox1.Controls.Add(this.ipSnippets1_IP);
            this.groupBox1.Controls.Add(this.ipBathy1_IP);
            this.groupBox1.Controls.Add(this.ipGui1_IP);
            this.groupBox1.Controls.Add(this.ipSim1_IP);
            this.groupBox1.Controls.Add(this.ipSonar1_IP);
            this.groupBox1.Controls.Add(this.lblWC1_Port);
            this.groupBox1.Controls.Add(this.lblSnippets1_Port);
            this.groupBox1.Controls.Add(this.lblBathy1_Port);
            this.groupBox1.Controls.Add(this.label37);
            this.groupBox1.Controls.Add(this.txtWC1_Port);
            this.groupBox1.Controls.Add(this.txtSim1_SerialNumber);
            this.groupBox1.Controls.Add(this.txtSonar1_SerialNumber);
            this.groupBox1.Controls.Add(this.txtSnippets1_Port);
            this.groupBox1.Controls.Add(this.txtBathy1_Port);
            this.groupBox1.Controls.Add(this.label29);
            this.groupBox1.Controls.Add(this.label28);
            this.groupBox1.Controls.Add(this.label23);
            this.groupBox1.Controls.Add(this.label22);
            this.groupBox1.Controls.Add(this.label21);
            this.groupBox1.Controls.Add(this.label26);
            this.groupBox1.Controls.Add(this.label19);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.txtGui1_Port);
            this.groupBox1.Controls.Add(this.txtSonar1_Port);
            this.groupBox1.Controls.Add(this.txtSim1_Port);
            this.groupBox1.Location = new System.Drawing.Point(33, 26);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(429, 146);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Sonar 1";
            // 
            // ipWC1_IP
            // 
            this.ipWC1_IP.AllowInternalTab = false;
            this.ipWC1_IP.AutoHeight = true;
            this.ipWC1_IP.BackColor = System.Drawing.SystemColors.Window;
            this.ipWC1_IP.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipWC1_IP.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ipWC1_IP.Location = new System.Drawing.Point(130, 121);
            this.ipWC1_IP.MinimumSize = new System.Drawing.Size(87, 20);
            this.ipWC1_IP.Name = "ipWC1_IP";
            this.ipWC1_IP.ReadOnly = false;
            this.ipWC1_IP.Size = new System.Drawing.Size(87, 20);
            this.ipWC1_IP.TabIndex = 23;
            this.ipWC1_IP.Text = "...";
            // 
            // ipSnippets1_IP
            // 
            this.ipSnippets1_IP.AllowInternalTab = false;
            this.ipSnippets1_IP.AutoHeight = true;
            this.ipSnippets1_IP.BackColor = System.Drawing.SystemColors.Window;
            this.ipSnippets1_IP.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipSnippets1_IP.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ipSnippets1_IP.Location = new System.Drawing.Point(130, 102);
            this.ipSnippets1_IP.MinimumSize = new System.Drawing.Size(87, 20);
            this.ipSnippets1_IP.Name = "ipSnippets1_IP";
            this.ipSnippets1_IP.ReadOnly = false;
            this.ipSnippets1_IP.Size = new System.Drawing.Size(87, 20);
            this.ipSnippets1_IP.TabIndex = 19;
            this.ipSnippets1_IP.Text = "...";
            // 
            // ipBathy1_IP
            // 
            this.ipBathy1_IP.AllowInternalTab = false;
            this.ipBathy1_IP.AutoHeight = true;
            this.ipBathy1_IP.BackColor = System.Drawing.SystemColors.Window;
            this.ipBathy1_IP.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipBathy1_IP.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ipBathy1_IP.Location = new System.Drawing.Point(130, 83);
            this.ipBathy1_IP.MinimumSize = new System.Drawing.Size(87, 20);
            this.ipBathy1_IP.Name = "ipBathy1_IP";
            this.ipBathy1_IP.ReadOnly = false;
            this.ipBathy1_IP.Size = new System.Drawing.Size(87, 20);
            this.ipBathy1_IP.TabIndex = 15;
            this.ipBathy1_IP.Text = "...";
            // 
            // ipGui1_IP
            // 
            this.ipGui1_IP.AllowInternalTab = false;
            this.ipGui1_IP.AutoHeight = true;
            this.ipGui1_IP.BackColor = System.Drawing.SystemColors.Window;
            this.ipGui1_IP.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipGui1_IP.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ipGui1_IP.Location = new System.Drawing.Point(130, 64);
            this.ipGui1_IP.MinimumSize = new System.Drawing.Size(87, 20);
            this.ipGui1_IP.Name = "ipGui1_IP";
            this.ipGui1_IP.ReadOnly = false;
            this.ipGui1_IP.Size = new System.Drawing.Size(87, 20);
            this.ipGui1_IP.TabIndex = 12;
            this.ipGui1_IP.Text = "...";
            // 
            // ipSim1_IP
            // 
            this.ipSim1_IP.AllowInternalTab = false;
            this.ipSim1_IP.AutoHeight = true;
            this.ipSim1_IP.BackColor = System.Drawing.SystemColors.Window;
            this.ipSim1_IP.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipSim1_IP.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ipSim1_IP.Location = new System.Drawing.Point(130, 45);
            this.ipSim1_IP.MinimumSize = new System.Drawing.Size(87, 20);
            this.ipSim1_IP.Name = "ipSim1_IP";
            this.ipSim1_IP.ReadOnly = false;
            this.ipSim1_IP.Size = new System.Drawing.Size(87, 20);
            this.ipSim1_IP.TabIndex = 8;
            this.ipSim1_IP.Text = "...";
            // 
            // ipSonar1_IP
            // 
            this.ipSonar1_IP.AllowInternalTab = false;
            this.ipSonar1_IP.AutoHeight = true;
            this.ipSonar1_IP.BackColor = System.Drawing.SystemColors.Window;
            this.ipSonar1_IP.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipSonar1_IP.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ipSonar1_IP.Location = new System.Drawing.Point(130, 26);
            this.ipSonar1_IP.MinimumSize = new System.Drawing.Size(87, 20);
            this.ipSonar1_IP.Name = "ipSonar1_IP";
            this.ipSonar1_IP.ReadOnly = false;
            this.ipSonar1_IP.Size = new System.Drawing.Size(87, 20);
            this.ipSonar1_IP.TabIndex = 4;
            this.ipSonar1_IP.Text = "...";
            // 
            // lblWC1_Port
            // 
            this.lblWC1_Port.AutoSize = true;
            this.lblWC1_Port.Location = new System.Drawing.Point(287, 126);
            this.lblWC1_Port.Name = "lblWC1_Port";
            this.lblWC1_Port.Size = new System.Drawing.Size(91, 13);
            this.lblWC1_Port.TabIndex = 25;
            this.lblWC1_Port.Text = "Actual port:  4000";
            this.lblWC1_Port.Visible = false;
            // 
            // lblSnippets1_Port
            // 
            this.lblSnippets1_Port.AutoSize = true;
            this.lblSnippets1_Port.Location = new System.Drawing.Point(287, 107);
            this.lblSnippets1_Port.Name = "lblSnippets1_Port";
            this.lblSnippets1_Port.Size = new System.Drawing.Size(91, 13);
            this.lblSnippets1_Port.TabIndex = 21;
            this.lblSnippets1_Port.Text = "Actual port:  4000";
            this.lblSnippets1_Port.Visible = false;
            // 
            // lblBathy1_Port
            // 
            this.lblBathy1_Port.AutoSize = true;
            this.lblBathy1_Port.Location = new System.Drawing.Point(287, 88);
            this.lblBathy1_Port.Name = "lblBathy1_Port";
            this.lblBathy1_Port.Size = new System.Drawing.Size(91, 13);
            this.lblBathy1_Port.TabIndex = 17;
            this.lblBathy1_Port.Text = "Actual port:  4000";
            this.lblBathy1_Port.Visible = false;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label37.Location = new System.Drawing.Point(36, 126);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(74, 13);
            this.label37.TabIndex = 22;
            this.label37.Text = "Water Column";
            // 
            // txtWC1_Port
            // 
            this.txtWC1_Port.Location = new System.Drawing.Point(218, 121);
            this.txtWC1_Port.Name = "txtWC1_Port";
            this.txtWC1_Port.Size = new System.Drawing.Size(62, 20);
            this.txtWC1_Port.TabIndex = 24;
            this.txtWC1_Port.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtWC1_Port.MouseLeave += new System.EventHandler(this.txtWC1_Port_MouseLeave);
            this.txtWC1_Port.MouseHover += new System.EventHandler(this.txtWC1_Port_MouseHover);
            // 
            // txtSim1_SerialNumber
            // 
            this.txtSim1_SerialNumber.Location = new System.Drawing.Point(281, 45);
            this.txtSim1_SerialNumber.Name = "txtSim1_SerialNumber";
            this.txtSim1_SerialNumber.Size = new System.Drawing.Size(89, 20);
            this.txtSim1_SerialNumber.TabIndex = 10;
            // 
            // txtSonar1_SerialNumber
            // 
            this.txtSonar1_SerialNumber.Location = new System.Drawing.Point(281, 26);
            this.txtSonar1_SerialNumber.Name = "txtSonar1_SerialNumber";
            this.txtSonar1_SerialNumber.Size = new System.Drawing.Size(89, 20);
            this.txtSonar1_SerialNumber.TabIndex = 6;
            // 
            // txtSnippets1_Port
            // 
            this.txtSnippets1_Port.Location = new System.Drawing.Point(218, 102);
            this.txtSnippets1_Port.Name = "txtSnippets1_Port";
            this.txtSnippets1_Port.Size = new System.Drawing.Size(62, 20);
            this.txtSnippets1_Port.TabIndex = 20;
            this.txtSnippets1_Port.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSnippets1_Port.TextChanged += new System.EventHandler(this.txtPort_TextChanged);
            this.txtSnippets1_Port.MouseLeave += new System.EventHandler(this.txtSnippets1_Port_MouseLeave);
            this.txtSnippets1_Port.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPort_KeyPress);
            this.txtSnippets1_Port.MouseHover += new System.EventHandler(this.txtSnippets1_Port_MouseHover);
            // 
            // txtBathy1_Port
            // 
            this.txtBathy1_Port.Location = new System.Drawing.Point(218, 83);
            this.txtBathy1_Port.Name = "txtBathy1_Port";
            this.txtBathy1_Port.Size = new System.Drawing.Size(62, 20);
            this.txtBathy1_Port.TabIndex = 16;
            this.txtBathy1_Port.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBathy1_Port.TextChanged += new System.EventHandler(this.txtPort_TextChanged);
            this.txtBathy1_Port.MouseLeave += new System.EventHandler(this.txtBathy1_Port_MouseLeave);
            this.txtBathy1_Port.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPort_KeyPress);
            this.txtBathy1_Port.MouseHover += new System.EventHandler(this.txtBathy1_Port_MouseHover);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label29.Location = new System.Drawing.Point(36, 107);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(89, 13);
            this.label29.TabIndex = 18;
            this.label29.Text = "TruePix/Snippets";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label28.Location = new System.Drawing.Point(36, 88);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(34, 13);
            this.label28.TabIndex = 14;
            this.label28.Text = "Bathy";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.Location = new System.Drawing.Point(36, 50);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(26, 13);
            this.label23.TabIndex = 7;
            this.label23.Text = "SIM";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.Location = new System.Drawing.Point(36, 69);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(26, 13);
            this.label22.TabIndex = 11;
            this.label22.Text = "GUI";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.Location = new System.Drawing.Point(36, 31);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(33, 13);
            this.label21.TabIndex = 3;
            this.label21.Text = "Head";
            // 
            // label26
            // 
            this.label26.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.label26.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label26.Location = new System.Drawing.Point(218, 7);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(62, 18);
            this.label26.TabIndex = 1;
            this.label26.Text = "BasePort";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label19
            // 
            this.label19.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.label19.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(130, 7);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(85, 18);
            this.label19.TabIndex = 0;
            this.label19.Text = "IP";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label17
            // 
            this.label17.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.label17.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(281, 7);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(89, 18);
            this.label17.TabIndex = 2;
            this.label17.Text = "Serial Number";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtGui1_Port
            // 
            this.txtGui1_Port.Location = new System.Drawing.Point(218, 64);
            this.txtGui1_Port.Name = "txtGui1_Port";
            this.txtGui1_Port.Size = new System.Drawing.Size(62, 20);
            this.txtGui1_Port.TabIndex = 13;
            this.txtGui1_Port.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtGui1_Port.TextChanged += new System.EventHandler(this.txtPort_TextChanged);
            this.txtGui1_Port.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPort_KeyPress);
            // 
            // txtSonar1_Port
            // 
            this.txtSonar1_Port.Location = new System.Drawing.Point(218, 26);
            this.txtSonar1_Port.Name = "txtSonar1_Port";
            this.txtSonar1_Port.Size = new System.Drawing.Size(62, 20);
            this.txtSonar1_Port.TabIndex = 5;
            this.txtSonar1_Port.Text = "65500";
            this.txtSonar1_Port.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSonar1_Port.TextChanged += new System.EventHandler(this.txtPort_TextChanged);
            this.txtSonar1_Port.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPort_KeyPress);
            // 
            // txtSim1_Port
            // 
            this.txtSim1_Port.Location = new System.Drawing.Point(218, 45);
            this.txtSim1_Port.Name = "txtSim1_Port";
            this.txtSim1_Port.Size = new System.Drawing.Size(62, 20);
            this.txtSim1_Port.TabIndex = 9;
            this.txtSim1_Port.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSim1_Port.TextChanged += new System.EventHandler(this.txtPort_TextChanged);
            this.txtSim1_Port.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPort_KeyPress);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.ipWC2_IP);
            this.groupBox2.Controls.Add(this.ipSnippets2_IP);
            this.groupBox2.Controls.Add(this.ipBathy2_IP);
            this.groupBox2.Controls.Add(this.ipGui2_IP);
            this.groupBox2.Controls.Add(this.ipSim2_IP);
            this.groupBox2.Controls.Add(this.ipSonar2_IP);
            this.groupBox2.Controls.Add(this.lblWC2_Port);
            this.groupBox2.Controls.Add(this.lblSnippets2_Port);
            this.groupBox2.Controls.Add(this.lblBathy2_Port);
            this.groupBox2.Controls.Add(this.label38);
            this.groupBox2.Controls.Add(this.txtWC2_Port);
            this.groupBox2.Controls.Add(this.txtSim2_SerialNumber);
            this.groupBox2.Controls.Add(this.txtSonar2_SerialNumber);
            this.groupBox2.Controls.Add(this.txtSnippets2_Port);
            this.groupBox2.Controls.Add(this.txtBathy2_Port);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.label16);
            this.groupBox2.Controls.Add(this.label18);
            this.groupBox2.Controls.Add(this.label27);
            this.groupBox2.Controls.Add(this.label31);
            this.groupBox2.Controls.Add(this.label32);
            this.groupBox2.Controls.Add(this.label33);
            this.groupBox2.Controls.Add(this.txtGui2_Port);
            this.groupBox2.Controls.Add(this.txtSim2_Port);
            this.groupBox2.Controls.Add(this.txtSonar2_Port);
            this.groupBox2.Location = new System.Drawing.Point(33, 172);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(429, 146);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Sonar 2";
            // 
            // ipWC2_IP
            // 
            this.ipWC2_IP.AllowInternalTab = false;
            this.ipWC2_IP.AutoHeight = true;
            this.ipWC2_IP.BackColor = System.Drawing.SystemColors.Window;
            this.ipWC2_IP.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipWC2_IP.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ipWC2_IP.Location = new System.Drawing.Point(130, 121);
            this.ipWC2_IP.MinimumSize = new System.Drawing.Size(87, 20);
            this.ipWC2_IP.Name = "ipWC2_IP";
            this.ipWC2_IP.ReadOnly = false;
            this.ipWC2_IP.Size = new System.Drawing.Size(87, 20);
            this.ipWC2_IP.TabIndex = 23;
            this.ipWC2_IP.Text = "...";
            // 
            // ipSnippets2_IP
            // 
            this.ipSnippets2_IP.AllowInternalTab = false;
            this.ipSnippets2_IP.AutoHeight = true;
            this.ipSnippets2_IP.BackColor = System.Drawing.SystemColors.Window;
            this.ipSnippets2_IP.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipSnippets2_IP.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ipSnippets2_IP.Location = new System.Drawing.Point(130, 102);
            this.ipSnippets2_IP.MinimumSize = new System.Drawing.Size(87, 20);
            this.ipSnippets2_IP.Name = "ipSnippets2_IP";
            this.ipSnippets2_IP.ReadOnly = false;
            this.ipSnippets2_IP.Size = new System.Drawing.Size(87, 20);
            this.ipSnippets2_IP.TabIndex = 19;
            this.ipSnippets2_IP.Text = "...";
            // 
            // ipBathy2_IP
            // 
            this.ipBathy2_IP.AllowInternalTab = false;
            this.ipBathy2_IP.AutoHeight = true;
            this.ipBathy2_IP.BackColor = System.Drawing.SystemColors.Window;
            this.ipBathy2_IP.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipBathy2_IP.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ipBathy2_IP.Location = new System.Drawing.Point(130, 83);
            this.ipBathy2_IP.MinimumSize = new System.Drawing.Size(87, 20);
            this.ipBathy2_IP.Name = "ipBathy2_IP";
            this.ipBathy2_IP.ReadOnly = false;
            this.ipBathy2_IP.Size = new System.Drawing.Size(87, 20);
            this.ipBathy2_IP.TabIndex = 15;
            this.ipBathy2_IP.Text = "...";
            // 
            // ipGui2_IP
            // 
            this.ipGui2_IP.AllowInternalTab = false;
            this.ipGui2_IP.AutoHeight = true;
            this.ipGui2_IP.BackColor = System.Drawing.SystemColors.Window;
            this.ipGui2_IP.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipGui2_IP.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ipGui2_IP.Location = new System.Drawing.Point(130, 64);
            this.ipGui2_IP.MinimumSize = new System.Drawing.Size(87, 20);
            this.ipGui2_IP.Name = "ipGui2_IP";
            this.ipGui2_IP.ReadOnly = false;
            this.ipGui2_IP.Size = new System.Drawing.Size(87, 20);
            this.ipGui2_IP.TabIndex = 12;
            this.ipGui2_IP.Text = "...";
            // 
            // ipSim2_IP
            // 
            this.ipSim2_IP.AllowInternalTab = false;
            this.ipSim2_IP.AutoHeight = true;
            this.ipSim2_IP.BackColor = System.Drawing.SystemColors.Window;
            this.ipSim2_IP.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipSim2_IP.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ipSim2_IP.Location = new System.Drawing.Point(130, 45);
            this.ipSim2_IP.MinimumSize = new System.Drawing.Size(87, 20);
            this.ipSim2_IP.Name = "ipSim2_IP";
            this.ipSim2_IP.ReadOnly = false;
            this.ipSim2_IP.Size = new System.Drawing.Size(87, 20);
            this.ipSim2_IP.TabIndex = 8;
            this.ipSim2_IP.Text = "...";
            // 
            // ipSonar2_IP
            // 
            this.ipSonar2_IP.AllowInternalTab = false;
            this.ipSonar2_IP.AutoHeight = true;
            this.ipSonar2_IP.BackColor = System.Drawing.SystemColors.Window;
            this.ipSonar2_IP.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipSonar2_IP.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ipSonar2_IP.Location = new System.Drawing.Point(130, 26);
            this.ipSonar2_IP.MinimumSize = new System.Drawing.Size(87, 20);
            this.ipSonar2_IP.Name = "ipSonar2_IP";
            this.ipSonar2_IP.ReadOnly = false;
            this.ipSonar2_IP.Size = new System.Drawing.Size(87, 20);
            this.ipSonar2_IP.TabIndex = 4;
            this.ipSonar2_IP.Text = "...";
            // 
            // lblWC2_Port
            // 
            this.lblWC2_Port.AutoSize = true;
            this.lblWC2_Port.Location = new System.Drawing.Point(287, 126);
            this.lblWC2_Port.Name = "lblWC2_Port";
            this.lblWC2_Port.Size = new System.Drawing.Size(91, 13);
            this.lblWC2_Port.TabIndex = 25;
            this.lblWC2_Port.Text = "Actual port:  4000";
            this.lblWC2_Port.Visible = false;
            // 
            // lblSnippets2_Port
            // 
            this.lblSnippets2_Port.AutoSize = true;
            this.lblSnippets2_Port.Location = new System.Drawing.Point(287, 107);
            this.lblSnippets2_Port.Name = "lblSnippets2_Port";
            this.lblSnippets2_Port.Size = new System.Drawing.Size(91, 13);
            this.lblSnippets2_Port.TabIndex = 21;
            this.lblSnippets2_Port.Text = "Actual port:  4000";
            this.lblSnippets2_Port.Visible = false;
            // 
            // lblBathy2_Port
            // 
            this.lblBathy2_Port.AutoSize = true;
            this.lblBathy2_Port.Location = new System.Drawing.Point(287, 88);
            this.lblBathy2_Port.Name = "lblBathy2_Port";
            this.lblBathy2_Port.Size = new System.Drawing.Size(91, 13);
            this.lblBathy2_Port.TabIndex = 17;
            this.lblBathy2_Port.Text = "Actual port:  4000";
            this.lblBathy2_Port.Visible = false;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label38.Location = new System.Drawing.Point(36, 126);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(74, 13);
            this.label38.TabIndex = 22;
            this.label38.Text = "Water Column";
            // 
            // txtWC2_Port
            // 
            this.txtWC2_Port.Location = new System.Drawing.Point(218, 121);
            this.txtWC2_Port.Name = "txtWC2_Port";
            this.txtWC2_Port.Size = new System.Drawing.Size(62, 20);
            this.txtWC2_Port.TabIndex = 24;
            this.txtWC2_Port.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtWC2_Port.MouseLeave += new System.EventHandler(this.txtWC2_Port_MouseLeave);
            this.txtWC2_Port.MouseHover += new System.EventHandler(this.txtWC2_Port_MouseHover);
            // 
            // txtSim2_SerialNumber
            // 
            this.txtSim2_SerialNumber.Location = new System.Drawing.Point(281, 45);
            this.txtSim2_SerialNumber.Name = "txtSim2_SerialNumber";
            this.txtSim2_SerialNumber.Size = new System.Drawing.Size(89, 20);
            this.txtSim2_SerialNumber.TabIndex = 10;
            // 
            // txtSonar2_SerialNumber
            // 
            this.txtSonar2_SerialNumber.Location = new System.Drawing.Point(281, 26);
            this.txtSonar2_SerialNumber.Name = "txtSonar2_SerialNumber";
            this.txtSonar2_SerialNumber.Size = new System.Drawing.Size(89, 20);
            this.txtSonar2_SerialNumber.TabIndex = 6;
            // 
            // txtSnippets2_Port
            // 
            this.txtSnippets2_Port.Location = new System.Drawing.Point(218, 102);
            this.txtSnippets2_Port.Name = "txtSnippets2_Port";
            this.txtSnippets2_Port.Size = new System.Drawing.Size(62, 20);
            this.txtSnippets2_Port.TabIndex = 20;
            this.txtSnippets2_Port.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSnippets2_Port.TextChanged += new System.EventHandler(this.txtPort_TextChanged);
            this.txtSnippets2_Port.MouseLeave += new System.EventHandler(this.txtSnippets2_Port_MouseLeave);
            this.txtSnippets2_Port.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPort_KeyPress);
            this.txtSnippets2_Port.MouseHover += new System.EventHandler(this.txtSnippets2_Port_MouseHover);
            // 
            // txtBathy2_Port
            // 
            this.txtBathy2_Port.Location = new System.Drawing.Point(218, 83);
            this.txtBathy2_Port.Name = "txtBathy2_Port";
            this.txtBathy2_Port.Size = new System.Drawing.Size(62, 20);
            this.txtBathy2_Port.TabIndex = 16;
            this.txtBathy2_Port.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBathy2_Port.TextChanged += new System.EventHandler(this.txtPort_TextChanged);
            this.txtBathy2_Port.MouseLeave += new System.EventHandler(this.txtBathy2_Port_MouseLeave);
            this.txtBathy2_Port.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPort_KeyPress);
            this.txtBathy2_Port.MouseHover += new System.EventHandler(this.txtBathy2_Port_MouseHover);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(36, 107);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(89, 13);
            this.label14.TabIndex = 18;
            this.label14.Text = "TruePix/Snippets";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(36, 88);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(34, 13);
            this.label15.TabIndex = 14;
            this.label15.Text = "Bathy";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(36, 50);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(26, 13);
            this.label16.TabIndex = 7;
            this.label16.Text = "SIM";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(36, 69);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(26, 13);
            this.label18.TabIndex = 11;
            this.label18.Text = "GUI";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.Location = new System.Drawing.Point(36, 31);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(33, 13);
            this.label27.TabIndex = 3;
            this.label27.Text = "Head";
            // 
            // label31
            // 
            this.label31.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.label31.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label31.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label31.Location = new System.Drawing.Point(214, 7);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(62, 18);
            this.label31.TabIndex = 1;
            this.label31.Text = "BasePort";
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label32
            // 
            this.label32.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.label32.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label32.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label32.Location = new System.Drawing.Point(130, 7);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(85, 18);
            this.label32.TabIndex = 0;
            this.label32.Text = "IP";
            this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label33
            // 
            this.label33.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.label33.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label33.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label33.Location = new System.Drawing.Point(281, 7);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(89, 18);
            this.label33.TabIndex = 2;
            this.label33.Text = "Serial Number";
            this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtGui2_Port
            // 
            this.txtGui2_Port.Location = new System.Drawing.Point(218, 64);
            this.txtGui2_Port.Name = "txtGui2_Port";
            this.txtGui2_Port.Size = new System.Drawing.Size(62, 20);
            this.txtGui2_Port.TabIndex = 13;
            this.txtGui2_Port.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtGui2_Port.TextChanged += new System.EventHandler(this.txtPort_TextChanged);
            this.txtGui2_Port.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPort_KeyPress);
            // 
            // txtSim2_Port
            // 
            this.txtSim2_Port.Location = new System.Drawing.Point(218, 45);
            this.txtSim2_Port.Name = "txtSim2_Port";
            this.txtSim2_Port.Size = new System.Drawing.Size(62, 20);
            this.txtSim2_Port.TabIndex = 9;
            this.txtSim2_Port.Text = "65500";
            this.txtSim2_Port.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSim2_Port.TextChanged += new System.EventHandler(this.txtPort_TextChanged);
            this.txtSim2_Port.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPort_KeyPress);
            // 
            // txtSonar2_Port
            // 
            this.txtSonar2_Port.Location = new System.Drawing.Point(218, 26);
            this.txtSonar2_Port.Name = "txtSonar2_Port";
            this.txtSonar2_Port.Size = new System.Drawing.Size(62, 20);
            this.txtSonar2_Port.TabIndex = 5;
            this.txtSonar2_Port.Text = "5000";
            this.txtSonar2_Port.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSonar2_Port.TextChanged += new System.EventHandler(this.txtPort_TextChanged);
            this.txtSonar2_Port.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPort_KeyPress);
            // 
            // txtDiscoveryList
            // 
            this.txtDiscoveryList.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDiscoveryList.Location = new System.Drawing.Point(33, 422);
            this.txtDiscoveryList.Multiline = true;
            this.txtDiscoveryList.Name = "txtDiscoveryList";
            this.txtDiscoveryList.ReadOnly = true;
            this.txtDiscoveryList.Size = new System.Drawing.Size(429, 80);
            this.txtDiscoveryList.TabIndex = 9;
            this.txtDiscoveryList.DoubleClick += new System.EventHandler(this.txtDiscoveryList_DoubleClick);
            // 
            // label25
            // 
            this.label25.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.label25.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label25.Location = new System.Drawing.Point(257, 6);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(49, 20);
            this.label25.TabIndex = 2;
            this.label25.Text = "Gateway";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label24
            // 
            this.label24.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.label24.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.Location = new System.Drawing.Point(81, 6);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(80, 20);
            this.label24.TabIndex = 0;
            this.label24.Text = "Subnet Mask";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnDiscover
            // 
            this.btnDiscover.Location = new System.Drawing.Point(33, 397);
            this.btnDiscover.Name = "btnDiscover";
            this.btnDiscover.Size = new System.Drawing.Size(129, 22);
            this.btnDiscover.TabIndex = 8;
            this.btnDiscover.Text = "Discover";
            this.btnDiscover.UseVisualStyleBackColor = true;
            this.btnDiscover.Click += new System.EventHandler(this.btnDiscover_Click);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tbpNetwork);
            this.tabControl.Controls.Add(this.tbpSensor);
            this.tabControl.ImageList = this.imageList;
            this.tabControl.Location = new System.Drawing.Point(-2, 2);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(500, 533);
            this.tabControl.TabIndex = 0;
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(413, 541);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 23);
            this.btnApply.TabIndex = 1;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(259, 541);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "OK";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // FormSettings_Comm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(510, 567);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.tabControl);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSettings_Comm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Communication Settings";
            this.Load += new System.EventHandler(this.FormSettings_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSettings_FormClosing);
            this.LocationChanged += new System.EventHandler(this.FormSettings_Comm_LocationChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormSettings_Comm_KeyDown);
            this.tbpSensor.ResumeLayout(false);
            this.tbpSensor.PerformLayout();
            this.tbpNetwork.ResumeLayout(false);
            this.tbpNetwork.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        protected Communications.CommunicationManager _SendManager = new TelvoLor.Communications.CommunicationManager();
        protected Communications.CommunicationManager _ReceiveManager = new TelvoLor.Communications.CommunicationManager();
        enum enumColumnConfig
        {
            ispCol1,
            ispCol2,
            ispNone
        };
        private FormSettings_Comm.enumColumnConfig colConfig = FormSettings_Comm.enumColumnConfig.ispNone ;
        //INS Binary variables
        protected Communications.CommunicationManager _SendManager_INS = new TelvoLor.Communications.CommunicationManager();
        private TelvoLor.Objects.INS_ICD_Manager managerINS_ICD = new Objects.INS_ICD_Manager(Properties.Settings.Default.UDP_Port_INS_IDC);
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TabPage tbpSensor;
        private System.Windows.Forms.ComboBox cmbGPS_SyncOut;
        private System.Windows.Forms.ComboBox cmbGPS_SyncIn;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmbHeading_StopBits;
        private System.Windows.Forms.ComboBox cmbHeading_Parity;
        private System.Windows.Forms.ComboBox cmbHeading_DatBits;
        private System.Windows.Forms.ComboBox cmbHeading_Baud;
        private System.Windows.Forms.Label label110;
        private System.Windows.Forms.Label label109;
        private System.Windows.Forms.Label label108;
        private System.Windows.Forms.Label label103;
        private System.Windows.Forms.Label label102;
        private System.Windows.Forms.ComboBox cmbMotion_StopBits;
        private System.Windows.Forms.ComboBox cmbMotion_Parity;
        private System.Windows.Forms.ComboBox cmbMotion_DatBits;
        private System.Windows.Forms.ComboBox cmbMotion_Baud;
        private System.Windows.Forms.ComboBox cmbMotion_Interface;
        private System.Windows.Forms.ComboBox cmbGPS_StopBits;
        private System.Windows.Forms.ComboBox cmbGPS_Parity;
        private System.Windows.Forms.ComboBox cmbGPS_DatBits;
        private System.Windows.Forms.ComboBox cmbGPS_Baud;
        private System.Windows.Forms.ComboBox cmbGPS_Interface;
        private System.Windows.Forms.ComboBox cmbHeading_Interface;
        private System.Windows.Forms.TabPage tbpNetwork;
        private System.Windows.Forms.Button btnDiscover;
        private System.Windows.Forms.TextBox txtSonar1_Port;
        private System.Windows.Forms.TextBox txtSim1_Port;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.ComboBox cmbSVP_StopBits;
        private System.Windows.Forms.ComboBox cmbSVP_Parity;
        private System.Windows.Forms.ComboBox cmbSVP_DatBits;
        private System.Windows.Forms.ComboBox cmbSVP_Baud;
        private System.Windows.Forms.ComboBox cmbSVP_Interface;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cmbGPS_PPSEdge;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtMotion_Port;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textStatus_RawMessage;
        private System.Windows.Forms.TextBox textStatus_DecodedMessage;
        private System.Windows.Forms.TextBox textStatus_SEND;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtGui1_Port;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox txtSonar2_Port;
        private System.Windows.Forms.TextBox txtSim2_Port;
        private System.Windows.Forms.TextBox txtGui2_Port;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txtSnippets1_Port;
        private System.Windows.Forms.TextBox txtBathy1_Port;
        private System.Windows.Forms.TextBox txtSnippets2_Port;
        private System.Windows.Forms.TextBox txtBathy2_Port;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox txtSim2_SerialNumber;
        private System.Windows.Forms.TextBox txtSonar2_SerialNumber;
        private System.Windows.Forms.TextBox txtSim1_SerialNumber;
        private System.Windows.Forms.TextBox txtSonar1_SerialNumber;
        private System.Windows.Forms.TextBox txtDiscoveryList;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TextBox txtWC2_Port;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox txtWC1_Port;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblBathy1_Port;
        private System.Windows.Forms.Label lblWC1_Port;
        private System.Windows.Forms.Label lblSnippets1_Port;
        private System.Windows.Forms.Label lblWC2_Port;
        private System.Windows.Forms.Label lblSnippets2_Port;
        private System.Windows.Forms.Label lblBathy2_Port;
        private IPAddressControlLib.IPAddressControl ipMotion_Address;
        private IPAddressControlLib.IPAddressControl ipSim1_IP;
        private IPAddressControlLib.IPAddressControl ipSonar1_IP;
        private IPAddressControlLib.IPAddressControl ipGui1_IP;
        private IPAddressControlLib.IPAddressControl ipBathy1_IP;
        private IPAddressControlLib.IPAddressControl ipSnippets1_IP;
        private IPAddressControlLib.IPAddressControl ipWC1_IP;
        private IPAddressControlLib.IPAddressControl ipSonar2_IP;
        private IPAddressControlLib.IPAddressControl ipSim2_IP;
        private IPAddressControlLib.IPAddressControl ipGui2_IP;
        private IPAddressControlLib.IPAddressControl ipBathy2_IP;
        private IPAddressControlLib.IPAddressControl ipWC2_IP;
        private IPAddressControlLib.IPAddressControl ipSnippets2_IP;
        private IPAddressControlLib.IPAddressControl ipSubnet_IP;
        private IPAddressControlLib.IPAddressControl ipGateway_IP;
        private IPAddressControlLib.IPAddressControl ipHeading_Address;
        private IPAddressControlLib.IPAddressControl ipGPS_Address;
        private System.Windows.Forms.TextBox txtHeading_Port;
        private System.Windows.Forms.TextBox txtGPS_Port;
        private IPAddressControlLib.IPAddressControl ipSVP_Address;
        private System.Windows.Forms.TextBox txtSVP_Port;
        private System.Windows.Forms.GroupBox groupBox3;
        private IPAddressControlLib.IPAddressControl ipINS_IP;
        private System.Windows.Forms.Button btnSetIP;
        private IPAddressControlLib.IPAddressControl ipINS_CurrentIP;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label3;
        private IPAddressControlLib.IPAddressControl ipINS_CurrentSubnetMask;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnSave;

        //helper variables
        private int _TabIndex;
        private bool _isLoaded = false;
        private System.Windows.Forms.Timer timerINS_Updates = new System.Windows.Forms.Timer();
        private Objects.INS_Message32 message32_sent = null;
        private bool bSetIPmessage32Sent = false;
        private System.DateTime datetimeMessage32Sent = System.DateTime.MinValue;
        private FrmMessageBox _currentMessageBox = null;
        private byte[] bytesCurrentIP = new byte[4];
    }
}
