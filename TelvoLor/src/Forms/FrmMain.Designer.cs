namespace TelvoLor.Forms {
	partial class FrmMain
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
			this.menuStrip = new System.Windows.Forms.MenuStrip();
			this.menuSettings = new System.Windows.Forms.ToolStripMenuItem();
			this.menuNetworkSettings = new System.Windows.Forms.ToolStripMenuItem();
			this.menuSensorSettings = new System.Windows.Forms.ToolStripMenuItem();
			this.menuInstallationSettings = new System.Windows.Forms.ToolStripMenuItem();
			this.menuMultiModeSettings = new System.Windows.Forms.ToolStripMenuItem();
			this.menuFLS_Settings = new System.Windows.Forms.ToolStripMenuItem();
			this.menuFirmwareUpdate = new System.Windows.Forms.ToolStripMenuItem();
			this.menuDebugSettings = new System.Windows.Forms.ToolStripMenuItem();
			this.menuMonitors = new System.Windows.Forms.ToolStripMenuItem();
			this.menuSaturationMonitor = new System.Windows.Forms.ToolStripMenuItem();
			this.menuSaturationMonitor2 = new System.Windows.Forms.ToolStripMenuItem();
			this.menuTruePixMonitor = new System.Windows.Forms.ToolStripMenuItem();
			this.menuTruePixMonitor2 = new System.Windows.Forms.ToolStripMenuItem();
			this.menuISP_Monitor = new System.Windows.Forms.ToolStripMenuItem();
			this.menuView = new System.Windows.Forms.ToolStripMenuItem();
			this.menuFreeze = new System.Windows.Forms.ToolStripMenuItem();
			this.menuClearMeasurement = new System.Windows.Forms.ToolStripMenuItem();
			this.menuResetSectorRotate = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStrip = new System.Windows.Forms.ToolStrip();
			this.toolStripChbAutoRange = new System.Windows.Forms.ToolStripButton();
			this.toolStripChbGatesOn = new System.Windows.Forms.ToolStripButton();
			this.toolStripCmbGatesMode = new System.Windows.Forms.ToolStripComboBox();
			this.toolStripLblGateWidth = new System.Windows.Forms.ToolStripLabel();
			this.toolStripChbRobo = new System.Windows.Forms.ToolStripButton();
			this.toolStripCmbUnits = new System.Windows.Forms.ToolStripComboBox();
			this.toolStripCmbPalette = new System.Windows.Forms.ToolStripComboBox();
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel_MousePosition = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel_Ruler = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel_Ocean = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel_Time = new System.Windows.Forms.ToolStripStatusLabel();
			this.menuStrip.SuspendLayout();
			this.toolStrip.SuspendLayout();
			this.statusStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStrip
			// 
			this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.menuSettings,
				this.menuMonitors,
				this.menuView});
			this.menuStrip.Name = "menuStrip";
			this.menuStrip.TabIndex = 0;
			// 
			// menuSettings
			// 
			this.menuSettings.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.menuNetworkSettings,
				this.menuSensorSettings,
				this.menuInstallationSettings,
				this.menuMultiModeSettings,
				this.menuFLS_Settings,
				this.menuFirmwareUpdate,
				this.menuDebugSettings});
			this.menuSettings.Name = "menuSettings";
			this.menuSettings.Text = "Settings";
			// 
			// menuNetworkSettings
			// 
			this.menuNetworkSettings.Name = "menuNetworkSettings";
			this.menuNetworkSettings.Text = "Network...";
			this.menuNetworkSettings.Click += new System.EventHandler(this.menuNetworkSettings_Click);
			// 
			// menuSensorSettings
			// 
			this.menuSensorSettings.Name = "menuSensorSettings";
			this.menuSensorSettings.Text = "Sensors...";
			this.menuSensorSettings.Click += new System.EventHandler(this.menuSensorSettings_Click);
			// 
			// menuInstallationSettings
			// 
			this.menuInstallationSettings.Name = "menuInstallationSettings";
			this.menuInstallationSettings.Text = "Installation...";
			this.menuInstallationSettings.Click += new System.EventHandler(this.menuInstallationSettings_Click);
			// 
			// menuMultiModeSettings
			// 
			this.menuMultiModeSettings.Name = "menuMultiModeSettings";
			this.menuMultiModeSettings.Text = "Multi-Mode...";
			this.menuMultiModeSettings.Click += new System.EventHandler(this.menuMultiModeSettings_Click);
			// 
			// menuFLS_Settings
			// 
			this.menuFLS_Settings.Name = "menuFLS_Settings";
			this.menuFLS_Settings.Text = "FLS...";
			this.menuFLS_Settings.Click += new System.EventHandler(this.menuFLS_Settings_Click);
			// 
			// menuFirmwareUpdate
			// 
			this.menuFirmwareUpdate.Name = "menuFirmwareUpdate";
			this.menuFirmwareUpdate.Text = "Firmware Update...";
			this.menuFirmwareUpdate.Click += new System.EventHandler(this.menuFirmwareUpdate_Click);
			// 
			// menuDebugSettings
			// 
			this.menuDebugSettings.Name = "menuDebugSettings";
			this.menuDebugSettings.Text = "Debug...";
			this.menuDebugSettings.Click += new System.EventHandler(this.menuDebugSettings_Click);
			// 
			// menuMonitors
			// 
			this.menuMonitors.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.menuSaturationMonitor,
				this.menuSaturationMonitor2,
				this.menuTruePixMonitor,
				this.menuTruePixMonitor2,
				this.menuISP_Monitor});
			this.menuMonitors.Name = "menuMonitors";
			this.menuMonitors.Text = "Monitors";
			this.menuMonitors.DropDownOpening += new System.EventHandler(this.menuMonitors_DropDownOpening);
			// 
			// menuSaturationMonitor
			// 
			this.menuSaturationMonitor.Name = "menuSaturationMonitor";
			this.menuSaturationMonitor.Text = "Saturation Monitor Head #1";
			this.menuSaturationMonitor.Click += new System.EventHandler(this.menuSaturationMonitor_Click);
			// 
			// menuSaturationMonitor2
			// 
			this.menuSaturationMonitor2.Name = "menuSaturationMonitor2";
			this.menuSaturationMonitor2.Text = "Saturation Monitor Head #2";
			this.menuSaturationMonitor2.Click += new System.EventHandler(this.menuSaturationMonitor2_Click);
			// 
			// menuTruePixMonitor
			// 
			this.menuTruePixMonitor.Name = "menuTruePixMonitor";
			this.menuTruePixMonitor.Text = "TruePix Monitor Head #1";
			this.menuTruePixMonitor.Click += new System.EventHandler(this.menuTruePixMonitor_Click);
			// 
			// menuTruePixMonitor2
			// 
			this.menuTruePixMonitor2.Name = "menuTruePixMonitor2";
			this.menuTruePixMonitor2.Text = "TruePix Monitor Head #2";
			this.menuTruePixMonitor2.Click += new System.EventHandler(this.menuTruePixMonitor2_Click);
			// 
			// menuISP_Monitor
			// 
			this.menuISP_Monitor.Name = "menuISP_Monitor";
			this.menuISP_Monitor.Text = "ISP Monitor";
			this.menuISP_Monitor.Available = false;
			this.menuISP_Monitor.Click += new System.EventHandler(this.menuISP_Monitor_Click);
			// 
			// menuView
			// 
			this.menuView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.menuFreeze,
				this.menuClearMeasurement,
				this.menuResetSectorRotate});
			this.menuView.Name = "menuView";
			this.menuView.Text = "View";
			// 
			// menuFreeze
			// 
			this.menuFreeze.Name = "menuFreeze";
			this.menuFreeze.ShortcutKeys = System.Windows.Forms.Keys.F5;
			this.menuFreeze.Text = "Freeze";
			this.menuFreeze.CheckOnClick = true;
			this.menuFreeze.CheckedChanged += new System.EventHandler(this.menuFreeze_CheckedChanged);
			// 
			// menuClearMeasurement
			// 
			this.menuClearMeasurement.Name = "menuClearMeasurement";
			this.menuClearMeasurement.ShortcutKeys = System.Windows.Forms.Keys.F6;
			this.menuClearMeasurement.Text = "Clear Measurement";
			this.menuClearMeasurement.Click += new System.EventHandler(this.menuClearMeasurement_Click);
			// 
			// menuResetSectorRotate
			// 
			this.menuResetSectorRotate.Name = "menuResetSectorRotate";
			this.menuResetSectorRotate.ShortcutKeys = System.Windows.Forms.Keys.F7;
			this.menuResetSectorRotate.Text = "Reset Sector Rotate";
			this.menuResetSectorRotate.Click += new System.EventHandler(this.menuResetSectorRotate_Click);
			// 
			// toolStrip
			// 
			this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripChbAutoRange,
				this.toolStripChbGatesOn,
				this.toolStripCmbGatesMode,
				this.toolStripLblGateWidth,
				this.toolStripChbRobo,
				this.toolStripCmbUnits,
				this.toolStripCmbPalette});
			this.toolStrip.Name = "toolStrip";
			this.toolStrip.TabIndex = 1;
			// 
			// toolStripChbAutoRange
			// 
			this.toolStripChbAutoRange.Name = "toolStripChbAutoRange";
			this.toolStripChbAutoRange.CheckOnClick = true;
			this.toolStripChbAutoRange.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripChbAutoRange.Text = "Auto Range";
			this.toolStripChbAutoRange.CheckedChanged += new System.EventHandler(this.toolStripChbAutoRange_CheckedChanged);
			// 
			// toolStripChbGatesOn
			// 
			this.toolStripChbGatesOn.Name = "toolStripChbGatesOn";
			this.toolStripChbGatesOn.CheckOnClick = true;
			this.toolStripChbGatesOn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripChbGatesOn.Text = "Gates";
			this.toolStripChbGatesOn.CheckedChanged += new System.EventHandler(this.toolStripChbGatesOn_CheckedChanged);
			// 
			// toolStripCmbGatesMode
			// 
			this.toolStripCmbGatesMode.Name = "toolStripCmbGatesMode";
			this.toolStripCmbGatesMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.toolStripCmbGatesMode.Items.AddRange(new object[] {
				"Manual",
				"GateTrac Depth",
				"GateTrac Depth+Slope"});
			this.toolStripCmbGatesMode.SelectedIndexChanged += new System.EventHandler(this.toolStripCmbGatesMode_SelectedIndexChanged);
			// 
			// toolStripLblGateWidth
			// 
			this.toolStripLblGateWidth.Name = "toolStripLblGateWidth";
			this.toolStripLblGateWidth.Text = "";
			// 
			// toolStripChbRobo
			// 
			this.toolStripChbRobo.Name = "toolStripChbRobo";
			this.toolStripChbRobo.CheckOnClick = true;
			this.toolStripChbRobo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripChbRobo.Text = "Robo";
			this.toolStripChbRobo.CheckedChanged += new System.EventHandler(this.toolStripChbRobo_CheckedChanged);
			// 
			// toolStripCmbUnits
			// 
			this.toolStripCmbUnits.Name = "toolStripCmbUnits";
			this.toolStripCmbUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.toolStripCmbUnits.Items.AddRange(new object[] {
				"Meters",
				"Feet"});
			this.toolStripCmbUnits.SelectedIndexChanged += new System.EventHandler(this.toolStripCmbUnits_SelectedIndexChanged);
			// 
			// toolStripCmbPalette
			// 
			this.toolStripCmbPalette.Name = "toolStripCmbPalette";
			this.toolStripCmbPalette.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.toolStripCmbPalette.Items.AddRange(new object[] {
				"Blue-Yellow",
				"Blue-Yellow Dim",
				"Black-White",
				"White-Black",
				"Bone",
				"Copper",
				"Sepia",
				"Hot",
				"Jet",
				"Yellow-Blue"});
			this.toolStripCmbPalette.SelectedIndexChanged += new System.EventHandler(this.toolStripCmbPalette_SelectedIndexChanged);
			// 
			// statusStrip
			// 
			this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripStatusLabel_MousePosition,
				this.toolStripStatusLabel_Ruler,
				this.toolStripStatusLabel_Ocean,
				this.toolStripStatusLabel_Time});
			this.statusStrip.Name = "statusStrip";
			this.statusStrip.TabIndex = 2;
			// 
			// toolStripStatusLabel_MousePosition
			// 
			this.toolStripStatusLabel_MousePosition.Name = "toolStripStatusLabel_MousePosition";
			this.toolStripStatusLabel_MousePosition.Spring = true;
			this.toolStripStatusLabel_MousePosition.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// toolStripStatusLabel_Ruler
			// 
			this.toolStripStatusLabel_Ruler.Name = "toolStripStatusLabel_Ruler";
			// 
			// toolStripStatusLabel_Ocean
			// 
			this.toolStripStatusLabel_Ocean.Name = "toolStripStatusLabel_Ocean";
			// 
			// toolStripStatusLabel_Time
			// 
			this.toolStripStatusLabel_Time.Name = "toolStripStatusLabel_Time";
			// 
			// FrmMain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1046, 720);
			this.Controls.Add(this.toolStrip);
			this.Controls.Add(this.statusStrip);
			this.Controls.Add(this.menuStrip);
			this.KeyPreview = true;
			this.MainMenuStrip = this.menuStrip;
			this.Name = "FrmMain";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "TelvoLor";
			this.Load += new System.EventHandler(this.FrmMain_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmMain_KeyDown);
			this.menuStrip.ResumeLayout(false);
			this.menuStrip.PerformLayout();
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private System.Windows.Forms.MenuStrip menuStrip;
		private System.Windows.Forms.ToolStripMenuItem menuSettings;
		private System.Windows.Forms.ToolStripMenuItem menuNetworkSettings;
		private System.Windows.Forms.ToolStripMenuItem menuSensorSettings;
		private System.Windows.Forms.ToolStripMenuItem menuInstallationSettings;
		private System.Windows.Forms.ToolStripMenuItem menuMultiModeSettings;
		private System.Windows.Forms.ToolStripMenuItem menuFLS_Settings;
		private System.Windows.Forms.ToolStripMenuItem menuFirmwareUpdate;
		private System.Windows.Forms.ToolStripMenuItem menuDebugSettings;
		private System.Windows.Forms.ToolStripMenuItem menuMonitors;
		private System.Windows.Forms.ToolStripMenuItem menuSaturationMonitor;
		private System.Windows.Forms.ToolStripMenuItem menuSaturationMonitor2;
		private System.Windows.Forms.ToolStripMenuItem menuTruePixMonitor;
		private System.Windows.Forms.ToolStripMenuItem menuTruePixMonitor2;
		private System.Windows.Forms.ToolStripMenuItem menuISP_Monitor;
		private System.Windows.Forms.ToolStripMenuItem menuView;
		private System.Windows.Forms.ToolStripMenuItem menuFreeze;
		private System.Windows.Forms.ToolStripMenuItem menuClearMeasurement;
		private System.Windows.Forms.ToolStripMenuItem menuResetSectorRotate;
		private System.Windows.Forms.ToolStrip toolStrip;
		public System.Windows.Forms.ToolStripButton toolStripChbAutoRange;
		private System.Windows.Forms.ToolStripButton toolStripChbGatesOn;
		private System.Windows.Forms.ToolStripComboBox toolStripCmbGatesMode;
		public System.Windows.Forms.ToolStripLabel toolStripLblGateWidth;
		private System.Windows.Forms.ToolStripButton toolStripChbRobo;
		private System.Windows.Forms.ToolStripComboBox toolStripCmbUnits;
		private System.Windows.Forms.ToolStripComboBox toolStripCmbPalette;
		private System.Windows.Forms.StatusStrip statusStrip;
		public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_MousePosition;
		public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_Ruler;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_Ocean;
		public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_Time;
	}
}
