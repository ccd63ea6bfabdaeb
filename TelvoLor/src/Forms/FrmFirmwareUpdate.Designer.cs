namespace TelvoLor.Forms
{
    partial class FrmFirmwareUpdate
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( FrmFirmwareUpdate ) );
            this.txtFilename = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lblErrorMsg = new System.Windows.Forms.Label();
            this.btnXmitUpdate = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txtFilename
            // 
            this.txtFilename.Location = new System.Drawing.Point( 22, 31 );
            this.txtFilename.Name = "txtFilename";
            this.txtFilename.ReadOnly = true;
            this.txtFilename.Size = new System.Drawing.Size( 478, 20 );
            this.txtFilename.TabIndex = 0;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point( 22, 57 );
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size( 75, 23 );
            this.btnBrowse.TabIndex = 1;
            this.btnBrowse.Text = "Browse...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler( this.btnBrowse_Click );
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point( 115, 57 );
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size( 75, 23 );
            this.btnUpdate.TabIndex = 2;
            this.btnUpdate.Text = "Update";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler( this.btnUpdate_Click );
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point( 425, 57 );
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size( 75, 23 );
            this.btnExit.TabIndex = 3;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler( this.btnExit_Click );
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point( 19, 15 );
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size( 71, 13 );
            this.label1.TabIndex = 4;
            this.label1.Text = "Firmware File:";
            // 
            // lblErrorMsg
            // 
            this.lblErrorMsg.Location = new System.Drawing.Point( 19, 137 );
            this.lblErrorMsg.Name = "lblErrorMsg";
            this.lblErrorMsg.Size = new System.Drawing.Size( 481, 45 );
            this.lblErrorMsg.TabIndex = 5;
            // 
            // btnXmitUpdate
            // 
            this.btnXmitUpdate.Location = new System.Drawing.Point( 22, 105 );
            this.btnXmitUpdate.Name = "btnXmitUpdate";
            this.btnXmitUpdate.Size = new System.Drawing.Size( 75, 23 );
            this.btnXmitUpdate.TabIndex = 6;
            this.btnXmitUpdate.Text = "Update";
            this.btnXmitUpdate.UseVisualStyleBackColor = true;
            this.btnXmitUpdate.Click += new System.EventHandler( this.btnXmitUpdate_Click );
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point( 19, 86 );
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size( 143, 13 );
            this.label2.TabIndex = 7;
            this.label2.Text = "Transmitter Firmware update:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point( 112, 110 );
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size( 148, 13 );
            this.label3.TabIndex = 8;
            this.label3.Text = "Ctrl+Alt+Shift+LMB to activate";
            // 
            // FrmFirmwareUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 518, 191 );
            this.Controls.Add( this.label3 );
            this.Controls.Add( this.label2 );
            this.Controls.Add( this.btnXmitUpdate );
            this.Controls.Add( this.lblErrorMsg );
            this.Controls.Add( this.label1 );
            this.Controls.Add( this.btnExit );
            this.Controls.Add( this.btnUpdate );
            this.Controls.Add( this.btnBrowse );
            this.Controls.Add( this.txtFilename );
            this.Icon = ( (System.Drawing.Icon)( resources.GetObject( "$this.Icon" ) ) );
            this.KeyPreview = true;
            this.Name = "FrmFirmwareUpdate";
            this.Text = "Firmware Update";
            this.Load += new System.EventHandler( this.FrmFirmwareUpdate_Load );
            this.KeyUp += new System.Windows.Forms.KeyEventHandler( this.FrmFirmwareUpdate_KeyUp );
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this.FrmFirmwareUpdate_FormClosing );
            this.LocationChanged += new System.EventHandler( this.FrmFirmwareUpdate_LocationChanged );
            this.KeyDown += new System.Windows.Forms.KeyEventHandler( this.FrmFirmwareUpdate_KeyDown );
            this.ResumeLayout( false );
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox txtFilename;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblErrorMsg;
        private System.Windows.Forms.Button btnXmitUpdate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
    }
}
