using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using TelvoLor;
using TelvoLor.Objects;
using TelvoLor.Communications;
using TelvoLor.Controls;
using TelvoLor.ExceptionHandling;
using System.Reflection;
using System.IO;

namespace TelvoLor.Forms
{
    public partial class FrmDebug : System.Windows.Forms.Form
    {
        /// <summary>
        /// Dispose.
        /// </summary>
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
        /// Creates the debug settings form for the given parent form.
        /// </summary>
        public FrmDebug(FrmMain parent)
        {
            _Parent = parent;
            InitializeComponent();
            string ep = System.Reflection.Assembly.GetExecutingAssembly().Location;

            // Directory of the program
            ep = System.IO.Path.GetDirectoryName(ep);

            _pathIniFile = ep + @"\Debug.ini";

        }

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.ComboBox cmbDebug_SonarModel;
        public System.Windows.Forms.ComboBox cmbDebug_ProjModelNum;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.ComboBox cmbDebug_ProjPartNum;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.CheckBox chkDebug_Option_ELF;
        public System.Windows.Forms.CheckBox chkDebug_Option_FLS;
        public System.Windows.Forms.CheckBox chkDebug_Option_UHR;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.CheckBox chkDebugOn;
        public System.Windows.Forms.CheckBox chkDebug_Option_TP;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtMinExportFreqKHz;
        public System.Windows.Forms.CheckBox chkISP_Present;
        private System.Windows.Forms.GroupBox groupBox_ISP;
        public System.Windows.Forms.CheckBox chk_MultiBeam_IsPresent;
        private FrmMain _Parent;
        private string _pathIniFile;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDebug));
            this.label1 = new System.Windows.Forms.Label();
            this.cmbDebug_SonarModel = new System.Windows.Forms.ComboBox();
            this.cmbDebug_ProjModelNum = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbDebug_ProjPartNum = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.chkDebug_Option_ELF = new System.Windows.Forms.CheckBox();
            this.chkDebug_Option_FLS = new System.Windows.Forms.CheckBox();
            this.chkDebug_Option_UHR = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.chkDebugOn = new System.Windows.Forms.CheckBox();
            this.chkDebug_Option_TP = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtMinExportFreqKHz = new System.Windows.Forms.TextBox();
            this.chkISP_Present = new System.Windows.Forms.CheckBox();
            this.groupBox_ISP = new System.Windows.Forms.GroupBox();
            this.chk_MultiBeam_IsPresent = new System.Windows.Forms.CheckBox();
            this.groupBox_ISP.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(32, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Sonar Model";
            // 
            // cmbDebug_SonarModel
            // 
            this.cmbDebug_SonarModel.FormattingEnabled = true;
            this.cmbDebug_SonarModel.Items.AddRange(new object[] {
            "2020",
            "2022",
            "2024",
            "2026"});
            this.cmbDebug_SonarModel.Location = new System.Drawing.Point(125, 13);
            this.cmbDebug_SonarModel.MaxDropDownItems = 4;
            this.cmbDebug_SonarModel.Name = "cmbDebug_SonarModel";
            this.cmbDebug_SonarModel.Size = new System.Drawing.Size(121, 21);
            this.cmbDebug_SonarModel.TabIndex = 1;
            this.cmbDebug_SonarModel.SelectedIndexChanged += new System.EventHandler(this.cmbDebug_SonarModel_SelectedIndexChanged);
            // 
            // cmbDebug_ProjModelNum
            // 
            this.cmbDebug_ProjModelNum.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbDebug_ProjModelNum.FormattingEnabled = true;
            this.cmbDebug_ProjModelNum.Items.AddRange(new object[] {
            "1004",
            "1006",
            "1007",
            "1011",
            "Not detected",
            "------------"});
            this.cmbDebug_ProjModelNum.Location = new System.Drawing.Point(125, 41);
            this.cmbDebug_ProjModelNum.Name = "cmbDebug_ProjModelNum";
            this.cmbDebug_ProjModelNum.Size = new System.Drawing.Size(121, 22);
            this.cmbDebug_ProjModelNum.TabIndex = 3;
            this.cmbDebug_ProjModelNum.SelectedIndexChanged += new System.EventHandler(this.cmbDebug_ProjModelNum_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(32, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(91, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Projector Model #";
            // 
            // cmbDebug_ProjPartNum
            // 
            this.cmbDebug_ProjPartNum.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbDebug_ProjPartNum.FormattingEnabled = true;
            this.cmbDebug_ProjPartNum.Items.AddRange(new object[] {
            "15000003",
            "15000004",
            "15000005",
            "15000009",
            "15000013",
            "15000014",
            "Not detected",
            "------------"});
            this.cmbDebug_ProjPartNum.Location = new System.Drawing.Point(125, 69);
            this.cmbDebug_ProjPartNum.Name = "cmbDebug_ProjPartNum";
            this.cmbDebug_ProjPartNum.Size = new System.Drawing.Size(121, 22);
            this.cmbDebug_ProjPartNum.TabIndex = 5;
            this.cmbDebug_ProjPartNum.SelectedIndexChanged += new System.EventHandler(this.cmbDebug_ProjPartNum_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(32, 71);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(81, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Projector Part #";
            // 
            // chkDebug_Option_ELF
            // 
            this.chkDebug_Option_ELF.AutoSize = true;
            this.chkDebug_Option_ELF.Location = new System.Drawing.Point(128, 101);
            this.chkDebug_Option_ELF.Name = "chkDebug_Option_ELF";
            this.chkDebug_Option_ELF.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkDebug_Option_ELF.Size = new System.Drawing.Size(45, 17);
            this.chkDebug_Option_ELF.TabIndex = 7;
            this.chkDebug_Option_ELF.Text = "ELF";
            this.chkDebug_Option_ELF.UseVisualStyleBackColor = true;
            this.chkDebug_Option_ELF.CheckedChanged += new System.EventHandler(this.chkDebug_Option_ELF_CheckedChanged);
            // 
            // chkDebug_Option_FLS
            // 
            this.chkDebug_Option_FLS.AutoSize = true;
            this.chkDebug_Option_FLS.Location = new System.Drawing.Point(128, 124);
            this.chkDebug_Option_FLS.Name = "chkDebug_Option_FLS";
            this.chkDebug_Option_FLS.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkDebug_Option_FLS.Size = new System.Drawing.Size(45, 17);
            this.chkDebug_Option_FLS.TabIndex = 8;
            this.chkDebug_Option_FLS.Text = "FLS";
            this.chkDebug_Option_FLS.UseVisualStyleBackColor = true;
            this.chkDebug_Option_FLS.CheckedChanged += new System.EventHandler(this.chkDebug_Option_FLS_CheckedChanged);
            // 
            // chkDebug_Option_UHR
            // 
            this.chkDebug_Option_UHR.AutoSize = true;
            this.chkDebug_Option_UHR.Location = new System.Drawing.Point(194, 124);
            this.chkDebug_Option_UHR.Name = "chkDebug_Option_UHR";
            this.chkDebug_Option_UHR.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkDebug_Option_UHR.Size = new System.Drawing.Size(50, 17);
            this.chkDebug_Option_UHR.TabIndex = 9;
            this.chkDebug_Option_UHR.Text = "UHR";
            this.chkDebug_Option_UHR.UseVisualStyleBackColor = true;
            this.chkDebug_Option_UHR.CheckedChanged += new System.EventHandler(this.chkDebug_Option_UHR_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(35, 101);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(46, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "Options:";
            // 
            // chkDebugOn
            // 
            this.chkDebugOn.AutoSize = true;
            this.chkDebugOn.Location = new System.Drawing.Point(125, 288);
            this.chkDebugOn.Name = "chkDebugOn";
            this.chkDebugOn.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkDebugOn.Size = new System.Drawing.Size(118, 17);
            this.chkDebugOn.TabIndex = 11;
            this.chkDebugOn.Text = "Debug Settings ON";
            this.chkDebugOn.UseVisualStyleBackColor = true;
            this.chkDebugOn.CheckedChanged += new System.EventHandler(this.chkDebugOn_CheckedChanged);
            // 
            // chkDebug_Option_TP
            // 
            this.chkDebug_Option_TP.AutoSize = true;
            this.chkDebug_Option_TP.Location = new System.Drawing.Point(178, 101);
            this.chkDebug_Option_TP.Name = "chkDebug_Option_TP";
            this.chkDebug_Option_TP.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkDebug_Option_TP.Size = new System.Drawing.Size(66, 17);
            this.chkDebug_Option_TP.TabIndex = 12;
            this.chkDebug_Option_TP.Text = "TP/Snip";
            this.chkDebug_Option_TP.UseVisualStyleBackColor = true;
            this.chkDebug_Option_TP.CheckedChanged += new System.EventHandler(this.chkDebug_Option_TP_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(32, 155);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(102, 13);
            this.label5.TabIndex = 13;
            this.label5.Text = "minExportFreq (kHz)";
            // 
            // txtMinExportFreqKHz
            // 
            this.txtMinExportFreqKHz.Location = new System.Drawing.Point(146, 152);
            this.txtMinExportFreqKHz.Name = "txtMinExportFreqKHz";
            this.txtMinExportFreqKHz.Size = new System.Drawing.Size(100, 20);
            this.txtMinExportFreqKHz.TabIndex = 14;
            this.txtMinExportFreqKHz.Leave += new System.EventHandler(this.txtMinExportFreqKHz_Leave);
            // 
            // chkISP_Present
            // 
            this.chkISP_Present.AutoSize = true;
            this.chkISP_Present.Location = new System.Drawing.Point(59, 19);
            this.chkISP_Present.Name = "chkISP_Present";
            this.chkISP_Present.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkISP_Present.Size = new System.Drawing.Size(122, 17);
            this.chkISP_Present.TabIndex = 15;
            this.chkISP_Present.Text = "ISP is present - TBD";
            this.chkISP_Present.UseVisualStyleBackColor = true;
            this.chkISP_Present.CheckedChanged += new System.EventHandler(this.chkISP_Present_CheckedChanged);
            // 
            // groupBox_ISP
            // 
            this.groupBox_ISP.Controls.Add(this.chk_MultiBeam_IsPresent);
            this.groupBox_ISP.Controls.Add(this.chkISP_Present);
            this.groupBox_ISP.Location = new System.Drawing.Point(35, 178);
            this.groupBox_ISP.Name = "groupBox_ISP";
            this.groupBox_ISP.Size = new System.Drawing.Size(209, 77);
            this.groupBox_ISP.TabIndex = 16;
            this.groupBox_ISP.TabStop = false;
            this.groupBox_ISP.Text = "ISP";
            // 
            // chk_MultiBeam_IsPresent
            // 
            this.chk_MultiBeam_IsPresent.AutoSize = true;
            this.chk_MultiBeam_IsPresent.Location = new System.Drawing.Point(58, 42);
            this.chk_MultiBeam_IsPresent.Name = "chk_MultiBeam_IsPresent";
            this.chk_MultiBeam_IsPresent.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chk_MultiBeam_IsPresent.Size = new System.Drawing.Size(123, 17);
            this.chk_MultiBeam_IsPresent.TabIndex = 16;
            this.chk_MultiBeam_IsPresent.Text = "MultiBeam is present";
            this.chk_MultiBeam_IsPresent.UseVisualStyleBackColor = true;
            this.chk_MultiBeam_IsPresent.CheckedChanged += new System.EventHandler(this.chk_MultiBeam_IsPresent_CheckedChanged);
            // 
            // FrmDebug
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(280, 323);
            this.Controls.Add(this.groupBox_ISP);
            this.Controls.Add(this.txtMinExportFreqKHz);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.chkDebug_Option_TP);
            this.Controls.Add(this.chkDebugOn);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.chkDebug_Option_UHR);
            this.Controls.Add(this.chkDebug_Option_FLS);
            this.Controls.Add(this.chkDebug_Option_ELF);
            this.Controls.Add(this.cmbDebug_ProjPartNum);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbDebug_ProjModelNum);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbDebug_SonarModel);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmDebug";
            this.Text = "Faked Settings for Debug";
            this.Load += new System.EventHandler(this.FrmDebug_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmDebug_FormClosing);
            this.groupBox_ISP.ResumeLayout(false);
            this.groupBox_ISP.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion


    }
}
