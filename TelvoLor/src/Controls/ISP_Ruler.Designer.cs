namespace TelvoLor.Controls {

    partial class ISP_Ruler {

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private OpenTK.GLControl glControl_ISP_Ruler;

        private void InitializeComponent() {
            this.panel1 = new System.Windows.Forms.Panel();
            this.glControl_ISP_Ruler = new OpenTK.GLControl();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.Controls.Add(this.glControl_ISP_Ruler);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(480, 400);
            this.panel1.TabIndex = 0;
            // 
            // glControl_ISP_Ruler
            // 
            this.glControl_ISP_Ruler.AutoSize = true;
            this.glControl_ISP_Ruler.BackColor = System.Drawing.Color.Black;
            this.glControl_ISP_Ruler.Dock = System.Windows.Forms.DockStyle.Fill;
            this.glControl_ISP_Ruler.Location = new System.Drawing.Point(0, 0);
            this.glControl_ISP_Ruler.Name = "glControl_ISP_Ruler";
            this.glControl_ISP_Ruler.Size = new System.Drawing.Size(480, 400);
            this.glControl_ISP_Ruler.TabIndex = 0;
            this.glControl_ISP_Ruler.VSync = false;
            this.glControl_ISP_Ruler.Load += new System.EventHandler(this.glControl_ISP_Ruler_Load);
            this.glControl_ISP_Ruler.Paint += new System.Windows.Forms.PaintEventHandler(this.glControl_ISP_Ruler_Paint);
            this.glControl_ISP_Ruler.Resize += new System.EventHandler(this.glControl_ISP_Ruler_Resize);
            // 
            // ISP_Ruler
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "ISP_Ruler";
            this.Size = new System.Drawing.Size(480, 400);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
