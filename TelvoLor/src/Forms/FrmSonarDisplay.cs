/*
 * Hosts one or two sonar display panes inside a single OpenGL control and ties them to the shared
 * Settings object. Button auto-repeat handlers step Sonar1's values and mirror them into Sonar2.
 * The settings' OnChange events update labels and, while _SendingCommands is true, build binary
 * commands and send them to the heads. LoadSettings must run before the display is used: it wires
 * the handlers, opens sockets, loads stored values with sending suppressed, initializes the
 * SonarDisplay panes and starts the timers. A 10 ms redraw timer also drains queued remote UDP
 * commands one per tick, and a 2 s timer reopens send sockets and resends commands.
 */
using System;
using System.Text;
using System.Threading;
using System.IO;
using System.Globalization;
using System.Windows.Forms;
using System.Drawing;
using System.Net;
using System.Diagnostics;
using System.Collections;
using TelvoLor.Communications;
using TelvoLor.Controls;
using TelvoLor.Objects;
using TelvoLor.ExceptionHandling;

namespace TelvoLor.Forms {
	public partial class FrmSonarDisplay : UserControl {

		/// <summary>
		/// Custom event store for the GL control's Load. glControl1_Load forwards to whatever is
		/// subscribed here, and LoadSettings subscribes each pane's glControl_Load. The add and
		/// remove accessors lock on this instance, so subscription changes from different threads
		/// cannot lose a delegate.
		/// </summary>
		public delegate void OnLoadDelegate(object sender, EventArgs e);
		private OnLoadDelegate _onControl1Load;
		public event OnLoadDelegate OnControl1_Load {
			add { lock(this) { _onControl1Load += value; } }
			remove { lock(this) { _onControl1Load -= value; } }
		}

		/// <summary>
		/// Invoked after each redraw with the bathy packet currently drawn in the matching pane, or
		/// with null when there is none. The second delegate is used only in dual mode. If a
		/// delegate is left null, its call is skipped.
		/// </summary>
		public SaturationMonitorUpdateDelegate UpdateSaturationMonitor;
		public SaturationMonitorUpdateDelegate UpdateSaturationMonitor2;

		/// <summary>
		/// Assigned only in LoadSettings, which also attaches every settings handler that reads it.
		/// </summary>
		private Settings _Settings;

		/// <summary>
		/// Left and right panes. Both are created in the constructor, but Control2 is initialized
		/// and rendered only when dual-head mode is enabled.
		/// </summary>
		private SonarDisplay Control1;
		private SonarDisplay Control2;

		/// <summary>
		/// Set from Sonar1.DualHeadModeEnabled in LoadSettings. The pane rectangles are in
		/// glControl1 client coordinates and route mouse events; ritePane is assigned only in dual
		/// mode.
		/// </summary>
		private bool bDualMode;
		private Rectangle leftPane;
		private Rectangle ritePane;

		/// <summary>
		/// Hides Control.Parent with the owning main form. Initialize and several handlers reach
		/// that form's tool strip items through it, so it must be set before Initialize runs, as
		/// the constructor does.
		/// </summary>
		private FrmMain _Parent;
		public new FrmMain Parent {
			get { return _Parent; }
			set { _Parent = value; }
		}

		/// <summary>
		/// Initialize
		/// </summary>
		/// <param name="parent"></param>
		public FrmSonarDisplay(FrmMain parent) {
			// Parent is set first because Initialize writes to its status labels. Control1 and
			// Control2 are created before InitializeComponent, so they exist before any
			// designer-wired handler can run.
			this.Parent = parent;
			this.UpdateCultureVariables();

			Control1 = new SonarDisplay();
			Control2 = new SonarDisplay();

			InitializeComponent();

			Initialize();

			//check for bat file overrides to the .config file arguments
			string[] args = System.Environment.GetCommandLineArgs();
			if(args.Length >= 2) {
				for(int i = 0; i < args.Length - 1; i++) {
					if(args[i] == "/L") {	//enable auto range and gain logging during operation
						_filenameAutoCmds = args[i + 1];
						_loggingAutoCmds = true;
						break;
					}
				}
			}
		} //FrmSonarDisplay

		/// <summary>
		/// Opens the log only when /L was given. The file is overwritten, written as ASCII with a
		/// 50000-byte buffer, and starts with a CSV header whose columns match
		/// WriteToAutoCmdsLogFile.
		/// </summary>
		private void FrmSonarDisplay_Load(object sender, EventArgs e) {
			if(_loggingAutoCmds) {
				_swAutoCmdsLog = new StreamWriter(_filenameAutoCmds, false, System.Text.Encoding.ASCII, 50000);
				_swAutoCmdsLog.WriteLine("time(hh:mm:ss.sss), pingnum, range, power, gain, gatemin, gatemax, gateslope");
			}
		} //FrmSonarDisplay_Load

		/// <summary>
		/// Ensure min width of display panel
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void spltHorizontal_Resize(object sender, EventArgs e) {
			// Keeps the bottom control strip at 80 pixels: at the designer height of 648, the
			// splitter goes to 568. When the container is 80 pixels tall or less, the distance is
			// left as it was rather than going to zero or below.
			spltHorizontal.SplitterDistance = spltHorizontal.Height > 80
				? spltHorizontal.Height - 80
				: spltHorizontal.SplitterDistance;
		} //spltHorizontal_Resize

		/// <summary>
		/// Recompute panel boundaries after a resize event
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FrmSonarDisplay_Resize(object sender, EventArgs e) {
			//I hate magic numbers
			int extentDualMode = 746;
			// Width thresholds above which the readout labels are shown: 746 pixels in dual mode,
			// 612 in single mode.
			int extentSingleMode = 612;

			// The first label column, right-anchored at x 781 and 839, shows only in dual mode and
			// only when the control is wider than 746 pixels. In single mode it is always hidden.
			lblGatesMin.Visible			= (this.Width > (bDualMode ? extentDualMode : extentSingleMode)) && bDualMode;
			lblGatesMax.Visible			= (this.Width > (bDualMode ? extentDualMode : extentSingleMode)) && bDualMode;
			lblRotation.Visible			= (this.Width > (bDualMode ? extentDualMode : extentSingleMode)) && bDualMode;
			lblWidth.Visible			= (this.Width > (bDualMode ? extentDualMode : extentSingleMode)) && bDualMode;
			lblDepth.Visible			= (this.Width > (bDualMode ? extentDualMode : extentSingleMode)) && bDualMode;
			lblPingRate.Visible			= (this.Width > (bDualMode ? extentDualMode : extentSingleMode)) && bDualMode;
			lblSoundVelocity.Visible	= (this.Width > (bDualMode ? extentDualMode : extentSingleMode)) && bDualMode;
			lblFreq.Visible				= (this.Width > (bDualMode ? extentDualMode : extentSingleMode)) && bDualMode;
			lblBottomSamplingMode.Visible = (this.Width > (bDualMode ? extentDualMode : extentSingleMode)) && bDualMode;

			// lblRobo is hidden on every resize, whatever the mode or width.
			lblRobo.Visible = false;

			// The second column, at x 913 and 971, shows in either mode once the width passes that
			// mode's threshold. For example, a 700-pixel control shows it in single mode but not
			// in dual mode.
			lblGatesMin2.Visible		= this.Width > (bDualMode ? extentDualMode : extentSingleMode);
			lblGatesMax2.Visible		= this.Width > (bDualMode ? extentDualMode : extentSingleMode);
			lblRotation2.Visible		= this.Width > (bDualMode ? extentDualMode : extentSingleMode);
			lblWidth2.Visible			= this.Width > (bDualMode ? extentDualMode : extentSingleMode);
			lblDepth2.Visible			= this.Width > (bDualMode ? extentDualMode : extentSingleMode);
			lblPingRate2.Visible		= this.Width > (bDualMode ? extentDualMode : extentSingleMode);
			lblSoundVelocity2.Visible	= this.Width > (bDualMode ? extentDualMode : extentSingleMode);
			lblFreq2.Visible			= this.Width > (bDualMode ? extentDualMode : extentSingleMode);
			lblBottomSamplingMode2.Visible = this.Width > (bDualMode ? extentDualMode : extentSingleMode);

			// The pane rectangles are rebuilt from the GL panel on every resize and handed to each
			// SonarDisplay, so mouse routing and the drawing areas stay in step.
			Rectangle r = spltHorizontal.Panel1.ClientRectangle;

			if(bDualMode) {
				leftPane = new Rectangle(r.Location, r.Size);
				ritePane = new Rectangle(r.Location, r.Size);

				// An odd width gives the extra pixel to the left pane. With 1043 pixels, 1043 / 2
				// * 2 is 1042, so leftRemainder is 1: the left pane is 522 wide, the right pane
				// 521, and the right pane starts at x 522.
				int leftRemainder = r.Width / 2 * 2 == r.Width ? 0 : 1;
				leftPane.Width = r.Width / 2 + leftRemainder;
				ritePane.Width = r.Width / 2;
				ritePane.X = leftPane.X + leftPane.Width;

				Control1.SetupClientArea(leftPane.Location, leftPane.Size);
				Control2.SetupClientArea(ritePane.Location, ritePane.Size);
			} else {
				leftPane = new Rectangle(r.Location, r.Size);
				Control1.SetupClientArea(leftPane.Location, leftPane.Size);
			}
		}

		/// <summary>
		/// Forwards the GL control's Load to the handlers LoadSettings attached, one for each
		/// initialized pane.
		/// </summary>
		private void glControl1_Load(object sender, EventArgs e) {
			if(_onControl1Load != null)
				_onControl1Load(sender, e);
		}

		/// <summary>
		/// Mouse presses go to the pane that contains the point, testing the left pane first. A
		/// point in neither pane is ignored.
		/// </summary>
		private void glControl1_MouseDown(object sender, MouseEventArgs e) {
			if(leftPane.Contains(e.Location))
				Control1.glControl_MouseDown(sender, e);
			else if(ritePane.Contains(e.Location))
				Control2.glControl_MouseDown(sender, e);
		}

		/// <summary>
		/// True while the pointer is over the GL control; ChangeMeasurementUnits uses it to decide
		/// whether to refresh the cursor readout.
		/// </summary>
		private bool _MouseOnSonarDisplay = false;

		private void glControl1_MouseEnter(object sender, EventArgs e) {
			_MouseOnSonarDisplay = true;
		}

		private void glControl1_MouseLeave(object sender, EventArgs e) {
			// Leaving the control always notifies Control1, and notifies Control2 only in dual
			// mode.
			_MouseOnSonarDisplay = false;

			Control1.glControl_MouseLeave(sender, e);
			if(bDualMode)
				Control2.glControl_MouseLeave(sender, e);
		}

		private void glControl1_MouseMove(object sender, MouseEventArgs e) {
			// A point in the right pane is forwarded only when Control1 has no button held. Points
			// in neither pane are dropped.
			if(leftPane.Contains(e.Location) && !Control2.leftMouseDown && !Control2.riteMouseDown) // if a mouse button is down on the other half and we move over this Control, don't process the move
				Control1.glControl_MouseMove(sender, e);
			else if(ritePane.Contains(e.Location) && !Control1.leftMouseDown && !Control1.riteMouseDown)
				Control2.glControl_MouseMove(sender, e);
		}

		private void glControl1_MouseUp(object sender, MouseEventArgs e) {
			// A release reaches a pane only when the point is inside it and that pane recorded a
			// button down. After forwarding, the method returns, so the clearing at the end is
			// skipped.
			if(leftPane.Contains(e.Location)) {
				if(Control1.leftMouseDown || Control1.riteMouseDown) {
					Control1.glControl_MouseUp(sender, e);
					return;
				}
			}
			if(ritePane.Contains(e.Location))
				if(Control2.leftMouseDown || Control2.riteMouseDown) {
					Control2.glControl_MouseUp(sender, e);
					return;
				}

			//if you clicked the mouse up outside of the window it never sees the move event and writes
			//what the coords were when the mouse left.
			Control1.ClearMouseMoveValues();
			// Both panes are cleared even in single mode, since Control2 always exists.
			Control2.ClearMouseMoveValues();
		}

		/// <summary>
		/// Double-clicks use the same left-first routing as MouseDown.
		/// </summary>
		private void glControl1_MouseDoubleClick(object sender, MouseEventArgs e) {
			if(leftPane.Contains(e.Location))
				Control1.glControl_MouseDoubleClick(sender, e);
			else if(ritePane.Contains(e.Location))
				Control2.glControl_MouseDoubleClick(sender, e);
		}

		private void glControl1_KeyDown(object sender, KeyEventArgs e) {
			// Only the Ctrl key itself is forwarded, on both down and up, to Control1 and, in dual
			// mode, to Control2. Every other key is ignored here.
			bool bCtrlKey = e.KeyCode == Keys.ControlKey;
			if(bCtrlKey) {
				Control1.glControl1_KeyDown(sender, e);
				if(bDualMode)
					Control2.glControl1_KeyDown(sender, e);
			}
		}

		private void glControl1_KeyUp(object sender, KeyEventArgs e) {
			bool bCtrlKey = e.KeyCode == Keys.ControlKey;
			if(bCtrlKey) {
				Control1.glControl1_KeyUp(sender, e);
				if(bDualMode)
					Control2.glControl1_KeyUp(sender, e);
			}
		}

		/// <summary>
		/// Under each sonar's settings lock, Range is switched to meters (true) or the other unit,
		/// and both gate controls recompute their limits. The readouts are then refreshed without
		/// sending any command.
		/// </summary>
		public void ChangeMeasurementUnits() {
			lock(Settings.lock_Sonar1_Settings) {
				_Settings.Sonar1.Range.SetUnits(_Settings.DisplaySettings.Units == enumDisplayUnits.DisplayMeters ? true : false);
				_Settings.Sonar1.GateMax.SetMinMaxDefaults();	//new unit conversion...so update Min and Max
				_Settings.Sonar1.GateMin.SetMinMaxDefaults();	//new unit conversion...so update Min and Max
			}
			lock(Settings.lock_Sonar2_Settings) {
				_Settings.Sonar2.Range.SetUnits(_Settings.DisplaySettings.Units == enumDisplayUnits.DisplayMeters ? true : false);
				_Settings.Sonar2.GateMax.SetMinMaxDefaults();	//new unit conversion...so update Min and Max
				_Settings.Sonar2.GateMin.SetMinMaxDefaults();	//new unit conversion...so update Min and Max
			}

			//syncronizes readout controls display by simulating events as if tick mark or labels are manipulated by user
			Range_OnChange(null, null);

			//mouse cursor display readout
			if(_MouseOnSonarDisplay) {
				this.Control1.glControl_MouseMove(this.glControl1, null);
				if(bDualMode)
					this.Control2.glControl_MouseMove(this.glControl1, null);
			}

			//measurement line readout/slant range change
			this.Control1.ComputeMeasurementInfo();
			if(bDualMode)
				this.Control2.ComputeMeasurementInfo();
		}

		/// <summary>
		/// Called by the owner on close. It flushes buffered log lines and closes the file only
		/// when logging was turned on by /L.
		/// </summary>
		public void Closing() {
			if(_loggingAutoCmds) {
				_swAutoCmdsLog.Flush();
				_swAutoCmdsLog.Close();
			}
		}

		/// <summary>
		/// Control2 is frozen or unfrozen only in dual mode.
		/// </summary>
		public void FreezeDisplays(bool bFreezeIt) {
			Control1.FreezeDisplay(bFreezeIt);
			if(bDualMode)
				Control2.FreezeDisplay(bFreezeIt);
		}

		public	bool	bMeasurementLineDrawn = false;	//indicates that a line has been drawn; allow undraw command to be issued

		public	string	MeasurementInfo;
		public	string	CursorMousePositionInfo;

		/// <summary>
		/// Releasing clears measurement drawing on both panes and empties MeasurementInfo.
		/// Otherwise Control1 receives bIsMaster and Control2 its negation, so exactly one pane is
		/// master.
		/// </summary>
		public bool RequestMeasurementState(bool bIsMaster, bool bReleaseDraw) {
			if(bReleaseDraw) {
				Control1.AssignMeasurementStatus(false);
				Control2.AssignMeasurementStatus(false);

				bMeasurementLineDrawn = false;
				MeasurementInfo = "";
			} else {
				Control1.AssignMeasurementStatus(bIsMaster);
				Control2.AssignMeasurementStatus(!bIsMaster);

				bMeasurementLineDrawn = true;
			}
			return true; //we might someday check for HW availability but for now permission is always granted
		}

		/// <summary>
		/// When false, the OnChange handlers still update labels but build and send no commands.
		/// LoadSettings clears it while loading stored values and restores it afterwards.
		/// </summary>
		public bool _SendingCommands = true;

		/// <summary>
		/// Clearing the image and refilling the palette are each optional, and each reaches
		/// Control2 only in dual mode. Every call resets the AI_ImageColored flag on both panes.
		/// </summary>
		public void RecolorSonarDisplayAcousticImage(bool bRefillPalette, bool bClearImage) {
			if(bClearImage) {
				Control1.ClearAcousticImage();
				if(bDualMode)
					Control2.ClearAcousticImage();
			}

			if(bRefillPalette) {
				Control1.AI_Palette.SelectPalette(_Settings.Sonar1.AcousticImagingColorPaletteEnum);
				if(bDualMode)
					Control2.AI_Palette.SelectPalette(_Settings.Sonar1.AcousticImagingColorPaletteEnum);
			}

			Control1.AI_ImageColored = false;
			Control2.AI_ImageColored = false;
		}

		/// <summary>
		/// While robo settings are on, the gain, power and pulse buttons are disabled and their
		/// text is framed with '=' signs. Turning robo off restores plain text and enables them
		/// again.
		/// </summary>
		public void RoboSettings_NewValue(bool bValue) {
			_Settings.EnableRoboSettings(bValue);
			
			btnGain.Text = bValue ? "= Gain =" : "Gain";
			btnPower.Text = bValue ? "= Power =" : "Power";
			btnPulseLength.Text = bValue ? "= Pulse =" : "Pulse";
			
			btnGain.Enabled = btnPower.Enabled = btnPulseLength.Enabled = !bValue;
		}

		/// <summary>
		/// The flag is set on both heads. Then a profile-depth command built from head 1's
		/// parameters is sent to both sonars, and the Range button text shows the auto state.
		/// </summary>
		public void AutoRange_NewValue(bool bValue) {
			lock(Settings.lock_Sonar1_Settings)
				_Settings.Sonar1.AutoRange = bValue;
			lock(Settings.lock_Sonar2_Settings)
				_Settings.Sonar2.AutoRange = bValue;
			if(_SendingCommands) {
				//additional settings to send to TelvoLor sonar1 because depth may have changed

				BinaryCommand BC = _Settings.CreateBinaryCommand(enumBinaryCommand.SetProfileDepthCommand, enumCommandParamSource.SonarhHead1);
				_Settings.Sonar1.Send(BC.GetCmdPacket(), "Sonar 1 Command Binary - Auto");
				_Settings.Sonar2.Send(BC.GetCmdPacket(), "Sonar 2 Command Binary - Auto");
			}

			btnRange.Text = bValue ? "= Range =" : "Range";
		}

		/// <summary>
		/// After setting GatesOn on both heads, this reuses UseGates_NewValue with the current mode
		/// to resend the gate mode and refresh the button states.
		/// </summary>
		public void GatesOn_NewValue(bool bValue) {
			lock(Settings.lock_Sonar1_Settings)
				_Settings.Sonar1.GatesOn = bValue;
			lock(Settings.lock_Sonar2_Settings)
				_Settings.Sonar2.GatesOn = bValue;

			UseGates_NewValue(_Settings.Sonar1.GatesMode);
		}

		/// <summary>
		/// When UseGates changes, updates appropriate values based on new GatesMode.
		/// </summary>
		/// <param name="nValue">New UseGates value</param>
		public void UseGates_NewValue(int nValue) {
			// Sets the mode on both heads and sends a gates-on command, built from head 1, to both
			// sonars.
			lock(Settings.lock_Sonar1_Settings)
				_Settings.Sonar1.GatesMode = nValue;
			lock(Settings.lock_Sonar2_Settings)
				_Settings.Sonar2.GatesMode = nValue;
			if(_SendingCommands) {
				BinaryCommand BC = _Settings.CreateBinaryCommand(enumBinaryCommand.SetGatesOnCommand, enumCommandParamSource.SonarhHead1);
				_Settings.Sonar1.Send(BC.GetCmdPacket(), "Sonar 1 Command Binary - GatesMode");
				_Settings.Sonar2.Send(BC.GetCmdPacket(), "Sonar 2 Command Binary - GatesMode");
			}
			if(!_Settings.Sonar1.GatesModeAuto()) {	//if auto mode, top/bottom points are controlled by Sonar1's GateAuto; not by user command
				lock(Settings.lock_Sonar2_Settings) {
				_Settings.Sonar2.GateMax.Set(_Settings.Sonar1.GateMax.NewValue);
				_Settings.Sonar2.GateMin.Set(_Settings.Sonar1.GateMin.NewValue);
				_Settings.Sonar2.GateSlope.Set(_Settings.Sonar1.GateSlope.NewValue);
				}
			}
			//now based on their new value enable/diable controls on Sonar 1
			bool bGatesOn = _Settings.Sonar1.GatesOn;
			bool bOkToSend = _Settings.Sonar1.MissionModeBathyIsOn();

			// Gate buttons are enabled only when bathy mission mode is on and either gates are off
			// or gates are on but not in auto mode. Tilt uses the separate auto-slope test, so it
			// can stay enabled while min and max are disabled.
			btnDepthGateMin.Enabled = (bOkToSend && (!bGatesOn || !_Settings.Sonar1.GatesModeAuto()));
			btnDepthGateMax.Enabled = (bOkToSend && (!bGatesOn || !_Settings.Sonar1.GatesModeAuto()));
			btnGateTilt.Enabled = (bOkToSend && (!bGatesOn || !_Settings.Sonar1.GatesModeAutoSlope()));
		}

		/// <summary>
		/// Handles gate-width changes. It resyncs both heads' gate mode, which also resends it,
		/// then shows the width text on the main form's status bar.
		/// </summary>
		public void _GateWidth_OnChange(object sender, SonarControlEventArgs<int> e) {
			UseGates_NewValue(_Settings.Sonar1.GatesMode); // sync GatesMode in case recalculation of AdaptiveGate has modified it
			Parent.toolStripLblGateWidth.Text = _Settings.Sonar1.GateWidth.DisplayText;
		}

		/// <summary>
		/// Head 1's gate minimum receives the new maximum through SetMinMax. A gate-max command
		/// then goes to sonar 1 only, and only when e.SendCommand is set.
		/// </summary>
		private void _GateMax1_OnChange(object sender, SonarControlEventArgs<double> e) {
			lock(Settings.lock_Sonar1_Settings)
				_Settings.Sonar1.GateMin.SetMinMax(e.Value);
			if(_SendingCommands && e.SendCommand) {
				BinaryCommand BC = _Settings.CreateBinaryCommand(enumBinaryCommand.SetGateMaxCommand, enumCommandParamSource.SonarhHead1);
				_Settings.Sonar1.Send(BC.GetCmdPacket(), "Sonar 1 Command Binary - GateMax");
			}
		}

		/// <summary>
		/// Same as the head 1 handler, but it works on head 2's settings and sends to sonar 2 only.
		/// </summary>
		private void _GateMax2_OnChange(object sender, SonarControlEventArgs<double> e) {
			lock(Settings.lock_Sonar2_Settings)
				_Settings.Sonar2.GateMin.SetMinMax(e.Value);
			if(_SendingCommands && e.SendCommand) {
				BinaryCommand BC = _Settings.CreateBinaryCommand(enumBinaryCommand.SetGateMaxCommand, enumCommandParamSource.SonarhHead2);
				_Settings.Sonar2.Send(BC.GetCmdPacket(), "Sonar 2 Command Binary - GateMax");
			}
		}

		/// <summary>
		/// Mirror of _GateMax1_OnChange: the new minimum goes to GateMax.SetMinMax, then a gate-min
		/// command goes to sonar 1 only.
		/// </summary>
		private void _GateMin1_OnChange(object sender, SonarControlEventArgs<double> e) {
			lock(Settings.lock_Sonar1_Settings) 
				_Settings.Sonar1.GateMax.SetMinMax(e.Value);
			if(_SendingCommands && e.SendCommand) {
				BinaryCommand BC = _Settings.CreateBinaryCommand(enumBinaryCommand.SetGateMinCommand, enumCommandParamSource.SonarhHead1);
				_Settings.Sonar1.Send(BC.GetCmdPacket(), "Sonar 1 Command Binary - GateMin");
			}
		}

		private void _GateMin2_OnChange(object sender, SonarControlEventArgs<double> e) {
			lock(Settings.lock_Sonar2_Settings) 
				_Settings.Sonar2.GateMax.SetMinMax(e.Value);
			if(_SendingCommands && e.SendCommand) {
				BinaryCommand BC = _Settings.CreateBinaryCommand(enumBinaryCommand.SetGateMinCommand, enumCommandParamSource.SonarhHead2);
				_Settings.Sonar2.Send(BC.GetCmdPacket(), "Sonar 2 Command Binary - GateMin");
			}
		}

		/// <summary>
		/// Gate slope is one shared value. The label is updated, then a slope command built from
		/// head 1 is sent to both sonars.
		/// </summary>
		private void _GateSlope_OnGateSlopeChange(object sender, SonarControlEventArgs<int> e) {
			lblGateTilt.Text = e.DisplayText;
			if(_SendingCommands && e.SendCommand) {
				BinaryCommand BC = _Settings.CreateBinaryCommand(enumBinaryCommand.SetGateSlopeCommand, enumCommandParamSource.SonarhHead1);
				_Settings.Sonar1.Send(BC.GetCmdPacket(), "Sonar 1 Command Binary - GateSlope");
				_Settings.Sonar2.Send(BC.GetCmdPacket(), "Sonar 2 Command Binary - GateSlope");
			}
		}

		/// <summary>
		/// Always refreshes the range label from head 1. When e is null, as from
		/// ChangeMeasurementUnits, or sending is off, it stops there. Otherwise both panes are
		/// flagged for redraw and, if e.SendCommand is set, a total-window-length command goes to
		/// both sonars.
		/// </summary>
		public void Range_OnChange(object sender, SonarControlEventArgs<float> e) {
			lblRange.Text = _Settings.Sonar1.Range.DisplayTextInt(true);
			if(_SendingCommands && e != null) {
				if(e.SendCommand) {
					BinaryCommand BC = _Settings.CreateBinaryCommand(enumBinaryCommand.SetTotalWindowLengthCmd, enumCommandParamSource.SonarhHead1);
					_Settings.Sonar1.Send(BC.GetCmdPacket(), "Sonar 1 Command Binary - Range");
					_Settings.Sonar2.Send(BC.GetCmdPacket(), "Sonar 2 Command Binary - Range");
				}
				Control1.SetRedrawFlag(true);
				Control2.SetRedrawFlag(true);
			}
		}

		/// <summary>
		/// Brightness is sent to both sonars whenever sending is on, without checking
		/// e.SendCommand. The label is then updated, and both panes are marked uncolored without
		/// clearing the image or reloading the palette.
		/// </summary>
		private void _AcousticImagingBrightness_OnBrightnessChange(object sender, SonarControlEventArgs<int> e) {
			if(_SendingCommands) {
				BinaryCommand BC = _Settings.CreateBinaryCommand(enumBinaryCommand.SetAcousticImageSettingsCommand, enumCommandParamSource.SonarhHead1);
				_Settings.Sonar1.Send(BC.GetCmdPacket(), "Sonar 1 Command - AI Brightness");
				_Settings.Sonar2.Send(BC.GetCmdPacket(), "Sonar 2 Command - AI Brightness");
			}
			lblBrightness.Text = e.DisplayText;
			RecolorSonarDisplayAcousticImage(false, false);
		}

		/// <summary>
		/// The work is marshaled onto the control's UI thread with Invoke, which blocks the caller
		/// until the label update and send finish. Invoke throws if the control's handle does not
		/// exist yet.
		/// </summary>
		private void _Gain_OnGainChange(object sender, SonarControlEventArgs<float> e) {
			this.Invoke(new MethodInvoker(delegate {
			lblGain.Text = _Settings.Sonar1.Gain.DisplayTextInt();
			if(_SendingCommands && e.SendCommand) {
				BinaryCommand BC = _Settings.CreateBinaryCommand(enumBinaryCommand.SetGainCommand, enumCommandParamSource.SonarhHead1);
				_Settings.Sonar1.Send(BC.GetCmdPacket(), "Sonar 1 Command Binary - Gain");
				_Settings.Sonar2.Send(BC.GetCmdPacket(), "Sonar 2 Command Binary - Gain");
				}
			}));
		}

		/// <summary>
		/// Power is per head: this updates the label using head 1's model and sends only to sonar
		/// 1.
		/// </summary>
		private void _Power1_OnPowerChange(object sender, SonarControlEventArgs<float> e) {
			this.Invoke(new MethodInvoker(delegate {
			lblPower.Text = _Settings.Sonar1.Power.DisplayTextInt(_Settings.Sonar1.Model);
			if(_SendingCommands && e.SendCommand) {
				BinaryCommand BC = _Settings.CreateBinaryCommand(enumBinaryCommand.SetTransmitPowerCommand, enumCommandParamSource.SonarhHead1);
					_Settings.Sonar1.Send(BC.GetCmdPacket(), "Sonar 1 Command Binary - Power");
				}
			}));
		}

		/// <summary>
		/// Head 2's power has no label of its own; this handler only sends to sonar 2.
		/// </summary>
		private void _Power2_OnPowerChange(object sender, SonarControlEventArgs<float> e) {
			this.Invoke(new MethodInvoker(delegate {
			if(_SendingCommands && e.SendCommand) {
				BinaryCommand BC = _Settings.CreateBinaryCommand(enumBinaryCommand.SetTransmitPowerCommand, enumCommandParamSource.SonarhHead2);
					_Settings.Sonar2.Send(BC.GetCmdPacket(), "Sonar 2 Command Binary - Power");
				}
			}));
		}

		/// <summary>
		/// Stores head 1's pulse length under the current pulse-width state. Then, rather than
		/// sending one command, it resends every control command.
		/// </summary>
		private void _PulseLength_OnPulseLengthChange(object sender, SonarControlEventArgs<int> e) {
			this.Invoke(new MethodInvoker(delegate {
			lblPulseLength.Text = e.DisplayText;
				enumPulseWidthState currentPulseWidthState = _Settings.GetPulseWidthCurrentState();
				_Settings.SavePulseWidthStateValue(enumCommandParamSource.SonarhHead1, currentPulseWidthState, _Settings.Sonar1.PulseLength.Value);
			if(_SendingCommands && e.SendCommand)
				_Settings.SendAllControlCommands();
			}));
		}


		/// <summary>
		/// AutoRepeat fires repeatedly while a mouse button is held. Left steps head 1's range down
		/// and right steps it up; head 2 is then set to head 1's value so both stay equal. Any
		/// press also unchecks auto range on the main form.
		/// </summary>
		private void btnRange_AutoRepeat(object sender, AutoRepeatEventArgs e) {

			if(e.MouseButton == MouseButtons.Left) {
				lock(Settings.lock_Sonar1_Settings)
					_Settings.Sonar1.Range.Down();
				lock(Settings.lock_Sonar2_Settings)
					_Settings.Sonar2.Range.Set(_Settings.Sonar1.Range.Value);
			} 
			
			else
				if(e.MouseButton == MouseButtons.Right) {
					lock(Settings.lock_Sonar1_Settings)
						_Settings.Sonar1.Range.Up();
					lock(Settings.lock_Sonar2_Settings)
						_Settings.Sonar2.Range.Set(_Settings.Sonar1.Range.Value);
				}
			if(this.Parent.toolStripChbAutoRange.Checked)
				this.Parent.toolStripChbAutoRange.Checked = false;
		}

		/// <summary>
		/// Same pattern of left down and right up, with head 2 copying head 1. Other mouse buttons
		/// do nothing.
		/// </summary>
		private void btnGain_AutoRepeat(object sender, AutoRepeatEventArgs e) {
			if(e.MouseButton == MouseButtons.Left) {
				lock(Settings.lock_Sonar1_Settings) 
					_Settings.Sonar1.Gain.Down();
				lock(Settings.lock_Sonar2_Settings)
					_Settings.Sonar2.Gain.Set(_Settings.Sonar1.Gain.Value);
			} else if(e.MouseButton == MouseButtons.Right) {
				lock(Settings.lock_Sonar1_Settings) 
					_Settings.Sonar1.Gain.Up();
				lock(Settings.lock_Sonar2_Settings) 
					_Settings.Sonar2.Gain.Set(_Settings.Sonar1.Gain.Value);
			}
		}

		private void btnPower_AutoRepeat(object sender, AutoRepeatEventArgs e) {
			if(e.MouseButton == MouseButtons.Left) {
				// With Shift held, DownWithBrake receives false instead of true; stepping up has
				// no such variant.
				bool bShiftDown = (Control.ModifierKeys & Keys.Shift) == Keys.Shift;
				lock(Settings.lock_Sonar1_Settings) 
					_Settings.Sonar1.Power.DownWithBrake(!bShiftDown);
				lock(Settings.lock_Sonar2_Settings) 
					_Settings.Sonar2.Power.Set(_Settings.Sonar1.Power.Value);
			} else if(e.MouseButton == MouseButtons.Right) {
				lock(Settings.lock_Sonar1_Settings)
					_Settings.Sonar1.Power.Up();
				lock(Settings.lock_Sonar2_Settings) 
					_Settings.Sonar2.Power.Set(_Settings.Sonar1.Power.Value);
			}
		}

		private void btnPulseLength_AutoRepeat(object sender, AutoRepeatEventArgs e) {
			if(e.MouseButton == MouseButtons.Left) {
				lock(Settings.lock_Sonar1_Settings) 
					_Settings.Sonar1.PulseLength.Down();
				lock(Settings.lock_Sonar2_Settings) 
					_Settings.Sonar2.PulseLength.Set(_Settings.Sonar1.PulseLength.Value);
			} else if(e.MouseButton == MouseButtons.Right) {
				lock(Settings.lock_Sonar1_Settings) 
					_Settings.Sonar1.PulseLength.Up();
				lock(Settings.lock_Sonar2_Settings) 
					_Settings.Sonar2.PulseLength.Set(_Settings.Sonar1.PulseLength.Value);
			}
		}

		/// <summary>
		/// Gate steps copy head 1's NewValue into head 2, while range, gain, power, pulse,
		/// brightness and slope copy Value.
		/// </summary>
		private void btnDepthGateMin_AutoRepeat(object sender, AutoRepeatEventArgs e) {
			if(e.MouseButton == MouseButtons.Left) {
				lock(Settings.lock_Sonar1_Settings)
					_Settings.Sonar1.GateMin.Down();
				lock(Settings.lock_Sonar2_Settings) 
					_Settings.Sonar2.GateMin.Set(_Settings.Sonar1.GateMin.NewValue);
			} else if(e.MouseButton == MouseButtons.Right) {
				lock(Settings.lock_Sonar1_Settings) 
					_Settings.Sonar1.GateMin.Up();
				lock(Settings.lock_Sonar2_Settings) 
					_Settings.Sonar2.GateMin.Set(_Settings.Sonar1.GateMin.NewValue);
			}
		}

		private void btnDepthGateMax_AutoRepeat(object sender, AutoRepeatEventArgs e) {
			if(e.MouseButton == MouseButtons.Left) {
				lock(Settings.lock_Sonar1_Settings)
					_Settings.Sonar1.GateMax.Down();
				lock(Settings.lock_Sonar2_Settings) 
					_Settings.Sonar2.GateMax.Set(_Settings.Sonar1.GateMax.NewValue);
			} else if(e.MouseButton == MouseButtons.Right) {
				lock(Settings.lock_Sonar1_Settings) 
					_Settings.Sonar1.GateMax.Up();
				lock(Settings.lock_Sonar2_Settings) 
					_Settings.Sonar2.GateMax.Set(_Settings.Sonar1.GateMax.NewValue);
			}
		}

		private void btnBrightness_AutoRepeat(object sender, AutoRepeatEventArgs e) {
			if(e.MouseButton == MouseButtons.Left) {
				lock(Settings.lock_Sonar1_Settings)
					_Settings.Sonar1.AcousticImagingBrightness.Down();
				lock(Settings.lock_Sonar2_Settings) 
					_Settings.Sonar2.AcousticImagingBrightness.Set(_Settings.Sonar1.AcousticImagingBrightness.Value);
			} else if(e.MouseButton == MouseButtons.Right) {
				lock(Settings.lock_Sonar1_Settings)
					_Settings.Sonar1.AcousticImagingBrightness.Up();
				lock(Settings.lock_Sonar2_Settings) 
					_Settings.Sonar2.AcousticImagingBrightness.Set(_Settings.Sonar1.AcousticImagingBrightness.Value);
			}
		}

		private void btnGateTilt_AutoRepeat(object sender, AutoRepeatEventArgs e) {
			if(e.MouseButton == MouseButtons.Left) {
				lock(Settings.lock_Sonar1_Settings)
					_Settings.Sonar1.GateSlope.Down();
				lock(Settings.lock_Sonar2_Settings) 
					_Settings.Sonar2.GateSlope.Set(_Settings.Sonar1.GateSlope.Value);
			} else if(e.MouseButton == MouseButtons.Right) {
				lock(Settings.lock_Sonar1_Settings) 
					_Settings.Sonar1.GateSlope.Up();
				lock(Settings.lock_Sonar2_Settings) 
					_Settings.Sonar2.GateSlope.Set(_Settings.Sonar1.GateSlope.Value);
			}
		}

		/// <summary>
		/// Caches the current culture's number format. It is called from the constructor and again
		/// on each LoadSettings.
		/// </summary>
		private void UpdateCultureVariables() {
			_nfi_cc = CultureInfo.CurrentCulture.NumberFormat;
		}

		/// <summary>
		/// Can be called more than once. Send and receive sockets are reopened, each handler is
		/// removed before it is added so none is attached twice, and the timers are restarted.
		/// </summary>
		public void LoadSettings(Settings settings) {

			UpdateCultureVariables();

			_Settings = settings;
			Initialize();

			// The send sockets for both sonars and both simulators are recreated unconditionally.
			MakeConnections(true);

			//detach handlers
			_Settings.Sonar1.Range.OnChange -= new SonarControlBase<float>.OnChangeDelegate(Range_OnChange);
			_Settings.Sonar1.Gain.OnChange -= new SonarControlBase<float>.OnChangeDelegate(_Gain_OnGainChange);
			_Settings.Sonar1.PulseLength.OnChange -= new SonarControlBase<int>.OnChangeDelegate(_PulseLength_OnPulseLengthChange);
			_Settings.Sonar1.AcousticImagingBrightness.OnChange -= new SonarControlBase<int>.OnChangeDelegate(_AcousticImagingBrightness_OnBrightnessChange);
			_Settings.Sonar1.GateSlope.OnChange -= new SonarControlBase<int>.OnChangeDelegate(_GateSlope_OnGateSlopeChange);
			_Settings.Sonar1.GateWidth.OnChange -= new SonarControlBase<int>.OnChangeDelegate(_GateWidth_OnChange);
			_Settings.Sonar1.GateMax.OnChange -= new SonarControlBase<double>.OnChangeDelegate(_GateMax1_OnChange);
			_Settings.Sonar1.GateMin.OnChange -= new SonarControlBase<double>.OnChangeDelegate(_GateMin1_OnChange);
			_Settings.Sonar1.Power.OnChange -= new SonarControlBase<float>.OnChangeDelegate(_Power1_OnPowerChange);
			_Settings.Sonar2.GateMax.OnChange -= new SonarControlBase<double>.OnChangeDelegate(_GateMax2_OnChange);
			_Settings.Sonar2.GateMin.OnChange -= new SonarControlBase<double>.OnChangeDelegate(_GateMin2_OnChange);
			_Settings.Sonar2.Power.OnChange -= new SonarControlBase<float>.OnChangeDelegate(_Power2_OnPowerChange);
			_Settings.Sonar1.OnReceive -= new OnReceiveDelegate(Sonar1_OnReceive);
			_Settings.Sonar2.OnReceive -= new OnReceiveDelegate(Sonar2_OnReceive);

			//attach handlers
			_Settings.Sonar1.Range.OnChange += new SonarControlBase<float>.OnChangeDelegate(Range_OnChange);
			_Settings.Sonar1.Gain.OnChange += new SonarControlBase<float>.OnChangeDelegate(_Gain_OnGainChange);
			_Settings.Sonar1.PulseLength.OnChange += new SonarControlBase<int>.OnChangeDelegate(_PulseLength_OnPulseLengthChange);
			_Settings.Sonar1.AcousticImagingBrightness.OnChange += new SonarControlBase<int>.OnChangeDelegate(_AcousticImagingBrightness_OnBrightnessChange);
			_Settings.Sonar1.GateSlope.OnChange += new SonarControlBase<int>.OnChangeDelegate(_GateSlope_OnGateSlopeChange);
			_Settings.Sonar1.GateWidth.OnChange += new SonarControlBase<int>.OnChangeDelegate(_GateWidth_OnChange);
			_Settings.Sonar1.GateMax.OnChange += new SonarControlBase<double>.OnChangeDelegate(_GateMax1_OnChange);
			_Settings.Sonar1.GateMin.OnChange += new SonarControlBase<double>.OnChangeDelegate(_GateMin1_OnChange);
			_Settings.Sonar1.Power.OnChange += new SonarControlBase<float>.OnChangeDelegate(_Power1_OnPowerChange);
			_Settings.Sonar2.GateMax.OnChange += new SonarControlBase<double>.OnChangeDelegate(_GateMax2_OnChange);
			_Settings.Sonar2.GateMin.OnChange += new SonarControlBase<double>.OnChangeDelegate(_GateMin2_OnChange);
			_Settings.Sonar2.Power.OnChange += new SonarControlBase<float>.OnChangeDelegate(_Power2_OnPowerChange);
			_Settings.Sonar1.OnReceive += new OnReceiveDelegate(Sonar1_OnReceive);
			_Settings.Sonar2.OnReceive += new OnReceiveDelegate(Sonar2_OnReceive);

			// Receive sockets are reopened on any local address, at each GUI port plus the bathy
			// offset. This step is skipped when sending is off.
			if(_SendingCommands) {
			_Settings.Sonar1.CloseReceive();
			_Settings.Sonar1.InitializeReceive(IPAddress.Any, _Settings.NetworkSettings.Gui1_Port + global::TelvoLor.Properties.Settings.Default.UDP_Port_Offset_Bathy);
			_Settings.Sonar2.CloseReceive();
			_Settings.Sonar2.InitializeReceive(IPAddress.Any, _Settings.NetworkSettings.Gui2_Port + global::TelvoLor.Properties.Settings.Default.UDP_Port_Offset_Bathy);
			}

			// Sending is suppressed while stored values are applied. Each Set can raise one of the
			// OnChange handlers above, which would otherwise send a command per value.
			bool originalSendingCmdsValue = _SendingCommands;
			_SendingCommands = false;

			lock(Settings.lock_Sonar1_Settings) {
				_Settings.Sonar1.Range.SetArray(settings.Sonar1.Range.SettingsOnly_Position);	//control min and max but no max limiting for AUTO!
				_Settings.Sonar1.PulseLength.Set(settings.Sonar1.PulseLength.SettingsOnly_Value);
				_Settings.Sonar1.Gain.Set(settings.Sonar1.Gain.SettingsOnly_Value);
				_Settings.Sonar1.Gain.SetArray(settings.Sonar1.Gain.SettingsOnly_Position);
				_Settings.Sonar1.Power.SetArray(settings.Sonar1.Power.SettingsOnly_Position);
			}
			lock(Settings.lock_Sonar2_Settings) {
				_Settings.Sonar2.Range.SetArray(settings.Sonar2.Range.SettingsOnly_Position);	//control min and max but no max limiting for AUTO!
				_Settings.Sonar2.PulseLength.Set(settings.Sonar2.PulseLength.SettingsOnly_Value);
				_Settings.Sonar2.Gain.Set(settings.Sonar2.Gain.SettingsOnly_Value);
				_Settings.Sonar2.Gain.SetArray(settings.Sonar2.Gain.SettingsOnly_Position);
				_Settings.Sonar2.Power.SetArray(settings.Sonar2.Power.SettingsOnly_Position);
			}
			//before loading positions make sure proper units are installed
			lock(Settings.lock_Sonar1_Settings) 
				_Settings.Sonar1.Range.SetUnits(_Settings.DisplaySettings.Units == enumDisplayUnits.DisplayMeters ? true : false);
			lock(Settings.lock_Sonar2_Settings) 
				_Settings.Sonar2.Range.SetUnits(_Settings.DisplaySettings.Units == enumDisplayUnits.DisplayMeters ? true : false);

			lock(Settings.lock_Sonar1_Settings) {
				_Settings.Sonar1.AcousticImagingBrightness.Set(settings.Sonar1.AcousticImagingBrightness.SettingsOnly_Value);
				_Settings.Sonar1.AcousticImagingBrightness.SetArray(settings.Sonar1.AcousticImagingBrightness.SettingsOnly_Position);
			}
			lock(Settings.lock_Sonar2_Settings) {
				_Settings.Sonar2.AcousticImagingBrightness.Set(settings.Sonar1.AcousticImagingBrightness.SettingsOnly_Value);
				_Settings.Sonar2.AcousticImagingBrightness.SetArray(settings.Sonar1.AcousticImagingBrightness.SettingsOnly_Position);
			}
			lock(Settings.lock_Sonar1_Settings) {
				_Settings.Sonar1.GateMax.Set(settings.Sonar1.GateMax.SettingsOnly_Value);
				_Settings.Sonar1.GateMax.SetArray(settings.Sonar1.GateMax.SettingsOnly_Position);
				_Settings.Sonar1.GateMin.Set(settings.Sonar1.GateMin.SettingsOnly_Value);
				_Settings.Sonar1.GateMin.SetArray(settings.Sonar1.GateMin.SettingsOnly_Position);
			}
			lock(Settings.lock_Sonar2_Settings) {
				_Settings.Sonar2.GateMax.Set(settings.Sonar2.GateMax.SettingsOnly_Value);
				_Settings.Sonar2.GateMax.SetArray(settings.Sonar2.GateMax.SettingsOnly_Position);
				_Settings.Sonar2.GateMin.Set(settings.Sonar2.GateMin.SettingsOnly_Value);
				_Settings.Sonar2.GateMin.SetArray(settings.Sonar2.GateMin.SettingsOnly_Position);
			}
			lock(Settings.lock_Sonar1_Settings) {
				_Settings.Sonar1.GateSlope.Set(settings.Sonar1.GateSlope.SettingsOnly_Value);
				_Settings.Sonar1.GateSlope.SetArray(settings.Sonar1.GateSlope.SettingsOnly_Position);
			}
			lock(Settings.lock_Sonar2_Settings) {
				_Settings.Sonar2.GateSlope.Set(settings.Sonar1.GateSlope.SettingsOnly_Value);
				_Settings.Sonar2.GateSlope.SetArray(settings.Sonar1.GateSlope.SettingsOnly_Position);
			}
			lock(Settings.lock_Sonar1_Settings) {
				_Settings.Sonar1.Intensity.Set(settings.Sonar1.Intensity.SettingsOnly_Value);
				_Settings.Sonar1.Intensity.SetArray(settings.Sonar1.Intensity.SettingsOnly_Position);
				_Settings.Sonar1.Zoom.Set(settings.Sonar1.Zoom.SettingsOnly_Value);
				_Settings.Sonar1.Zoom.SetArray(settings.Sonar1.Zoom.SettingsOnly_Position);
				_Settings.Sonar1.Freeze.Set(settings.Sonar1.Freeze.SettingsOnly_Value);
				_Settings.Sonar1.Freeze.SetArray(settings.Sonar1.Freeze.SettingsOnly_Position);
				_Settings.Sonar1.GateWidth.Set(settings.Sonar1.GateWidth.SettingsOnly_Value);
				_Settings.Sonar1.GateWidth.SetArray(settings.Sonar1.GateWidth.SettingsOnly_Position);
			}

			_SendingCommands = originalSendingCmdsValue;
			// Determine whether gates are on, in-bounds, and in the right mode to
			// enable the gate range and gate tilt buttons
			bool bGatesOn = _Settings.Sonar1.GatesOn;
			bool bOkToSend = _Settings.Sonar1.MissionModeBathyIsOn();

			//if off then enable, on the other hand if on then see if in auto mode or not too to determine enable
			btnDepthGateMin.Enabled = (bOkToSend && (!bGatesOn || !_Settings.Sonar1.GatesModeAuto()));
			btnDepthGateMax.Enabled = (bOkToSend && (!bGatesOn || !_Settings.Sonar1.GatesModeAuto()));
			btnGateTilt.Enabled = (bOkToSend && (!bGatesOn || !_Settings.Sonar1.GatesModeAutoSlope()));

			//must turn off event handler to avoid multiple additions of same eventhandler(may occur on program restarts)
			_onControl1Load -= new OnLoadDelegate(Control1.glControl_Load);
			_onControl1Load -= new OnLoadDelegate(Control2.glControl_Load);

			// Control1 always handles the GL load. Control2 is subscribed and initialized only in
			// dual mode, sharing glControl1 with Control1.
			_onControl1Load += new OnLoadDelegate(Control1.glControl_Load);
			bDualMode = _Settings.Sonar1.DualHeadModeEnabled();
			Control1.Initialize(this, glControl1, true, bDualMode == false, _Settings.Sonar1, _Settings, true);
			if(bDualMode) {
				_onControl1Load += new OnLoadDelegate(Control2.glControl_Load);
				Control2.Initialize(this, glControl1, false, false, _Settings.Sonar2, _Settings, true);
			}

			// Stopping first removes the tick handler, so Start's += does not add a second one on
			// a repeated load. The resend timer guards itself by checking Enabled.
			RedrawTimer_Stop();
			RedrawTimer_Start();
			ResendTimer_Start();

			// A resize pass computes the pane rectangles for the current mode and passes them to
			// the panes just initialized.
			FrmSonarDisplay_Resize(null, null);
			OpenRemoteReceive();


			// Acoustic imaging follows head 1's flag. In dual mode, head 2 is switched on to match
			// and started on the second GUI port.
			if(_Settings.Sonar1.AcousticImagingOn) {
				_Settings.Sonar1.AcousticImage.Start(_Settings.NetworkSettings.Gui1_Port);
				if(bDualMode) {
					lock(Settings.lock_Sonar2_Settings) {
						_Settings.Sonar2.AcousticImagingOn = true;
					}
					_Settings.Sonar2.AcousticImage.Start(_Settings.NetworkSettings.Gui2_Port);
				}
			}
			
		}
		/// <summary>
		/// Attaches tooltips to the first label column and blanks the main form's mouse, time and
		/// ruler status labels. It uses only _Parent, so it can run from the constructor before any
		/// settings exist.
		/// </summary>
		private void Initialize() {

			//tool tips need location and text
			new ToolTip();
			ToolTip t2 = new ToolTip();
			t2.SetToolTip(lblGatesMin, "Gates");
			ToolTip t3 = new ToolTip();
			t3.SetToolTip(lblRotation, "Rotation");
			ToolTip t4 = new ToolTip();
			t4.SetToolTip(lblWidth, "Width");
			ToolTip t5 = new ToolTip();
			t5.SetToolTip(lblDepth, "Depth");
			ToolTip t6 = new ToolTip();
			t6.SetToolTip(lblPingRate, "Ping Rate");
			ToolTip t7 = new ToolTip();
			t7.SetToolTip(lblSoundVelocity, "Sound Velocity");
			ToolTip t8 = new ToolTip();
			t8.SetToolTip(lblFreq, "Frequency");



			_Parent.toolStripStatusLabel_MousePosition.Text = "";
			_Parent.toolStripStatusLabel_Time.Text = "";
			_Parent.toolStripStatusLabel_Ruler.Text = "";
		}

		/// <summary>
		/// Each of the four send channels is reopened when its last open failed or when
		/// bForceRemake is set. A port of 0 skips that channel, and the send port is the configured
		/// port plus the control offset. Any exception is swallowed, so one bad address does not
		/// stop the other channels.
		/// </summary>
		public void MakeConnections(bool bForceRemake) {
			if(!_Settings.Sonar1.OpenSucceeded() || bForceRemake) {
				try {
					if(_Settings.NetworkSettings.Sonar1_Port != 0)
						_Settings.Sonar1.InitializeSend(Utilities.TryParse(_Settings.NetworkSettings.Sonar1_IP), _Settings.NetworkSettings.Sonar1_Port + global::TelvoLor.Properties.Settings.Default.UDP_Port_Offset_Control); // Local port
				}
				catch { }
			}
			
			if(!_Settings.Sonar2.OpenSucceeded() || bForceRemake) {
				try {
					if(_Settings.NetworkSettings.Sonar2_Port != 0)
						_Settings.Sonar2.InitializeSend(Utilities.TryParse(_Settings.NetworkSettings.Sonar2_IP), _Settings.NetworkSettings.Sonar2_Port + global::TelvoLor.Properties.Settings.Default.UDP_Port_Offset_Control); // Local port
				}
				catch { }
			}

			if(!_Settings.Sim1.OpenSucceeded() || bForceRemake) {
				try {
					if(_Settings.NetworkSettings.Sim1_Port != 0)
						_Settings.Sim1.InitializeSend(Utilities.TryParse(_Settings.NetworkSettings.Sim1_IP), _Settings.NetworkSettings.Sim1_Port + global::TelvoLor.Properties.Settings.Default.UDP_Port_Offset_Control);
				}
				catch { }
			}

			if(!_Settings.Sim2.OpenSucceeded() || bForceRemake) {
				try {
					if(_Settings.NetworkSettings.Sim2_Port != 0)
						_Settings.Sim2.InitializeSend(Utilities.TryParse(_Settings.NetworkSettings.Sim2_IP), _Settings.NetworkSettings.Sim2_Port + global::TelvoLor.Properties.Settings.Default.UDP_Port_Offset_Control);
				}
				catch { }
			}
		}

		/// <summary>
		/// Packets received on sonar 1's socket go to the left pane, and sonar 2's to the right
		/// pane.
		/// </summary>
		private void Sonar1_OnReceive(object sender, PacketEventArgs e) {
			Control1.OnReceive(sender, e);
		}

		private void Sonar2_OnReceive(object sender, PacketEventArgs e) {
			Control2.OnReceive(sender, e);
		}

		//calls MakeConnections() to ensure sendSocket is OK and resends the commands
		System.Windows.Forms.Timer timerResendCmds_Sonar1 = new System.Windows.Forms.Timer();
		/// <summary>
		/// Ticks every 2000 ms. The Enabled check keeps repeated calls from attaching the tick
		/// handler a second time.
		/// </summary>
		public void ResendTimer_Start() {
			if(!timerResendCmds_Sonar1.Enabled) {
				timerResendCmds_Sonar1.Tick += new EventHandler(ResendTimer_Ticked);
				timerResendCmds_Sonar1.Interval = 2000;
				timerResendCmds_Sonar1.Enabled = true;
				timerResendCmds_Sonar1.Start();
			}
		}
		public void ResendTimer_Stop() {
			timerResendCmds_Sonar1.Stop();
			timerResendCmds_Sonar1.Enabled = false;
			timerResendCmds_Sonar1.Tick -= new EventHandler(ResendTimer_Ticked);
		}
		//re-send all previous bathy commands in case the server reboot or has droped packets
		private void ResendTimer_Ticked(object Sender, EventArgs e)
		{
			this.MakeConnections(false);
			
			// When SendConfigCommands(false) returns true, the full resend is delayed by a
			// one-shot 30 ms timer that stops itself on its first tick. Otherwise all control
			// commands are resent at once.
			if(_Settings.SendConfigCommands(false)) {
				System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
				t.Interval = 30;
				t.Tick += new EventHandler(
					delegate(object o, EventArgs args) {
						t.Stop();
						this.MakeConnections(true);	//force a regeneration of send socket after delay to force sonar to sense broadcast so it will reply on correct port
						this._Settings.SendAllControlCommands();
					}
				);
				t.Start();
			} else
				_Settings.SendAllControlCommands();
		}

		//timer that redraws sonar image when a new ping comes in
		System.Windows.Forms.Timer timerRedrawSonar = new System.Windows.Forms.Timer();
		/// <summary>
		/// Each call adds a tick handler, so a call must follow RedrawTimer_Stop or frames are
		/// handled twice per tick.
		/// </summary>
		public void RedrawTimer_Start()
		{
			timerRedrawSonar.Tick += new EventHandler(RedrawTimer_Ticked);
			timerRedrawSonar.Interval = 10;
			timerRedrawSonar.Enabled = true;
			timerRedrawSonar.Start();
			stopwatchRedraw.Start();
		}
		public void RedrawTimer_Stop()
		{
			//***3/10/09 - MUST STOP THE TIMER before making changes to Range, Power, etc.(or deadlock)***
			timerRedrawSonar.Stop();
			timerRedrawSonar.Enabled = false;
			timerRedrawSonar.Tick -= new EventHandler(RedrawTimer_Ticked);
			stopwatchRedraw.Stop();
		}
		/// <summary>
		/// Measures time since the last rendered frame; it is reset only after a redraw.
		/// </summary>
		Stopwatch stopwatchRedraw = new Stopwatch();
		private void RedrawTimer_Ticked(object Sender, EventArgs e)
		{
			// Remote commands are handled here on the UI thread, one per tick, before rendering,
			// so network-driven settings changes do not overlap a frame.
			if (bGotRemoteCmd)
				ParseRemoteCommand();

			// Each pane's redraw flag is read here and reset to false, so only new changes request
			// the next frame.
			bool redraw1 = Control1.TestAndSetRedrawFlag(false);
			bool redraw2 = false;
			if(bDualMode)
				redraw2 = Control2.TestAndSetRedrawFlag(false);

			// With no new data, the 10 ms ticks skip drawing until more than 200 ms have passed,
			// so readouts still refresh about five times a second.
			if(stopwatchRedraw.ElapsedMilliseconds > 200) {	//redraw values even if no update from sonar within this time regardless of redraw state
				redraw1 = true;
				if(bDualMode)
					redraw2 = true;
			}

			if(redraw1 || redraw2) {

			// The shared GL context is made current and cleared once, and both panes draw into it
			// before a single buffer swap.
			glControl1.MakeCurrent();
				OpenTK.Graphics.OpenGL.GL.Clear(OpenTK.Graphics.OpenGL.ClearBufferMask.ColorBufferBit | OpenTK.Graphics.OpenGL.ClearBufferMask.DepthBufferBit);
				
				Control1.Render(redraw1);
				if(bDualMode)
					Control2.Render(redraw2);
				
			try {
				glControl1.SwapBuffers();
			} catch { /* Problem when Ctrl-Alt-F4 */ }

			if(UpdateSaturationMonitor != null) {
					BinaryBathyPacket ptrDrawnItem = Control1.GetCurrentBathyDrawPktPtr();
				UpdateSaturationMonitor((ptrDrawnItem == null) ? null : ptrDrawnItem.pktBinaryBathy);
			}
			if(bDualMode && UpdateSaturationMonitor2 != null) {
					BinaryBathyPacket ptrDrawnItem = Control2.GetCurrentBathyDrawPktPtr();
				UpdateSaturationMonitor2((ptrDrawnItem == null) ? null : ptrDrawnItem.pktBinaryBathy);
			}

			// The stopwatch restarts only after a frame is drawn, so the 200 ms limit counts from
			// the last frame.
			stopwatchRedraw.Reset();
			stopwatchRedraw.Start();
			}
		}

		/// <summary>
		/// Listens for remote-control UDP packets. Received packets are queued under
		/// _lockRemoteCommands and drained by the redraw timer.
		/// </summary>
		CommunicationManager _RemoteReceiveMgr = new CommunicationManager();

		private ArrayList _RemoteCommands = new ArrayList();
		private readonly Object _lockRemoteCommands = new Object();

		private void OpenRemoteReceive() {

			// Queued commands from a previous load are dropped. The socket is reopened on GUI port
			// 1 plus the remote-control offset, and the handler is removed before it is added so
			// repeated loads attach it once.
			_RemoteCommands.Clear();

			_RemoteReceiveMgr.Close();
			_RemoteReceiveMgr.Open(IPAddress.Any, _Settings.NetworkSettings.Gui1_Port + global::TelvoLor.Properties.Settings.Default.UDP_Port_Offset_RemoteControl, true);
			_RemoteReceiveMgr.OnReceive -= new OnReceiveDelegate(_RemoteReceiveMgr_OnReceive);
			_RemoteReceiveMgr.OnReceive += new OnReceiveDelegate(_RemoteReceiveMgr_OnReceive);
		}

		private void AddRemoteCommand(byte[] bytes) {

			// Packets of any length other than one command packet are dropped silently.
			if(bytes.Length != BinaryCommand.sizeofBinaryCommandPacket)
				return;

			byte[] cmdRemote;
			lock(_lockRemoteCommands) {
				//***must create new byte[] because undelying storage of bytes will be reused won't it?
				cmdRemote = new byte[BinaryCommand.sizeofBinaryCommandPacket];
				Buffer.BlockCopy(bytes, 0, cmdRemote, 0, bytes.Length);

				_RemoteCommands.Add(cmdRemote);						
				bGotRemoteCmd = true;
			}
		}

		/// <summary>
		/// Takes the oldest queued command first. The flag is cleared only by a call that finds the
		/// queue empty, so after the last command is taken, the next tick makes one empty call that
		/// resets it.
		/// </summary>
		private bool RemoveRemoteCommand(out byte[] cmdRemote) {
			cmdRemote = null;

			lock(_lockRemoteCommands) {
				if(_RemoteCommands.Count > 0) 
				{
					cmdRemote = (byte[])_RemoteCommands[0];
					_RemoteCommands.RemoveAt(0);
					return true;
				}
				bGotRemoteCmd = _RemoteCommands.Count > 0;
			}	//lock(_lockRemoteCommands)
			return false;
		}

		private void _RemoteReceiveMgr_OnReceive(object sender, PacketEventArgs e) {
			AddRemoteCommand(e.Bytes);
		}

		/// <summary>
		/// Parses one queued packet into a four-character ID and a 32-bit union value. Packets that
		/// fail parsing or map to no known command are ignored, as are known commands with no case
		/// below.
		/// </summary>
		private void ParseRemoteCommand() {
			byte[] cmdRemote;
			if(!RemoveRemoteCommand(out cmdRemote))
				return;

			enumBinaryCommand BC;
			string fourCharCmdID;
			unionType32 value;
			if(BinaryCommand.ParseCommand(cmdRemote, out fourCharCmdID, out value) && BinaryCommand.StringToCommand(fourCharCmdID, out BC)) {
				switch(BC) {
					/* absorption */
					case enumBinaryCommand.AbsorptionCommand:
						// Absorption is bracketed by Settings, truncated to int, and applied to
						// head 1 only.
						value.f32 = Settings.BracketAbsorption(value.f32);
						_Settings.Sonar1.Absorption.Set((int)value.f32);
						break;

					/* equivalent of toolStripSldrGain */
					case enumBinaryCommand.SetGainCommand:
						// Ignored while robo settings are on. Otherwise the value is clamped to
						// the Globals limits and set on both heads. The gain handler is then
						// called directly with SendCommand true, so the label updates and both
						// sonars are told.
						if(!_Settings.Sonar1.Robo) {
							if(value.f32 > Globals.GainMax) {
								value.f32 = Globals.GainMax;
							}
							if(value.f32 < Globals.GainMin) {
								value.f32 = Globals.GainMin;
							}

							lock(Settings.lock_Sonar1_Settings) 
								_Settings.Sonar1.Gain.Set(value.f32);
							lock(Settings.lock_Sonar2_Settings) 
								_Settings.Sonar2.Gain.Set(value.f32);
							
							//change sliders if some portal buddy has changed the text according to legit range
							this._Gain_OnGainChange(null, new SonarControlEventArgs<float>(_Settings.Sonar1.Gain.Value, _Settings.Sonar1.Gain.DisplayText, true));
						}
						break;

					/* equivalent of toolStripSldrBlankA */
					case enumBinaryCommand.SetGateMaxCommand:
						// Gate max and min are accepted only when gates are not in auto mode. Each
						// head's handler then forwards to its own sonar, both using head 1's
						// value.
						if(!_Settings.Sonar1.GatesModeAuto()) {
						lock(Settings.lock_Sonar1_Settings) 
							_Settings.Sonar1.GateMax.Set(value.f32);
						lock(Settings.lock_Sonar2_Settings) 
							_Settings.Sonar2.GateMax.Set(value.f32);
							_GateMax1_OnChange(null, new SonarControlEventArgs<double>(_Settings.Sonar1.GateMax.Value, _Settings.Sonar1.GateMax.DisplayText, true));
							_GateMax2_OnChange(null, new SonarControlEventArgs<double>(_Settings.Sonar1.GateMax.Value, _Settings.Sonar1.GateMax.DisplayText, true));
						}
						break;

					/* equivalent of toolStripSldrGateMin */
					case enumBinaryCommand.SetGateMinCommand:
						if(!_Settings.Sonar1.GatesModeAuto()) {
						lock(Settings.lock_Sonar1_Settings) 
							_Settings.Sonar1.GateMin.Set(value.f32);
						lock(Settings.lock_Sonar2_Settings) 
							_Settings.Sonar2.GateMin.Set(value.f32);
											_GateMin1_OnChange(null, new SonarControlEventArgs<double>(_Settings.Sonar1.GateMin.Value, _Settings.Sonar1.GateMin.DisplayText, true));
											_GateMin2_OnChange(null, new SonarControlEventArgs<double>(_Settings.Sonar1.GateMin.Value, _Settings.Sonar1.GateMin.DisplayText, true));
						}
						break;

					/* equivalent of toolStripSldrGateSlope */
					case enumBinaryCommand.SetGateSlopeCommand:
						if(!_Settings.Sonar1.GatesModeAutoSlope()) {
							// Rounds half away from zero before truncating: 2.6 becomes 3.1 and
							// then 3, -2.6 becomes -3.1 and then -3, and 2.5 becomes 3.
							float offset= value.f32 < 0 ? -0.5f : 0.5f;
							lock(Settings.lock_Sonar1_Settings) 
								_Settings.Sonar1.GateSlope.Set((int)(value.f32 + offset));
							lock(Settings.lock_Sonar2_Settings) 
								_Settings.Sonar2.GateSlope.Set((int)(value.f32 + offset));
							_GateSlope_OnGateSlopeChange(null, new SonarControlEventArgs<int>(_Settings.Sonar1.GateSlope.Value, _Settings.Sonar1.GateSlope.DisplayText, true));
						}
						break;

					/* passed straight on to sonar 1 */
					case enumBinaryCommand.PassThroughCommand:
						// The 32-bit value is repacked into a new pass-through command and sent to
						// sonar 1 through the main form's settings, without changing local state.
						BinaryCommand cmdForward = new BinaryCommand(enumBinaryCommand.PassThroughCommand, value.u32);
						Parent.Settings.Sonar1.Send(cmdForward.GetCmdPacket());
						break;

					/* equivalent of toolStripSldrPower */
					case enumBinaryCommand.SetTransmitPowerCommand:
					{
						// Same robo guard and Globals clamp as gain. Each head's power handler
						// then sends to its own sonar.
						if(!_Settings.Sonar1.Robo) {
							if(value.f32 > Globals.PowerMax) {
								value.f32 = Globals.PowerMax;
							}
							if(value.f32 < Globals.PowerMin) {
								value.f32 = Globals.PowerMin;
							}

							lock(Settings.lock_Sonar1_Settings) 
								_Settings.Sonar1.Power.Set(value.f32);
							lock(Settings.lock_Sonar2_Settings) 
								_Settings.Sonar2.Power.Set(value.f32);
							_Power1_OnPowerChange(null, new SonarControlEventArgs<float>(_Settings.Sonar1.Power.Value, _Settings.Sonar1.Power.DisplayText, true));	//direct change from PC control or portal buddy
							_Power2_OnPowerChange(null, new SonarControlEventArgs<float>(_Settings.Sonar2.Power.Value, _Settings.Sonar2.Power.DisplayText, true));
						}
					}
					break;

					/* equivalent of toolStripSldrPulseWidth */
					case enumBinaryCommand.pulseWidthSetting:
						// Pulse length has no robo guard here. It is clamped to limits from
						// Settings, truncated to int, and its handler resends every control
						// command.
						float ctrlValueMax_PulseLength = _Settings.ControlValueMax_PulseLength();
						float ctrlValueMin_PulseLength = _Settings.ControlValueMin_PulseLength();
						if(value.f32 > ctrlValueMax_PulseLength) {
							value.f32 = ctrlValueMax_PulseLength;
						}
						if(value.f32 < ctrlValueMin_PulseLength) {
							value.f32 = ctrlValueMin_PulseLength;
						}

						lock(Settings.lock_Sonar1_Settings) 
							_Settings.Sonar1.PulseLength.Set((int)value.f32);
						lock(Settings.lock_Sonar2_Settings) 
							_Settings.Sonar2.PulseLength.Set((int)value.f32);
											_PulseLength_OnPulseLengthChange(null, new SonarControlEventArgs<int>(_Settings.Sonar1.PulseLength.Value, _Settings.Sonar1.PulseLength.DisplayText, true));
						break;

					/* equivalent of toolStripSldrWindow */
					case enumBinaryCommand.SetTotalWindowLengthCmd:
						// Range is ignored while auto range is on. Otherwise a value outside
						// Globals.RangeMin to RangeMax is clamped to the nearer limit before both
						// heads are set.
						if(!_Settings.Sonar1.AutoRange) {
							if(value.f32 > Globals.RangeMax) {
								value.f32 = Globals.RangeMax;
							}
							if(value.f32 < Globals.RangeMin) {
								value.f32 = Globals.RangeMin;
							}

							lock(Settings.lock_Sonar1_Settings) 
								_Settings.Sonar1.Range.Set(value.f32);
							lock(Settings.lock_Sonar2_Settings) 
								_Settings.Sonar2.Range.Set(value.f32);
							Range_OnChange(null, new SonarControlEventArgs<float>(_Settings.Sonar1.Range.Value, _Settings.Sonar1.Range.DisplayText, true));
						}
						break;

					// Sector coverage and rotation go straight to the panes, reaching Control2
					// only in dual mode.
					case enumBinaryCommand.sectorCoverage:
						Control1._SectorCoverage_OnChange(value.f32);
						if(bDualMode)
							Control2._SectorCoverage_OnChange(value.f32);
						break;
					case enumBinaryCommand.sectorRotate:
						Control1._SectorRotate_OnChange(value.f32);
						if(bDualMode)
							Control2._SectorRotate_OnChange(value.f32);
						break;

					/* spreading */
					case enumBinaryCommand.SpreadingCommand:
						// Spreading follows the same path as absorption: bracketed, truncated and
						// set on head 1 only.
						value.f32 = Settings.BracketSpreading(value.f32);
						lock(Settings.lock_Sonar1_Settings)
							_Settings.Sonar1.Spreading.Set((int)value.f32);
						break;

					/* CM4 Ping On/Off Commands */
					case enumBinaryCommand.WaterColumn1EnableCommand:
						// Any nonzero value enables the water column for that channel, and zero
						// disables it.
						Parent.ChangeWaterColumnEnable(1, value.u32 == 0 ? false : true);
						break;

					case enumBinaryCommand.WaterColumn2EnableCommand:
						Parent.ChangeWaterColumnEnable(2, value.u32 == 0 ? false : true);
						break;

				}	//end switch command
			}
		}

		/// <summary>
		/// Set when a remote command is queued and cleared by RemoveRemoteCommand once it finds the
		/// queue empty; checked on every redraw tick.
		/// </summary>
		public bool bGotRemoteCmd;

		/// <summary>
		/// Resets sector rotation to zero on the panes in use.
		/// </summary>
		public void ResetSectorRotate() {
			
			Control1._SectorRotate_OnChange(0);
			if(bDualMode)
				Control2._SectorRotate_OnChange(0);
		}


		//***Turn OFF when creating RELEASED version...or might crash***
		StreamWriter _swAutoCmdsLog;
		/// <summary>
		/// Logging is enabled by /L in the constructor. The writer exists only when logging is on,
		/// so WriteToAutoCmdsLogFile may be called only then.
		/// </summary>
		string _filenameAutoCmds = "";

		public void WriteToAutoCmdsLogFile(uint seconds, uint nanoseconds, int pingnum, 
			double range, double power, double gain, 
			double gatemin, double gatemax, double gateslope) {

			// Converts seconds since 1970 to a clock time. The fraction is nanoseconds / 1000
			// written with six digits, so 123456789 ns gives 123456.789, formatted as 123457. Only
			// gate slope uses en-US formatting with one decimal; the other numbers use default
			// formatting.
			DateTime dtBase = new DateTime(1970, 1, 1, 0, 0, 0);	//UTC baseline is 1/1/1970
			dtBase = dtBase.AddSeconds(seconds);
			string strLogEntry = String.Format("{0},{1},{2},{3},{4},{5},{6},{7}",
				dtBase.ToString("HH:mm:ss.") + ((double)nanoseconds / 1000.0).ToString("000000"),
				pingnum, range, power, gain, gatemin, gatemax, gateslope.ToString("0.0", _nfi_en) );
			_swAutoCmdsLog.WriteLine(strLogEntry);
		} 

		public bool _loggingAutoCmds = false;

		/// <summary>
		/// _nfi_cc follows the user's culture and is refreshed by UpdateCultureVariables, while
		/// _nfi_en fixes en-US formatting for log output.
		/// </summary>
		NumberFormatInfo _nfi_cc = System.Globalization.CultureInfo.CurrentCulture.NumberFormat;
		NumberFormatInfo _nfi_en = new System.Globalization.CultureInfo("en-US").NumberFormat;

		/// <summary>
		/// Controls created and laid out by InitializeComponent; the public ones are reachable from
		/// outside this class.
		/// </summary>
		public SplitContainer	spltHorizontal;
		OpenTK.GLControl	glControl1;

		ButtonEx			btnPulseLength;	
		public ButtonEx		btnGain;			
		ButtonEx			btnRange;		
		ButtonEx			btnPower;		
		
		public Label		lblGain;			
		public Label		lblPower;		
		public Label		lblPulseLength;	
		public Label		lblRange;		

		ButtonEx			btnDepthGateMax;
		ButtonEx			btnDepthGateMin;
		public Label		lblGateMin;
		public Label		lblGateMax;

		public Label		lblGatesMin;
		public Label		lblRotation;
		public Label		lblWidth;
		public Label		lblDepth;
		public Label		lblPingRate;
		public Label		lblSoundVelocity;
		public Label		lblFreq;

		public Label		lblGatesMax;
		public Label		lblGatesMax2;
		public Label		lblGatesMin2;
		public Label		lblRotation2;
		public Label		lblWidth2;
		public Label		lblDepth2;
		public Label		lblPingRate2;
		public Label		lblSoundVelocity2;
		public Label		lblFreq2;

		public Label		lblBrightness;
		ButtonEx			btnBrightness;

		ButtonEx			btnGateTilt;
		public Label		lblGateTilt;

		public Label		lblBottomSamplingMode;
		public Label		lblBottomSamplingMode2;

		public Label		lblRobo;
		public Label		lblRobo2;
	}
}
