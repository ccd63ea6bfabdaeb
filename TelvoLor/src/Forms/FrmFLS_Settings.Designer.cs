namespace TelvoLor.Forms
{
    partial class FrmFLS_Settings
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFLS_Settings));
            this.btnClose = new System.Windows.Forms.Button();
            this.lblVBeamwidth = new System.Windows.Forms.Label();
            this.lblVSteering = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnVSteering = new TelvoLor.Controls.ButtonEx();
            this.btnVBeamwidth = new TelvoLor.Controls.ButtonEx();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(157, 93);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblVBeamwidth
            // 
            this.lblVBeamwidth.AutoSize = true;
            this.lblVBeamwidth.Location = new System.Drawing.Point(127, 18);
            this.lblVBeamwidth.Name = "lblVBeamwidth";
            this.lblVBeamwidth.Size = new System.Drawing.Size(13, 13);
            this.lblVBeamwidth.TabIndex = 3;
            this.lblVBeamwidth.Text = "3";
            // 
            // lblVSteering
            // 
            this.lblVSteering.AutoSize = true;
            this.lblVSteering.Location = new System.Drawing.Point(124, 57);
            this.lblVSteering.Name = "lblVSteering";
            this.lblVSteering.Size = new System.Drawing.Size(13, 13);
            this.lblVSteering.TabIndex = 4;
            this.lblVSteering.Text = "0";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(179, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "1=Narrow";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(179, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "7=Wide";
            // 
            // btnVSteering
            // 
            this.btnVSteering.Location = new System.Drawing.Point(17, 52);
            this.btnVSteering.Name = "btnVSteering";
            this.btnVSteering.Size = new System.Drawing.Size(87, 23);
            this.btnVSteering.TabIndex = 8;
            this.btnVSteering.Text = "V Steering";
            this.btnVSteering.UseVisualStyleBackColor = true;
            this.btnVSteering.AutoRepeat += new TelvoLor.Controls.AutoRepeatDelegate(this.btnVSteering_AutoRepeat);
            // 
            // btnVBeamwidth
            // 
            this.btnVBeamwidth.Location = new System.Drawing.Point(17, 13);
            this.btnVBeamwidth.Name = "btnVBeamwidth";
            this.btnVBeamwidth.Size = new System.Drawing.Size(87, 23);
            this.btnVBeamwidth.TabIndex = 7;
            this.btnVBeamwidth.Text = "V Beamwidth";
            this.btnVBeamwidth.UseVisualStyleBackColor = true;
            this.btnVBeamwidth.AutoRepeat += new TelvoLor.Controls.AutoRepeatDelegate(this.btnVBeamwidth_AutoRepeat);
            // 
            // FrmFLS_Settings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(249, 132);
            this.Controls.Add(this.btnVSteering);
            this.Controls.Add(this.btnVBeamwidth);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblVSteering);
            this.Controls.Add(this.lblVBeamwidth);
            this.Controls.Add(this.btnClose);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "FrmFLS_Settings";
            this.Text = "FLS Settings";
            this.Load += new System.EventHandler(this.FrmFLS_Settings_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmFLS_Settings_FormClosing);
            this.LocationChanged += new System.EventHandler(this.FrmFLS_Settings_LocationChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmFLS_Settings_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblVBeamwidth;
        private System.Windows.Forms.Label lblVSteering;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private TelvoLor.Controls.ButtonEx btnVBeamwidth;
        private TelvoLor.Controls.ButtonEx btnVSteering;
    }
}
