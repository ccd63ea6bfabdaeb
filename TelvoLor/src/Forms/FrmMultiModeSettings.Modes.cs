/*
 * Runs the multi-mode settings form's event logic: turning multi-mode on or off, choosing one of
 * five custom modes, setting how many slots the mode uses, loading presets and renaming modes.
 * Choosing a mode points _Current_MultiModeSettings_Saved and _Current_MultiModeSettings2_Saved at
 * that mode's head-1 and head-2 objects inside Parent.Settings.MultiModeSettings. Later slot-count
 * and preset changes write through those two references, so no mode must be selected before they
 * can act. Writes to the shared multi-mode settings are made under
 * Settings.lock_MultiModeSettings. Most handlers finish with CheckAllValuesValidForSystemOptions,
 * which colours each slot's inputs and shows lblWarning; head 2 is loaded and checked only when
 * _bInDualMode is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TelvoLor.Objects;
using TelvoLor.Communications;
using TelvoLor.ExceptionHandling;

namespace TelvoLor.Forms
{
    public partial class FrmMultiModeSettings : FormBase
    {
        #region Events
        /// <summary>
        /// Copies the checkbox into EnableMultiMode, taking the lock only when the value actually
        /// differs. Turning multi-mode on recomputes IsActiveLowFreqSettings and restores the
        /// matching pulse width. Turning it off restores the pulse width recorded for the current
        /// state. The parent's dependent controls are then refreshed and all control commands are
        /// sent.
        /// </summary>
        private void chkMultiMode_Enabled_CheckedChanged(object sender, EventArgs e)
        {
            CheckAllValuesValidForSystemOptions();

            if (chkMultiMode_Enabled.Checked != Parent.Settings.MultiModeSettings.EnableMultiMode)
            {
                lock (Settings.lock_MultiModeSettings)
                {
                    Parent.Settings.MultiModeSettings.EnableMultiMode = chkMultiMode_Enabled.Checked;
                }
            }

            if (Parent.Settings.MultiModeSettings.EnableMultiMode)
            {
                // Go into multimode; we want to update the state flag to indicate if we are working
                // with active or passive low-frequency settings.
                bool isActiveFlag = GetIsActiveLowFreqSettings(Parent.Settings.MultiModeSettings, false);

                lock (Settings.lock_MultiModeSettings)
                {
                    Parent.Settings.MultiModeSettings.IsActiveLowFreqSettings = isActiveFlag;
                }

                // A true flag selects the MultiModeActive pulse-width state, and a false flag
                // selects Multimode.
                Parent.Settings.SetPulseWidthFromPreviousState(isActiveFlag ?
                    enumPulseWidthState.MultiModeActive : enumPulseWidthState.Multimode);
            }
            else
            {
                // User is going out of multimode in this case; set current pulse width as per before entering multimode
                Parent.Settings.SetPulseWidthFromPreviousState(
                    Parent.Settings.GetPulseWidthCurrentState());
            }

            Parent.UpdateMultiModeRelatedSettingsControls(Parent.Settings.MultiModeSettings.EnableMultiMode);
            // Runs last, after the enable flag, the low-frequency flag and the pulse width have
            // all been updated.
            Parent.Settings.SendAllControlCommands();
        }

        #region Number Slots
        /// <summary>
        /// The list is rebuilt every time the box gains focus. Position 0 maps to
        /// MultiModeSettings.minSlots in NumSlotsIdxToValue, so the shown text matches the stored
        /// count only when minSlots is 2.
        /// </summary>
        private void cmbMultiMode_NumSlots_Enter(object sender, EventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;
            string[] items = null;

            cmb.Items.Clear();
            items = new string[] {"2", "3", "4", "5"};
            cmb.Items.AddRange(items);

            // Sizing the drop-down to the item count shows all four choices without scrolling.
            cmb.MaxDropDownItems = cmb.Items.Count;
        }

        private void cmbMultiMode_NumSlots_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every key press is swallowed, so the count can only come from the list and never
            // from typed text.
            e.Handled = true;
        }

        /// <summary>
        /// Converts the chosen position to a slot count and writes it to both heads, so head 1 and
        /// head 2 always share one count. If minSlots is 2, position 1 gives 3 slots. The slots are
        /// then enabled to match and the values rechecked.
        /// </summary>
        private void cmbMultiMode_NumSlots_SelectedIndexChanged(object sender, EventArgs e)
        {
            int value = NumSlotsIdxToValue(cmbMultiMode_NumSlots.SelectedIndex);

            // Nothing is stored until a mode has been selected and both working references are
            // set.
            if (_Current_MultiModeSettings_Saved == null)
            {
                return;
            }

            if (_Current_MultiModeSettings2_Saved == null)
            {
                return;
            }

            lock (Settings.lock_MultiModeSettings)
            {
                _Current_MultiModeSettings_Saved.NumberSlots = value;
                _Current_MultiModeSettings2_Saved.NumberSlots = value;
            }

            EnableSlots(value);
            CheckAllValuesValidForSystemOptions();

            return;
        }
        #endregion Number Slots

        #region Mode Select
        /// <summary>
        /// A negative position, such as SelectedIndex -1 with no selection, gives 0 slots, and
        /// EnableSlots turns 0 into all slots disabled. Otherwise the position is offset by
        /// minSlots: with minSlots 2, position 0 gives 2.
        /// </summary>
        private int NumSlotsIdxToValue(int idx)
        {
            if (idx < 0)
            {
                return 0;
            }

            return idx + MultiModeSettings.minSlots;
        }

        /// <summary>
        /// The inverse of NumSlotsIdxToValue. A count outside minSlots..maxSlots gives -1, which
        /// clears the combo box selection when assigned to SelectedIndex.
        /// </summary>
        private int NumSlotsValueToIdx(int value)
        {
            if (value > MultiModeSettings.maxSlots ||
                value < MultiModeSettings.minSlots)
            {
                return -1;
            }

            return value - MultiModeSettings.minSlots;
        }

        /// <summary>
        /// Rebuilds the list from the five current mode names on each focus entry, so a rename
        /// shows up the next time the list opens. The item order must match ModeSelectIdxToEnum.
        /// </summary>
        private void cmbMultiMode_ModeSelect_Enter(object sender, EventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;
            string[] names = null;
            
            cmb.Items.Clear();
            MultiModeSettings settings = Parent.Settings.MultiModeSettings;

            names = new string[]{ settings.ModeName1, settings.ModeName2, settings.ModeName3, settings.ModeName4, settings.ModeName5 };
            
            cmb.Items.AddRange(names);

            cmb.MaxDropDownItems = cmb.Items.Count;
        }

        private void cmbMultiMode_ModeSelect_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Swallowing key presses stops typed text from replacing a mode name in the box.
            e.Handled = true;
        }

        private void cmbMultiMode_ModeSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any position outside 0..4, including -1, maps to the first custom mode.
            mmModeSelect enumModeSelect = ModeSelectIdxToEnum(cmbMultiMode_ModeSelect.SelectedIndex);
            switch (enumModeSelect)
            {
                case mmModeSelect.idxCustom_1:
                    _Current_MultiModeSettings_Saved = Parent.Settings.MultiModeSettings.Custom1;
                    _Current_MultiModeSettings2_Saved = Parent.Settings.MultiModeSettings.Custom1_Sonar2;
                    break;
                case mmModeSelect.idxCustom_2:
                    _Current_MultiModeSettings_Saved = Parent.Settings.MultiModeSettings.Custom2;
                    _Current_MultiModeSettings2_Saved = Parent.Settings.MultiModeSettings.Custom2_Sonar2;
                    break;
                case mmModeSelect.idxCustom_3:
                    _Current_MultiModeSettings_Saved = Parent.Settings.MultiModeSettings.Custom3;
                    _Current_MultiModeSettings2_Saved = Parent.Settings.MultiModeSettings.Custom3_Sonar2;
                    break;
                case mmModeSelect.idxCustom_4:
                    _Current_MultiModeSettings_Saved = Parent.Settings.MultiModeSettings.Custom4;
                    _Current_MultiModeSettings2_Saved = Parent.Settings.MultiModeSettings.Custom4_Sonar2;
                    break;
                case mmModeSelect.idxCustom_5:
                    _Current_MultiModeSettings_Saved = Parent.Settings.MultiModeSettings.Custom5;
                    _Current_MultiModeSettings2_Saved = Parent.Settings.MultiModeSettings.Custom5_Sonar2;
                    break;
                default:
                    _Current_MultiModeSettings_Saved = Parent.Settings.MultiModeSettings.Custom1;
                    _Current_MultiModeSettings2_Saved = Parent.Settings.MultiModeSettings.Custom1_Sonar2;
                    break;
            }

            // Copies the selected mode's stored values into the head-1 controls. Head 2 is loaded
            // only in dual mode.
            LoadFromCustomMatrixSettings(Parent.Settings, _Current_MultiModeSettings_Saved);
            if (_bInDualMode)
            {
                LoadFromCustomMatrixSettings2(Parent.Settings, _Current_MultiModeSettings2_Saved);
            }

            // Also update number slots to load old state
            int idx = -1;
            if (_Current_MultiModeSettings_Saved.NumberSlots >= 0)
            {
                idx = NumSlotsValueToIdx(_Current_MultiModeSettings_Saved.NumberSlots);
            }
            // Assigning SelectedIndex raises the slot-count change handler only when the index
            // actually changes. That handler copies head 1's count to both heads and enables the
            // slots. A stored count of 3 with minSlots 2 selects position 1.
            cmbMultiMode_NumSlots.SelectedIndex = idx;

            // The selected mode is written back to MissionModeEnum, under the lock, only when it
            // differs from the stored one.
            if (enumModeSelect != Parent.Settings.MultiModeSettings.MissionModeEnum)
            {
                lock (Settings.lock_MultiModeSettings)
                {
                    Parent.Settings.MultiModeSettings.MissionModeEnum = enumModeSelect;
                }
            }

            CheckAllValuesValidForSystemOptions();
            return;
        }

        private void cmbMultiMode_ModeSelect_DrawItem(object sender, DrawItemEventArgs e)
        {
            // By using Sender, one method could handle multiple ComboBoxes
            ComboBox cmb = (ComboBox)sender;
            // An empty combo box draws with Index -1, and nothing is drawn then. A selected item
            // uses the highlight text brush, and any other item uses the normal control text
            // brush.
            if (e.Index >= 0)
            {
                e.DrawBackground();
                Brush brush = ((e.State & DrawItemState.Selected) > 0) ?
                        SystemBrushes.HighlightText : SystemBrushes.ControlText;

                e.Graphics.DrawString(cmb.Items[e.Index].ToString(),
                    cmb.Font, brush, e.Bounds);

                // Draw the focus rectangle if the mouse hovers over an item.
                e.DrawFocusRectangle();
            }
        }
        #endregion Mode Select

        #region Load/Rename current mode
        /// <summary>
        /// Maps the five custom modes to list positions 0..4. Any other value falls back to
        /// position 0.
        /// </summary>
        private int ModeSelectEnumToIdx(mmModeSelect enumModeSelect)
        {
            switch (enumModeSelect)
            {
                case mmModeSelect.idxCustom_1:
                    return 0;
                case mmModeSelect.idxCustom_2:
                    return 1;
                case mmModeSelect.idxCustom_3:
                    return 2;
                case mmModeSelect.idxCustom_4:
                    return 3;
                case mmModeSelect.idxCustom_5:
                    return 4;
                default:
                    return 0;

            }
        }

        /// <summary>
        /// The inverse of ModeSelectEnumToIdx. Both methods must agree with the name order built in
        /// cmbMultiMode_ModeSelect_Enter.
        /// </summary>
        private mmModeSelect ModeSelectIdxToEnum(int idxModeSelect)
        {
            switch (idxModeSelect)
            {
                case 0:
                    return mmModeSelect.idxCustom_1;
                case 1:
                    return mmModeSelect.idxCustom_2;
                case 2:
                    return mmModeSelect.idxCustom_3;
                case 3:
                    return mmModeSelect.idxCustom_4;
                case 4:
                    return mmModeSelect.idxCustom_5;
                default:
                    return mmModeSelect.idxCustom_1;
            }
        }

        /// <summary>
        /// Keeps at most one preset window open: the first click creates it, and later clicks bring
        /// it to the front. SetPresetMode is passed in as the callback, and it closes the window
        /// and clears _frmLoad so the next click creates a new one.
        /// </summary>
        private void btnLoadPresets_Click(object sender, EventArgs e)
        {
            if (_frmLoad == null)
            {
                _frmLoad = new FrmMultiModeSettingsLoad(this, this.SetPresetMode);

                Point offsetFromCurrentForm = this.Location;
                // The window's top-left corner is placed at this form's centre. For example, a
                // form at (100,50) sized 800x600 gives (500,350).
                Point newOffsetPoint = new Point(offsetFromCurrentForm.X + this.Size.Width / 2,
                    this.Location.Y + this.Height / 2);

                _frmLoad.StartPosition = FormStartPosition.Manual;
                _frmLoad.Location = newOffsetPoint;

                _frmLoad.Show();
            }
            else
            {
                _frmLoad.Activate();
            }
        }

        /// <summary>
        /// Overwrites the current custom mode's head-1 values with the chosen preset, passing head
        /// number 1, and reloads the controls. Head 2 gets the same preset with head number 2, but
        /// only in dual mode.
        /// </summary>
        private void SetPresetMode(presetMultiMode newMode)
        {
            MultiModeSettings.LoadPresetMatrixSettings(_Current_MultiModeSettings_Saved, newMode, 1);
            LoadFromCustomMatrixSettings(Parent.Settings, _Current_MultiModeSettings_Saved);

            if (_bInDualMode)
            {
                MultiModeSettings.LoadPresetMatrixSettings(_Current_MultiModeSettings2_Saved, newMode, 2);
                LoadFromCustomMatrixSettings2(Parent.Settings, _Current_MultiModeSettings2_Saved);
            }

            // Closing the window and nulling the reference lets the next Load click open a fresh
            // window.
            if (_frmLoad != null)
            {
                _frmLoad.Close();
                _frmLoad = null;
            }
        }

        /// <summary>
        /// Uses the same single-window pattern as the preset loader. The mode name currently shown
        /// is passed in as the starting text.
        /// </summary>
        private void btnRenameMode_Click(object sender, EventArgs e)
        {
            if (_frmRename == null)
            {
                _frmRename = new FrmMultiModeSettingsRename(this, cmbMultiMode_ModeSelect.Text, this.RenameMode);

                Point offsetFromCurrentForm = this.Location;
                Point newOffsetPoint = new Point(offsetFromCurrentForm.X + this.Size.Width / 2,
                    this.Location.Y + this.Height / 2);

                _frmRename.StartPosition = FormStartPosition.Manual;
                _frmRename.Location = newOffsetPoint;

                _frmRename.Show();
            }
            else
            {
                _frmRename.Activate();
            }
        }

        /// <summary>
        /// Stores the new name in the ModeName field that matches the selected position. With no
        /// selection, no name is stored, but the box text still changes. The drop-down list itself
        /// only shows the new name after it is rebuilt on the next Enter.
        /// </summary>
        private void RenameMode(string newModeName)
        {
            switch (cmbMultiMode_ModeSelect.SelectedIndex)
            {
                case 0:
                    Parent.Settings.MultiModeSettings.ModeName1 = newModeName;
                    break;
                case 1:
                    Parent.Settings.MultiModeSettings.ModeName2 = newModeName;
                    break;
                case 2:
                    Parent.Settings.MultiModeSettings.ModeName3 = newModeName;
                    break;
                case 3:
                    Parent.Settings.MultiModeSettings.ModeName4 = newModeName;
                    break;
                case 4:
                    Parent.Settings.MultiModeSettings.ModeName5 = newModeName;
                    break;
            }

            cmbMultiMode_ModeSelect.Text = newModeName;

            if (_frmRename != null)
            {
                _frmRename.Close();
                _frmRename = null;
            }
        }
        #endregion Load/Rename mode

        #endregion Events

        /// <summary>
        /// Re-checks all Matrix Setting values, and checks them against
        /// the validation scheme the selected sonar will use. If values
        /// are not valid, those values will be highlighted in red.
        /// </summary>
        /// <returns>True if no settings were out-of-range</returns>
        public bool CheckAllValuesValidForSystemOptions()
        {
            // Before any mode is selected there is nothing to check. The method reports valid and
            // leaves lblWarning as it is.
            if (_Current_MultiModeSettings_Saved == null)
            {
                return true;
            }

            bool valid1 = true;
            bool valid2 = true;
            // Both heads are checked against one slot count, taken from the head-1 settings. When
            // not in dual mode, valid2 stays true.
            int numSlots = _Current_MultiModeSettings_Saved.NumberSlots;

            valid1 = CheckHeadValuesValidForSystemOptions(numSlots, 1);
            if (_bInDualMode)
            {
                valid2 = CheckHeadValuesValidForSystemOptions(numSlots, 2);
            }

            bool valid = valid1 && valid2;

            lblWarning.Visible = (!valid);
            return valid;
        }

        /// <summary>
        /// Makes two passes over the slot positions. The first numEnabledSlots slots are reset to
        /// white and then turned red for each failed check. The remaining slots, up to _maxSlots,
        /// get the form background so they look inactive. iSlot carries over from the first loop
        /// into the second.
        /// </summary>
        private bool CheckHeadValuesValidForSystemOptions(int numEnabledSlots, int numHead)
        {
            Control cntrl = null;
            Control cntrlCovAngle = null;
            Control cntrlRotateAngle = null;
            int iSlot = 0;

            bool valid = true;

            for (iSlot = 0; iSlot < numEnabledSlots; iSlot++)
            {
                // setup
                if (numHead == 1)
                {
                    cntrl = cmbsFrequency[iSlot];
                    cntrlCovAngle = cmbsSectorCoverage[iSlot];
                    cntrlRotateAngle = cmbsSectorRotate[iSlot];
                }
                else if (numHead == 2)
                {
                    cntrl = cmbsFrequency2[iSlot];
                    cntrlCovAngle = cmbsSectorCoverage2[iSlot];
                    cntrlRotateAngle = cmbsSectorRotate2[iSlot];
                }

                string strFreq = cntrl.Text;
                string strCovAngle = cntrlCovAngle.Text;
                string strRotAngle = cntrlRotateAngle.Text;

                // revert to white
                cntrl.BackColor = Color.White;
                cntrlCovAngle.BackColor = Color.White;
                cntrlRotateAngle.BackColor = Color.White;

                // check
                if (Parent.Settings.IsInvalid_Frequency(strFreq, numHead))
                {
                    valid = false;
                    cntrl.BackColor = Color.Red;
                }

                // The UHR result decides which coverage and rotation ranges the next two checks
                // use. The lookup finds the slot again through the frequency box's Tag.
                bool bFreqUHR = IsFrequencyUHR(cntrl, numHead);

                if (Parent.Settings.IsInvalid_SectorCoverage(strCovAngle, bFreqUHR, numHead))
                {
                    valid = false;
                    cntrlCovAngle.BackColor = Color.Red;
                }

                // Rotation is checked together with the coverage text, because the allowed
                // rotation depends on the coverage.
                if (Parent.Settings.IsInvalid_SectorRotate(strRotAngle, strCovAngle, bFreqUHR))
                {
                    valid = false;
                    cntrlRotateAngle.BackColor = Color.Red;
                }
            }

            for (; iSlot < _maxSlots; iSlot++)
            {
                // setup
                if (numHead == 1)
                {
                    cntrl = cmbsFrequency[iSlot];
                    cntrlCovAngle = cmbsSectorCoverage[iSlot];
                    cntrlRotateAngle = cmbsSectorRotate[iSlot];
                }
                else if (numHead == 2)
                {
                    cntrl = cmbsFrequency2[iSlot];
                    cntrlCovAngle = cmbsSectorCoverage2[iSlot];
                    cntrlRotateAngle = cmbsSectorRotate2[iSlot];
                }

                cntrl.BackColor = this.BackColor;
                cntrlCovAngle.BackColor = this.BackColor;
                cntrlRotateAngle.BackColor = this.BackColor;
            }

            return valid;
        }

        /// <summary>
        /// Switches every per-slot control for both heads at once, whatever _bInDualMode is. The
        /// absorption and spreading text boxes also become read-only and take the form background
        /// when disabled, and turn white again when enabled.
        /// </summary>
        private void EnableSlot(int idxSlot, bool bEnabled)
        {
            this.cmbsFrequency[idxSlot].Enabled = bEnabled;
            this.cmbsSectorCoverage[idxSlot].Enabled = bEnabled;
            this.cmbsSectorRotate[idxSlot].Enabled = bEnabled;
            this.cmbsGain[idxSlot].Enabled = bEnabled;

            this.txtsAbsorption[idxSlot].ReadOnly = !bEnabled;
            this.txtsAbsorption[idxSlot].Enabled = bEnabled;
            this.txtsSpreading[idxSlot].ReadOnly = !bEnabled;
            this.txtsSpreading[idxSlot].Enabled = bEnabled;
            this.txtsAbsorption[idxSlot].BackColor = bEnabled ? Color.White : this.BackColor;
            this.txtsSpreading[idxSlot].BackColor = bEnabled ? Color.White : this.BackColor;

            this.chksDisplaySlot[idxSlot].Enabled = bEnabled;

            this.cmbsFrequency2[idxSlot].Enabled = bEnabled;
            this.cmbsSectorCoverage2[idxSlot].Enabled = bEnabled;
            this.cmbsSectorRotate2[idxSlot].Enabled = bEnabled;
            this.cmbsGain2[idxSlot].Enabled = bEnabled;

            this.txtsAbsorption2[idxSlot].ReadOnly = !bEnabled;
            this.txtsAbsorption2[idxSlot].Enabled = bEnabled;
            this.txtsSpreading2[idxSlot].ReadOnly = !bEnabled;
            this.txtsSpreading2[idxSlot].Enabled = bEnabled;
            this.txtsAbsorption2[idxSlot].BackColor = bEnabled ? Color.White : this.BackColor;
            this.txtsSpreading2[idxSlot].BackColor = bEnabled ? Color.White : this.BackColor;

            this.chksDisplaySlot2[idxSlot].Enabled = bEnabled;
        }

        private void EnableSlots(int numSlots)
        {
            int slot = 0;

            // Counts above _maxSlots are clamped. If _maxSlots is 5, a count of 3 enables slots
            // 0-2 and disables slots 3-4, and a count of 0 or less disables all slots.
            numSlots = (numSlots > _maxSlots) ? _maxSlots : numSlots;

            for (; slot < numSlots; slot++)
            {
                EnableSlot(slot, true);
            }
            for (; slot < _maxSlots; slot++)
            {
                EnableSlot(slot, false);
            }
        }

        /// <summary>
        /// The Tag is expected to hold the slot number as a string. A null or non-numeric tag gives
        /// 0, because TryParse sets its out value to 0 on failure.
        /// </summary>
        private int GetControlBoxTag(Control control)
        {
            int value = 0;

            int.TryParse((string)control.Tag, out value);
            return value;
        }

        /// <summary>
        /// The frequency is rounded to three decimal places before the UHR test. Any exception
        /// during parsing or testing is caught, and the frequency is treated as not UHR.
        /// </summary>
        private bool IsFrequencyUHR(string strFreq)
        {
            try
            {
                float value = Parent.Settings.parseFrequency_UHR(strFreq);
                value = (float)Math.Round(value, 3);
                bool bValue = Objects.Sonar.FrequencyIsUHR(value);
                return bValue;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The sender's Tag selects the slot. Head 2 reads cmbsFrequency2, and any other head
        /// number reads cmbsFrequency.
        /// </summary>
        private bool IsFrequencyUHR(object sender, int numHead)
        {
            Control cntrl = (Control)sender;
            int slot = GetControlBoxTag(cntrl);
            string strFreq =
                (numHead == 2)
                ? cmbsFrequency2[slot].Text
                : cmbsFrequency[slot].Text;

            return IsFrequencyUHR(strFreq);
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose. base.Dispose always
            // runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
