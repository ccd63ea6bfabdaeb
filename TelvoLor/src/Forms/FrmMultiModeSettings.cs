/*
 * A settings window for multi-mode operation that edits up to two heads side by side, each with a
 * row of slots holding frequency, sector coverage, sector rotate, gain, absorption, spreading and
 * a display flag. The constructor groups the designer controls into five-element arrays per
 * column, so loops can address slot i across every column. Loading copies values from a
 * MatrixSettings into those arrays and then runs each field's Leave handler, which normalizes the
 * text and writes changed values back into the working MatrixSettings for that head. Layout
 * switching shows or hides the second head's grid and shifts the shared controls below it.
 * Key-press filters limit typing to characters valid in the current culture.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using TelvoLor.Objects;

namespace TelvoLor.Forms
{
    public partial class FrmMultiModeSettings : FormBase
    {
        /// <summary>
        /// The culture patterns are computed first and Parent is assigned before the designer code
        /// runs. The control arrays can only be built after InitializeComponent, because that is
        /// where the controls they reference are created; before it every entry would be null.
        /// </summary>
        public FrmMultiModeSettings(FrmMain parent)
        {
            UpdateCultureVariables();

            this.Parent = parent;

            InitializeComponent();

            // Position i in each array is slot i, so cmbsFrequency[2], cmbsGain[2] and
            // chksDisplaySlot[2] all belong to the third slot. The loaders index these arrays up
            // to _maxSlots, so that bound must not exceed the five entries here.
            this.cmbsFrequency = new System.Windows.Forms.ComboBox[] {
				this.cmbMultiMode_Frequency0,
				this.cmbMultiMode_Frequency1,
				this.cmbMultiMode_Frequency2,
				this.cmbMultiMode_Frequency3,
				this.cmbMultiMode_Frequency4};

            this.cmbsSectorCoverage = new System.Windows.Forms.ComboBox[] {
				this.cmbMultiMode_SectorCoverage0,
				this.cmbMultiMode_SectorCoverage1,
				this.cmbMultiMode_SectorCoverage2,
				this.cmbMultiMode_SectorCoverage3,
				this.cmbMultiMode_SectorCoverage4};

            this.cmbsSectorRotate = new System.Windows.Forms.ComboBox[] {
				this.cmbMultiMode_SectorRotate0,
				this.cmbMultiMode_SectorRotate1,
				this.cmbMultiMode_SectorRotate2,
				this.cmbMultiMode_SectorRotate3,
				this.cmbMultiMode_SectorRotate4};

            this.cmbsGain = new System.Windows.Forms.ComboBox[] {
				this.cmbMultiMode_Gain0,
				this.cmbMultiMode_Gain1,
				this.cmbMultiMode_Gain2,
				this.cmbMultiMode_Gain3,
				this.cmbMultiMode_Gain4};

            this.txtsAbsorption = new System.Windows.Forms.TextBox[] {
				this.txtMultiMode_Absorption0,
				this.txtMultiMode_Absorption1,
				this.txtMultiMode_Absorption2,
				this.txtMultiMode_Absorption3,
				this.txtMultiMode_Absorption4};

            this.txtsSpreading = new System.Windows.Forms.TextBox[] {
				this.txtMultiMode_Spreading0,
				this.txtMultiMode_Spreading1,
				this.txtMultiMode_Spreading2,
				this.txtMultiMode_Spreading3,
				this.txtMultiMode_Spreading4};

            this.chksDisplaySlot = new System.Windows.Forms.CheckBox[] {
				this.chkMultiMode_DisplaySlot0,
				this.chkMultiMode_DisplaySlot1,
				this.chkMultiMode_DisplaySlot2,
				this.chkMultiMode_DisplaySlot3,
				this.chkMultiMode_DisplaySlot4};

            // The second head's arrays mirror the first head's arrays column for column and slot
            // for slot, and are filled by LoadFromCustomMatrixSettings2.
            this.cmbsFrequency2 = new System.Windows.Forms.ComboBox[] {
				this.cmbMultiMode2_Frequency0,
				this.cmbMultiMode2_Frequency1,
				this.cmbMultiMode2_Frequency2,
				this.cmbMultiMode2_Frequency3,
				this.cmbMultiMode2_Frequency4};

            this.cmbsSectorCoverage2 = new System.Windows.Forms.ComboBox[] {
				this.cmbMultiMode2_SectorCoverage0,
				this.cmbMultiMode2_SectorCoverage1,
				this.cmbMultiMode2_SectorCoverage2,
				this.cmbMultiMode2_SectorCoverage3,
				this.cmbMultiMode2_SectorCoverage4};

            this.cmbsSectorRotate2 = new System.Windows.Forms.ComboBox[] {
				this.cmbMultiMode2_SectorRotate0,
				this.cmbMultiMode2_SectorRotate1,
				this.cmbMultiMode2_SectorRotate2,
				this.cmbMultiMode2_SectorRotate3,
				this.cmbMultiMode2_SectorRotate4};

            this.cmbsGain2 = new System.Windows.Forms.ComboBox[] {
				this.cmbMultiMode2_Gain0,
				this.cmbMultiMode2_Gain1,
				this.cmbMultiMode2_Gain2,
				this.cmbMultiMode2_Gain3,
				this.cmbMultiMode2_Gain4};

            this.txtsAbsorption2 = new System.Windows.Forms.TextBox[] {
				this.txtMultiMode2_Absorption0,
				this.txtMultiMode2_Absorption1,
				this.txtMultiMode2_Absorption2,
				this.txtMultiMode2_Absorption3,
				this.txtMultiMode2_Absorption4};

            this.txtsSpreading2 = new System.Windows.Forms.TextBox[] {
				this.txtMultiMode2_Spreading0,
				this.txtMultiMode2_Spreading1,
				this.txtMultiMode2_Spreading2,
				this.txtMultiMode2_Spreading3,
				this.txtMultiMode2_Spreading4};

            this.chksDisplaySlot2 = new System.Windows.Forms.CheckBox[] {
				this.chkMultiMode2_DisplaySlot0,
				this.chkMultiMode2_DisplaySlot1,
				this.chkMultiMode2_DisplaySlot2,
				this.chkMultiMode2_DisplaySlot3,
				this.chkMultiMode2_DisplaySlot4};

        }

        #region 0) Housekeeping
        /// <summary>
        /// Stays false until FrmMultiModeSettings_Load finishes, so LocationChanged does not save
        /// the position while the form is still being placed and filled.
        /// </summary>
        bool _isLoaded;
        /// <summary>
        /// Upper bound of every slot loop that indexes the control arrays, taken from
        /// MultiModeSettings rather than from the array length.
        /// </summary>
        private int _maxSlots = MultiModeSettings.maxSlots;

        /// <summary>
        /// Current-culture number format used to show values in text boxes; UpdateCultureVariables
        /// reads it again so a changed culture is picked up on the next load.
        /// </summary>
        private NumberFormatInfo _nfi_cc = CultureInfo.CurrentCulture.NumberFormat;
        /// <summary>
        /// Stored setting strings are read and written with this en-US format, so a value such as
        /// "12.5" parses the same whichever culture the user runs.
        /// </summary>
        private NumberFormatInfo _nfi_en = new CultureInfo("en-US").NumberFormat;
        /// <summary>
        /// NumberStyles.Float for the current culture; UpdateCultureVariables may OR AllowThousands
        /// into it, while the en-US style is never changed.
        /// </summary>
        private NumberStyles _ns_cc_float = NumberStyles.Float;
        private NumberStyles _ns_en_float = NumberStyles.Float;

        /// <summary>
        /// Regex character classes tested against one typed character at a time: the first backs
        /// the positive-decimal filter, the second adds a minus sign for the negative-decimal
        /// filter, the third allows digits only.
        /// </summary>
        private string _cc_pdec_keychars;
        private string _cc_ndec_keychars;
        private string _cc_pint_keychars;

        private ComboBox[] cmbsFrequency;
        private ComboBox[] cmbsSectorCoverage;
        private ComboBox[] cmbsSectorRotate;
        private ComboBox[] cmbsGain;
        private TextBox[] txtsAbsorption;
        private TextBox[] txtsSpreading;
        private CheckBox[] chksDisplaySlot;

        private ComboBox[] cmbsFrequency2;
        private ComboBox[] cmbsSectorCoverage2;
        private ComboBox[] cmbsSectorRotate2;
        private ComboBox[] cmbsGain2;
        private TextBox[] txtsAbsorption2;
        private TextBox[] txtsSpreading2;
        private CheckBox[] chksDisplaySlot2;

        #region mode variables
        /// <summary>
        /// Records which layout is currently applied; ChangeDualModeLayout computes its vertical
        /// shift from this flag, so starting at true means the designer layout counts as the
        /// dual-head layout.
        /// </summary>
        bool _bInDualMode = true;
        /// <summary>
        /// Working copies for head 1 and head 2 that the Leave handlers write edits into and that
        /// the slot-capture button overwrites. While either is null, the update and load methods
        /// for that head return without doing anything.
        /// </summary>
        MatrixSettings _Current_MultiModeSettings_Saved;
        MatrixSettings _Current_MultiModeSettings2_Saved;
        /// <summary>
        /// Open child windows, or null. The children clear these through the BeforeClose callbacks,
        /// and FormClosing closes only those still referenced.
        /// </summary>
        FrmMultiModeSettingsLoad _frmLoad;
        FrmMultiModeSettingsRename _frmRename;
        #endregion

        #region controls
        private System.ComponentModel.IContainer components;
        private ComboBox cmbMultiMode_Frequency0;
        private ComboBox cmbMultiMode_SectorRotate0;
        private ComboBox cmbMultiMode_SectorCoverage0;
        private ComboBox cmbMultiMode_Gain0;
        private TextBox txtMultiMode_Spreading0;
        private Label label124;
        private Label lblSectorCoverage;
        private Label lblSectorRotate;
        private Label lblGain;
        private Label lblAbsorption;
        private Label lblSpreading;
        private TextBox txtMultiMode_Absorption0;
        private CheckBox chkMultiMode_Enabled;
        private ComboBox cmbMultiMode_NumSlots;
        private Label lblNumSlots;
        private ComboBox cmbMultiMode_ModeSelect;
        private Label lblMissionMode;
        private TextBox txtMultiMode_Absorption1;
        private TextBox txtMultiMode_Spreading1;
        private ComboBox cmbMultiMode_Gain1;
        private ComboBox cmbMultiMode_SectorRotate1;
        private ComboBox cmbMultiMode_SectorCoverage1;
        private ComboBox cmbMultiMode_Frequency1;
        private TextBox txtMultiMode_Absorption2;
        private TextBox txtMultiMode_Spreading2;
        private ComboBox cmbMultiMode_Gain2;
        private ComboBox cmbMultiMode_SectorRotate2;
        private ComboBox cmbMultiMode_SectorCoverage2;
        private ComboBox cmbMultiMode_Frequency2;
        private TextBox txtMultiMode_Absorption3;
        private TextBox txtMultiMode_Spreading3;
        private ComboBox cmbMultiMode_Gain3;
        private ComboBox cmbMultiMode_SectorRotate3;
        private ComboBox cmbMultiMode_SectorCoverage3;
        private ComboBox cmbMultiMode_Frequency3;
        private TextBox txtMultiMode_Absorption4;
        private TextBox txtMultiMode_Spreading4;
        private ComboBox cmbMultiMode_Gain4;
        private ComboBox cmbMultiMode_SectorRotate4;
        private ComboBox cmbMultiMode_SectorCoverage4;
        private ComboBox cmbMultiMode_Frequency4;
        private Button btnLoadPresets;
        private Label lblSonar1;
        private Label lblSonar2;
        private TextBox txtMultiMode2_Absorption4;
        private Label lblSlot4;
        private TextBox txtMultiMode2_Spreading4;
        private ComboBox cmbMultiMode2_Gain4;
        private ComboBox cmbMultiMode2_SectorRotate4;
        private ComboBox cmbMultiMode2_SectorCoverage4;
        private ComboBox cmbMultiMode2_Frequency4;
        private TextBox txtMultiMode2_Absorption3;
        private Label lblSlot3;
        private TextBox txtMultiMode2_Spreading3;
        private ComboBox cmbMultiMode2_Gain3;
        private ComboBox cmbMultiMode2_SectorRotate3;
        private ComboBox cmbMultiMode2_SectorCoverage3;
        private ComboBox cmbMultiMode2_Frequency3;
        private TextBox txtMultiMode2_Absorption2;
        private Label lblSlot2;
        private TextBox txtMultiMode2_Spreading2;
        private ComboBox cmbMultiMode2_Gain2;
        private ComboBox cmbMultiMode2_SectorRotate2;
        private ComboBox cmbMultiMode2_SectorCoverage2;
        private ComboBox cmbMultiMode2_Frequency2;
        private TextBox txtMultiMode2_Absorption1;
        private Label lblSlot1;
        private TextBox txtMultiMode2_Spreading1;
        private ComboBox cmbMultiMode2_Gain1;
        private ComboBox cmbMultiMode2_SectorRotate1;
        private ComboBox cmbMultiMode2_SectorCoverage1;
        private ComboBox cmbMultiMode2_Frequency1;
        private TextBox txtMultiMode2_Absorption0;
        private Label lblSlot0;
        private Label lblSpreading2;
        private Label lblAbsorption2;
        private Label lblGain2;
        private Label lblSectorRotate2;
        private Label lblSectorCoverage2;
        private Label lblFrequency2;
        private TextBox txtMultiMode2_Spreading0;
        private ComboBox cmbMultiMode2_Gain0;
        private ComboBox cmbMultiMode2_SectorRotate0;
        private ComboBox cmbMultiMode2_SectorCoverage0;
        private ComboBox cmbMultiMode2_Frequency0;
        private Button btnRenameMode;
        private Button btnSlot0;
        private Button btnSlot1;
        private Button btnSlot2;
        private Button btnSlot3;
        private Button btnSlot4;
        private Label lblDisplaySlot;
        private Label lblDisplaySlot2;
        private CheckBox chkMultiMode_DisplaySlot0;
        private Label label41;
        private CheckBox chkMultiMode_DisplaySlot1;
        private Label label1;
        private CheckBox chkMultiMode_DisplaySlot2;
        private Label label2;
        private CheckBox chkMultiMode_DisplaySlot3;
        private Label label3;
        private CheckBox chkMultiMode_DisplaySlot4;
        private Label label4;
        private CheckBox chkMultiMode2_DisplaySlot4;
        private Label lblMultiMode2_DisplaySlot4;
        private CheckBox chkMultiMode2_DisplaySlot3;
        private Label lblMultiMode2_DisplaySlot3;
        private CheckBox chkMultiMode2_DisplaySlot2;
        private Label lblMultiMode2_DisplaySlot2;
        private CheckBox chkMultiMode2_DisplaySlot1;
        private Label lblMultiMode2_DisplaySlot1;
        private CheckBox chkMultiMode2_DisplaySlot0;
        private Label lblMultiMode2_DisplaySlot0;
        private Label lblWarning;
        #endregion controls
        #endregion

        #region dual-head controls

        /// <summary>
        /// Point is a struct, so the location is copied, shifted and assigned back; changing
        /// control.Location.X in place would only change a temporary copy and does not compile.
        /// </summary>
        void MoveControl(Control control, int deltaX, int deltaY)
        {
            Point originalLocation = control.Location;
            originalLocation.X += deltaX;
            originalLocation.Y += deltaY;
            control.Location = originalLocation;
        }

        /// <summary>
        /// Shows or hides the head-2 grid and moves the shared controls below it by 151 pixels,
        /// growing or shrinking the form by the same amount. The shift is relative to _bInDualMode,
        /// so a repeated call with the same argument moves nothing: going from dual to single gives
        /// -151 and the controls rise 151 pixels, while calling single again gives 0.
        /// </summary>
        public void ChangeDualModeLayout(bool bChangeToDualMode)
        {
            // One chained assignment gives every head-2 control and label the same visibility as
            // bChangeToDualMode.
            cmbMultiMode2_Frequency0.Visible =
            cmbMultiMode2_Frequency1.Visible =
            cmbMultiMode2_Frequency2.Visible =
            cmbMultiMode2_Frequency3.Visible =
            cmbMultiMode2_Frequency4.Visible =
            cmbMultiMode2_SectorCoverage0.Visible =
            cmbMultiMode2_SectorCoverage1.Visible =
            cmbMultiMode2_SectorCoverage2.Visible =
            cmbMultiMode2_SectorCoverage3.Visible =
            cmbMultiMode2_SectorCoverage4.Visible =
            cmbMultiMode2_SectorRotate0.Visible =
            cmbMultiMode2_SectorRotate1.Visible =
            cmbMultiMode2_SectorRotate2.Visible =
            cmbMultiMode2_SectorRotate3.Visible =
            cmbMultiMode2_SectorRotate4.Visible =
            cmbMultiMode2_Gain0.Visible =
            cmbMultiMode2_Gain1.Visible =
            cmbMultiMode2_Gain2.Visible =
            cmbMultiMode2_Gain3.Visible =
            cmbMultiMode2_Gain4.Visible =
            txtMultiMode2_Absorption0.Visible =
            txtMultiMode2_Absorption1.Visible =
            txtMultiMode2_Absorption2.Visible =
            txtMultiMode2_Absorption3.Visible =
            txtMultiMode2_Absorption4.Visible =
            txtMultiMode2_Spreading0.Visible =
            txtMultiMode2_Spreading1.Visible =
            txtMultiMode2_Spreading2.Visible =
            txtMultiMode2_Spreading3.Visible =
            txtMultiMode2_Spreading4.Visible =
            lblMultiMode2_DisplaySlot0.Visible =
            lblMultiMode2_DisplaySlot1.Visible =
            lblMultiMode2_DisplaySlot2.Visible =
            lblMultiMode2_DisplaySlot3.Visible =
            lblMultiMode2_DisplaySlot4.Visible =
            chkMultiMode2_DisplaySlot0.Visible =
            chkMultiMode2_DisplaySlot1.Visible =
            chkMultiMode2_DisplaySlot2.Visible =
            chkMultiMode2_DisplaySlot3.Visible =
            chkMultiMode2_DisplaySlot4.Visible =
            this.lblSonar2.Visible =
            this.lblSlot0.Visible =
            this.lblSlot1.Visible =
            this.lblSlot2.Visible =
            this.lblSlot3.Visible =
            this.lblSlot4.Visible =
            this.lblFrequency2.Visible =
            this.lblSectorCoverage2.Visible =
            this.lblSectorRotate2.Visible =
            this.lblGain2.Visible =
            this.lblAbsorption2.Visible =
            this.lblSpreading2.Visible =
            this.lblDisplaySlot2.Visible = bChangeToDualMode;

            // The four cases are: already dual gives 0, single to dual gives +151, dual to single
            // gives -151, and already single gives 0.
            int vertOffset;
            if (bChangeToDualMode)
            {
                vertOffset = _bInDualMode ? 0 : 151;
            }
            else
            {
                vertOffset = _bInDualMode ? -151 : 0;
            }

            MoveControl(this.chkMultiMode_Enabled, 0, vertOffset);
            MoveControl(this.cmbMultiMode_NumSlots, 0, vertOffset);
            MoveControl(this.lblNumSlots, 0, vertOffset);
            MoveControl(this.lblMissionMode, 0, vertOffset);
            MoveControl(this.cmbMultiMode_ModeSelect, 0, vertOffset);
            MoveControl(this.btnLoadPresets, 0, vertOffset);
            MoveControl(this.btnRenameMode, 0, vertOffset);

            // The height changes by the same offset as the controls, so their distance from the
            // bottom edge stays the same.
            this.Height += vertOffset;

            // Head-2 controls are refilled from the working copy only on a real switch from single
            // to dual, so values typed into the grid while it was already visible are not
            // overwritten.
            if (bChangeToDualMode && !_bInDualMode)
            {
                LoadFromCustomMatrixSettings2(Parent.Settings, _Current_MultiModeSettings2_Saved);
            }
            // The flag is updated only after the offset has been computed, because the offset
            // depends on the old layout.
            _bInDualMode = bChangeToDualMode;
            // Validation runs again because the set of visible, active fields has just changed.
            CheckAllValuesValidForSystemOptions();
        }
        #endregion dual-head controls

        #region child form events

        /// <summary>
        /// Clearing the reference means FormClosing will not try to close a child that has already
        /// closed itself.
        /// </summary>
        public void FormMultiModeSettingsLoad_BeforeClose()
        {
            _frmLoad = null;
        }

        public void FormMultiModeSettingsRename_BeforeClose()
        {
            _frmRename = null;
        }

        #endregion child form events

        #region utilities
        /// <summary>
        /// Returns true as soon as one active slot's frequency counts as ELF for Parent.Settings.
        /// Only the first NumberSlots slots of the current mission mode are checked, head 2 only
        /// when bothHeads is set. With multi-mode disabled, or NumberSlots zero, the result is
        /// false.
        /// </summary>
        public bool GetIsActiveLowFreqSettings(MultiModeSettings mmSettings, bool bothHeads)
        {
            if (mmSettings.EnableMultiMode)
            {
                //check head 1
                MatrixSettings mms = mmSettings.GetMatrixSettings(mmSettings.MissionModeEnum, 1);
                for (int i = 0; i < mms.NumberSlots; ++i)
                {
                    string freq = mms.GetFrequencySetting(i);
                    if (Parent.Settings.IsFrequency_ELF(freq))
                        return true;
                }
                
                //check head 2 if desired
                if (bothHeads)
                {
                    mms = mmSettings.GetMatrixSettings(mmSettings.MissionModeEnum, 2);
                    for (int i = 0; i < mms.NumberSlots; ++i)
                    {
                        string freq = mms.GetFrequencySetting(i);
                        if (Parent.Settings.IsFrequency_ELF(freq))
                            return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Picks the key patterns from the culture's currency decimal separator. For a culture
        /// using "," the positive-decimal pattern is [\d,], and for one using "." it is [\d\.]. The
        /// digits-only pattern is the same for every culture.
        /// </summary>
        private void UpdateCultureVariables()
        {
            _nfi_cc = CultureInfo.CurrentCulture.NumberFormat;

            _cc_pdec_keychars = (_nfi_cc.CurrencyDecimalSeparator == ",") ? @"[\d,]" : @"[\d\.]";
            _cc_ndec_keychars = (_nfi_cc.CurrencyDecimalSeparator == ",") ? @"[-\d,]" : @"[-\d\.]";
            _cc_pint_keychars = @"[\d]";

            // The flag is only ever ORed in, so once set for a comma culture it stays set for the
            // life of the form.
            if (_nfi_cc.CurrencyDecimalSeparator == ",")
            {
                //allow thousands separator comma so we can typecast to float
                _ns_cc_float |= NumberStyles.AllowThousands;
            }
        }
        #endregion utilities

        #region load settings
        /// <summary>
        /// The order matters: culture data first, then the enable flag, then the mode index and its
        /// displayed name, then the low-frequency pulse-width check. The enabled handler is invoked
        /// directly with null arguments to apply the enabled state, and validation runs last
        /// against the loaded values.
        /// </summary>
        public override void LoadSettings(Settings settings)
        {
            UpdateCultureVariables();

            MultiModeSettings mms = settings.MultiModeSettings;

            this.chkMultiMode_Enabled.Checked = mms.EnableMultiMode;
            this.cmbMultiMode_ModeSelect.SelectedIndex = ModeSelectEnumToIdx(mms.MissionModeEnum);
            // LoadModeName reads SelectedIndex itself; the index passed here is the same value, so
            // the result matches.
            LoadModeName(this.cmbMultiMode_ModeSelect.SelectedIndex);

            CheckForLowFreqsAndSetPulseWidth();
            this.chkMultiMode_Enabled_CheckedChanged(null, null);
            this.CheckAllValuesValidForSystemOptions();
        }

        /// <summary>
        /// Maps combo positions 0 to 4 onto ModeName1 to ModeName5. Any other index, such as -1
        /// when nothing is selected, shows an empty name.
        /// </summary>
        private void LoadModeName(int idxMode)
        {
            string ms;
            switch (this.cmbMultiMode_ModeSelect.SelectedIndex)
            {
                case 0:
                    ms = this.Parent.Settings.MultiModeSettings.ModeName1;
                    break;
                case 1:
                    ms = this.Parent.Settings.MultiModeSettings.ModeName2;
                    break;
                case 2:
                    ms = this.Parent.Settings.MultiModeSettings.ModeName3;
                    break;
                case 3:
                    ms = this.Parent.Settings.MultiModeSettings.ModeName4;
                    break;
                case 4:
                    ms = this.Parent.Settings.MultiModeSettings.ModeName5;
                    break;
                default:
                    ms = "";
                    break;
            }
            this.cmbMultiMode_ModeSelect.Text = ms;
        }

        /// <summary>
        /// Fills the head-1 controls from a MatrixSettings, or returns with no change when it is
        /// null. Each frequency is parsed as en-US, clamped by BracketAllowableFrequency and
        /// reformatted for display. The other columns are copied as text, and then every Leave
        /// handler runs so the normal per-field clamping and write-back happen just as when the
        /// user leaves a field.
        /// </summary>
        private void LoadFromCustomMatrixSettings(Settings settings, MatrixSettings settingsCustom)
        {
            if (settingsCustom == null)
            {
                return;
            }

            for (int i = 0; i < _maxSlots; i++)
            {
                float ff;

                // A failed parse leaves ff at 0, and that 0 is still bracketed, so a bad stored
                // frequency shows as whatever the allowed range turns 0 into.
                float.TryParse(settingsCustom.GetFrequencySetting(i), _ns_en_float, _nfi_en, out ff);
                ff = settings.BracketAllowableFrequency(ff);
                cmbsFrequency[i].Text = settings.UHR_FrequencyToString(ff);

                cmbsSectorCoverage[i].Text = settingsCustom.GetSectorCoverageSetting(i);
                cmbsSectorRotate[i].Text = settingsCustom.GetSectorRotateSetting(i);
                cmbsGain[i].Text = settingsCustom.GetGainSetting(i).ToString();
                txtsAbsorption[i].Text = settingsCustom.GetAbsorptionSetting(i).ToString();
                txtsSpreading[i].Text = settingsCustom.GetSpreadingSetting(i).ToString();
                chksDisplaySlot[i].Checked = settingsCustom.GetDisplaySlotSetting(i);

                // The handlers are called only after every column of the slot has its text, and
                // the control is passed as sender because each handler takes its slot number from
                // that control.
                txtMultiMode_Absorption_Leave(txtsAbsorption[i], null);
                cmbMultiMode_Frequency_Leave(cmbsFrequency[i], null);
                cmbMultiMode_Gain_Leave(cmbsGain[i], null);
                cmbMultiMode_SectorCoverage_Leave(cmbsSectorCoverage[i], null);
                cmbMultiMode_SectorRotate_Leave(cmbsSectorRotate[i], null);
                txtMultiMode_Spreading_Leave(txtsSpreading[i], null);
            }

            // A negative NumberSlots leaves the index at -1, which clears the slot-count
            // selection; otherwise the count is mapped to its combo position.
            int comboIndex = -1;
            if (settingsCustom.NumberSlots >= 0)
            {
                comboIndex = NumSlotsValueToIdx(settingsCustom.NumberSlots);
            }
            this.cmbMultiMode_NumSlots.SelectedIndex = comboIndex;
        }

        /// <summary>
        /// Same load for the second head's arrays. The slot-count combo is not touched here,
        /// because it is set only by the head-1 loader.
        /// </summary>
        private void LoadFromCustomMatrixSettings2(Settings settings, MatrixSettings settingsCustom)
        {
            if (settingsCustom == null)
            {
                return;
            }

            for (int i = 0; i < _maxSlots; i++)
            {
                float ff;

                float.TryParse(settingsCustom.GetFrequencySetting(i), _ns_en_float, _nfi_en, out ff);
                ff = settings.BracketAllowableFrequency(ff);
                cmbsFrequency2[i].Text = settings.UHR_FrequencyToString(ff);

                cmbsSectorCoverage2[i].Text = settingsCustom.GetSectorCoverageSetting(i);
                cmbsSectorRotate2[i].Text = settingsCustom.GetSectorRotateSetting(i);
                cmbsGain2[i].Text = settingsCustom.GetGainSetting(i).ToString();
                txtsAbsorption2[i].Text = settingsCustom.GetAbsorptionSetting(i).ToString();
                txtsSpreading2[i].Text = settingsCustom.GetSpreadingSetting(i).ToString();
                chksDisplaySlot2[i].Checked = settingsCustom.GetDisplaySlotSetting(i);

                txtMultiMode2_Absorption_Leave(txtsAbsorption2[i], null);
                cmbMultiMode2_Frequency_Leave(cmbsFrequency2[i], null);
                cmbMultiMode2_Gain_Leave(cmbsGain2[i], null);
                cmbMultiMode2_SectorCoverage_Leave(cmbsSectorCoverage2[i], null);
                cmbMultiMode2_SectorRotate_Leave(cmbsSectorRotate2[i], null);
                txtMultiMode2_Spreading_Leave(txtsSpreading2[i], null);
            }
        }
        #endregion load settings

        #region form events

        /// <summary>
        /// The load and rename child forms are closed first because they write into the same
        /// Settings object. The parent is then told that this form is closing.
        /// </summary>
        private void FrmMultiModeSettings_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_frmLoad != null)
            {
                // explicitly close this frmLoad because it sets the same Settings object
                _frmLoad.Close();
            }

            if (_frmRename != null)
            {
                _frmRename.Close();
            }

            // The parent is notified only after both children have been closed.
            Parent.FormMultiModeSettings_BeforeClose();
        }

        private void FrmMultiModeSettings_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys pressed while this window has focus are passed to the main form's KeyDown
            // handler.
            Parent.FrmMain_KeyDown(sender, e);
        }

        private void FrmMultiModeSettings_Load(object sender, EventArgs e)
        {
            //on screens with resolutions of less than 800x600 (like some tablets) make sure 
            //the window displays on the screen by moving it to 0,0
            Point minLocation = Parent.Settings.ScreenSettings.WindowLocation_MultiModeSettings;
            // The saved location is applied only when both X and Y are greater than zero; a saved
            // point such as (-20, 100) or (0, 0) leaves the form where the designer places it.
            if (minLocation.X > 0)
            {
                if (Parent.Settings.ScreenSettings.WindowLocation_MultiModeSettings.Y > 0)
                {
                    this.Location = Parent.Settings.ScreenSettings.WindowLocation_MultiModeSettings;
                }
            }

            // Loading happens before _isLoaded is set, so the location change above is not saved
            // back as a new position.
            LoadSettings(Parent.Settings);
            _isLoaded = true;
        }

        private void FrmMultiModeSettings_LocationChanged(object sender, EventArgs e)
        {
            // Only a normal-state window position is saved, so the position of a minimized or
            // maximized window is not recorded.
            if ((this.WindowState == FormWindowState.Normal) && _isLoaded)
            {
                Parent.Settings.ScreenSettings.WindowLocation_MultiModeSettings = this.Location;
            }
        }
        #endregion

        #region help functions
        /// <summary>
        /// loads sonarSettings into mmSettings with slot nSlot
        /// </summary>
        /// <param name="mmSettings"></param>
        /// <param name="sonarSettings"></param>
        /// <param name="nSlot"></param>
        private void LoadMatrixFromSonarSettings(MatrixSettings mmSettings, Sonar sonarSettings, int nSlot)
        {
            // Parses the sonar's text values as en-US, and a failed parse yields 0. Only the
            // frequency is bracketed; coverage and rotate are stored exactly as parsed. The
            // display-slot flag of the target slot is left unchanged.
            double sectorCoverage;
            double sectorRotate;
            float frequency;

            float.TryParse(sonarSettings.Frequency, _ns_en_float, _nfi_en, out frequency);

            double.TryParse(sonarSettings.SectorCoverage, _ns_en_float, _nfi_en, out sectorCoverage);
            double.TryParse(sonarSettings.SectorRotate, _ns_en_float, _nfi_en, out sectorRotate);

            frequency = Parent.Settings.BracketAllowableFrequency(frequency);
            // The frequency, coverage and rotate are stored with en-US numbers.
            string frequencyText = frequency.ToString(_nfi_en);
            string coverageText = sectorCoverage.ToString(_nfi_en);
            string rotateText = sectorRotate.ToString(_nfi_en);

            // The cast to int drops any fractional part of the gain before it is stored.
            mmSettings.SetAbsorptionSetting(nSlot, sonarSettings.Absorption.Value);
            mmSettings.SetFrequencySetting(nSlot, frequencyText);
            mmSettings.SetGainSetting(nSlot, (int)sonarSettings.Gain.Value);
            mmSettings.SetSectorCoverageSetting(nSlot, coverageText);
            mmSettings.SetSectorRotateSetting(nSlot, rotateText);
            mmSettings.SetSpreadingSetting(nSlot, sonarSettings.Spreading.Value);
        }

        /// <summary>
        /// Writes into both heads' working copies at the same slot index, taking the slot number
        /// from the button's tag via GetControlBoxTag. The capture happens only after the user
        /// answers Yes, and it covers both heads even when the single-head layout is shown.
        /// </summary>
        private void btnSlot_Click(object sender, EventArgs e)
        {
            int nSlot = GetControlBoxTag((Control)sender);
            DialogResult dr = MessageBox.Show("Are you sure you want to capture the current sonar settings? " +
                " This will overwrite all values in Slot " + nSlot + ".",
                "Capture Settings into Slot", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dr == DialogResult.Yes)
            {
                LoadMatrixFromSonarSettings(_Current_MultiModeSettings_Saved, Parent.Settings.Sonar1, nSlot);
                LoadMatrixFromSonarSettings(_Current_MultiModeSettings2_Saved, Parent.Settings.Sonar2, nSlot);
                // The mode-select handler is invoked directly with null arguments to show the
                // captured values.
                this.cmbMultiMode_ModeSelect_SelectedIndexChanged(null, null);
            }
        }

        /// <summary>
        /// Characters with code 32 or lower, which include Enter, Backspace and space, pass
        /// untouched; any other character that does not match the digits-only pattern is discarded
        /// by setting Handled.
        /// </summary>
        private void txtMultiMode_DigitsOnly_KeyPress(object sender, KeyPressEventArgs e)
        {
            // allow ENTER key to fall through
            if (e.KeyChar <= 32)
                return;

            if (!System.Text.RegularExpressions.Regex.IsMatch(e.KeyChar.ToString(), _cc_pint_keychars))
                e.Handled = true;
        }

        /// <summary>
        /// Only the single typed character is tested, not its position, so a minus sign is accepted
        /// anywhere; the resulting text is parsed and clamped when the field is left.
        /// </summary>
        private void cmbMultiMode_NegDecimal_KeyPress(object sender, KeyPressEventArgs e)
        {
            // allow ENTER key to fall through
            if (e.KeyChar <= 32)
                return;

            if (!System.Text.RegularExpressions.Regex.IsMatch(e.KeyChar.ToString(), _cc_ndec_keychars))
                e.Handled = true;
        }

        private void cmbMultiMode_PosDecimal_KeyPress(object sender, KeyPressEventArgs e)
        {
            // allow ENTER key to fall through
            if (e.KeyChar <= 32)
                return;

            if (!System.Text.RegularExpressions.Regex.IsMatch(e.KeyChar.ToString(), _cc_pdec_keychars))
                e.Handled = true;
        }

        /// <summary>
        /// The head-1 and head-2 wrappers differ only in which working MatrixSettings receives the
        /// value.
        /// </summary>
        private void txtMultiMode_Absorption_Leave(object sender, EventArgs e)
        {
            TextBox tbAbsorption = (TextBox)sender;
            UpdateAbsorption(_Current_MultiModeSettings_Saved, tbAbsorption);
        }

        private void txtMultiMode2_Absorption_Leave(object sender, EventArgs e)
        {
            TextBox tbAbsorption = (TextBox)sender;
            UpdateAbsorption(_Current_MultiModeSettings2_Saved, tbAbsorption);
        }

        /// <summary>
        /// Normalizes the box text and stores the value. Empty text becomes the minimum absorption,
        /// non-numeric text parses as 0, and either result is clamped by BracketAbsorption and
        /// shown again in the current culture. The working copy is written only when the clamped
        /// value differs from what it already holds.
        /// </summary>
        private void UpdateAbsorption(MatrixSettings currentMatrixSettings, TextBox tbAbsorption)
        {
            if (currentMatrixSettings == null)
            {
                return;
            }

            // The null check above comes first, so while no working copy exists the text is left
            // as the user typed it.
            if (tbAbsorption.Text == "")
            {
                tbAbsorption.Text = ((int)Globals.AbsorptionMin).ToString();
            }

            int nSlot = GetControlBoxTag(tbAbsorption);
            int currentValue = currentMatrixSettings.GetAbsorptionSetting(nSlot);

            int parsedValue;
            int.TryParse(tbAbsorption.Text, out parsedValue);
            parsedValue = (int)Settings.BracketAbsorption(parsedValue);
            tbAbsorption.Text = parsedValue.ToString(_nfi_cc);

            // Both sides are plain integer strings, so this compares the stored value with the
            // clamped one. For example, a stored 40 with "40" typed causes no write.
            if (currentValue.ToString() != parsedValue.ToString(_nfi_en))
            {
                // The write is serialized with any other code that locks
                // Settings.lock_MultiModeSettings before it touches multi-mode values.
                lock (Settings.lock_MultiModeSettings)
                {
                    currentMatrixSettings.SetAbsorptionSetting(nSlot, parsedValue);
                }
            }
        }

        /// <summary>
        /// Enter applies the value at once through the same path as leaving the field, without
        /// moving focus.
        /// </summary>
        private void txtMultiMode_Absorption_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                txtMultiMode_Absorption_Leave(sender, e);
        }
        #endregion help functions
    }
}
