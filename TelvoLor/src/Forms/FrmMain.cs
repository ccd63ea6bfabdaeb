using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using TelvoLor.Objects;

namespace TelvoLor.Forms {
	/// <summary>
	/// Main window: loads the settings, hosts the sonar display and opens the settings windows and
	/// monitors, each of which calls back here when it closes.
	/// </summary>
	public partial class FrmMain : Form {

		public Settings Settings = new Settings();

		private FrmSonarDisplay _frmSonarDisplay;
		private FormSettings_Comm _frmCommSettings;
		private FrmInstallation _frmInstallation;
		private FrmMultiModeSettings _frmMultiModeSettings;
		private FrmFLS_Settings _frmFLS_Settings;
		private FrmFirmwareUpdate _frmFirmwareUpdate;
		private FrmDebug _frmDebug;
		private FrmSaturationMonitor _frmSaturationMonitor;
		private FrmSaturationMonitor _frmSaturationMonitor2;
		private FrmTruePixMonitor _frmTruePixMonitor;
		private FrmTruePixMonitor _frmTruePixMonitor2;

		private string _absorption = "";
		private string _spreading = "";

		public FrmMain() {
			//the sonar display's constructor clears the status labels, so they must exist first
			InitializeComponent();

			//a first start has no file yet: the defaults are written and then read back like any saved file
			string path = Settings.DefaultConfigPath;
			if(!File.Exists(path))
				Settings.Save(path, false);
			Settings.Load(path);

			_frmSonarDisplay = new FrmSonarDisplay(this);
			_frmSonarDisplay.Dock = DockStyle.Fill;
			Controls.Add(_frmSonarDisplay);
			_frmSonarDisplay.BringToFront();
		}

		private void FrmMain_Load(object sender, EventArgs e) {
			ScreenSettings screen = Settings.ScreenSettings;
			Location = screen.WindowLocation;
			Size = screen.WindowSize;
			WindowState = screen.WindowState == FormWindowState.Minimized ? FormWindowState.Normal : screen.WindowState;
			if(screen.MainWindow_SplitterDistance > 0)
				_frmSonarDisplay.spltHorizontal.SplitterDistance = screen.MainWindow_SplitterDistance;

			_frmSonarDisplay.LoadSettings(Settings);
			SetupToolStripItems();
			UpdateMultiModeRelatedSettingsControls(Settings.MultiModeSettings.EnableMultiMode);
		}

		private void FrmMain_FormClosing(object sender, FormClosingEventArgs e) {
			//the open windows store their values through their own closing first
			foreach(Form form in new Form[] { _frmCommSettings, _frmInstallation, _frmMultiModeSettings, _frmFLS_Settings, _frmFirmwareUpdate,
				_frmDebug, _frmSaturationMonitor, _frmSaturationMonitor2, _frmTruePixMonitor, _frmTruePixMonitor2, _frmISP_Monitor })
				if(form != null)
					form.Close();
			_frmSonarDisplay.RedrawTimer_Stop();
			_frmSonarDisplay.ResendTimer_Stop();
			_frmSonarDisplay.Closing();
			SaveSettings();
		}

		/// <summary>
		/// Writes the settings, with the window's layout, to the configuration file.
		/// </summary>
		public void SaveSettings() {
			ScreenSettings screen = Settings.ScreenSettings;
			Rectangle bounds = WindowState == FormWindowState.Normal ? Bounds : RestoreBounds;
			screen.WindowState = WindowState;
			screen.WindowLocation = bounds.Location;
			screen.WindowSize = bounds.Size;
			screen.MainWindow_SplitterDistance = _frmSonarDisplay.spltHorizontal.SplitterDistance;
			//the heads' last status goes with the settings: it gives their model and options at the next start
			Settings.Sonar1.StatusSTH0 = Settings.GetHeadStatus(1);
			Settings.Sonar2.StatusSTH0 = Settings.GetHeadStatus(2);
			Settings.Save(Settings.DefaultConfigPath, false);
		}

		/// <summary>
		/// Restarts the display's connections, receivers and timers with the current settings.
		/// </summary>
		public void LaunchUHDProcesses() {
			_frmSonarDisplay.LoadSettings(Settings);
			SetupToolStripItems();
		}

		/// <summary>
		/// Shows the settings in the tool-strip items; Robo is offered where it is built in, head 2's
		/// monitors in dual-head mode.
		/// </summary>
		public void SetupToolStripItems() {
			toolStripChbRobo.Available = Globals.RoboSettingsEnabled;
			toolStripChbAutoRange.Checked = Settings.Sonar1.AutoRange;
			toolStripChbGatesOn.Checked = Settings.Sonar1.GatesOn;
			toolStripCmbGatesMode.SelectedIndex = Settings.Sonar1.GatesMode;
			toolStripLblGateWidth.Text = Settings.Sonar1.GateWidth.DisplayText;
			toolStripChbRobo.Checked = Settings.Sonar1.Robo;
			toolStripCmbUnits.SelectedIndex = (int)Settings.DisplaySettings.Units;
			toolStripCmbPalette.SelectedIndex = (int)Settings.Sonar1.AcousticImagingColorPaletteEnum;

			bool bDualMode = Settings.Sonar1.DualHeadModeEnabled();
			menuSaturationMonitor2.Available = bDualMode;
			menuTruePixMonitor2.Available = bDualMode;
		}

		/// <summary>
		/// In multi-mode the gain comes from the slots, so the display's gain button is off.
		/// </summary>
		public void UpdateMultiModeRelatedSettingsControls(bool bMultiModeOn) {
			_frmSonarDisplay.btnGain.Enabled = !bMultiModeOn && !Settings.Sonar1.Robo;
		}

		/// <summary>
		/// Remote command: water column output of head 1 or 2 on or off.
		/// </summary>
		public void ChangeWaterColumnEnable(int numHead, bool bOn) {
			lock(numHead == 2 ? Settings.lock_Sonar2_Settings : Settings.lock_Sonar1_Settings)
				(numHead == 2 ? Settings.Sonar2 : Settings.Sonar1).WaterColumnOn = bOn;
			Settings.SendAllControlCommands();
		}

		public void UpdateOceanSettingsAbsorptionValue(string value) {
			_absorption = value;
			toolStripStatusLabel_Ocean.Text = "Absorption: " + _absorption + "  Spreading: " + _spreading;
		}

		public void UpdateOceanSettingsSpreadingValue(string value) {
			_spreading = value;
			toolStripStatusLabel_Ocean.Text = "Absorption: " + _absorption + "  Spreading: " + _spreading;
		}

		/// <summary>
		/// Main-window keys; the other windows pass theirs here too. A menu item's shortcut clicks it.
		/// </summary>
		public void FrmMain_KeyDown(object sender, KeyEventArgs e) {
			foreach(ToolStripMenuItem menu in menuStrip.Items)
				foreach(ToolStripItem item in menu.DropDownItems)
					if(item is ToolStripMenuItem mi && mi.ShortcutKeys == e.KeyData && mi.Enabled && mi.Available) {
						mi.PerformClick();
						e.Handled = true;
						return;
					}
		}

		public static void ExtractEmbeddedResourceToFile(string resourceName, string fileName) {
			using(Stream resource = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName))
			using(FileStream file = File.Create(fileName))
				resource.CopyTo(file);
		}

		#region Tool strip
		private void toolStripChbAutoRange_CheckedChanged(object sender, EventArgs e) {
			_frmSonarDisplay.AutoRange_NewValue(toolStripChbAutoRange.Checked);
		}

		private void toolStripChbGatesOn_CheckedChanged(object sender, EventArgs e) {
			_frmSonarDisplay.GatesOn_NewValue(toolStripChbGatesOn.Checked);
		}

		private void toolStripCmbGatesMode_SelectedIndexChanged(object sender, EventArgs e) {
			_frmSonarDisplay.UseGates_NewValue(toolStripCmbGatesMode.SelectedIndex);
		}

		private void toolStripChbRobo_CheckedChanged(object sender, EventArgs e) {
			_frmSonarDisplay.RoboSettings_NewValue(toolStripChbRobo.Checked);
			UpdateMultiModeRelatedSettingsControls(Settings.MultiModeSettings.EnableMultiMode);
		}

		private void toolStripCmbUnits_SelectedIndexChanged(object sender, EventArgs e) {
			Settings.DisplaySettings.Units = (enumDisplayUnits)toolStripCmbUnits.SelectedIndex;
			_frmSonarDisplay.ChangeMeasurementUnits();
		}

		private void toolStripCmbPalette_SelectedIndexChanged(object sender, EventArgs e) {
			lock(Settings.lock_Sonar1_Settings)
				Settings.Sonar1.AcousticImagingColorPaletteEnum = (enumColorPaletteSelect)toolStripCmbPalette.SelectedIndex;
			_frmSonarDisplay.RecolorSonarDisplayAcousticImage(true, false);
		}

		private void menuFreeze_CheckedChanged(object sender, EventArgs e) {
			_frmSonarDisplay.FreezeDisplays(menuFreeze.Checked);
		}

		private void menuClearMeasurement_Click(object sender, EventArgs e) {
			_frmSonarDisplay.RequestMeasurementState(true, true);
			toolStripStatusLabel_Ruler.Text = "";
		}

		private void menuResetSectorRotate_Click(object sender, EventArgs e) {
			_frmSonarDisplay.ResetSectorRotate();
		}
		#endregion

		#region Windows
		/// <summary>
		/// Brings an open window to the front, or shows the new one that create makes.
		/// </summary>
		private T ShowWindow<T>(T form, Func<T> create) where T : Form {
			if(form == null) {
				form = create();
				form.Show();
			}
			form.Activate();
			return form;
		}

		/// <summary>
		/// The monitors and the firmware window only hide when closed; the next open makes a new one,
		/// so their Load runs again.
		/// </summary>
		private void DisposeHidden(Form form) {
			if(form != null)
				BeginInvoke(new MethodInvoker(form.Dispose));
		}

		private void OpenCommSettings(int tabIndex) {
			if(_frmCommSettings != null)
				_frmCommSettings.Close();
			_frmCommSettings = ShowWindow(_frmCommSettings, () => new FormSettings_Comm(this, tabIndex));
		}

		private void menuNetworkSettings_Click(object sender, EventArgs e) {
			OpenCommSettings(0);
		}

		private void menuSensorSettings_Click(object sender, EventArgs e) {
			OpenCommSettings(1);
		}

		public void FormCommSettings_BeforeClose() {
			_frmCommSettings = null;
		}

		private void menuInstallationSettings_Click(object sender, EventArgs e) {
			_frmInstallation = ShowWindow(_frmInstallation, () => new FrmInstallation(this));
			menuInstallationSettings.Enabled = false;
		}

		public void FormInstallationSettings_BeforeClose() {
			_frmInstallation = null;
			menuInstallationSettings.Enabled = true;
		}

		private void menuMultiModeSettings_Click(object sender, EventArgs e) {
			_frmMultiModeSettings = ShowWindow(_frmMultiModeSettings, () => {
				FrmMultiModeSettings frm = new FrmMultiModeSettings(this);
				frm.ChangeDualModeLayout(Settings.Sonar1.DualHeadModeEnabled());
				return frm;
			});
		}

		public void FormMultiModeSettings_BeforeClose() {
			_frmMultiModeSettings = null;
		}

		private void menuFLS_Settings_Click(object sender, EventArgs e) {
			_frmFLS_Settings = ShowWindow(_frmFLS_Settings, () => new FrmFLS_Settings(this));
		}

		public void FormFLS_Settings_BeforeClose() {
			_frmFLS_Settings = null;
		}

		private void menuFirmwareUpdate_Click(object sender, EventArgs e) {
			_frmFirmwareUpdate = ShowWindow(_frmFirmwareUpdate,
				() => new FrmFirmwareUpdate(this, _frmSonarDisplay.ResendTimer_Stop, _frmSonarDisplay.ResendTimer_Start));
		}

		public void FormFirmwareUpdate_BeforeClose() {
			DisposeHidden(_frmFirmwareUpdate);
			_frmFirmwareUpdate = null;
		}

		private void menuDebugSettings_Click(object sender, EventArgs e) {
			_frmDebug = ShowWindow(_frmDebug, () => new FrmDebug(this));
		}

		public void FormDebug_BeforeClose() {
			_frmDebug = null;
		}

		private void menuSaturationMonitor_Click(object sender, EventArgs e) {
			_frmSaturationMonitor = ShowWindow(_frmSaturationMonitor, () => new FrmSaturationMonitor(this, 1));
			_frmSonarDisplay.UpdateSaturationMonitor = _frmSaturationMonitor.UpdateSatmon;
		}

		private void menuSaturationMonitor2_Click(object sender, EventArgs e) {
			_frmSaturationMonitor2 = ShowWindow(_frmSaturationMonitor2, () => new FrmSaturationMonitor(this, 2));
			_frmSonarDisplay.UpdateSaturationMonitor2 = _frmSaturationMonitor2.UpdateSatmon;
		}

		public void FormSaturationMonitor_BeforeClose(int numInstance) {
			if(numInstance == 2) {
				_frmSonarDisplay.UpdateSaturationMonitor2 = null;
				DisposeHidden(_frmSaturationMonitor2);
				_frmSaturationMonitor2 = null;
			} else {
				_frmSonarDisplay.UpdateSaturationMonitor = null;
				DisposeHidden(_frmSaturationMonitor);
				_frmSaturationMonitor = null;
			}
		}

		private void menuTruePixMonitor_Click(object sender, EventArgs e) {
			_frmTruePixMonitor = ShowWindow(_frmTruePixMonitor, () => new FrmTruePixMonitor(this, 1));
		}

		private void menuTruePixMonitor2_Click(object sender, EventArgs e) {
			_frmTruePixMonitor2 = ShowWindow(_frmTruePixMonitor2, () => new FrmTruePixMonitor(this, 2));
		}

		public void FormTruePixMonitor_BeforeClose(int numHead) {
			if(numHead == 2) {
				DisposeHidden(_frmTruePixMonitor2);
				_frmTruePixMonitor2 = null;
			} else {
				DisposeHidden(_frmTruePixMonitor);
				_frmTruePixMonitor = null;
			}
		}
		#endregion

		#region ISP monitor
		private Form _frmISP_Monitor;

		/// <summary>
		/// The ISP monitor is offered when the ISP is enabled and the Debug window's ISP switch is on.
		/// </summary>
		private void menuMonitors_DropDownOpening(object sender, EventArgs e) {
			menuISP_Monitor.Available = Globals.ISP_Enabled && Globals.DebugSettings_ISP_IsPresent;
		}

		/// <summary>
		/// Shows ISP_Monitor in a window at its stored place. The monitor steps the values in
		/// Settings.ISP and Settings.ISP_DisplaySettings; each change it reports is saved.
		/// </summary>
		private void menuISP_Monitor_Click(object sender, EventArgs e) {
			_frmISP_Monitor = ShowWindow(_frmISP_Monitor, () => {
				TelvoLor.Controls.ISP_Monitor monitor = new TelvoLor.Controls.ISP_Monitor();
				monitor.Dock = DockStyle.Fill;
				monitor.InitializeSettings(Settings.ISP, Settings.ISP_DisplaySettings);
				monitor.notifyISPSettingsWithArgs_fromISPMonitorChanges = (s, args) => SaveSettings();

				Form frm = new Form();
				frm.Text = "ISP Monitor";
				frm.StartPosition = FormStartPosition.Manual;
				frm.Location = Settings.ScreenSettings.WindowLocation_ISP_Monitor;
				frm.ClientSize = monitor.Size;
				frm.Controls.Add(monitor);
				frm.FormClosing += (s, args) => {
					monitor.RedrawTimer_Stop();
					Settings.ScreenSettings.WindowLocation_ISP_Monitor = frm.Location;
					_frmISP_Monitor = null;
				};
				return frm;
			});
		}
		#endregion
	}
}
