namespace TelvoLor.Forms {
	partial class FrmSonarDisplay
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

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.spltHorizontal = new System.Windows.Forms.SplitContainer();
			this.glControl1 = new OpenTK.GLControl();
			this.lblRobo = new System.Windows.Forms.Label();
			this.lblRobo2 = new System.Windows.Forms.Label();
			this.lblBottomSamplingMode2 = new System.Windows.Forms.Label();
			this.lblBottomSamplingMode = new System.Windows.Forms.Label();
			this.lblGateTilt = new System.Windows.Forms.Label();
			this.btnGateTilt = new TelvoLor.Controls.ButtonEx();
			this.lblBrightness = new System.Windows.Forms.Label();
			this.btnBrightness = new TelvoLor.Controls.ButtonEx();
			this.lblGatesMax2 = new System.Windows.Forms.Label();
			this.lblGatesMin2 = new System.Windows.Forms.Label();
			this.lblRotation2 = new System.Windows.Forms.Label();
			this.lblWidth2 = new System.Windows.Forms.Label();
			this.lblDepth2 = new System.Windows.Forms.Label();
			this.lblPingRate2 = new System.Windows.Forms.Label();
			this.lblSoundVelocity2 = new System.Windows.Forms.Label();
			this.lblFreq2 = new System.Windows.Forms.Label();
			this.lblGatesMax = new System.Windows.Forms.Label();
			this.btnDepthGateMax = new TelvoLor.Controls.ButtonEx();
			this.btnDepthGateMin = new TelvoLor.Controls.ButtonEx();
			this.lblGateMin = new System.Windows.Forms.Label();
			this.lblGateMax = new System.Windows.Forms.Label();
			this.lblGatesMin = new System.Windows.Forms.Label();
			this.lblRotation = new System.Windows.Forms.Label();
			this.lblWidth = new System.Windows.Forms.Label();
			this.lblDepth = new System.Windows.Forms.Label();
			this.lblPingRate = new System.Windows.Forms.Label();
			this.lblSoundVelocity = new System.Windows.Forms.Label();
			this.lblFreq = new System.Windows.Forms.Label();
			this.btnPulseLength = new TelvoLor.Controls.ButtonEx();
			this.btnGain = new TelvoLor.Controls.ButtonEx();
			this.btnRange = new TelvoLor.Controls.ButtonEx();
			this.btnPower = new TelvoLor.Controls.ButtonEx();
			this.lblGain = new System.Windows.Forms.Label();
			this.lblPower = new System.Windows.Forms.Label();
			this.lblPulseLength = new System.Windows.Forms.Label();
			this.lblRange = new System.Windows.Forms.Label();
			this.spltHorizontal.Panel1.SuspendLayout();
			this.spltHorizontal.Panel2.SuspendLayout();
			this.spltHorizontal.SuspendLayout();
			this.SuspendLayout();
			// 
			// spltHorizontal
			// 
			this.spltHorizontal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.spltHorizontal.Dock = System.Windows.Forms.DockStyle.Fill;
			this.spltHorizontal.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.spltHorizontal.IsSplitterFixed = true;
			this.spltHorizontal.Location = new System.Drawing.Point(0, 0);
			this.spltHorizontal.Margin = new System.Windows.Forms.Padding(0);
			this.spltHorizontal.Name = "spltHorizontal";
			this.spltHorizontal.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// spltHorizontal.Panel1
			// 
			this.spltHorizontal.Panel1.Controls.Add(this.glControl1);
			// 
			// spltHorizontal.Panel2
			// 
			this.spltHorizontal.Panel2.Controls.Add(this.lblRobo);
			this.spltHorizontal.Panel2.Controls.Add(this.lblRobo2);
			this.spltHorizontal.Panel2.Controls.Add(this.lblBottomSamplingMode2);
			this.spltHorizontal.Panel2.Controls.Add(this.lblBottomSamplingMode);
			this.spltHorizontal.Panel2.Controls.Add(this.lblGateTilt);
			this.spltHorizontal.Panel2.Controls.Add(this.btnGateTilt);
			this.spltHorizontal.Panel2.Controls.Add(this.lblBrightness);
			this.spltHorizontal.Panel2.Controls.Add(this.btnBrightness);
			this.spltHorizontal.Panel2.Controls.Add(this.lblGatesMax2);
			this.spltHorizontal.Panel2.Controls.Add(this.lblGatesMin2);
			this.spltHorizontal.Panel2.Controls.Add(this.lblRotation2);
			this.spltHorizontal.Panel2.Controls.Add(this.lblWidth2);
			this.spltHorizontal.Panel2.Controls.Add(this.lblDepth2);
			this.spltHorizontal.Panel2.Controls.Add(this.lblPingRate2);
			this.spltHorizontal.Panel2.Controls.Add(this.lblSoundVelocity2);
			this.spltHorizontal.Panel2.Controls.Add(this.lblFreq2);
			this.spltHorizontal.Panel2.Controls.Add(this.lblGatesMax);
			this.spltHorizontal.Panel2.Controls.Add(this.btnDepthGateMax);
			this.spltHorizontal.Panel2.Controls.Add(this.btnDepthGateMin);
			this.spltHorizontal.Panel2.Controls.Add(this.lblGateMin);
			this.spltHorizontal.Panel2.Controls.Add(this.lblGateMax);
			this.spltHorizontal.Panel2.Controls.Add(this.lblGatesMin);
			this.spltHorizontal.Panel2.Controls.Add(this.lblRotation);
			this.spltHorizontal.Panel2.Controls.Add(this.lblWidth);
			this.spltHorizontal.Panel2.Controls.Add(this.lblDepth);
			this.spltHorizontal.Panel2.Controls.Add(this.lblPingRate);
			this.spltHorizontal.Panel2.Controls.Add(this.lblSoundVelocity);
			this.spltHorizontal.Panel2.Controls.Add(this.lblFreq);
			this.spltHorizontal.Panel2.Controls.Add(this.btnPulseLength);
			this.spltHorizontal.Panel2.Controls.Add(this.btnGain);
			this.spltHorizontal.Panel2.Controls.Add(this.btnRange);
			this.spltHorizontal.Panel2.Controls.Add(this.btnPower);
			this.spltHorizontal.Panel2.Controls.Add(this.lblGain);
			this.spltHorizontal.Panel2.Controls.Add(this.lblPower);
			this.spltHorizontal.Panel2.Controls.Add(this.lblPulseLength);
			this.spltHorizontal.Panel2.Controls.Add(this.lblRange);
			this.spltHorizontal.Size = new System.Drawing.Size(1046, 648);
			this.spltHorizontal.SplitterDistance = 572;
			this.spltHorizontal.TabIndex = 0;
			this.spltHorizontal.Resize += new System.EventHandler(this.spltHorizontal_Resize);
			// 
			// glControl1
			// 
			this.glControl1.AutoSize = true;
			this.glControl1.BackColor = System.Drawing.Color.Black;
			this.glControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.glControl1.Location = new System.Drawing.Point(0, 0);
			this.glControl1.Margin = new System.Windows.Forms.Padding(0);
			this.glControl1.Name = "glControl1";
			this.glControl1.Size = new System.Drawing.Size(1042, 568);
			this.glControl1.TabIndex = 1;
			this.glControl1.VSync = true;
			this.glControl1.Load += new System.EventHandler(this.glControl1_Load);
			this.glControl1.MouseLeave += new System.EventHandler(this.glControl1_MouseLeave);
			this.glControl1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.glControl1_MouseMove);
			this.glControl1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.glControl1_MouseDoubleClick);
			this.glControl1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.glControl1_KeyUp);
			this.glControl1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.glControl1_MouseDown);
			this.glControl1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.glControl1_MouseUp);
			this.glControl1.MouseEnter += new System.EventHandler(this.glControl1_MouseEnter);
			this.glControl1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.glControl1_KeyDown);
			// 
			// lblRobo
			// 
			this.lblRobo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblRobo.AutoSize = true;
			this.lblRobo.Location = new System.Drawing.Point(781, 51);
			this.lblRobo.Name = "lblRobo";
			this.lblRobo.Size = new System.Drawing.Size(42, 13);
			this.lblRobo.TabIndex = 76;
			this.lblRobo.Text = "70% +4";
			// 
			// lblRobo2
			// 
			this.lblRobo2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblRobo2.AutoSize = true;
			this.lblRobo2.Location = new System.Drawing.Point(913, 51);
			this.lblRobo2.Name = "lblRobo2";
			this.lblRobo2.Size = new System.Drawing.Size(39, 13);
			this.lblRobo2.TabIndex = 75;
			this.lblRobo2.Text = "70%+4";
			// 
			// lblBottomSamplingMode2
			// 
			this.lblBottomSamplingMode2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblBottomSamplingMode2.AutoSize = true;
			this.lblBottomSamplingMode2.Location = new System.Drawing.Point(913, 37);
			this.lblBottomSamplingMode2.Name = "lblBottomSamplingMode2";
			this.lblBottomSamplingMode2.Size = new System.Drawing.Size(54, 13);
			this.lblBottomSamplingMode2.TabIndex = 73;
			this.lblBottomSamplingMode2.Text = "BSM: ed2";
			// 
			// lblBottomSamplingMode
			// 
			this.lblBottomSamplingMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblBottomSamplingMode.AutoSize = true;
			this.lblBottomSamplingMode.Location = new System.Drawing.Point(781, 37);
			this.lblBottomSamplingMode.Name = "lblBottomSamplingMode";
			this.lblBottomSamplingMode.Size = new System.Drawing.Size(54, 13);
			this.lblBottomSamplingMode.TabIndex = 72;
			this.lblBottomSamplingMode.Text = "BSM: ed2";
			// 
			// lblGateTilt
			// 
			this.lblGateTilt.AutoSize = true;
			this.lblGateTilt.Location = new System.Drawing.Point(439, 42);
			this.lblGateTilt.Name = "lblGateTilt";
			this.lblGateTilt.Size = new System.Drawing.Size(34, 13);
			this.lblGateTilt.TabIndex = 71;
			this.lblGateTilt.Text = "0 deg";
			// 
			// btnGateTilt
			// 
			this.btnGateTilt.Location = new System.Drawing.Point(363, 37);
			this.btnGateTilt.MouseWheelAwayDecreases = true;
			this.btnGateTilt.MouseWheelOnHover = true;
			this.btnGateTilt.Name = "btnGateTilt";
			this.btnGateTilt.Size = new System.Drawing.Size(75, 23);
			this.btnGateTilt.TabIndex = 70;
			this.btnGateTilt.Text = "Gate Slope";
			this.btnGateTilt.UseVisualStyleBackColor = true;
			this.btnGateTilt.AutoRepeat += new TelvoLor.Controls.AutoRepeatDelegate(this.btnGateTilt_AutoRepeat);
			// 
			// lblBrightness
			// 
			this.lblBrightness.AutoSize = true;
			this.lblBrightness.Location = new System.Drawing.Point(439, 14);
			this.lblBrightness.Name = "lblBrightness";
			this.lblBrightness.Size = new System.Drawing.Size(29, 13);
			this.lblBrightness.TabIndex = 69;
			this.lblBrightness.Text = "6 dB";
			// 
			// btnBrightness
			// 
			this.btnBrightness.Location = new System.Drawing.Point(363, 9);
			this.btnBrightness.MouseWheelAwayDecreases = true;
			this.btnBrightness.MouseWheelOnHover = true;
			this.btnBrightness.Name = "btnBrightness";
			this.btnBrightness.Size = new System.Drawing.Size(75, 23);
			this.btnBrightness.TabIndex = 68;
			this.btnBrightness.Text = "Brightness";
			this.btnBrightness.UseVisualStyleBackColor = true;
			this.btnBrightness.AutoRepeat += new TelvoLor.Controls.AutoRepeatDelegate(this.btnBrightness_AutoRepeat);
			// 
			// lblGatesMax2
			// 
			this.lblGatesMax2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblGatesMax2.AutoSize = true;
			this.lblGatesMax2.Location = new System.Drawing.Point(913, 51);
			this.lblGatesMax2.Name = "lblGatesMax2";
			this.lblGatesMax2.Size = new System.Drawing.Size(0, 13);
			this.lblGatesMax2.TabIndex = 67;
			// 
			// lblGatesMin2
			// 
			this.lblGatesMin2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblGatesMin2.AutoSize = true;
			this.lblGatesMin2.Location = new System.Drawing.Point(913, 37);
			this.lblGatesMin2.Name = "lblGatesMin2";
			this.lblGatesMin2.Size = new System.Drawing.Size(0, 13);
			this.lblGatesMin2.TabIndex = 66;
			// 
			// lblRotation2
			// 
			this.lblRotation2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblRotation2.AutoSize = true;
			this.lblRotation2.Location = new System.Drawing.Point(913, 23);
			this.lblRotation2.Name = "lblRotation2";
			this.lblRotation2.Size = new System.Drawing.Size(59, 13);
			this.lblRotation2.TabIndex = 64;
			this.lblRotation2.Text = "T: -5.1 deg";
			// 
			// lblWidth2
			// 
			this.lblWidth2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblWidth2.AutoSize = true;
			this.lblWidth2.Location = new System.Drawing.Point(913, 9);
			this.lblWidth2.Name = "lblWidth2";
			this.lblWidth2.Size = new System.Drawing.Size(63, 13);
			this.lblWidth2.TabIndex = 63;
			this.lblWidth2.Text = "W: 150 deg";
			// 
			// lblDepth2
			// 
			this.lblDepth2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblDepth2.AutoSize = true;
			this.lblDepth2.Location = new System.Drawing.Point(971, 51);
			this.lblDepth2.Name = "lblDepth2";
			this.lblDepth2.Size = new System.Drawing.Size(50, 13);
			this.lblDepth2.TabIndex = 62;
			this.lblDepth2.Text = "D: 200 m";
			// 
			// lblPingRate2
			// 
			this.lblPingRate2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblPingRate2.AutoSize = true;
			this.lblPingRate2.Location = new System.Drawing.Point(971, 37);
			this.lblPingRate2.Name = "lblPingRate2";
			this.lblPingRate2.Size = new System.Drawing.Size(50, 13);
			this.lblPingRate2.TabIndex = 61;
			this.lblPingRate2.Text = "PR: 5 Hz";
			// 
			// lblSoundVelocity2
			// 
			this.lblSoundVelocity2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblSoundVelocity2.AutoSize = true;
			this.lblSoundVelocity2.Location = new System.Drawing.Point(971, 23);
			this.lblSoundVelocity2.Name = "lblSoundVelocity2";
			this.lblSoundVelocity2.Size = new System.Drawing.Size(64, 13);
			this.lblSoundVelocity2.TabIndex = 60;
			this.lblSoundVelocity2.Text = "c: 1250 m/s";
			// 
			// lblFreq2
			// 
			this.lblFreq2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblFreq2.AutoSize = true;
			this.lblFreq2.Location = new System.Drawing.Point(971, 9);
			this.lblFreq2.Name = "lblFreq2";
			this.lblFreq2.Size = new System.Drawing.Size(56, 13);
			this.lblFreq2.TabIndex = 59;
			this.lblFreq2.Text = "f: 300 kHz";
			// 
			// lblGatesMax
			// 
			this.lblGatesMax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblGatesMax.AutoSize = true;
			this.lblGatesMax.Location = new System.Drawing.Point(781, 51);
			this.lblGatesMax.Name = "lblGatesMax";
			this.lblGatesMax.Size = new System.Drawing.Size(0, 13);
			this.lblGatesMax.TabIndex = 58;
			// 
			// btnDepthGateMax
			// 
			this.btnDepthGateMax.Location = new System.Drawing.Point(246, 37);
			this.btnDepthGateMax.MouseWheelAwayDecreases = true;
			this.btnDepthGateMax.MouseWheelOnHover = true;
			this.btnDepthGateMax.Name = "btnDepthGateMax";
			this.btnDepthGateMax.Size = new System.Drawing.Size(75, 23);
			this.btnDepthGateMax.TabIndex = 56;
			this.btnDepthGateMax.Text = "Gate Max";
			this.btnDepthGateMax.UseVisualStyleBackColor = true;
			this.btnDepthGateMax.AutoRepeat += new TelvoLor.Controls.AutoRepeatDelegate(this.btnDepthGateMax_AutoRepeat);
			// 
			// btnDepthGateMin
			// 
			this.btnDepthGateMin.Location = new System.Drawing.Point(246, 9);
			this.btnDepthGateMin.MouseWheelAwayDecreases = true;
			this.btnDepthGateMin.MouseWheelOnHover = true;
			this.btnDepthGateMin.Name = "btnDepthGateMin";
			this.btnDepthGateMin.Size = new System.Drawing.Size(75, 23);
			this.btnDepthGateMin.TabIndex = 55;
			this.btnDepthGateMin.Text = "Gate Min";
			this.btnDepthGateMin.UseVisualStyleBackColor = true;
			this.btnDepthGateMin.AutoRepeat += new TelvoLor.Controls.AutoRepeatDelegate(this.btnDepthGateMin_AutoRepeat);
			// 
			// lblGateMin
			// 
			this.lblGateMin.AutoSize = true;
			this.lblGateMin.Location = new System.Drawing.Point(322, 14);
			this.lblGateMin.Name = "lblGateMin";
			this.lblGateMin.Size = new System.Drawing.Size(24, 13);
			this.lblGateMin.TabIndex = 54;
			this.lblGateMin.Text = "4 m";
			// 
			// lblGateMax
			// 
			this.lblGateMax.AutoSize = true;
			this.lblGateMax.Location = new System.Drawing.Point(322, 42);
			this.lblGateMax.Name = "lblGateMax";
			this.lblGateMax.Size = new System.Drawing.Size(30, 13);
			this.lblGateMax.TabIndex = 53;
			this.lblGateMax.Text = "38 m";
			// 
			// lblGatesMin
			// 
			this.lblGatesMin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblGatesMin.AutoSize = true;
			this.lblGatesMin.Location = new System.Drawing.Point(781, 37);
			this.lblGatesMin.Name = "lblGatesMin";
			this.lblGatesMin.Size = new System.Drawing.Size(0, 13);
			this.lblGatesMin.TabIndex = 51;
			// 
			// lblRotation
			// 
			this.lblRotation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblRotation.AutoSize = true;
			this.lblRotation.Location = new System.Drawing.Point(781, 23);
			this.lblRotation.Name = "lblRotation";
			this.lblRotation.Size = new System.Drawing.Size(59, 13);
			this.lblRotation.TabIndex = 49;
			this.lblRotation.Text = "T: -5.1 deg";
			// 
			// lblWidth
			// 
			this.lblWidth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblWidth.AutoSize = true;
			this.lblWidth.Location = new System.Drawing.Point(781, 9);
			this.lblWidth.Name = "lblWidth";
			this.lblWidth.Size = new System.Drawing.Size(63, 13);
			this.lblWidth.TabIndex = 48;
			this.lblWidth.Text = "W: 150 deg";
			// 
			// lblDepth
			// 
			this.lblDepth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblDepth.AutoSize = true;
			this.lblDepth.Location = new System.Drawing.Point(839, 51);
			this.lblDepth.Name = "lblDepth";
			this.lblDepth.Size = new System.Drawing.Size(50, 13);
			this.lblDepth.TabIndex = 47;
			this.lblDepth.Text = "D: 200 m";
			// 
			// lblPingRate
			// 
			this.lblPingRate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblPingRate.AutoSize = true;
			this.lblPingRate.Location = new System.Drawing.Point(839, 37);
			this.lblPingRate.Name = "lblPingRate";
			this.lblPingRate.Size = new System.Drawing.Size(50, 13);
			this.lblPingRate.TabIndex = 46;
			this.lblPingRate.Text = "PR: 5 Hz";
			// 
			// lblSoundVelocity
			// 
			this.lblSoundVelocity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblSoundVelocity.AutoSize = true;
			this.lblSoundVelocity.Location = new System.Drawing.Point(839, 23);
			this.lblSoundVelocity.Name = "lblSoundVelocity";
			this.lblSoundVelocity.Size = new System.Drawing.Size(64, 13);
			this.lblSoundVelocity.TabIndex = 45;
			this.lblSoundVelocity.Text = "c: 1250 m/s";
			// 
			// lblFreq
			// 
			this.lblFreq.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblFreq.AutoSize = true;
			this.lblFreq.Location = new System.Drawing.Point(839, 9);
			this.lblFreq.Name = "lblFreq";
			this.lblFreq.Size = new System.Drawing.Size(56, 13);
			this.lblFreq.TabIndex = 44;
			this.lblFreq.Text = "f: 300 kHz";
			// 
			// btnPulseLength
			// 
			this.btnPulseLength.Location = new System.Drawing.Point(12, 37);
			this.btnPulseLength.MouseWheelAwayDecreases = true;
			this.btnPulseLength.MouseWheelOnHover = true;
			this.btnPulseLength.Name = "btnPulseLength";
			this.btnPulseLength.Size = new System.Drawing.Size(75, 23);
			this.btnPulseLength.TabIndex = 42;
			this.btnPulseLength.Text = "Pulse Width";
			this.btnPulseLength.UseVisualStyleBackColor = true;
			this.btnPulseLength.AutoRepeat += new TelvoLor.Controls.AutoRepeatDelegate(this.btnPulseLength_AutoRepeat);
			// 
			// btnGain
			// 
			this.btnGain.Location = new System.Drawing.Point(129, 37);
			this.btnGain.MouseWheelAwayDecreases = true;
			this.btnGain.MouseWheelOnHover = true;
			this.btnGain.Name = "btnGain";
			this.btnGain.Size = new System.Drawing.Size(75, 23);
			this.btnGain.TabIndex = 41;
			this.btnGain.Text = "Gain";
			this.btnGain.UseVisualStyleBackColor = true;
			this.btnGain.AutoRepeat += new TelvoLor.Controls.AutoRepeatDelegate(this.btnGain_AutoRepeat);
			// 
			// btnRange
			// 
			this.btnRange.Location = new System.Drawing.Point(12, 9);
			this.btnRange.MouseWheelAwayDecreases = true;
			this.btnRange.MouseWheelOnHover = true;
			this.btnRange.Name = "btnRange";
			this.btnRange.Size = new System.Drawing.Size(75, 23);
			this.btnRange.TabIndex = 40;
			this.btnRange.Text = "Range";
			this.btnRange.UseVisualStyleBackColor = true;
			this.btnRange.AutoRepeat += new TelvoLor.Controls.AutoRepeatDelegate(this.btnRange_AutoRepeat);
			// 
			// btnPower
			// 
			this.btnPower.Location = new System.Drawing.Point(129, 9);
			this.btnPower.MouseWheelAwayDecreases = true;
			this.btnPower.MouseWheelOnHover = true;
			this.btnPower.Name = "btnPower";
			this.btnPower.Size = new System.Drawing.Size(75, 23);
			this.btnPower.TabIndex = 39;
			this.btnPower.Text = "Power";
			this.btnPower.UseVisualStyleBackColor = true;
			this.btnPower.AutoRepeat += new TelvoLor.Controls.AutoRepeatDelegate(this.btnPower_AutoRepeat);
			// 
			// lblGain
			// 
			this.lblGain.AutoSize = true;
			this.lblGain.Location = new System.Drawing.Point(205, 42);
			this.lblGain.Name = "lblGain";
			this.lblGain.Size = new System.Drawing.Size(29, 13);
			this.lblGain.TabIndex = 38;
			this.lblGain.Text = "6 dB";
			// 
			// lblPower
			// 
			this.lblPower.AutoSize = true;
			this.lblPower.Location = new System.Drawing.Point(205, 14);
			this.lblPower.Name = "lblPower";
			this.lblPower.Size = new System.Drawing.Size(41, 13);
			this.lblPower.TabIndex = 37;
			this.lblPower.Text = "200 dB";
			// 
			// lblPulseLength
			// 
			this.lblPulseLength.AutoSize = true;
			this.lblPulseLength.Location = new System.Drawing.Point(88, 42);
			this.lblPulseLength.Name = "lblPulseLength";
			this.lblPulseLength.Size = new System.Drawing.Size(33, 13);
			this.lblPulseLength.TabIndex = 36;
			this.lblPulseLength.Text = "15 µs";
			// 
			// lblRange
			// 
			this.lblRange.AutoSize = true;
			this.lblRange.Location = new System.Drawing.Point(88, 14);
			this.lblRange.Name = "lblRange";
			this.lblRange.Size = new System.Drawing.Size(30, 13);
			this.lblRange.TabIndex = 35;
			this.lblRange.Text = "50 m";
			// 
			// FrmSonarDisplay
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.spltHorizontal);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "FrmSonarDisplay";
			this.Size = new System.Drawing.Size(1046, 648);
			this.Load += new System.EventHandler(this.FrmSonarDisplay_Load);
			this.Resize += new System.EventHandler(this.FrmSonarDisplay_Resize);
			this.spltHorizontal.Panel1.ResumeLayout(false);
			this.spltHorizontal.Panel1.PerformLayout();
			this.spltHorizontal.Panel2.ResumeLayout(false);
			this.spltHorizontal.Panel2.PerformLayout();
			this.spltHorizontal.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
