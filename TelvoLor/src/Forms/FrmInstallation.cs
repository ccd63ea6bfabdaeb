/*
 * Edits projector orientation, projector Z offset and sonar head tilt in a two-column form.
 * Depending on what BinaryStatus reports, the columns mean two sonar heads, the ISP alone, or
 * Sonar 1 followed by the ISP. LoadSettings picks that layout, records it in colConfig and fills
 * the controls; every change handler then reads colConfig to decide whether a column writes
 * Sonar1, Sonar2 or ISP settings. Settings hold numbers as en-US strings while the boxes show the
 * current culture, so loading parses with _nfi_en and formats with _nfi_cc, and editing does the
 * reverse. An edit is committed when its box loses focus or Enter is pressed; sonar edits are
 * stored under their lock and sent, ISP edits are only stored.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Globalization;

using TelvoLor.Objects;
using TelvoLor.Communications;




namespace TelvoLor.Forms
{
    public class FrmInstallation : FormBase
    {


        #region Constructor, Destructor, Delegates, Members

        protected CommunicationManager _SendManager = new CommunicationManager();

        #region Variables

        /// <summary>
        /// Set at the end of the Load handler; until then LocationChanged saves no position, so
        /// moves made while the form is created and placed cannot overwrite the stored window
        /// location.
        /// </summary>
        bool _isLoaded = false;
       
        //Regex Strings:
        string _cc_pdec_keychars;
        /// <summary>
        /// Single-character pattern used by every KeyPress handler: a digit, a minus sign or the
        /// culture's decimal separator, rebuilt by UpdateCultureVariables.
        /// </summary>
        string _cc_ndec_keychars;

        //Sonar models:
        enumSonarModel _modelSonar1;
        /// <summary>
        /// Head models read once in the constructor; they give the default projector Z offset for
        /// each sonar column and decide whether its Z offset checkbox can be changed.
        /// </summary>
        enumSonarModel _modelSonar2;

        //Culture info:
        System.Globalization.NumberFormatInfo _nfi_cc = System.Globalization.CultureInfo.CurrentCulture.NumberFormat;
        /// <summary>
        /// Stored setting strings are parsed with _nfi_en and new values are written back with it,
        /// so the stored form does not follow the user's culture; _nfi_cc only governs what the
        /// text boxes show and accept.
        /// </summary>
        System.Globalization.NumberFormatInfo _nfi_en = new System.Globalization.CultureInfo("en-US").NumberFormat;

        //Number styles used when parsing is done
        NumberStyles _ns_cc_float = NumberStyles.Float;
        NumberStyles _ns_en_float = NumberStyles.Float;


        /// <summary>
        /// Column layout: ispNone is two sonar columns, ispCol1 is the ISP alone in column 1,
        /// ispCol2 is Sonar 1 in column 1 and the ISP in column 2.
        /// </summary>
        private enum enumColumnConfig
        {
            ispCol1,
            ispCol2,
            ispNone
        }

        /// <summary>
        /// Starts as ispNone and is set as the first step of whichever LoadSettings_ method runs,
        /// so the change events raised while that method fills the controls already take the right
        /// branch.
        /// </summary>
        enumColumnConfig colConfig = enumColumnConfig.ispNone;


        #endregion //Variables


        #region Constructor, Destructor, Delegates

        /// <summary>
        /// Culture fields are built before InitializeComponent, so the key patterns are ready
        /// before any control exists; the head models come from each head's discovery status
        /// record.
        /// </summary>
        public FrmInstallation(FrmMain parent)
        {
            UpdateCultureVariables();

            this.Parent = parent;
            InitializeComponent();

            //Get sonar settings:
            StatusSTH0 s1 = Parent.Settings.GetBinaryDiscovery().GetHead1_Status();
            StatusSTH0 s2 = Parent.Settings.GetBinaryDiscovery().GetHead2_Status();
            _modelSonar1 = TelvoLor.Objects.Sonar.GetModelEnumFromString(s1.strModelNumber);
            _modelSonar2 = TelvoLor.Objects.Sonar.GetModelEnumFromString(s2.strModelNumber);

            

        }



        /// <summary>
        /// Formats a Z offset in the current culture, writing zero as "0.0" (or "0,0" with a comma
        /// separator) instead of the bare "0" ToString gives; other values use the default format,
        /// e.g. 1.25 gives "1.25".
        /// </summary>
        private string Format_ProjZOffset(double value)
        {
            string result;
            if (value == 0)
                result = value.ToString("0.0", _nfi_cc);
            else
                result = value.ToString(_nfi_cc);

            return result;
        }

        /// <summary>
        /// Fills the controls, then restores the saved position only when both X and Y are
        /// positive, so a stored (0,0) or a position left of or above the screen origin keeps the
        /// default placement.
        /// </summary>
        private void FormSettings_Load(object sender, EventArgs e)
        {
            LoadSettings(Parent.Settings);

            //Set window location from settings
            System.Drawing.Point p = Parent.Settings.ScreenSettings.WindowLocation_InstallationSettings;
            if (p.X > 0)
                if (Parent.Settings.ScreenSettings.WindowLocation_InstallationSettings.Y > 0)
                    this.Location = Parent.Settings.ScreenSettings.WindowLocation_InstallationSettings;

            _isLoaded = true;

        }


        private void FormSettings_FormClosing(object sender, FormClosingEventArgs e)
        {
            //This reveals the Installation button again
            Parent.FormInstallationSettings_BeforeClose();
        }

        /// <summary>
        /// Saves the position only in the Normal window state, so minimized or maximized
        /// coordinates are not stored, and only once loading has finished.
        /// </summary>
        private void FrmInstallation_LocationChanged(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Normal)
                if (_isLoaded)
                    Parent.Settings.ScreenSettings.WindowLocation_InstallationSettings = this.Location;

        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so this form sees keys before its controls and
        /// hands them to the main form's key handler.
        /// </summary>
        private void FrmInstallation_KeyDown(object sender, KeyEventArgs e)
        {
            Parent.FrmMain_KeyDown(sender, e);
        }

        /// <summary>
        /// Both buttons only close the form: each value was already stored, and sent for sonars,
        /// when its box was left or Enter was pressed, so nothing is written or undone here. The
        /// Cancel button is created hidden.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            Close();

        }


        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();

        }

        /// <summary>
        /// A comma CurrencyDecimalSeparator selects the comma patterns, any other separator the dot
        /// patterns. Example: in a comma culture the negative pattern accepts '-', '5' and ',' but
        /// rejects '.'.
        /// </summary>
        private void UpdateCultureVariables()
        {
            _nfi_cc = System.Globalization.CultureInfo.CurrentCulture.NumberFormat;

            _cc_pdec_keychars = (_nfi_cc.CurrencyDecimalSeparator == ",") ? @"[\d,]" : @"[\d\.]";
            _cc_ndec_keychars = (_nfi_cc.CurrencyDecimalSeparator == ",") ? @"[-\d,]" : @"[-\d\.]";

            if (_nfi_cc.CurrencyDecimalSeparator == ",")
                _ns_cc_float |= NumberStyles.AllowThousands;
        }

        #endregion //Constructor, Destructor, Delegates



        #region Load and Save
        
        /// <summary>
        /// Refreshes the culture fields, then chooses the layout: ISP and multibeam both present
        /// gives Sonar 1 plus ISP, ISP without multibeam gives ISP only, and every other case gives
        /// two sonars.
        /// </summary>
        public override void LoadSettings(Settings settings)
        {
            UpdateCultureVariables();

            if (BinaryStatus.IsPresent_ISP() && BinaryStatus.IsPresent_MultiBeam())
                LoadSettings_MBandISP(settings);
            else if (BinaryStatus.IsPresent_ISP() && (!BinaryStatus.IsPresent_MultiBeam()))
                LoadSettings_OnlyISP(settings);
            else
                LoadSettings_Normal(settings);

        }


        /// <summary>
        /// Shows both sonar heads. Assigning the combo indexes raises SelectedIndexChanged, but the
        /// values equal the stored ones so nothing is written; ticking a checkbox raises
        /// CheckedChanged, which re-runs that column's Z offset Leave logic.
        /// </summary>
        void LoadSettings_Normal(Settings settings)
        {
            //We are showing only the two sonar columns:
            colConfig = enumColumnConfig.ispNone;
            this.lblColumn1.Text = "Sonar 1";
            this.lblColumn2.Text = "Sonar 2";

            //Projector Orientation:
            this.cmbSonar1_Orientation.SelectedIndex = settings.Sonar1.ProjectorOrientation;
            this.cmbSonar2_Orientation.SelectedIndex = settings.Sonar2.ProjectorOrientation;

            //Sonar Head Tilt
            double d;
            // TryParse leaves d at 0 when the stored tilt is empty or unreadable, so the box then
            // shows 0.
            double.TryParse(settings.Sonar1.SonarHeadTilt, _ns_en_float, _nfi_en, out d);
            this.txtSonar1_HeadTilt.Text = d.ToString(_nfi_cc);

            //Sonar Head Tilt
            double.TryParse(settings.Sonar2.SonarHeadTilt, _ns_en_float, _nfi_en, out d);
            this.txtSonar2_HeadTilt.Text = d.ToString(_nfi_cc);


            // Sonar 2's Z offset box, its checkbox and its tilt box are usable only in dual-head
            // mode; its orientation combo stays enabled.
            EnableSonar2Settings(settings.Sonar1.DualHeadModeEnabled());

            //Proj ZOffset
            double z;
            // When no Z offset is stored yet, the model's default string is written under the
            // Sonar1 lock before it is parsed; the if guards only the lock statement.
            if (string.IsNullOrEmpty(Parent.Settings.Sonar1.ProjectorZOffset))
            lock (Settings.lock_Sonar1_Settings)
                settings.Sonar1.ProjectorZOffset = TelvoLor.Objects.Sonar.GetProjZOffsetDefaultStringFromModel(_modelSonar1);

            double.TryParse(settings.Sonar1.ProjectorZOffset, _ns_en_float, _nfi_en, out z);
            this.txtSonar1_ProjZOffset.Text = z.ToString(_nfi_cc);
            // Ticked means the offset is the default and editing is disabled; it is set after the
            // text is filled, so a CheckedChanged raised here works on the loaded value.
            this.chkSonar1_ProjZOffsetEditingDisabled.Checked = (settings.Sonar1.ProjectorZOffsetIsNotDefault) ? false : true;

            // For the ril model the checkbox is locked, leaving the loaded default-or-not state as
            // it is.
            if (_modelSonar1 == enumSonarModel.ril)
                this.chkSonar1_ProjZOffsetEditingDisabled.Enabled = false;


            //Proj ZOffset
            if (string.IsNullOrEmpty(Parent.Settings.Sonar2.ProjectorZOffset))
            lock (Settings.lock_Sonar2_Settings)
                settings.Sonar2.ProjectorZOffset = TelvoLor.Objects.Sonar.GetProjZOffsetDefaultStringFromModel(_modelSonar2);

            double.TryParse(settings.Sonar2.ProjectorZOffset, _ns_en_float, _nfi_en, out z);
            this.txtSonar2_ProjZOffset.Text = z.ToString(_nfi_cc);
            this.chkSonar2_ProjZOffsetEditingDisabled.Checked = (settings.Sonar2.ProjectorZOffsetIsNotDefault) ? false : true;

            if (_modelSonar2 == enumSonarModel.ril)
                this.chkSonar2_ProjZOffsetEditingDisabled.Enabled = false;

        }

        /// <summary>
        /// Uses column 1 for the ISP and blanks column 2, disabling its Z offset and tilt boxes;
        /// colConfig is set first so events raised by the assignments below reach the ISP branches.
        /// </summary>
        void LoadSettings_OnlyISP(Settings settings)
        {
            //We are showing only the two ISP column:
            colConfig = enumColumnConfig.ispCol1;
            this.lblColumn1.Text = "ISP";
            this.lblColumn2.Text = "";
            EnableSonar2Settings(false);

            //Projector Orientation:
            this.cmbSonar1_Orientation.SelectedIndex = settings.ISP.ProjectorOrientation;
            // -1 clears the column 2 combo selection.
            this.cmbSonar2_Orientation.SelectedIndex = -1;

            //Sonar Head Tilt
            double d;
            double.TryParse(settings.ISP.SonarHeadTilt, _ns_en_float, _nfi_en, out d);
            this.txtSonar1_HeadTilt.Text = d.ToString(_nfi_cc);

            //Sonar Head Tilt
            this.txtSonar2_HeadTilt.Text = "";

            double z;
            // An empty ISP Z offset is stored as "0" before it is displayed.
            if (string.IsNullOrEmpty(Parent.Settings.ISP.ProjectorZOffset))
            lock (ISP.lock_ISP_Settings)
                settings.ISP.ProjectorZOffset = "0";

            double.TryParse(settings.ISP.ProjectorZOffset, _ns_en_float, _nfi_en, out z);
            this.txtSonar1_ProjZOffset.Text = z.ToString(_nfi_cc);
            this.chkSonar1_ProjZOffsetEditingDisabled.Checked = (settings.ISP.ProjectorZOffsetIsNotDefault) ? false : true;
            // The ISP column's checkbox is locked, so its state only ever comes from the settings.
            this.chkSonar1_ProjZOffsetEditingDisabled.Enabled = false;
            this.txtSonar2_ProjZOffset.Text = "";
            this.chkSonar2_ProjZOffsetEditingDisabled.Checked = false;

        }

        /// <summary>
        /// Sonar 1 in column 1, ISP in column 2. The ISP Z offset is shown but cannot be edited
        /// here: its checkbox is ticked and disabled, its box is disabled, and the column 2 Z
        /// offset handlers return at once in this layout.
        /// </summary>
        void LoadSettings_MBandISP(Settings settings)
        {
            //We are showing a sonar coloun followed by an ISP column:
            colConfig = enumColumnConfig.ispCol2;
            this.lblColumn1.Text = "Sonar 1";
            this.lblColumn2.Text = "ISP";

            //Projector Orientation:
            this.cmbSonar1_Orientation.SelectedIndex = settings.Sonar1.ProjectorOrientation;
            this.cmbSonar2_Orientation.SelectedIndex = settings.ISP.ProjectorOrientation;

            //Sonar Head Tilt
            double d;
            double.TryParse(settings.Sonar1.SonarHeadTilt, _ns_en_float, _nfi_en, out d);
            this.txtSonar1_HeadTilt.Text = d.ToString(_nfi_cc);


            double.TryParse(settings.ISP.SonarHeadTilt, _ns_en_float, _nfi_en, out d);
            this.txtSonar2_HeadTilt.Text = d.ToString(_nfi_cc);


            //Proj ZOffset
            double z;
            if (string.IsNullOrEmpty(Parent.Settings.Sonar1.ProjectorZOffset))
            lock (Settings.lock_Sonar1_Settings)
                settings.Sonar1.ProjectorZOffset = TelvoLor.Objects.Sonar.GetProjZOffsetDefaultStringFromModel(_modelSonar1);

            double.TryParse(settings.Sonar1.ProjectorZOffset, _ns_en_float, _nfi_en, out z);
            this.txtSonar1_ProjZOffset.Text = z.ToString(_nfi_cc);
            this.chkSonar1_ProjZOffsetEditingDisabled.Checked = (settings.Sonar1.ProjectorZOffsetIsNotDefault) ? false : true;

            if (_modelSonar1 == enumSonarModel.ril)
                this.chkSonar1_ProjZOffsetEditingDisabled.Enabled = false;

            //Proj ZOffset
            if (string.IsNullOrEmpty(Parent.Settings.ISP.ProjectorZOffset))
            lock (ISP.lock_ISP_Settings)
                settings.ISP.ProjectorZOffset = "0";

            double.TryParse(settings.ISP.ProjectorZOffset, _ns_en_float, _nfi_en, out z);
            this.txtSonar2_ProjZOffset.Text = z.ToString(_nfi_cc);
            this.chkSonar2_ProjZOffsetEditingDisabled.Checked = true;
            this.chkSonar2_ProjZOffsetEditingDisabled.Enabled = false;
            this.txtSonar2_ProjZOffset.Enabled = false;

        }

        /// <summary>
        /// Switches column 2's Z offset box, its checkbox and its tilt box together; the
        /// orientation combo is not touched.
        /// </summary>
        public void EnableSonar2Settings(bool bEnable)
        {
            txtSonar2_ProjZOffset.Enabled = bEnable;
            chkSonar2_ProjZOffsetEditingDisabled.Enabled = bEnable;
            txtSonar2_HeadTilt.Enabled = bEnable;
         
        }

        #endregion //Load and Save 



        #region Event Handlers

        #region cbo, txt

        /// <summary>
        /// In the sonar layouts a changed selection becomes Sonar1's orientation and control
        /// commands are sent; in the ISP-only layout it becomes the ISP orientation without
        /// sending. An unchanged index does nothing, so LoadSettings filling the combo sends
        /// nothing.
        /// </summary>
        private void cmbSonar1_Orientation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (colConfig != enumColumnConfig.ispCol1)
            {
                if (cmbSonar1_Orientation.SelectedIndex != Parent.Settings.Sonar1.ProjectorOrientation)
                {
                    lock (Settings.lock_Sonar1_Settings)
                    Parent.Settings.Sonar1.ProjectorOrientation = cmbSonar1_Orientation.SelectedIndex;

                    Parent.Settings.SendAllControlCommands();
                }
            }
            else
            {
                if (cmbSonar1_Orientation.SelectedIndex != Parent.Settings.ISP.ProjectorOrientation)
                    lock (ISP.lock_ISP_Settings)
                    Parent.Settings.ISP.ProjectorOrientation = cmbSonar1_Orientation.SelectedIndex;

            }

        }

        /// <summary>
        /// Outside the sonar-plus-ISP layout, a changed selection is stored as Sonar2's orientation
        /// and followed by SendAllControlCommands.
        /// </summary>
        private void cmbSonar2_Orientation_SelectedIndexChanged(object sender, EventArgs e)
        {
            // In the sonar-plus-ISP layout the selection is stored as the ISP orientation.
            if (colConfig == enumColumnConfig.ispCol2)
            {
                if (cmbSonar2_Orientation.SelectedIndex != Parent.Settings.ISP.ProjectorOrientation)
                    lock (ISP.lock_ISP_Settings)
                    Parent.Settings.ISP.ProjectorOrientation = cmbSonar2_Orientation.SelectedIndex;
                return;
            }

            if (cmbSonar2_Orientation.SelectedIndex != Parent.Settings.Sonar2.ProjectorOrientation)
            {
                lock (Settings.lock_Sonar2_Settings)
                Parent.Settings.Sonar2.ProjectorOrientation = cmbSonar2_Orientation.SelectedIndex;

                Parent.Settings.SendAllControlCommands();
            }
        }

        #region Projector Z-Offset

        /// <summary>
        /// Characters below '!' (control keys such as Backspace, and space) pass through; any other
        /// key not matching _cc_ndec_keychars is swallowed by setting Handled. Only single keys are
        /// checked, so text such as "1-2" can still arrive at Leave, where the failed parse
        /// restores the stored value.
        /// </summary>
        private void txtSonar1_ProjZOffset_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar < '!')
                return;

            if (Regex.IsMatch(e.KeyChar.ToString(), _cc_ndec_keychars) == false)
                e.Handled = true;

        }

        /// <summary>
        /// Same filter as the column 1 Z offset box.
        /// </summary>
        private void txtSonar2_ProjZOffset_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar < '!')
                return;

            if (Regex.IsMatch(e.KeyChar.ToString(), _cc_ndec_keychars) == false)
                e.Handled = true;
        }

        /// <summary>
        /// Enter commits at once by running the Leave handler with null arguments, which it does
        /// not read.
        /// </summary>
        private void txtSonar1_ProjZOffset_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                txtSonar1_ProjZOffset_Leave(null, null);
        }

        private void txtSonar2_ProjZOffset_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                txtSonar2_ProjZOffset_Leave(null, null);
        }



        /// <summary>
        /// In a sonar layout a ticked checkbox first replaces the text with the model default. The
        /// text is then parsed in the current culture, clamped to ProjectorZOffsetMin..Max, rounded
        /// to three decimals and reformatted. Example: "1,23456" in a comma culture becomes 1.235,
        /// shows "1,235" and is stored as "1.235". Any parse error restores the stored value
        /// instead.
        /// </summary>
        private void txtSonar1_ProjZOffset_Leave(object sender, EventArgs e)
        {
            if (colConfig != enumColumnConfig.ispCol1)
            {
                if (chkSonar1_ProjZOffsetEditingDisabled.Checked)
                {
                    double dProjZOffsetDefault;
                    double.TryParse(TelvoLor.Objects.Sonar.GetProjZOffsetDefaultStringFromModel(_modelSonar1), _ns_en_float, _nfi_en, out dProjZOffsetDefault);
                    txtSonar1_ProjZOffset.Text = dProjZOffsetDefault.ToString(_nfi_cc);
                }

                double d;
                try
                {
                    d = Convert.ToDouble(txtSonar1_ProjZOffset.Text, _nfi_cc);
                    if (d > TelvoLor.Objects.Globals.ProjectorZOffsetMax)
                        d = TelvoLor.Objects.Globals.ProjectorZOffsetMax;
                    if (d < TelvoLor.Objects.Globals.ProjectorZOffsetMin)
                        d = TelvoLor.Objects.Globals.ProjectorZOffsetMin;

                    d = Math.Round(d, 3);

                    txtSonar1_ProjZOffset.Text = Format_ProjZOffset(d);

                    // Compares the reformatted display text with the stored en-US string; only a
                    // difference causes a write and a send.
                    if (!txtSonar1_ProjZOffset.Text.Equals(Parent.Settings.Sonar1.ProjectorZOffset))
                    {
                        lock (Settings.lock_Sonar1_Settings)
                            Parent.Settings.Sonar1.ProjectorZOffset = d.ToString(_nfi_en);

                        Parent.Settings.SendAllControlCommands();
                    }
                }
                catch
                {
                    double.TryParse(Parent.Settings.Sonar1.ProjectorZOffset, _ns_en_float, _nfi_en, out d);
                    txtSonar1_ProjZOffset.Text = Format_ProjZOffset(d);
                }
            }
            else
            {
                // In the ISP-only layout the default comes from
                // Globals.ProjectorZOffsetDefault_ISP, and the value is neither clamped nor
                // rounded; it is stored under the ISP lock and not sent.
                if (chkSonar1_ProjZOffsetEditingDisabled.Checked)
                {
                    double dProjZOffsetDefault;
                    double.TryParse(TelvoLor.Objects.Globals.ProjectorZOffsetDefault_ISP, _ns_en_float, _nfi_en, out dProjZOffsetDefault);
                    txtSonar1_ProjZOffset.Text = dProjZOffsetDefault.ToString(_nfi_cc);
                }

                double d;
                try
                {
                    d = Convert.ToDouble(txtSonar1_ProjZOffset.Text, _nfi_cc);
                    txtSonar1_ProjZOffset.Text = Format_ProjZOffset(d);

                    if (!txtSonar1_ProjZOffset.Text.Equals(Parent.Settings.ISP.ProjectorZOffset))
                        lock (ISP.lock_ISP_Settings)
                            Parent.Settings.ISP.ProjectorZOffset = d.ToString(_nfi_en);

                    //No response from ISP

                }
                catch
                {
                    double.TryParse(Parent.Settings.ISP.ProjectorZOffset, _ns_en_float, _nfi_en, out d);
                    txtSonar1_ProjZOffset.Text = Format_ProjZOffset(d);
                }
        }
            

        }

        /// <summary>
        /// Returns at once in the sonar-plus-ISP layout, where column 2 shows the locked ISP
        /// offset; otherwise it repeats the sonar steps of column 1 for Sonar 2.
        /// </summary>
        private void txtSonar2_ProjZOffset_Leave(object sender, EventArgs e)
        {
            if (colConfig == enumColumnConfig.ispCol2)
                return;

            if (chkSonar2_ProjZOffsetEditingDisabled.Checked)
            {
                double dProjZOffsetDefault;
                double.TryParse(TelvoLor.Objects.Sonar.GetProjZOffsetDefaultStringFromModel(_modelSonar2), _ns_en_float, _nfi_en, out dProjZOffsetDefault);
                txtSonar2_ProjZOffset.Text = dProjZOffsetDefault.ToString(_nfi_cc);
            }

            double d;
            try
            {
                d = Convert.ToDouble(txtSonar2_ProjZOffset.Text, _nfi_cc);
                if (d > TelvoLor.Objects.Globals.ProjectorZOffsetMax)
                    d = TelvoLor.Objects.Globals.ProjectorZOffsetMax;
                if (d < TelvoLor.Objects.Globals.ProjectorZOffsetMin)
                    d = TelvoLor.Objects.Globals.ProjectorZOffsetMin;

                d = Math.Round(d, 3);

                txtSonar2_ProjZOffset.Text = Format_ProjZOffset(d);

                if (!txtSonar2_ProjZOffset.Text.Equals(Parent.Settings.Sonar2.ProjectorZOffset))
                {
                    lock (Settings.lock_Sonar2_Settings)
                        Parent.Settings.Sonar2.ProjectorZOffset = d.ToString(_nfi_en);

                    Parent.Settings.SendAllControlCommands();
                }
            }
            catch
            {
                double.TryParse(Parent.Settings.Sonar2.ProjectorZOffset, _ns_en_float, _nfi_en, out d);
                txtSonar2_ProjZOffset.Text = Format_ProjZOffset(d);
            }

        }



        /// <summary>
        /// Ticked means editing is disabled: the box is disabled and ProjectorZOffsetIsNotDefault
        /// is cleared. The Leave handler then runs, so ticking resets the text to the default and
        /// stores it, while unticking keeps the current value and only enables the box.
        /// </summary>
        private void chkSonar1_ProjZOffset_CheckedChanged(object sender, EventArgs e)
        {
            if (colConfig != enumColumnConfig.ispCol1)
            {                
                txtSonar1_ProjZOffset.Enabled = !chkSonar1_ProjZOffsetEditingDisabled.Checked;

                lock (Settings.lock_Sonar1_Settings)
                Parent.Settings.Sonar1.ProjectorZOffsetIsNotDefault = !chkSonar1_ProjZOffsetEditingDisabled.Checked;

                txtSonar1_ProjZOffset_Leave(null, null);
            }
            else
            {
                txtSonar1_ProjZOffset.Enabled = !chkSonar1_ProjZOffsetEditingDisabled.Checked;

                lock (ISP.lock_ISP_Settings)
                    Parent.Settings.ISP.ProjectorZOffsetIsNotDefault = !chkSonar1_ProjZOffsetEditingDisabled.Checked;

                txtSonar1_ProjZOffset_Leave(null, null);
            }

        }

        /// <summary>
        /// Ignored in the sonar-plus-ISP layout; otherwise the same steps for Sonar 2.
        /// </summary>
        private void chkSonar2_ProjZOffset_CheckedChanged(object sender, EventArgs e)
        {
            if (colConfig == enumColumnConfig.ispCol2)
                return;

            txtSonar2_ProjZOffset.Enabled = !chkSonar2_ProjZOffsetEditingDisabled.Checked;

            lock (Settings.lock_Sonar2_Settings)
            Parent.Settings.Sonar2.ProjectorZOffsetIsNotDefault = !chkSonar2_ProjZOffsetEditingDisabled.Checked;

            txtSonar2_ProjZOffset_Leave(null, null);
        }


        #endregion //Projector Z-Offset
        #region Head Tilt

        /// <summary>
        /// Rounds first, then clamps to HeadTiltMin..HeadTiltMax and shows the result. The new
        /// value and the stored string are both in en-US form, so typing "2.50" while "2.5" is
        /// stored sends nothing. In the ISP-only layout the ISP helper takes over.
        /// </summary>
        private void txtSonar1_HeadTilt_Leave(object sender, EventArgs e)
        {
            if (colConfig != enumColumnConfig.ispCol1)
            {
                double d;
                try
                {
                    d = Convert.ToDouble(txtSonar1_HeadTilt.Text, _nfi_cc);
                    d = Math.Round(d, 3);
                    if (d < TelvoLor.Objects.Globals.HeadTiltMin)
                    {
                        d = TelvoLor.Objects.Globals.HeadTiltMin;
                        txtSonar1_HeadTilt.Text = TelvoLor.Objects.Globals.HeadTiltMin.ToString(_nfi_cc);
                    }
                    else if (d > TelvoLor.Objects.Globals.HeadTiltMax)
                    {
                        d = TelvoLor.Objects.Globals.HeadTiltMax;
                        txtSonar1_HeadTilt.Text = TelvoLor.Objects.Globals.HeadTiltMax.ToString(_nfi_cc);
                    }
                    else
                        txtSonar1_HeadTilt.Text = d.ToString(_nfi_cc);

                    if (Parent.Settings.Sonar1.SonarHeadTilt != d.ToString(_nfi_en))
                    {
                        lock (Settings.lock_Sonar1_Settings)
                            Parent.Settings.Sonar1.SonarHeadTilt = d.ToString(_nfi_en);

                        Parent.Settings.SendAllControlCommands();
                    }
                }
                catch
                {
                    // Unparsable text, such as an empty box, restores the stored tilt; an
                    // unreadable stored string shows 0.
                    double.TryParse(Parent.Settings.Sonar1.SonarHeadTilt, _ns_en_float, _nfi_en, out d);
                    txtSonar1_HeadTilt.Text = d.ToString(_nfi_cc);
                }

            }      
            else
                StoreIspHeadTilt(txtSonar1_HeadTilt);

        }

        /// <summary>
        /// Stores the tilt typed in the ISP's column; nothing is sent, as the ISP does not answer.
        /// </summary>
        private void StoreIspHeadTilt(TextBox txtHeadTilt)
        {
            double d;
            try
            {
                d = Convert.ToDouble(txtHeadTilt.Text, _nfi_cc);
                // ISP tilt is rounded like the sonar one but not clamped, and on success the box
                // keeps the text as typed.
                d = Math.Round(d, 3);

                if (Parent.Settings.ISP.SonarHeadTilt != d.ToString(_nfi_en))
                    lock (ISP.lock_ISP_Settings)
                        Parent.Settings.ISP.SonarHeadTilt = d.ToString(_nfi_en);
            }
            catch
            {
                double.TryParse(Parent.Settings.ISP.SonarHeadTilt, _ns_en_float, _nfi_en, out d);
                txtHeadTilt.Text = d.ToString(_nfi_cc);
            }
        }

        /// <summary>
        /// Column 2 feeds the ISP helper in the sonar-plus-ISP layout; otherwise it repeats the
        /// Sonar 1 steps for Sonar 2.
        /// </summary>
        private void txtSonar2_HeadTilt_Leave(object sender, EventArgs e)
        {
            if (colConfig == enumColumnConfig.ispCol2)
            {
                StoreIspHeadTilt(txtSonar2_HeadTilt);
                return;
            }


            double d;
            try
            {
                d = Convert.ToDouble(txtSonar2_HeadTilt.Text, _nfi_cc);
                d = Math.Round(d, 3);
                if (d < TelvoLor.Objects.Globals.HeadTiltMin)
                {
                    d = TelvoLor.Objects.Globals.HeadTiltMin;
                    txtSonar2_HeadTilt.Text = TelvoLor.Objects.Globals.HeadTiltMin.ToString(_nfi_cc);
                }
                else if (d > TelvoLor.Objects.Globals.HeadTiltMax)
                {
                    d = TelvoLor.Objects.Globals.HeadTiltMax;
                    txtSonar2_HeadTilt.Text = TelvoLor.Objects.Globals.HeadTiltMax.ToString(_nfi_cc);
                }
                else
                    txtSonar2_HeadTilt.Text = d.ToString(_nfi_cc);

                if (Parent.Settings.Sonar2.SonarHeadTilt != d.ToString(_nfi_en))
                {

                    lock (Settings.lock_Sonar2_Settings)
                        Parent.Settings.Sonar2.SonarHeadTilt = d.ToString(_nfi_en);

                    Parent.Settings.SendAllControlCommands();
                }
            }
            catch
            {
                double.TryParse(Parent.Settings.Sonar2.SonarHeadTilt, _ns_en_float, _nfi_en, out d);
                txtSonar2_HeadTilt.Text = d.ToString(_nfi_cc);
            }

           



        }

        /// <summary>
        /// Tilt boxes use the same negative-decimal key filter as the Z offset boxes.
        /// </summary>
        private void txtSonar1_HeadTilt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar < '!')
                return;

            if (Regex.IsMatch(e.KeyChar.ToString(), _cc_ndec_keychars) == false)
                e.Handled = true;
        }

        private void txtSonar2_HeadTilt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar < '!')
                return;

            if (Regex.IsMatch(e.KeyChar.ToString(), _cc_ndec_keychars) == false)
                e.Handled = true;
        }

        /// <summary>
        /// Enter commits the tilt through the Leave handler.
        /// </summary>
        private void txtSonar1_HeadTilt_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                txtSonar1_HeadTilt_Leave(null, null);
        }

        private void txtSonar2_HeadTilt_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                txtSonar2_HeadTilt_Leave(null, null);
        }

        #endregion




        #endregion //cbo, txt

        #endregion //Event Handlers


        #endregion //Constructor, Destructor, Delegates, Members


        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases the designer's components container when disposing, then lets the base form
        /// dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every text box gets KeyPress, PreviewKeyDown and Leave handlers. The orientation combos
        /// list "Forward" then "Aft", so indexes 0 and 1 are what is stored as
        /// ProjectorOrientation.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmInstallation));
            this.lblColumn2 = new System.Windows.Forms.Label();
            this.lblColumn1 = new System.Windows.Forms.Label();
            this.txtSonar2_HeadTilt = new System.Windows.Forms.TextBox();
            this.txtSonar1_HeadTilt = new System.Windows.Forms.TextBox();
            this.cmbSonar2_Orientation = new System.Windows.Forms.ComboBox();
            this.cmbSonar1_Orientation = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.txtSonar1_ProjZOffset = new System.Windows.Forms.TextBox();
            this.txtSonar2_ProjZOffset = new System.Windows.Forms.TextBox();
            this.chkSonar1_ProjZOffsetEditingDisabled = new System.Windows.Forms.CheckBox();
            this.chkSonar2_ProjZOffsetEditingDisabled = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // lblColumn2
            // 
            this.lblColumn2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblColumn2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblColumn2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblColumn2.Location = new System.Drawing.Point(237, 9);
            this.lblColumn2.Name = "lblColumn2";
            this.lblColumn2.Size = new System.Drawing.Size(99, 23);
            this.lblColumn2.TabIndex = 927;
            this.lblColumn2.Text = "Sonar 2";
            this.lblColumn2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblColumn1
            // 
            this.lblColumn1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblColumn1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblColumn1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblColumn1.Location = new System.Drawing.Point(140, 9);
            this.lblColumn1.Name = "lblColumn1";
            this.lblColumn1.Size = new System.Drawing.Size(98, 23);
            this.lblColumn1.TabIndex = 926;
            this.lblColumn1.Text = "Sonar 1";
            this.lblColumn1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtSonar2_HeadTilt
            // 
            this.txtSonar2_HeadTilt.Location = new System.Drawing.Point(238, 71);
            this.txtSonar2_HeadTilt.Name = "txtSonar2_HeadTilt";
            this.txtSonar2_HeadTilt.Size = new System.Drawing.Size(99, 20);
            this.txtSonar2_HeadTilt.TabIndex = 936;
            this.txtSonar2_HeadTilt.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtSonar2_HeadTilt_PreviewKeyDown);
            this.txtSonar2_HeadTilt.Leave += new System.EventHandler(this.txtSonar2_HeadTilt_Leave);
            this.txtSonar2_HeadTilt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSonar2_HeadTilt_KeyPress);
            // 
            // txtSonar1_HeadTilt
            // 
            this.txtSonar1_HeadTilt.Location = new System.Drawing.Point(140, 71);
            this.txtSonar1_HeadTilt.Name = "txtSonar1_HeadTilt";
            this.txtSonar1_HeadTilt.Size = new System.Drawing.Size(99, 20);
            this.txtSonar1_HeadTilt.TabIndex = 935;
            this.txtSonar1_HeadTilt.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtSonar1_HeadTilt_PreviewKeyDown);
            this.txtSonar1_HeadTilt.Leave += new System.EventHandler(this.txtSonar1_HeadTilt_Leave);
            this.txtSonar1_HeadTilt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSonar1_HeadTilt_KeyPress);
            // 
            // cmbSonar2_Orientation
            // 
            this.cmbSonar2_Orientation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSonar2_Orientation.FormattingEnabled = true;
            this.cmbSonar2_Orientation.Items.AddRange(new object[] {
            "Forward",
            "Aft"});
            this.cmbSonar2_Orientation.Location = new System.Drawing.Point(238, 31);
            this.cmbSonar2_Orientation.Name = "cmbSonar2_Orientation";
            this.cmbSonar2_Orientation.Size = new System.Drawing.Size(99, 21);
            this.cmbSonar2_Orientation.TabIndex = 930;
            this.cmbSonar2_Orientation.SelectedIndexChanged += new System.EventHandler(this.cmbSonar2_Orientation_SelectedIndexChanged);
            // 
            // cmbSonar1_Orientation
            // 
            this.cmbSonar1_Orientation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSonar1_Orientation.FormattingEnabled = true;
            this.cmbSonar1_Orientation.Items.AddRange(new object[] {
            "Forward",
            "Aft"});
            this.cmbSonar1_Orientation.Location = new System.Drawing.Point(140, 31);
            this.cmbSonar1_Orientation.Name = "cmbSonar1_Orientation";
            this.cmbSonar1_Orientation.Size = new System.Drawing.Size(99, 21);
            this.cmbSonar1_Orientation.TabIndex = 929;
            this.cmbSonar1_Orientation.SelectedIndexChanged += new System.EventHandler(this.cmbSonar1_Orientation_SelectedIndexChanged);
            // 
            // label18
            // 
            this.label18.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label18.Location = new System.Drawing.Point(12, 70);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(129, 20);
            this.label18.TabIndex = 934;
            this.label18.Text = "Sonar Head Tilt (Deg)";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label34
            // 
            this.label34.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label34.Location = new System.Drawing.Point(12, 51);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(129, 20);
            this.label34.TabIndex = 931;
            this.label34.Text = "Projector Z Offset (m)";
            this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label42
            // 
            this.label42.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label42.Location = new System.Drawing.Point(12, 32);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(129, 20);
            this.label42.TabIndex = 928;
            this.label42.Text = "Projector Orientation";
            this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(181, 110);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 938;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Visible = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(262, 110);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 937;
            this.btnSave.Text = "Close";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtSonar1_ProjZOffset
            // 
            this.txtSonar1_ProjZOffset.Location = new System.Drawing.Point(158, 51);
            this.txtSonar1_ProjZOffset.Name = "txtSonar1_ProjZOffset";
            this.txtSonar1_ProjZOffset.Size = new System.Drawing.Size(80, 20);
            this.txtSonar1_ProjZOffset.TabIndex = 942;
            this.txtSonar1_ProjZOffset.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtSonar1_ProjZOffset_PreviewKeyDown);
            this.txtSonar1_ProjZOffset.Leave += new System.EventHandler(this.txtSonar1_ProjZOffset_Leave);
            this.txtSonar1_ProjZOffset.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSonar1_ProjZOffset_KeyPress);
            // 
            // txtSonar2_ProjZOffset
            // 
            this.txtSonar2_ProjZOffset.Location = new System.Drawing.Point(257, 51);
            this.txtSonar2_ProjZOffset.Name = "txtSonar2_ProjZOffset";
            this.txtSonar2_ProjZOffset.Size = new System.Drawing.Size(80, 20);
            this.txtSonar2_ProjZOffset.TabIndex = 943;
            this.txtSonar2_ProjZOffset.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtSonar2_ProjZOffset_PreviewKeyDown);
            this.txtSonar2_ProjZOffset.Leave += new System.EventHandler(this.txtSonar2_ProjZOffset_Leave);
            this.txtSonar2_ProjZOffset.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSonar2_ProjZOffset_KeyPress);
            // 
            // chkSonar1_ProjZOffsetEditingDisabled
            // 
            this.chkSonar1_ProjZOffsetEditingDisabled.Location = new System.Drawing.Point(143, 55);
            this.chkSonar1_ProjZOffsetEditingDisabled.Name = "chkSonar1_ProjZOffsetEditingDisabled";
            this.chkSonar1_ProjZOffsetEditingDisabled.Size = new System.Drawing.Size(13, 13);
            this.chkSonar1_ProjZOffsetEditingDisabled.TabIndex = 944;
            this.chkSonar1_ProjZOffsetEditingDisabled.UseVisualStyleBackColor = true;
            this.chkSonar1_ProjZOffsetEditingDisabled.CheckedChanged += new System.EventHandler(this.chkSonar1_ProjZOffset_CheckedChanged);
            // 
            // chkSonar2_ProjZOffsetEditingDisabled
            // 
            this.chkSonar2_ProjZOffsetEditingDisabled.Location = new System.Drawing.Point(241, 55);
            this.chkSonar2_ProjZOffsetEditingDisabled.Margin = new System.Windows.Forms.Padding(1);
            this.chkSonar2_ProjZOffsetEditingDisabled.Name = "chkSonar2_ProjZOffsetEditingDisabled";
            this.chkSonar2_ProjZOffsetEditingDisabled.Size = new System.Drawing.Size(13, 13);
            this.chkSonar2_ProjZOffsetEditingDisabled.TabIndex = 945;
            this.chkSonar2_ProjZOffsetEditingDisabled.UseVisualStyleBackColor = true;
            this.chkSonar2_ProjZOffsetEditingDisabled.CheckedChanged += new System.EventHandler(this.chkSonar2_ProjZOffset_CheckedChanged);
            // 
            // FrmInstallation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(348, 144);
            this.Controls.Add(this.chkSonar2_ProjZOffsetEditingDisabled);
            this.Controls.Add(this.chkSonar1_ProjZOffsetEditingDisabled);
            this.Controls.Add(this.txtSonar2_ProjZOffset);
            this.Controls.Add(this.txtSonar1_ProjZOffset);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtSonar2_HeadTilt);
            this.Controls.Add(this.txtSonar1_HeadTilt);
            this.Controls.Add(this.cmbSonar2_Orientation);
            this.Controls.Add(this.cmbSonar1_Orientation);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.label34);
            this.Controls.Add(this.label42);
            this.Controls.Add(this.lblColumn2);
            this.Controls.Add(this.lblColumn1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "FrmInstallation";
            this.Text = "Installation Settings";
            this.Load += new System.EventHandler(this.FormSettings_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSettings_FormClosing);
            this.LocationChanged += new System.EventHandler(this.FrmInstallation_LocationChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmInstallation_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// The Sonar1 and Sonar2 controls are simply column 1 and column 2; what each column writes
        /// depends on colConfig.
        /// </summary>
        private System.Windows.Forms.Label lblColumn2;
        private System.Windows.Forms.Label lblColumn1;
        private System.Windows.Forms.TextBox txtSonar2_HeadTilt;
        private System.Windows.Forms.TextBox txtSonar1_HeadTilt;
        private System.Windows.Forms.ComboBox cmbSonar2_Orientation;
        private System.Windows.Forms.ComboBox cmbSonar1_Orientation;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.TextBox txtSonar1_ProjZOffset;
        private System.Windows.Forms.TextBox txtSonar2_ProjZOffset;
        private System.Windows.Forms.CheckBox chkSonar1_ProjZOffsetEditingDisabled;
        private System.Windows.Forms.CheckBox chkSonar2_ProjZOffsetEditingDisabled;

        #endregion


    }
}
