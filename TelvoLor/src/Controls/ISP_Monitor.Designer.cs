namespace TelvoLor.Controls
{
    partial class ISP_Monitor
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
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.glControl_ISP_Ruler = new ISP_Ruler();
            this.glControl_ISP_EchoPlot = new ISP_EchoPlot();
            this.glControl_ISP_Trace = new ISP_Trace();
            this.statusStrip_Depth = new System.Windows.Forms.StatusStrip();
            this.groupBoxTestControls = new System.Windows.Forms.GroupBox();
            this.chkTestSuspend = new System.Windows.Forms.CheckBox();
            this.chkTestPatternTexture = new System.Windows.Forms.CheckBox();
            this.lblDepth = new System.Windows.Forms.Label();
            this.lblSteering = new System.Windows.Forms.Label();
            this.lblPulseType = new System.Windows.Forms.Label();
            this.lblFrequency = new System.Windows.Forms.Label();
            this.groupBoxDisplayControls = new System.Windows.Forms.GroupBox();
            this.lblDepthMax = new System.Windows.Forms.Label();
            this.lblDepthMin = new System.Windows.Forms.Label();
            this.btnDepthMin = new ButtonEx();
            this.btnDepthMax = new ButtonEx();
            this.lblTVG = new System.Windows.Forms.Label();
            this.btnTVG = new ButtonEx();
            this.lblContrast = new System.Windows.Forms.Label();
            this.btnContrast = new ButtonEx();
            this.lblBrightness = new System.Windows.Forms.Label();
            this.lblAbsorption = new System.Windows.Forms.Label();
            this.btnBrightness = new ButtonEx();
            this.btnAborption = new ButtonEx();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblPulseWidth = new System.Windows.Forms.Label();
            this.btnPulseWidth = new ButtonEx();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_Depth = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.statusStrip_Depth.SuspendLayout();
            this.groupBoxTestControls.SuspendLayout();
            this.groupBoxDisplayControls.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.MistyRose;
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            this.splitContainer1.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer1.Panel2.Controls.Add(this.statusStrip_Depth);
            this.splitContainer1.Panel2.Controls.Add(this.groupBoxTestControls);
            this.splitContainer1.Panel2.Controls.Add(this.lblDepth);
            this.splitContainer1.Panel2.Controls.Add(this.lblSteering);
            this.splitContainer1.Panel2.Controls.Add(this.lblPulseType);
            this.splitContainer1.Panel2.Controls.Add(this.lblFrequency);
            this.splitContainer1.Panel2.Controls.Add(this.groupBoxDisplayControls);
            this.splitContainer1.Panel2.Controls.Add(this.groupBox1);
            this.splitContainer1.Size = new System.Drawing.Size(813, 466);
            this.splitContainer1.SplitterDistance = 360;
            this.splitContainer1.TabIndex = 1;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Panel1.Controls.Add(this.splitContainer3);
            this.splitContainer2.Panel2.BackColor = System.Drawing.Color.Lavender;
            this.splitContainer2.Panel2.Controls.Add(this.glControl_ISP_Trace);
            this.splitContainer2.Size = new System.Drawing.Size(813, 360);
            this.splitContainer2.SplitterDistance = 714;
            this.splitContainer2.TabIndex = 0;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Panel1.BackColor = System.Drawing.Color.Honeydew;
            this.splitContainer3.Panel1.Controls.Add(this.glControl_ISP_Ruler);
            this.splitContainer3.Panel2.Controls.Add(this.glControl_ISP_EchoPlot);
            this.splitContainer3.Size = new System.Drawing.Size(714, 360);
            this.splitContainer3.SplitterDistance = 60;
            this.splitContainer3.SplitterWidth = 1;
            this.splitContainer3.TabIndex = 0;
            // 
            // glControl_ISP_Ruler
            // 
            this.glControl_ISP_Ruler.AutoSize = true;
            this.glControl_ISP_Ruler.BackgroundColor = System.Drawing.Color.LightGray;
            this.glControl_ISP_Ruler.Dock = System.Windows.Forms.DockStyle.Fill;
            this.glControl_ISP_Ruler.Location = new System.Drawing.Point(0, 0);
            this.glControl_ISP_Ruler.Name = "glControl_ISP_Ruler";
            this.glControl_ISP_Ruler.Size = new System.Drawing.Size(60, 360);
            this.glControl_ISP_Ruler.TabIndex = 0;
            this.glControl_ISP_Ruler.TextColor = System.Drawing.Color.Black;
            this.glControl_ISP_Ruler.TicsOnRight = true;
            this.glControl_ISP_Ruler.Units = "m";
            this.glControl_ISP_Ruler.ValueBottom = 0F;
            this.glControl_ISP_Ruler.ValueTop = 0F;
            // 
            // glControl_ISP_EchoPlot
            // 
            this.glControl_ISP_EchoPlot.AutoSize = true;
            this.glControl_ISP_EchoPlot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.glControl_ISP_EchoPlot.Location = new System.Drawing.Point(0, 0);
            this.glControl_ISP_EchoPlot.Name = "glControl_ISP_EchoPlot";
            this.glControl_ISP_EchoPlot.Size = new System.Drawing.Size(653, 360);
            this.glControl_ISP_EchoPlot.TabIndex = 0;
            this.glControl_ISP_EchoPlot.MouseLeave += new System.EventHandler(this.glControl_ISP_EchoPlot_MouseLeave);
            this.glControl_ISP_EchoPlot.MouseMove += new System.Windows.Forms.MouseEventHandler(this.glControl_ISP_EchoPlot_MouseMove);
            this.glControl_ISP_EchoPlot.MouseEnter += new System.EventHandler(this.glControl_ISP_EchoPlot_MouseEnter);
            // 
            // glControl_ISP_Trace
            // 
            this.glControl_ISP_Trace.AutoSize = true;
            this.glControl_ISP_Trace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.glControl_ISP_Trace.Location = new System.Drawing.Point(0, 0);
            this.glControl_ISP_Trace.Name = "glControl_ISP_Trace";
            this.glControl_ISP_Trace.Size = new System.Drawing.Size(95, 360);
            this.glControl_ISP_Trace.TabIndex = 0;
            // 
            // statusStrip_Depth
            // 
            this.statusStrip_Depth.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel_Depth});
            this.statusStrip_Depth.Location = new System.Drawing.Point(0, 80);
            this.statusStrip_Depth.Name = "statusStrip_Depth";
            this.statusStrip_Depth.Size = new System.Drawing.Size(813, 22);
            this.statusStrip_Depth.TabIndex = 7;
            this.statusStrip_Depth.Text = "statusStrip1";
            // 
            // groupBoxTestControls
            // 
            this.groupBoxTestControls.Controls.Add(this.chkTestSuspend);
            this.groupBoxTestControls.Controls.Add(this.chkTestPatternTexture);
            this.groupBoxTestControls.Location = new System.Drawing.Point(526, 3);
            this.groupBoxTestControls.Name = "groupBoxTestControls";
            this.groupBoxTestControls.Size = new System.Drawing.Size(188, 76);
            this.groupBoxTestControls.TabIndex = 6;
            this.groupBoxTestControls.TabStop = false;
            this.groupBoxTestControls.Text = "Test PatternControls";
            // 
            // chkTestSuspend
            // 
            this.chkTestSuspend.AutoSize = true;
            this.chkTestSuspend.Location = new System.Drawing.Point(106, 21);
            this.chkTestSuspend.Name = "chkTestSuspend";
            this.chkTestSuspend.Size = new System.Drawing.Size(56, 17);
            this.chkTestSuspend.TabIndex = 86;
            this.chkTestSuspend.Text = "Pause";
            this.chkTestSuspend.UseVisualStyleBackColor = true;
            // 
            // chkTestPatternTexture
            // 
            this.chkTestPatternTexture.AutoSize = true;
            this.chkTestPatternTexture.Location = new System.Drawing.Point(17, 21);
            this.chkTestPatternTexture.Name = "chkTestPatternTexture";
            this.chkTestPatternTexture.Size = new System.Drawing.Size(73, 17);
            this.chkTestPatternTexture.TabIndex = 84;
            this.chkTestPatternTexture.Text = "in Texture";
            this.chkTestPatternTexture.UseVisualStyleBackColor = true;
            // 
            // lblDepth
            // 
            this.lblDepth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDepth.Location = new System.Drawing.Point(728, 59);
            this.lblDepth.Name = "lblDepth";
            this.lblDepth.Size = new System.Drawing.Size(60, 13);
            this.lblDepth.TabIndex = 5;
            this.lblDepth.Text = "D:";
            // 
            // lblSteering
            // 
            this.lblSteering.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSteering.Location = new System.Drawing.Point(728, 42);
            this.lblSteering.Name = "lblSteering";
            this.lblSteering.Size = new System.Drawing.Size(60, 13);
            this.lblSteering.TabIndex = 4;
            this.lblSteering.Text = "STR:";
            // 
            // lblPulseType
            // 
            this.lblPulseType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPulseType.Location = new System.Drawing.Point(728, 25);
            this.lblPulseType.Name = "lblPulseType";
            this.lblPulseType.Size = new System.Drawing.Size(60, 13);
            this.lblPulseType.TabIndex = 3;
            this.lblPulseType.Text = "PT:";
            // 
            // lblFrequency
            // 
            this.lblFrequency.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFrequency.Location = new System.Drawing.Point(728, 8);
            this.lblFrequency.Name = "lblFrequency";
            this.lblFrequency.Size = new System.Drawing.Size(60, 13);
            this.lblFrequency.TabIndex = 2;
            this.lblFrequency.Text = "f:";
            // 
            // groupBoxDisplayControls
            // 
            this.groupBoxDisplayControls.Controls.Add(this.lblDepthMax);
            this.groupBoxDisplayControls.Controls.Add(this.lblDepthMin);
            this.groupBoxDisplayControls.Controls.Add(this.btnDepthMin);
            this.groupBoxDisplayControls.Controls.Add(this.btnDepthMax);
            this.groupBoxDisplayControls.Controls.Add(this.lblTVG);
            this.groupBoxDisplayControls.Controls.Add(this.btnTVG);
            this.groupBoxDisplayControls.Controls.Add(this.lblContrast);
            this.groupBoxDisplayControls.Controls.Add(this.btnContrast);
            this.groupBoxDisplayControls.Controls.Add(this.lblBrightness);
            this.groupBoxDisplayControls.Controls.Add(this.lblAbsorption);
            this.groupBoxDisplayControls.Controls.Add(this.btnBrightness);
            this.groupBoxDisplayControls.Controls.Add(this.btnAborption);
            this.groupBoxDisplayControls.Location = new System.Drawing.Point(155, 3);
            this.groupBoxDisplayControls.Name = "groupBoxDisplayControls";
            this.groupBoxDisplayControls.Size = new System.Drawing.Size(364, 76);
            this.groupBoxDisplayControls.TabIndex = 1;
            this.groupBoxDisplayControls.TabStop = false;
            this.groupBoxDisplayControls.Text = "Display Controls";
            // 
            // lblDepthMax
            // 
            this.lblDepthMax.AutoSize = true;
            this.lblDepthMax.Location = new System.Drawing.Point(88, 22);
            this.lblDepthMax.Name = "lblDepthMax";
            this.lblDepthMax.Size = new System.Drawing.Size(0, 13);
            this.lblDepthMax.TabIndex = 87;
            // 
            // lblDepthMin
            // 
            this.lblDepthMin.AutoSize = true;
            this.lblDepthMin.Location = new System.Drawing.Point(88, 50);
            this.lblDepthMin.Name = "lblDepthMin";
            this.lblDepthMin.Size = new System.Drawing.Size(0, 13);
            this.lblDepthMin.TabIndex = 86;
            // 
            // btnDepthMin
            // 
            this.btnDepthMin.Location = new System.Drawing.Point(12, 45);
            this.btnDepthMin.MouseWheelAwayDecreases = true;
            this.btnDepthMin.MouseWheelOnHover = true;
            this.btnDepthMin.Name = "btnDepthMin";
            this.btnDepthMin.Size = new System.Drawing.Size(75, 23);
            this.btnDepthMin.TabIndex = 85;
            this.btnDepthMin.Text = "Depth Min";
            this.btnDepthMin.UseVisualStyleBackColor = true;
            this.btnDepthMin.AutoRepeat += new AutoRepeatDelegate(this.btnDepthMin_AutoRepeat);
            // 
            // btnDepthMax
            // 
            this.btnDepthMax.Location = new System.Drawing.Point(12, 17);
            this.btnDepthMax.MouseWheelAwayDecreases = true;
            this.btnDepthMax.MouseWheelOnHover = true;
            this.btnDepthMax.Name = "btnDepthMax";
            this.btnDepthMax.Size = new System.Drawing.Size(75, 23);
            this.btnDepthMax.TabIndex = 84;
            this.btnDepthMax.Text = "Depth Max";
            this.btnDepthMax.UseVisualStyleBackColor = true;
            this.btnDepthMax.AutoRepeat += new AutoRepeatDelegate(this.btnDepthMax_AutoRepeat);
            // 
            // lblTVG
            // 
            this.lblTVG.AutoSize = true;
            this.lblTVG.Location = new System.Drawing.Point(213, 22);
            this.lblTVG.Name = "lblTVG";
            this.lblTVG.Size = new System.Drawing.Size(0, 13);
            this.lblTVG.TabIndex = 83;
            // 
            // btnTVG
            // 
            this.btnTVG.Location = new System.Drawing.Point(137, 17);
            this.btnTVG.MouseWheelAwayDecreases = true;
            this.btnTVG.MouseWheelOnHover = true;
            this.btnTVG.Name = "btnTVG";
            this.btnTVG.Size = new System.Drawing.Size(75, 23);
            this.btnTVG.TabIndex = 82;
            this.btnTVG.Text = "TVG";
            this.btnTVG.UseVisualStyleBackColor = true;
            this.btnTVG.AutoRepeat += new AutoRepeatDelegate(this.btnTVG_AutoRepeat);
            // 
            // lblContrast
            // 
            this.lblContrast.AutoSize = true;
            this.lblContrast.Location = new System.Drawing.Point(322, 50);
            this.lblContrast.Name = "lblContrast";
            this.lblContrast.Size = new System.Drawing.Size(0, 13);
            this.lblContrast.TabIndex = 81;
            // 
            // btnContrast
            // 
            this.btnContrast.Location = new System.Drawing.Point(246, 45);
            this.btnContrast.MouseWheelAwayDecreases = true;
            this.btnContrast.MouseWheelOnHover = true;
            this.btnContrast.Name = "btnContrast";
            this.btnContrast.Size = new System.Drawing.Size(75, 23);
            this.btnContrast.TabIndex = 80;
            this.btnContrast.Text = "Contrast";
            this.btnContrast.UseVisualStyleBackColor = true;
            this.btnContrast.AutoRepeat += new AutoRepeatDelegate(this.btnContrast_AutoRepeat);
            // 
            // lblBrightness
            // 
            this.lblBrightness.AutoSize = true;
            this.lblBrightness.Location = new System.Drawing.Point(322, 22);
            this.lblBrightness.Name = "lblBrightness";
            this.lblBrightness.Size = new System.Drawing.Size(29, 13);
            this.lblBrightness.TabIndex = 70;
            this.lblBrightness.Text = "6 dB";
            // 
            // lblAbsorption
            // 
            this.lblAbsorption.AutoSize = true;
            this.lblAbsorption.Location = new System.Drawing.Point(213, 50);
            this.lblAbsorption.Name = "lblAbsorption";
            this.lblAbsorption.Size = new System.Drawing.Size(0, 13);
            this.lblAbsorption.TabIndex = 37;
            // 
            // btnBrightness
            // 
            this.btnBrightness.Location = new System.Drawing.Point(246, 17);
            this.btnBrightness.MouseWheelAwayDecreases = true;
            this.btnBrightness.MouseWheelOnHover = true;
            this.btnBrightness.Name = "btnBrightness";
            this.btnBrightness.Size = new System.Drawing.Size(75, 23);
            this.btnBrightness.TabIndex = 1;
            this.btnBrightness.Text = "Brightness";
            this.btnBrightness.UseVisualStyleBackColor = true;
            this.btnBrightness.AutoRepeat += new AutoRepeatDelegate(this.btnBrightness_AutoRepeat);
            // 
            // btnAborption
            // 
            this.btnAborption.Location = new System.Drawing.Point(137, 45);
            this.btnAborption.MouseWheelAwayDecreases = true;
            this.btnAborption.MouseWheelOnHover = true;
            this.btnAborption.Name = "btnAborption";
            this.btnAborption.Size = new System.Drawing.Size(75, 23);
            this.btnAborption.TabIndex = 0;
            this.btnAborption.Text = "Absorption";
            this.btnAborption.UseVisualStyleBackColor = true;
            this.btnAborption.AutoRepeat += new AutoRepeatDelegate(this.btnAborption_AutoRepeat);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblPulseWidth);
            this.groupBox1.Controls.Add(this.btnPulseWidth);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(146, 76);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Raw Data Controls";
            // 
            // lblPulseWidth
            // 
            this.lblPulseWidth.AutoSize = true;
            this.lblPulseWidth.Location = new System.Drawing.Point(93, 33);
            this.lblPulseWidth.Name = "lblPulseWidth";
            this.lblPulseWidth.Size = new System.Drawing.Size(33, 13);
            this.lblPulseWidth.TabIndex = 84;
            this.lblPulseWidth.Text = "15 µs";
            // 
            // btnPulseWidth
            // 
            this.btnPulseWidth.Location = new System.Drawing.Point(16, 28);
            this.btnPulseWidth.MouseWheelAwayDecreases = true;
            this.btnPulseWidth.MouseWheelOnHover = true;
            this.btnPulseWidth.Name = "btnPulseWidth";
            this.btnPulseWidth.Size = new System.Drawing.Size(75, 23);
            this.btnPulseWidth.TabIndex = 83;
            this.btnPulseWidth.Text = "Pulse Width";
            this.btnPulseWidth.UseVisualStyleBackColor = true;
            this.btnPulseWidth.AutoRepeat += new AutoRepeatDelegate(this.btnPulseWidth_AutoRepeat);
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(163, 17);
            this.toolStripStatusLabel1.Text = "Depth at cursor in Echo Plot:  ";
            // 
            // toolStripStatusLabel_Depth
            // 
            this.toolStripStatusLabel_Depth.Name = "toolStripStatusLabel_Depth";
            this.toolStripStatusLabel_Depth.Size = new System.Drawing.Size(54, 17);
            this.toolStripStatusLabel_Depth.Text = "<depth>";
            // 
            // ISP_Monitor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "ISP_Monitor";
            this.Size = new System.Drawing.Size(813, 466);
            this.Load += new System.EventHandler(this.ISP_Monitor_Load);
            this.Resize += new System.EventHandler(this.ISP_Monitor_Resize);
            this.SizeChanged += new System.EventHandler(this.ISP_Monitor_SizeChanged);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel1.PerformLayout();
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.Panel2.PerformLayout();
            this.splitContainer3.ResumeLayout(false);
            this.statusStrip_Depth.ResumeLayout(false);
            this.statusStrip_Depth.PerformLayout();
            this.groupBoxTestControls.ResumeLayout(false);
            this.groupBoxTestControls.PerformLayout();
            this.groupBoxDisplayControls.ResumeLayout(false);
            this.groupBoxDisplayControls.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private ISP_Ruler glControl_ISP_Ruler;
        private ISP_Trace glControl_ISP_Trace;
        private ISP_EchoPlot glControl_ISP_EchoPlot;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBoxDisplayControls;
        private ButtonEx btnBrightness;
        private ButtonEx btnAborption;
        public System.Windows.Forms.Label lblAbsorption;
        public System.Windows.Forms.Label lblBrightness;
        private ButtonEx btnContrast;
        public System.Windows.Forms.Label lblContrast;
        public System.Windows.Forms.Label lblTVG;
        private ButtonEx btnTVG;
        private ButtonEx btnDepthMax;
        private ButtonEx btnDepthMin;
        public System.Windows.Forms.Label lblDepthMax;
        public System.Windows.Forms.Label lblDepthMin;
        private ButtonEx btnPulseWidth;
        public System.Windows.Forms.Label lblPulseWidth;
        private System.Windows.Forms.Label lblFrequency;
        private System.Windows.Forms.Label lblDepth;
        private System.Windows.Forms.Label lblSteering;
        private System.Windows.Forms.Label lblPulseType;
        private System.Windows.Forms.GroupBox groupBoxTestControls;
        private System.Windows.Forms.CheckBox chkTestPatternTexture;
        private System.Windows.Forms.CheckBox chkTestSuspend;
        private System.Windows.Forms.StatusStrip statusStrip_Depth;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_Depth;
    }
}
