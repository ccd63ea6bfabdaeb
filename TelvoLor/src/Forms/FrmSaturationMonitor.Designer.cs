namespace TelvoLor.Forms
{
  partial class FrmSaturationMonitor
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

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSaturationMonitor));
      this.splitContainer1 = new System.Windows.Forms.SplitContainer();
      this.glControlSaturationMonitor = new OpenTK.GLControl();
      this.lblSpreading = new System.Windows.Forms.Label();
      this.btnSpreading = new TelvoLor.Controls.ButtonEx();
      this.lblAbsorption = new System.Windows.Forms.Label();
      this.btnAbsorption = new TelvoLor.Controls.ButtonEx();
      this.splitContainer1.Panel1.SuspendLayout();
      this.splitContainer1.Panel2.SuspendLayout();
      this.splitContainer1.SuspendLayout();
      this.SuspendLayout();
      // 
      // splitContainer1
      // 
      this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitContainer1.Location = new System.Drawing.Point(0, 0);
      this.splitContainer1.Name = "splitContainer1";
      this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
      // 
      // splitContainer1.Panel1
      // 
      this.splitContainer1.Panel1.Controls.Add(this.glControlSaturationMonitor);
      // 
      // splitContainer1.Panel2
      // 
      this.splitContainer1.Panel2.Controls.Add(this.lblSpreading);
      this.splitContainer1.Panel2.Controls.Add(this.btnSpreading);
      this.splitContainer1.Panel2.Controls.Add(this.lblAbsorption);
      this.splitContainer1.Panel2.Controls.Add(this.btnAbsorption);
      this.splitContainer1.Panel2MinSize = 0;
      this.splitContainer1.Size = new System.Drawing.Size(432, 380);
      this.splitContainer1.SplitterDistance = 340;
      this.splitContainer1.TabIndex = 1;
      // 
      // glControlSaturationMonitor
      // 
      this.glControlSaturationMonitor.AutoSize = true;
      this.glControlSaturationMonitor.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.glControlSaturationMonitor.BackColor = System.Drawing.Color.Black;
      this.glControlSaturationMonitor.Dock = System.Windows.Forms.DockStyle.Fill;
      this.glControlSaturationMonitor.Location = new System.Drawing.Point(0, 0);
      this.glControlSaturationMonitor.Name = "glControlSaturationMonitor";
      this.glControlSaturationMonitor.Size = new System.Drawing.Size(430, 338);
      this.glControlSaturationMonitor.TabIndex = 0;
      this.glControlSaturationMonitor.VSync = false;
      this.glControlSaturationMonitor.Load += new System.EventHandler(this.glControlSaturationMonitor_Load);
      this.glControlSaturationMonitor.Resize += new System.EventHandler(this.glControlSaturationMonitor_Resize);
      // 
      // lblSpreading
      // 
      this.lblSpreading.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.lblSpreading.AutoSize = true;
      this.lblSpreading.Location = new System.Drawing.Point(199, 10);
      this.lblSpreading.Name = "lblSpreading";
      this.lblSpreading.Size = new System.Drawing.Size(13, 13);
      this.lblSpreading.TabIndex = 80;
      this.lblSpreading.Text = "0";
      // 
      // btnSpreading
      // 
      this.btnSpreading.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnSpreading.Location = new System.Drawing.Point(119, 6);
      this.btnSpreading.Name = "btnSpreading";
      this.btnSpreading.Size = new System.Drawing.Size(75, 23);
      this.btnSpreading.TabIndex = 79;
      this.btnSpreading.Text = "Spreading";
      this.btnSpreading.UseVisualStyleBackColor = true;
      this.btnSpreading.AutoRepeat += new TelvoLor.Controls.AutoRepeatDelegate(this.btnSpreading_AutoRepeat);
      // 
      // lblAbsorption
      // 
      this.lblAbsorption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.lblAbsorption.AutoSize = true;
      this.lblAbsorption.Location = new System.Drawing.Point(91, 10);
      this.lblAbsorption.Name = "lblAbsorption";
      this.lblAbsorption.Size = new System.Drawing.Size(13, 13);
      this.lblAbsorption.TabIndex = 78;
      this.lblAbsorption.Text = "0";
      // 
      // btnAbsorption
      // 
      this.btnAbsorption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnAbsorption.Location = new System.Drawing.Point(11, 6);
      this.btnAbsorption.Name = "btnAbsorption";
      this.btnAbsorption.Size = new System.Drawing.Size(75, 23);
      this.btnAbsorption.TabIndex = 75;
      this.btnAbsorption.Text = "Absorption";
      this.btnAbsorption.UseVisualStyleBackColor = true;
      this.btnAbsorption.AutoRepeat += new TelvoLor.Controls.AutoRepeatDelegate(this.btnAbsorption_AutoRepeat);
      // 
      // FrmSaturationMonitor
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(432, 380);
      this.Controls.Add(this.splitContainer1);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.KeyPreview = true;
      this.MinimumSize = new System.Drawing.Size(236, 236);
      this.Name = "FrmSaturationMonitor";
      this.Text = "Saturation Level (%), ";
      this.Load += new System.EventHandler(this.FrmSaturationMonitor_Load);
      this.ResizeBegin += new System.EventHandler(this.FrmSaturationMonitor_ResizeBegin);
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmSaturationMonitor_FormClosing);
      this.Resize += new System.EventHandler(this.FrmSaturationMonitor_Resize);
      this.LocationChanged += new System.EventHandler(this.FrmSaturationMonitor_LocationChanged);
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmSaturationMonitor_KeyDown);
      this.splitContainer1.Panel1.ResumeLayout(false);
      this.splitContainer1.Panel1.PerformLayout();
      this.splitContainer1.Panel2.ResumeLayout(false);
      this.splitContainer1.Panel2.PerformLayout();
      this.splitContainer1.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion

    private OpenTK.GLControl glControlSaturationMonitor;
    private System.Windows.Forms.SplitContainer splitContainer1;
  }
}
