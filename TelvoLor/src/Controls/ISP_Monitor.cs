/*
 * Shows a sonar display panel whose labels, depth ruler and status text follow two shared settings
 * objects, the pulse settings (ISP) and the display settings. InitializeSettings stores both
 * objects, subscribes to their OnChange events and syncs every control once. After that, each
 * change updates its label or the ruler, may be forwarded through
 * notifyISPSettingsWithArgs_fromISPMonitorChanges, and triggers a redraw. The buttons step the
 * values up or down while holding ISP.lock_ISP_Settings. A 50 ms UI timer started on Load redraws
 * the lower-panel labels and the cursor-depth text, which the echo plot feeds through ReportMouse.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using TelvoLor.Objects;

namespace TelvoLor.Controls
{
    public partial class ISP_Monitor : UserControl
    {
        public ISP.SettingsChangesDelegate notifyISPSettings_fromISPMonitorChanges;
        /// <summary>
        /// Called by PropagateControlNotificationWithArgs with the original sender and args, only
        /// when the change is not suppressed and the control is not syncing itself from the
        /// settings.
        /// </summary>
        public ISP.SettingsChangesDelegateWithArgs notifyISPSettingsWithArgs_fromISPMonitorChanges;

        /// <summary>
        /// Assigned only in InitializeSettings; most handlers read it without a null check, so
        /// InitializeSettings must run before any button or settings event reaches this control.
        /// </summary>
        private ISP _ISP_Settings;
        private ISP_DisplaySettings _ISP_DisplaySettings;

        private bool                    // do NOT want to propagate changes from CONTROL --> SharedData when syncing controls with SettingsData
            bInhibitChangeNotifications;

        /// <summary>
        /// Written by ReportDepth, ReportMouse and the echo-plot enter/leave handlers; it is only
        /// copied to the status strip in DrawLowerPanelItems, so a new value appears at the next
        /// redraw tick.
        /// </summary>
        private string CursorMousePositionInfo;

        public void ReportDepth(string depthString)
        {
            CursorMousePositionInfo = depthString;
        }

        /// <summary>
        /// A null argument stands for the cursor being off the plot; otherwise the cursor's Y
        /// position is mapped linearly onto the displayed depth range.
        /// </summary>
        public void ReportMouse(MouseEventArgs e)
        {
            if (null == e)
            {
                CursorMousePositionInfo = "off the plot";
            }

            else
            {
                float fDepth_Max = _ISP_DisplaySettings.Depth_Max.Value;
                float fDepth_Min = _ISP_DisplaySettings.Depth_Min.Value;
                float fRes = fDepth_Min;
                // Y = 0 is the top of the plot and maps to Depth_Min, matching the ruler, whose
                // ValueTop is Depth_Min. Example: Min 0, Max 100, plot height 400 and Y = 100 give
                // percent 0.25 and a depth of 25.
                float percent = (float)e.Y / (float)glControl_ISP_EchoPlot.Height;
                fRes = fDepth_Min + (percent * (fDepth_Max - fDepth_Min));
                // Rounds to two decimals with midpoint away from zero, so 12.345 becomes 12.35.
                fRes = (float)Math.Round(fRes, 2, MidpointRounding.AwayFromZero);

                CursorMousePositionInfo = fRes.ToString() + " " + Globals.UnitsToString(_ISP_DisplaySettings.Units);
            }
        }

        /// <summary>
        /// Current-culture formats are used for on-screen text. En-US formats are used for
        /// reading and writing the stored pulse widths and for reading
        /// SecondaryFrequency.
        /// </summary>
        private NumberStyles
            _ns_cc_float = NumberStyles.Float,
            _ns_en_float = NumberStyles.Float;

        /// <summary>
        /// The fixed en-US format keeps the stored pulse-width strings on a '.' decimal separator,
        /// whatever the machine culture.
        /// </summary>
        private NumberFormatInfo
            _nfi_cc = CultureInfo.CurrentCulture.NumberFormat,
            _nfi_en = new CultureInfo("en-US").NumberFormat;

        /// <summary>
        /// A Windows Forms timer, so its Tick handler runs on the UI thread and may update labels
        /// directly.
        /// </summary>
        private Timer timerRedraw = new Timer();

        public ISP_Monitor()
        {
            // control settings
            InitializeComponent();

            // The echo plot calls ReportMouse with its mouse events, which feeds the cursor-depth
            // status text.
            glControl_ISP_EchoPlot.SetMouseReportDelegate(this.ReportMouse);
        }

        /// <summary>
        /// Can be called again with new settings objects. Each handler is removed before it is
        /// added, so repeated calls leave one subscription per event; removing a handler that was
        /// never attached does nothing in C#.
        /// </summary>
        public void InitializeSettings(ISP ISP_Settings, ISP_DisplaySettings ISP_DisplaySettings)
        {
            _ISP_Settings = ISP_Settings;
            _ISP_DisplaySettings = ISP_DisplaySettings;

            ToolTip tt0 = new ToolTip();
            ToolTip tt1 = new ToolTip();
            ToolTip tt2 = new ToolTip();
            ToolTip tt3 = new ToolTip();

            tt0.SetToolTip(this.lblDepth, "Depth");
            tt3.SetToolTip(this.lblFrequency, "Frequency");
            tt2.SetToolTip(this.lblPulseType, "Pulse Type");
            tt1.SetToolTip(this.lblSteering, "Steering");

            // unbind from events to prevent multiple hookings to events

            _ISP_Settings.PulseWidth.OnChange -= new SonarControlBase<float>.OnChangeDelegate(this._OnPulseWidthChange);
            _ISP_DisplaySettings.Absorption.OnChange -= new SonarControlBase<float>.OnChangeDelegate(this._OnAbsorptionChange);
            _ISP_DisplaySettings.Brightness.OnChange -= new SonarControlBase<float>.OnChangeDelegate(this._OnBrightnessChange);
            _ISP_DisplaySettings.Contrast.OnChange -= new SonarControlBase<float>.OnChangeDelegate(this._OnContrastChange);
            _ISP_DisplaySettings.Depth_Max.OnChange -= new SonarControlBase<float>.OnChangeDelegate(this._OnDepthMaxChange);
            _ISP_DisplaySettings.Depth_Min.OnChange -= new SonarControlBase<float>.OnChangeDelegate(this._OnDepthMinChange);
            _ISP_DisplaySettings.TVG.OnChange -= new SonarControlBase<float>.OnChangeDelegate(this._OnTVGChange);

            // bind to events - attach to sonar_control notifications

            _ISP_Settings.PulseWidth.OnChange += new SonarControlBase<float>.OnChangeDelegate(this._OnPulseWidthChange);
            _ISP_DisplaySettings.Absorption.OnChange += new SonarControlBase<float>.OnChangeDelegate(this._OnAbsorptionChange);
            _ISP_DisplaySettings.Brightness.OnChange += new SonarControlBase<float>.OnChangeDelegate(this._OnBrightnessChange);
            _ISP_DisplaySettings.Contrast.OnChange += new SonarControlBase<float>.OnChangeDelegate(this._OnContrastChange);
            _ISP_DisplaySettings.Depth_Max.OnChange += new SonarControlBase<float>.OnChangeDelegate(this._OnDepthMaxChange);
            _ISP_DisplaySettings.Depth_Min.OnChange += new SonarControlBase<float>.OnChangeDelegate(this._OnDepthMinChange);
            _ISP_DisplaySettings.TVG.OnChange += new SonarControlBase<float>.OnChangeDelegate(this._OnTVGChange);

            // Pushes the current settings into every label once, with forwarding inhibited.
            ISP_SettingsChanges();
        }

        /// <summary>
        /// Syncs the controls from the settings. The flag is set first, so handler calls made
        /// during the sync are not sent back out through the notify delegate; it is cleared only at
        /// the end.
        /// </summary>
        public void ISP_SettingsChanges()
        {
            // inhibit the propagation of the notifications from controls to SETTINGS & DISPLAYSETTINGS
            // we are syncing controls to the data, so we must inhibit the notifications so we don't 
            // send this data back to the display engine
            bInhibitChangeNotifications = true;

            ChangeMeasurementUnits();
            TriggerOnChanges();

            // With pulse type None, pulse width cannot be stepped and its label is blanked.
            btnPulseWidth.Enabled = _ISP_Settings.PulseTypeEnum != enumISP_PulseType.ISP_pt_None;

            if (!btnPulseWidth.Enabled)
            {
                lblPulseWidth.Text = "";
            }

            DoRedraws();
            bInhibitChangeNotifications = false;
        }

        /// <summary>
        /// Re-derives the pulse width from the stored string for the current pulse type, then sets
        /// each display value again from its SettingsOnly_Value. Any OnChange handler this triggers
        /// runs while bInhibitChangeNotifications is true, so nothing is forwarded.
        /// </summary>
        private void TriggerOnChanges()
        {
            if (_ISP_DisplaySettings == null || _ISP_Settings == null)
                return;

            float result;
            lock (ISP.lock_ISP_Settings)
            {
                // Stays 0 for pulse types other than CW and FM. TryParse also leaves 0 if the
                // stored string does not parse.
                result = 0;

                switch (_ISP_Settings.PulseTypeEnum)
                {
                    case enumISP_PulseType.ISP_pt_CW:
                        float.TryParse(
                            this._ISP_Settings.PulseWidth_forCW,
                            this._ns_en_float,
                            this._nfi_en,
                            out result
                            );
                        break;

                    case enumISP_PulseType.ISP_pt_FM:
                        float.TryParse(
                            this._ISP_Settings.PulseWidth_forFM,
                            this._ns_en_float,
                            this._nfi_en,
                            out result
                            );
                        break;
                }

                _ISP_Settings.PulseWidth.Set(result, true);
                _ISP_DisplaySettings.Absorption.Set(_ISP_DisplaySettings.Absorption.SettingsOnly_Value, true);
                _ISP_DisplaySettings.Brightness.Set(_ISP_DisplaySettings.Brightness.SettingsOnly_Value, true);
                _ISP_DisplaySettings.Contrast.Set(_ISP_DisplaySettings.Contrast.SettingsOnly_Value, true);
                _ISP_DisplaySettings.Depth_Max.Set(_ISP_DisplaySettings.Depth_Max.SettingsOnly_Value, true);
                _ISP_DisplaySettings.Depth_Min.Set(_ISP_DisplaySettings.Depth_Min.SettingsOnly_Value, true);
                _ISP_DisplaySettings.TVG.Set(_ISP_DisplaySettings.TVG.SettingsOnly_Value, true);
            }

        }

        /// <summary>
        /// Calls the depth handlers with null arguments. Those handlers read their values straight
        /// from the settings, and the null args make PropagateControlNotificationWithArgs skip
        /// forwarding.
        /// </summary>
        private void ChangeMeasurementUnits()
        {
            // check for NULLs
            if (_ISP_DisplaySettings == null || _ISP_Settings == null)
                return;

            _OnDepthMaxChange(null, null);
            _OnDepthMinChange(null, null);

            glControl_ISP_Ruler.Units = Globals.UnitsToString(_ISP_DisplaySettings.Units);
        }

        private void ISP_Monitor_Load(object sender, EventArgs e)
        {
            groupBoxTestControls.Visible = false;

            // Stop detaches the Tick handler before Start attaches it again, so a repeated Load
            // does not leave the redraw handler hooked twice.
            RedrawTimer_Stop();
            RedrawTimer_Start();
        }

        private void ISP_Monitor_Resize(object sender, EventArgs e)
        {
            DoRedraws();
        }

        private void ISP_Monitor_SizeChanged(object sender, EventArgs e)
        {
            ShowHideLowerLabels();
        }

        /// <summary>
        /// lblFrequency is anchored top-right, so its X position moves with the control width. The
        /// four info labels stay visible only while its left edge lies right of the display group
        /// box's right edge. Example: the box at X 155 with width 364 ends at 519, so the labels
        /// hide once lblFrequency moves to X 519 or less.
        /// </summary>
        private void ShowHideLowerLabels()
        {
            bool bVisible = true;

            System.Drawing.Point displayControlsPosition = lblFrequency.Location;
            bVisible = (displayControlsPosition.X) > (groupBoxDisplayControls.Width + groupBoxDisplayControls.Location.X);
            lblFrequency.Visible = lblDepth.Visible = lblPulseType.Visible = lblSteering.Visible = bVisible;
        }

        /// <summary>
        /// Only this handler and the TVG, depth and pulse-width handlers forward changes; the
        /// brightness and contrast handlers just update their label and redraw.
        /// </summary>
        private void _OnAbsorptionChange(object sender, SonarControlEventArgs<float> e)
        {
            lblAbsorption.Text = e.DisplayText;

            PropagateControlNotificationWithArgs(sender, e);
            DoRedraws();
        }

        private void _OnBrightnessChange(object sender, SonarControlEventArgs<float> e)
        {
            lblBrightness.Text = e.DisplayText;

            DoRedraws();
        }

        private void _OnContrastChange(object sender, SonarControlEventArgs<float> e)
        {
            lblContrast.Text = e.DisplayText;

            DoRedraws();
        }

        private void _OnDepthMaxChange(object sender, SonarControlEventArgs<float> e)
        {
            // Reads the value from the settings rather than from e, which lets
            // ChangeMeasurementUnits call this handler with null args.
            lblDepthMax.Text = _ISP_DisplaySettings.Depth_Max.DisplayTextInt();

            PropagateControlNotificationWithArgs(sender, e);

            // Depth_Max is drawn at the bottom of the ruler and Depth_Min at the top.
            glControl_ISP_Ruler.ValueBottom = _ISP_DisplaySettings.Depth_Max.Value;
            DoRedraws();
        }

        private void _OnDepthMinChange(object sender, SonarControlEventArgs<float> e)
        {
            lblDepthMin.Text = _ISP_DisplaySettings.Depth_Min.DisplayTextInt();

            PropagateControlNotificationWithArgs(sender, e);

            glControl_ISP_Ruler.ValueTop = _ISP_DisplaySettings.Depth_Min.Value;
            DoRedraws();
        }

        /// <summary>
        /// Forwards only when all four hold: args exist, the args do not ask for suppression, the
        /// control is not syncing from the settings, and a delegate is attached.
        /// </summary>
        private void PropagateControlNotificationWithArgs(object sender, SonarControlEventArgs<float> e)
        {
            // perform change notifications stuff
            if (null != e)
                if (!e.SuppressNotifications)
                    if (!this.bInhibitChangeNotifications)
                        if (null != this.notifyISPSettingsWithArgs_fromISPMonitorChanges)
                            this.notifyISPSettingsWithArgs_fromISPMonitorChanges(sender, e);
        }

        /// <summary>
        /// Copies the new width into the string slot for the active pulse type, so CW and FM each
        /// keep their own width. Other pulse types store nothing. The en-US format matches the
        /// parse in TriggerOnChanges.
        /// </summary>
        private void _OnPulseWidthChange(object sender, SonarControlEventArgs<float> e)
        {
            lblPulseWidth.Text = e.DisplayText;

            float pulseWidth = e.Value;

            // The per-type strings live on the shared ISP object, so they are written under the
            // same lock the step buttons hold.
            lock (ISP.lock_ISP_Settings)
            {
                switch (_ISP_Settings.PulseTypeEnum)
                {
                    case enumISP_PulseType.ISP_pt_CW:
                        _ISP_Settings.PulseWidth_forCW = pulseWidth.ToString(_nfi_en);
                        break;

                    case enumISP_PulseType.ISP_pt_FM:
                        _ISP_Settings.PulseWidth_forFM = pulseWidth.ToString(_nfi_en);
                        break;
                }
            }

            PropagateControlNotificationWithArgs(sender, e);
            DoRedraws();
        }

        private void _OnTVGChange(object sender, SonarControlEventArgs<float> e)
        {
            lblTVG.Text = e.DisplayText;

            PropagateControlNotificationWithArgs(sender, e);
            DoRedraws();
        }

        /// <summary>
        /// The left mouse button steps the value down and the right button steps it up; other
        /// buttons do nothing. The change comes back through the value's OnChange event.
        /// </summary>
        private void btnAborption_AutoRepeat(object sender, AutoRepeatEventArgs e)
        {
            if (e.MouseButton == MouseButtons.Left)
            {
                lock (ISP.lock_ISP_Settings)
                {
                    _ISP_DisplaySettings.Absorption.Down();
                }
            }
            else if (e.MouseButton == MouseButtons.Right)
            {
                lock (ISP.lock_ISP_Settings)
                {
                    _ISP_DisplaySettings.Absorption.Up();
                }
            }
        }

        private void btnBrightness_AutoRepeat(object sender, AutoRepeatEventArgs e)
        {
            if (e.MouseButton == MouseButtons.Left)
            {
                lock (ISP.lock_ISP_Settings)
                {
                    _ISP_DisplaySettings.Brightness.Down();
                }
            }
            else if (e.MouseButton == MouseButtons.Right)
            {
                lock (ISP.lock_ISP_Settings)
                {
                    _ISP_DisplaySettings.Brightness.Up();
                }
            }
        }

        private void btnContrast_AutoRepeat(object sender, AutoRepeatEventArgs e)
        {
            if (e.MouseButton == MouseButtons.Left)
            {
                lock (ISP.lock_ISP_Settings)
                {
                    _ISP_DisplaySettings.Contrast.Down();
                }
            }
            else if (e.MouseButton == MouseButtons.Right)
            {
                lock (ISP.lock_ISP_Settings)
                {
                    _ISP_DisplaySettings.Contrast.Up();
                }
            }
        }

        private void btnDepthMax_AutoRepeat(object sender, AutoRepeatEventArgs e)
        {
            if (e.MouseButton == MouseButtons.Left)
            {
                lock (ISP.lock_ISP_Settings)
                {
                    _ISP_DisplaySettings.Depth_Max.Down();
                }
            }
            else if (e.MouseButton == MouseButtons.Right)
            {
                lock (ISP.lock_ISP_Settings)
                {
                    _ISP_DisplaySettings.Depth_Max.Up();
                }
            }
        }

        private void btnDepthMin_AutoRepeat(object sender, AutoRepeatEventArgs e)
        {
            if (e.MouseButton == MouseButtons.Left)
            {
                lock (ISP.lock_ISP_Settings)
                {
                    _ISP_DisplaySettings.Depth_Min.Down();
                }
            }
            else if (e.MouseButton == MouseButtons.Right)
            {
                lock (ISP.lock_ISP_Settings)
                {
                    _ISP_DisplaySettings.Depth_Min.Up();
                }
            }
        }

        private void btnPulseWidth_AutoRepeat(object sender, AutoRepeatEventArgs e)
        {
            if (e.MouseButton == MouseButtons.Left)
            {
                lock (ISP.lock_ISP_Settings)
                {
                    _ISP_Settings.PulseWidth.Down();
                }
            }
            else if (e.MouseButton == MouseButtons.Right)
            {
                lock (ISP.lock_ISP_Settings)
                {
                    _ISP_Settings.PulseWidth.Up();
                }
            }
        }

        private void btnTVG_AutoRepeat(object sender, AutoRepeatEventArgs e)
        {
            if (e.MouseButton == MouseButtons.Left)
            {
                lock (ISP.lock_ISP_Settings)
                {
                    _ISP_DisplaySettings.TVG.Down();
                }
            }
            else if (e.MouseButton == MouseButtons.Right)
            {
                lock (ISP.lock_ISP_Settings)
                {
                    _ISP_DisplaySettings.TVG.Up();
                }
            }
        }

        /// <summary>
        /// Only refreshes the lower-panel labels and status text.
        /// </summary>
        public void DoRedraws()
        {
            DrawLowerPanelItems();
        }

        private void Render()
        {
            bool bSuspended = this.chkTestSuspend.Checked;
        }

        /// <summary>
        /// Returns early until InitializeSettings has supplied both objects, because the timer can
        /// tick before then.
        /// </summary>
        private void DrawLowerPanelItems()
        {
            if (this._ISP_DisplaySettings == null || this._ISP_Settings == null)
                return;

            // Shows the midpoint of the displayed range. Example: Min 10 and Max 50 give "D: 30.00
            // m". Feet adds "ft", and any other unit falls back to metres.
            float depth = (this._ISP_DisplaySettings.Depth_Max.Value + this._ISP_DisplaySettings.Depth_Min.Value) / 2f;

            switch (this._ISP_DisplaySettings.Units)
            {
                case enumDisplayUnits.ISP_du_Feet:
                    this.lblDepth.Text = "D: " + depth.ToString("0.00", this._nfi_cc) + " ft";
                    break;

                case enumDisplayUnits.ISP_du_Meters:
                default:
                    this.lblDepth.Text = "D: " + depth.ToString("0.00", this._nfi_cc) + " m";
                    break;
            }

            float frequency = 0f;
            // Parsed with en-US rules, with 0 on failure, then rounded to a whole number for
            // display in the current culture.
            float.TryParse(this._ISP_Settings.SecondaryFrequency, this._ns_en_float, this._nfi_en, out frequency);
            frequency = (float)Math.Round(frequency);

            this.lblFrequency.Text = "f: " + frequency.ToString("0", this._nfi_cc) + " kHz";

            this.lblPulseType.Text = "PT: " + ISP.PulseTypeEnumToString(this._ISP_Settings.PulseTypeEnum);

            this.lblSteering.Text = "STR: " + (this._ISP_Settings.TxSteering_On ? "on" : "off");

            this.toolStripStatusLabel_Depth.Text = CursorMousePositionInfo;
        }

        private void glControl_ISP_EchoPlot_MouseEnter(object sender, EventArgs e)
        {
            // Enter and leave both reset the text to a single space; the "off the plot" text comes
            // only from ReportMouse(null).
            CursorMousePositionInfo = " ";
        }

        private void glControl_ISP_EchoPlot_MouseLeave(object sender, EventArgs e)
        {
            CursorMousePositionInfo = " ";
        }

        private void glControl_ISP_EchoPlot_MouseMove(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Attaches the Tick handler on every call, so each Start needs a matching Stop to avoid
        /// duplicate handlers. A 50 ms interval gives about 20 redraws a second.
        /// </summary>
        public void RedrawTimer_Start()
        {
            this.timerRedraw.Tick += this.RedrawTimer_Ticked;
            this.timerRedraw.Interval = 50;
            this.timerRedraw.Enabled = true;
            this.timerRedraw.Start();
        }

        public void RedrawTimer_Stop()
        {
            // Detaches the handler so that a later RedrawTimer_Start can attach it again without a
            // duplicate.
            this.timerRedraw.Stop();
            this.timerRedraw.Enabled = false;
            this.timerRedraw.Tick -= this.RedrawTimer_Ticked;
        }

        void RedrawTimer_Ticked(object Sender, EventArgs e)
        {
            DoRedraws();
        }
    }
}
