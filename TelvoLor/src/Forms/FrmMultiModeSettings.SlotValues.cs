/*
 * Handles the per-slot controls of the multi-mode settings form for two sonar heads: frequency,
 * gain, sector coverage, sector rotate, spreading and the display-slot check box. Each value has a
 * pair of handlers that differ only in which saved MatrixSettings and which parallel control
 * arrays (cmbsFrequency, cmbsSectorCoverage, cmbsSectorRotate, or their "2" versions) they use.
 * GetControlBoxTag on the sending control gives the slot index into both those arrays and the
 * MatrixSettings. Enter handlers refill a combo's list, DrawItem handlers paint invalid entries
 * red, and Leave, Return and SelectedIndexChanged all lead to a shared Update method. That method
 * parses the value, brackets it into the allowed range, writes the normalized text back into the
 * control, and stores it under Settings.lock_MultiModeSettings when it differs from the saved
 * value.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using TelvoLor.ExceptionHandling;
using TelvoLor.Objects;
using TelvoLor.Controls;

namespace TelvoLor.Forms
{
    /// <summary>
    ///  Summary description for FrmMultiModeSettings.
    /// </summary>          
    public partial class FrmMultiModeSettings : FormBase
    {
        /// <summary>
        /// Return commits the absorption value through the same handler as leaving the box, so the
        /// user does not have to move focus to apply it.
        /// </summary>
        private void txtMultiMode2_Absorption_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtMultiMode2_Absorption_Leave(sender, e);
            }
        }


        #region cmbMultiMode_Frequency_DrawItem

        /// <summary>
        /// Owner-draw for head 1 frequency items: an item that IsInvalid_Frequency flags for head 1
        /// gets a red background, and any other item gets white plus a focus rectangle. Index -1,
        /// which WinForms passes when there is no item to draw, paints nothing.
        /// </summary>
        private void cmbMultiMode_FrequencyHead1_DrawItem(object sender, DrawItemEventArgs e)
        {
            ComboBox cmbBox = (ComboBox)sender;

            //Draw the background of the ListBox control for each item
            if (e.Index >= 0)
            {
                //Determine the color of the brush to draw each item based on 
                //the index of the item to draw.
                string sFreq = ((ComboBox)sender).Items[e.Index].ToString();

                // Head number 1 makes validity depend on head 1's limits. The head 2 handler below
                // passes 2.
                if (this.Parent.Settings.IsInvalid_Frequency(sFreq, 1))
                {
                    // The invalid branch draws no focus rectangle, so an invalid item stays plain
                    // red even when it is highlighted.
                    e.Graphics.FillRectangle(Brushes.Red, e.Bounds);
                    e.Graphics.DrawString(cmbBox.Items[e.Index].ToString(),
                        cmbBox.Font, SystemBrushes.ControlText, e.Bounds);
                }
                else
                {
                    e.Graphics.FillRectangle(Brushes.White, e.Bounds);
                    e.Graphics.DrawString(cmbBox.Items[e.Index].ToString(),
                        cmbBox.Font, SystemBrushes.ControlText, e.Bounds);
                    e.DrawFocusRectangle();
                }

            }
        }

        /// <summary>
        /// Same drawing rule as head 1, but validity is checked against head 2.
        /// </summary>
        private void cmbMultiMode_FrequencyHead2_DrawItem(object sender, DrawItemEventArgs e)
        {
            ComboBox cmbBox = (ComboBox)sender;

            //Draw the background of the ListBox control for each item
            if (e.Index >= 0)
            {
                //Determine the color of the brush to draw each item based on 
                //the index of the item to draw.
                string sFreq = ((ComboBox)sender).Items[e.Index].ToString();

                if (this.Parent.Settings.IsInvalid_Frequency(sFreq, 2))
                {
                    e.Graphics.FillRectangle(Brushes.Red, e.Bounds);
                    e.Graphics.DrawString(cmbBox.Items[e.Index].ToString(),
                        cmbBox.Font, SystemBrushes.ControlText, e.Bounds);
                }
                else
                {
                    e.Graphics.FillRectangle(Brushes.White, e.Bounds);
                    e.Graphics.DrawString(cmbBox.Items[e.Index].ToString(),
                        cmbBox.Font, SystemBrushes.ControlText, e.Bounds);
                    e.DrawFocusRectangle();
                }

            }
        }

        #endregion

        #region cmbMultiMode_Frequency_Enter Events

        /// <summary>
        /// Rebuilds the list every time the combo gets focus. Both heads take the same
        /// Globals.freqStrings_AllAllowable list, and DrawItem marks the entries that are invalid
        /// for the head.
        /// </summary>
        private void cmbMultiMode_Frequency_Enter(object sender, EventArgs e)
        {
            ComboBox cmbBox = (ComboBox)sender;

            // Clearing first keeps repeated focus from appending a second copy of every entry.
            cmbBox.Items.Clear();
            object[] names = TelvoLor.Objects.Globals.freqStrings_AllAllowable;

            cmbBox.Items.AddRange(names);
            // Sizing the drop-down to the item count shows the whole list without scrolling.
            // WinForms accepts only 1 to 100 for MaxDropDownItems, so the list must stay within
            // that count.
            cmbBox.MaxDropDownItems = cmbBox.Items.Count;
        }

        private void cmbMultiMode2_Frequency_Enter(object sender, EventArgs e)
        {
            ComboBox cmbBox = (ComboBox)sender;

            cmbBox.Items.Clear();
            object[] names = TelvoLor.Objects.Globals.freqStrings_AllAllowable;

            cmbBox.Items.AddRange(names);
            cmbBox.MaxDropDownItems = cmbBox.Items.Count;
        }

        #endregion

        #region UpdateFrequency

        /// <summary>
        /// Commits the head 1 frequency for the slot given by the combo's tag.
        /// </summary>
        private void cmbMultiMode_Frequency_Leave(object sender, EventArgs e)
        {
            ComboBox combo = (ComboBox)sender;

            UpdateFrequency(this._Current_MultiModeSettings_Saved, combo, 1);
        }

        /// <summary>
        /// Commits the head 2 frequency for the slot given by the combo's tag.
        /// </summary>
        private void cmbMultiMode2_Frequency_Leave(object sender, EventArgs e)
        {
            ComboBox combo = (ComboBox)sender;

            UpdateFrequency(this._Current_MultiModeSettings2_Saved, combo, 2);
        }

        /// <summary>
        /// Normalizes the typed frequency and then re-brackets the same slot's coverage and
        /// rotation, because their allowed ranges depend on whether the frequency is UHR. It stores
        /// all three only when the frequency string changed, then revalidates the form. numHead
        /// only selects which control arrays and which sonar are used.
        /// </summary>
        private void UpdateFrequency(MatrixSettings currentMatrixSettings, ComboBox cmbFrequency, int numHead)
        {
            // A null MatrixSettings means the form has no saved settings to edit yet, so nothing
            // is parsed or written.
            if (currentMatrixSettings == null) return;


            ComboBox cmbSectorCoverage;
            ComboBox cmbSectorRotate;

            // One tag serves as the index into the sibling combo arrays and also as the slot
            // number in MatrixSettings. The arrays must therefore be ordered by slot.
            int controlBoxTag = GetControlBoxTag(cmbFrequency);


            if (numHead == 1)
            {
                cmbSectorCoverage = this.cmbsSectorCoverage[controlBoxTag];
                cmbSectorRotate = this.cmbsSectorRotate[controlBoxTag];

                this.Parent.Settings.Sonar1.GetModel();
            }
            else
            {
                cmbSectorCoverage = this.cmbsSectorCoverage2[controlBoxTag];
                cmbSectorRotate = this.cmbsSectorRotate2[controlBoxTag];


                this.Parent.Settings.Sonar2.GetModel();
            }

            float freqVal;
            bool isCurFreqUHR;
            string newSecCov;





            // If anything in this block throws, the catch restores the saved frequency. Coverage
            // and rotate then keep whatever text they had, unless the coverage bracketing already
            // succeeded and only the rotate step failed.
            try
            {
                // The text may carry a " UHR" suffix (see the strip below), and parseFrequency_UHR
                // is given it unchanged. Rounding to 3 decimals before bracketing keeps float
                // noise out of the stored string.
                freqVal = this.Parent.Settings.parseFrequency_UHR(cmbFrequency.Text);
                freqVal = (float)Math.Round(freqVal, 3);

                freqVal = this.Parent.Settings.BracketAllowableFrequency(freqVal);

                // The bracketed value is formatted back into the combo first, so the UHR decision
                // below reads the normalized text rather than what the user typed.
                cmbFrequency.Text = this.Parent.Settings.UHR_FrequencyToString(freqVal);
                isCurFreqUHR = IsFrequencyUHR(cmbFrequency.Text);


                // now do the coverage/rotate

                cmbSectorCoverage.Text = this.Parent.Settings.BracketAllowableSectorCoverage(cmbSectorCoverage.Text,
                    isCurFreqUHR).ToString(this._nfi_cc);


                // Coverage is taken from the combo just corrected. Rotation is bracketed against
                // the coverage that is saved with it.
                newSecCov = cmbSectorCoverage.Text;

                // Rotation is bracketed after coverage because its range depends on the coverage
                // just written. Reversing the two steps would check rotation against the old
                // coverage.
                cmbSectorRotate.Text = this.Parent.Settings.BracketAllowableSectorRotate(
                    cmbSectorRotate.Text, newSecCov, isCurFreqUHR).ToString(this._nfi_cc);
            }
            catch
            {
                // Fallback to the stored frequency, shown without any " UHR" suffix. This call is
                // outside the try, so an exception here leaves the handler.
                freqVal = this.Parent.Settings.ParseFloat(currentMatrixSettings.GetFrequencySetting(controlBoxTag));
                cmbFrequency.Text = freqVal.ToString(this._nfi_cc);
            }


            // Stored frequencies are compared without the suffix. For example, a combo showing
            // "200 UHR" becomes "200" before it is compared with and saved to the settings.
            string currentGUI_freq = currentMatrixSettings.GetFrequencySetting(controlBoxTag);
            string setTo_freq = cmbFrequency.Text.Replace(" UHR", "");

            // Coverage and rotate are saved only together with a frequency change. If the
            // frequency string is unchanged, re-bracketed coverage or rotate text appears in the
            // combos but is not stored here.
            if (!currentGUI_freq.Equals(setTo_freq))
            {
                // All three setters run inside one lock, so any code that takes the same lock sees
                // the new frequency only together with its matching coverage and rotation.
                lock (Settings.lock_MultiModeSettings)
                {
                    currentMatrixSettings.SetFrequencySetting(controlBoxTag, setTo_freq);
                    currentMatrixSettings.SetSectorCoverageSetting(controlBoxTag, cmbSectorCoverage.Text);
                    currentMatrixSettings.SetSectorRotateSetting(controlBoxTag, cmbSectorRotate.Text);
                }
            }

            // Runs after storing, so the check sees the new values.
            CheckAllValuesValidForSystemOptions();

            // Only head 1 triggers the low-frequency and pulse-width check, which works on the
            // shared multi-mode settings and the Sonar1 lock.
            if (numHead == 1)
            {
                CheckForLowFreqsAndSetPulseWidth();
            }
        }


        /// <summary>
        /// Return commits the head 1 frequency as if the combo had lost focus.
        /// </summary>
        private void cmbMultiMode_Frequency_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cmbMultiMode_Frequency_Leave(sender, e);
            }
        }
        /// <summary>
        /// Return commits the head 2 frequency as if the combo had lost focus.
        /// </summary>
        private void cmbMultiMode2_Frequency_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cmbMultiMode2_Frequency_Leave(sender, e);
            }
        }

        /// <summary>
        /// Runs when the user picks an item from the list. It skips the update when the text
        /// already equals the stored head 1 value, because otherwise nothing commits a pick until
        /// Leave or Return.
        /// </summary>
        private void cmbMultiMode_Frequency_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this._Current_MultiModeSettings_Saved == null) return;

            ComboBox combo = (ComboBox)sender;
            int index = GetControlBoxTag(combo);

            // This is plain text equality. An entry carrying the " UHR" suffix never matches a
            // stored value without it, so such a pick always goes through UpdateFrequency, which
            // still stores only when the stripped value differs.
            bool isDup = combo.Text.Equals(this._Current_MultiModeSettings_Saved.GetFrequencySetting(index));

            if (!isDup)
            {
                // since we don't do this test anywhere else, we have to do it here too
                UpdateFrequency(this._Current_MultiModeSettings_Saved, combo, 1);
            }
        }

        /// <summary>
        /// Head 2 version of the pick handler, using the second saved settings and head number 2.
        /// </summary>
        private void cmbMultiMode2_Frequency_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this._Current_MultiModeSettings2_Saved == null) return;

            ComboBox combo = (ComboBox)sender;
            int index = GetControlBoxTag(combo);

            bool isDup = combo.Text.Equals(this._Current_MultiModeSettings2_Saved.GetFrequencySetting(index));

            if (!isDup)
            {
                // since we don't do this test anywhere else, we have to do it here too
                UpdateFrequency(this._Current_MultiModeSettings2_Saved, combo, 2);
            }
        }




        #endregion

        #region UpdateGain

        /// <summary>
        /// Refills the head 1 gain list on focus from GetStrings_Gain(1). Clearing first prevents
        /// duplicate entries.
        /// </summary>
        private void cmbMultiMode_Gain_Enter(object sender, EventArgs e)
        {
            ComboBox combo = (ComboBox)sender;

            combo.Items.Clear();
            object[] names = this.Parent.Settings.GetStrings_Gain(1);

            combo.Items.AddRange(names);
        }

        /// <summary>
        /// Refills the head 2 gain list on focus from GetStrings_Gain(2).
        /// </summary>
        private void cmbMultiMode2_Gain_Enter(object sender, EventArgs e)
        {
            ComboBox combo = (ComboBox)sender;

            combo.Items.Clear();
            object[] names = this.Parent.Settings.GetStrings_Gain(2);

            combo.Items.AddRange(names);
        }

        /// <summary>
        /// Commits head 1 gain for the slot given by the combo's tag.
        /// </summary>
        private void cmbMultiMode_Gain_Leave(object sender, EventArgs e)
        {
            ComboBox combo = (ComboBox)sender;

            UpdateGain(this._Current_MultiModeSettings_Saved, combo);
        }

        /// <summary>
        /// Commits head 2 gain for the slot given by the combo's tag.
        /// </summary>
        private void cmbMultiMode2_Gain_Leave(object sender, EventArgs e)
        {
            ComboBox combo = (ComboBox)sender;

            UpdateGain(this._Current_MultiModeSettings2_Saved, combo);
        }

        /// <summary>
        /// Clamps the typed gain to the global default minimum and maximum and shows the clamped
        /// value. It stores the value only when it differs from the slot's saved gain. An empty box
        /// is ignored, so clearing the text leaves the saved gain as it was.
        /// </summary>
        private void UpdateGain(MatrixSettings currentMatrixSettings, ComboBox cmbGain)
        {
            if (currentMatrixSettings == null) return;
            if (cmbGain.Text == "") return;

            int val;
            // A failed parse leaves val at 0. Text such as "abc" is therefore treated as 0 and
            // then raised to the minimum if the minimum is above 0.
            int.TryParse(cmbGain.Text, out val);

            // Upper clamp first, then lower. A value above the maximum becomes the maximum, and a
            // value below the minimum becomes the minimum.
            if (val > (int)TelvoLor.Objects.Globals.SonarControlDefaultMax_Gain)
            {
                val = (int)TelvoLor.Objects.Globals.SonarControlDefaultMax_Gain;
            }

            if (val < (int)TelvoLor.Objects.Globals.SonarControlDefaultMin_Gain)
            {
                val = (int)TelvoLor.Objects.Globals.SonarControlDefaultMin_Gain;
            }

            // Writing the clamped value back shows the user what was actually applied. For
            // example, a typed value above the maximum is replaced with the maximum.
            cmbGain.Text = val.ToString(this._nfi_cc);
            int index = GetControlBoxTag(cmbGain);
            int currentVal = currentMatrixSettings.GetGainSetting(index);

            // Storing only on a real change avoids taking the shared lock when focus merely passes
            // through the box.
            if (val != currentVal)
            {
                lock (Settings.lock_MultiModeSettings)
                {
                    currentMatrixSettings.SetGainSetting(index, val);
                }
            }
        }

        /// <summary>
        /// Return commits head 1 gain the same way as leaving the combo.
        /// </summary>
        private void cmbMultiMode_Gain_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cmbMultiMode_Gain_Leave(sender, e);
            }
        }
        /// <summary>
        /// Return commits head 2 gain the same way as leaving the combo.
        /// </summary>
        private void cmbMultiMode2_Gain_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cmbMultiMode2_Gain_Leave(sender, e);
            }
        }

        /// <summary>
        /// Passes a head 1 list pick to UpdateGain, which clamps the value and stores it only if it
        /// changed.
        /// </summary>
        private void cmbMultiMode_Gain_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this._Current_MultiModeSettings_Saved == null) return;

            ComboBox combo = (ComboBox)sender;
            int index = GetControlBoxTag(combo);

            bool isDup = combo.Text.Equals(
                this._Current_MultiModeSettings_Saved.GetGainSetting(index));

            if (!isDup)
            {
                // since we don't do this test anywhere else, we have to do it here too
                UpdateGain(this._Current_MultiModeSettings_Saved, combo);
            }
        }

        /// <summary>
        /// Passes a head 2 list pick to UpdateGain for the second saved settings.
        /// </summary>
        private void cmbMultiMode2_Gain_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this._Current_MultiModeSettings2_Saved == null) return;

            ComboBox combo = (ComboBox)sender;
            int index = GetControlBoxTag(combo);

            bool isDup = combo.Text.Equals(
                this._Current_MultiModeSettings2_Saved.GetGainSetting(index));

            if (!isDup)
            {
                UpdateGain(this._Current_MultiModeSettings2_Saved, combo);
            }
        }

        #endregion

        #region cmbMultiMode_SectorCoverage_DrawItem

        /// <summary>
        /// Owner-draw for head 1 coverage items. Whether an item is invalid depends on the item, on
        /// head 1, and on whether the frequency in the same slot is UHR.
        /// </summary>
        private void cmbMultiMode_SectorCoverageHead1_DrawItem(object sender, DrawItemEventArgs e)
        {
            ComboBox cmbBox = (ComboBox)sender;

            //Draw the background of the ListBox control for each item
            if (e.Index >= 0)
            {
                //Determine the color of the brush to draw each item based on 
                //the index of the item to draw.
                int index = GetControlBoxTag(cmbBox);
                // Reads the live text of the slot's frequency combo, not the stored setting, so
                // the colors follow a frequency that has been typed but not yet committed.
                string frequency = cmbsFrequency[index].Text;
                bool isCurFreqUHR = IsFrequencyUHR(frequency);

                string sSecCov = ((ComboBox)sender).Items[e.Index].ToString();

                if (this.Parent.Settings.IsInvalid_SectorCoverage(sSecCov, isCurFreqUHR, 1))
                {
                    e.Graphics.FillRectangle(Brushes.Red, e.Bounds);
                    e.Graphics.DrawString(cmbBox.Items[e.Index].ToString(),
                        cmbBox.Font, SystemBrushes.ControlText, e.Bounds);
                }
                else
                {
                    e.Graphics.FillRectangle(Brushes.White, e.Bounds);
                    e.Graphics.DrawString(cmbBox.Items[e.Index].ToString(),
                        cmbBox.Font, SystemBrushes.ControlText, e.Bounds);
                    e.DrawFocusRectangle();
                }

            }
        }

        /// <summary>
        /// Head 2 version. The UHR flag comes from the head 2 frequency combo in the same slot.
        /// </summary>
        private void cmbMultiMode_SectorCoverageHead2_DrawItem(object sender, DrawItemEventArgs e)
        {
            ComboBox cmbBox = (ComboBox)sender;

            //Draw the background of the ListBox control for each item
            if (e.Index >= 0)
            {
                //Determine the color of the brush to draw each item based on 
                //the index of the item to draw.
                int index = GetControlBoxTag(cmbBox);
                string frequency = cmbsFrequency2[index].Text;
                bool isCurFreqUHR = IsFrequencyUHR(frequency);

                string sSecCov = ((ComboBox)sender).Items[e.Index].ToString();

                if (this.Parent.Settings.IsInvalid_SectorCoverage(sSecCov, isCurFreqUHR, 2))
                {
                    e.Graphics.FillRectangle(Brushes.Red, e.Bounds);
                    e.Graphics.DrawString(cmbBox.Items[e.Index].ToString(),
                        cmbBox.Font, SystemBrushes.ControlText, e.Bounds);
                }
                else
                {
                    e.Graphics.FillRectangle(Brushes.White, e.Bounds);
                    e.Graphics.DrawString(cmbBox.Items[e.Index].ToString(),
                        cmbBox.Font, SystemBrushes.ControlText, e.Bounds);
                    e.DrawFocusRectangle();

                }

            }
        }

        #endregion

        #region cmbMultiMode_SectorCoverage_Enter

        /// <summary>
        /// Refills the head 1 coverage list on focus. The list offered depends on whether this
        /// slot's frequency is currently UHR, so it is rebuilt each time rather than filled once.
        /// </summary>
        private void cmbMultiMode_SectorCoverage_Enter(object sender, EventArgs e)
        {
            ComboBox combo = (ComboBox)sender;

            combo.Items.Clear();
            // This overload takes the coverage combo itself plus the head number, not a frequency
            // string as in the update methods.
            bool isCurrentFreqUHR = this.IsFrequencyUHR(sender, 1);

            object[] names = this.Parent.Settings.GetStrings_SectorCoverage(1, isCurrentFreqUHR);

            combo.Items.AddRange(names);
        }

        /// <summary>
        /// Head 2 version of the coverage list refill.
        /// </summary>
        private void cmbMultiMode2_SectorCoverage_Enter(object sender, EventArgs e)
        {
            ComboBox combo = (ComboBox)sender;

            combo.Items.Clear();
            bool isCurrentFreqUHR = this.IsFrequencyUHR(sender, 2);

            object[] names = this.Parent.Settings.GetStrings_SectorCoverage(2, isCurrentFreqUHR);

            combo.Items.AddRange(names);
        }

        #endregion

        #region UpdateSectorCoverage

        /// <summary>
        /// Commits head 1 coverage for the slot given by the combo's tag.
        /// </summary>
        private void cmbMultiMode_SectorCoverage_Leave(object sender, EventArgs e)
        {
            ComboBox combo = (ComboBox)sender;

            UpdateSectorCoverage(this._Current_MultiModeSettings_Saved, combo, 1);
        }

        /// <summary>
        /// Commits head 2 coverage for the slot given by the combo's tag.
        /// </summary>
        private void cmbMultiMode2_SectorCoverage_Leave(object sender, EventArgs e)
        {
            ComboBox combo = (ComboBox)sender;

            UpdateSectorCoverage(this._Current_MultiModeSettings2_Saved, combo, 2);
        }

        /// <summary>
        /// Parses the typed coverage in the current culture, rounds it to 3 decimals, and brackets
        /// it against the slot's stored rotation and UHR state. If the text cannot be used, it
        /// restores the stored coverage instead. The result is stored only if its text differs, and
        /// the form is revalidated afterwards.
        /// </summary>
        private void UpdateSectorCoverage(MatrixSettings currentMatrixSettings, ComboBox cmbSectorCoverage, int numHead)
        {
            if (currentMatrixSettings == null) return;


            // The tag selects both the frequency combo used for the UHR test and the
            // MatrixSettings slot.
            int controlBoxTag = GetControlBoxTag(cmbSectorCoverage);
            ComboBox cmbFrequency;

            if (numHead == 1)
            {
                cmbFrequency = this.cmbsFrequency[controlBoxTag];

                this.Parent.Settings.Sonar1.GetModel();
            }
            else
            {
                cmbFrequency = this.cmbsFrequency2[controlBoxTag];

                this.Parent.Settings.Sonar2.GetModel();
            }

            bool isCurFreqUHR = IsFrequencyUHR(cmbFrequency.Text);

            double covVal;

            try
            {
                covVal = Convert.ToDouble(cmbSectorCoverage.Text, this._nfi_cc);

                // round it off
                covVal = Math.Round(covVal, 3);
                // Rotation comes from the stored settings, not from the rotate combo, so coverage
                // is bracketed against the last committed rotation.
                string secRot = currentMatrixSettings.GetSectorRotateSetting(controlBoxTag);

                cmbSectorCoverage.Text =
                    this.Parent.Settings.BracketAllowableSectorCoverage((float)covVal, secRot, isCurFreqUHR).ToString(this._nfi_cc);
            }
            catch
            {
                // Stored strings are parsed with the English number format but shown with the
                // current-culture format. If the stored string also fails to parse, covVal is 0
                // and the box shows 0.
                string curSecCov = currentMatrixSettings.GetSectorCoverageSetting(controlBoxTag);
                Double.TryParse(curSecCov, this._ns_en_float, this._nfi_en, out covVal);

                cmbSectorCoverage.Text = covVal.ToString(this._nfi_cc);
            }



            // This is a text comparison between the current-culture display string and the stored
            // string, so a value that differs only in number format also counts as a change and is
            // stored.
            string currentGUI_SecCov = currentMatrixSettings.GetSectorCoverageSetting(controlBoxTag);

            if (!cmbSectorCoverage.Text.Equals(currentGUI_SecCov))
            {
                lock (Settings.lock_MultiModeSettings)
                {
                    currentMatrixSettings.SetSectorCoverageSetting(controlBoxTag, cmbSectorCoverage.Text);
                }
            }

            CheckAllValuesValidForSystemOptions();
        }

        /// <summary>
        /// Return commits head 1 coverage the same way as leaving the combo.
        /// </summary>
        private void cmbMultiMode_SectorCoverage_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cmbMultiMode_SectorCoverage_Leave(sender, e);
            }
        }
        /// <summary>
        /// Return commits head 2 coverage the same way as leaving the combo.
        /// </summary>
        private void cmbMultiMode2_SectorCoverage_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cmbMultiMode2_SectorCoverage_Leave(sender, e);
            }
        }

        /// <summary>
        /// Skips the update when the picked text already equals the stored head 1 coverage.
        /// Otherwise it commits the pick immediately.
        /// </summary>
        private void cmbMultiMode_SectorCoverage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this._Current_MultiModeSettings_Saved == null) return;

            ComboBox combo = (ComboBox)sender;
            int index = GetControlBoxTag(combo);

            bool isDup = combo.Text.Equals(this._Current_MultiModeSettings_Saved.GetSectorCoverageSetting(index));

            if (!isDup)
            {
                UpdateSectorCoverage(this._Current_MultiModeSettings_Saved, combo, 1);
            }
        }

        /// <summary>
        /// Head 2 version of the coverage pick handler.
        /// </summary>
        private void cmbMultiMode2_SectorCoverage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this._Current_MultiModeSettings2_Saved == null) return;

            ComboBox combo = (ComboBox)sender;
            int index = GetControlBoxTag(combo);

            bool isDup = combo.Text.Equals(this._Current_MultiModeSettings2_Saved.GetSectorCoverageSetting(index));

            if (!isDup)
            {
                UpdateSectorCoverage(this._Current_MultiModeSettings2_Saved, combo, 2);
            }
        }

        #endregion

        #region cmbMultiMode_SectorRotate_DrawItem

        /// <summary>
        /// Owner-draw for head 1 rotation items. Validity depends on the item, on the live coverage
        /// text in the same slot, and on whether the slot's frequency is UHR. No head number is
        /// passed.
        /// </summary>
        private void cmbMultiMode_SectorRotateHead1_DrawItem(object sender, DrawItemEventArgs e)
        {
            ComboBox cmbBox = (ComboBox)sender;

            //Draw the background of the ListBox control for each item
            if (e.Index >= 0)
            {
                //Determine the color of the brush to draw each item based on 
                //the index of the item to draw.
                int index = GetControlBoxTag(cmbBox);
                string frequency = cmbsFrequency[index].Text;
                bool isCurFreqUHR = IsFrequencyUHR(frequency);

                string sSecRot = ((ComboBox)sender).Items[e.Index].ToString();
                // Uses the coverage combo's current text, so the red marking follows an
                // uncommitted coverage edit.
                string currentSecCov = cmbsSectorCoverage[index].Text;

                if (this.Parent.Settings.IsInvalid_SectorRotate(sSecRot, currentSecCov, isCurFreqUHR))
                {
                    e.Graphics.FillRectangle(Brushes.Red, e.Bounds);
                    e.Graphics.DrawString(cmbBox.Items[e.Index].ToString(),
                        cmbBox.Font, SystemBrushes.ControlText, e.Bounds);
                }
                else
                {
                    e.Graphics.FillRectangle(Brushes.White, e.Bounds);
                    e.Graphics.DrawString(cmbBox.Items[e.Index].ToString(),
                        cmbBox.Font, SystemBrushes.ControlText, e.Bounds);
                    e.DrawFocusRectangle();
                }

            }
        }

        /// <summary>
        /// Head 2 version, reading the head 2 frequency and coverage combos for the same slot.
        /// </summary>
        private void cmbMultiMode_SectorRotateHead2_DrawItem(object sender, DrawItemEventArgs e)
        {
            ComboBox cmbBox = (ComboBox)sender;

            //Draw the background of the ListBox control for each item
            if (e.Index >= 0)
            {
                //Determine the color of the brush to draw each item based on 
                //the index of the item to draw.
                int index = GetControlBoxTag(cmbBox);
                string frequency = cmbsFrequency2[index].Text;
                bool isCurFreqUHR = IsFrequencyUHR(frequency);

                string sSecRot = ((ComboBox)sender).Items[e.Index].ToString();
                string currentSecCov = cmbsSectorCoverage2[index].Text;

                if (this.Parent.Settings.IsInvalid_SectorRotate(sSecRot, currentSecCov, isCurFreqUHR))
                {
                    e.Graphics.FillRectangle(Brushes.Red, e.Bounds);
                    e.Graphics.DrawString(cmbBox.Items[e.Index].ToString(),
                        cmbBox.Font, SystemBrushes.ControlText, e.Bounds);
                }
                else
                {
                    e.Graphics.FillRectangle(Brushes.White, e.Bounds);
                    e.Graphics.DrawString(cmbBox.Items[e.Index].ToString(),
                        cmbBox.Font, SystemBrushes.ControlText, e.Bounds);
                    e.DrawFocusRectangle();
                }

            }
        }

        #endregion

        #region cmbMultiMode_SectorRotate_Enter

        /// <summary>
        /// Refills the head 1 rotation list on focus. Only the UHR state of the slot's frequency
        /// chooses the list, so both heads get the same list for the same state.
        /// </summary>
        private void cmbMultiMode_SectorRotate_Enter(object sender, EventArgs e)
        {
            ComboBox combo = (ComboBox)sender;

            combo.Items.Clear();

            bool isCurrentFreqUHR = this.IsFrequencyUHR(sender, 1);
            object[] names = this.Parent.Settings.GetStrings_SectorRotate(isCurrentFreqUHR);

            combo.Items.AddRange(names);
        }

        /// <summary>
        /// Head 2 version of the rotation list refill.
        /// </summary>
        private void cmbMultiMode2_SectorRotate_Enter(object sender, EventArgs e)
        {
            ComboBox combo = (ComboBox)sender;

            combo.Items.Clear();

            bool isCurrentFreqUHR = this.IsFrequencyUHR(sender, 2);
            object[] names = this.Parent.Settings.GetStrings_SectorRotate(isCurrentFreqUHR);

            combo.Items.AddRange(names);
        }

        #endregion

        #region UpdateSectorRotate

        /// <summary>
        /// Commits head 1 rotation for the slot given by the combo's tag.
        /// </summary>
        private void cmbMultiMode_SectorRotate_Leave(object sender, EventArgs e)
        {
            ComboBox combo = (ComboBox)sender;

            UpdateSectorRotate(this._Current_MultiModeSettings_Saved, combo, 1);
        }

        /// <summary>
        /// Commits head 2 rotation for the slot given by the combo's tag.
        /// </summary>
        private void cmbMultiMode2_SectorRotate_Leave(object sender, EventArgs e)
        {
            ComboBox combo = (ComboBox)sender;

            UpdateSectorRotate(this._Current_MultiModeSettings2_Saved, combo, 2);
        }

        /// <summary>
        /// Mirrors UpdateSectorCoverage. It parses and rounds the rotation, brackets it against the
        /// slot's stored coverage and UHR state, falls back to the stored rotation on failure,
        /// stores the value only on a text change, and revalidates.
        /// </summary>
        private void UpdateSectorRotate(MatrixSettings currentMatrixSettings, ComboBox cmbSectorRotate, int numHead)
        {
            if (currentMatrixSettings == null) return;


            int controlBoxTag = GetControlBoxTag(cmbSectorRotate);
            ComboBox cmbFrequency;

            if (numHead == 1)
            {
                cmbFrequency = this.cmbsFrequency[controlBoxTag];
            }
            else
            {
                cmbFrequency = this.cmbsFrequency2[controlBoxTag];
            }

            bool isCurFreqUHR = IsFrequencyUHR(cmbFrequency.Text);

            double rotVal;

            try
            {
                rotVal = Convert.ToDouble(cmbSectorRotate.Text, this._nfi_cc);

                // round it off
                rotVal = Math.Round(rotVal, 3);
                // Bracketing uses the stored coverage, not the coverage combo's text. A coverage
                // edit that has not been committed does not change the allowed rotation range
                // here.
                string secCov = currentMatrixSettings.GetSectorCoverageSetting(controlBoxTag);

                cmbSectorRotate.Text =
                    this.Parent.Settings.BracketAllowableSectorRotate((float)rotVal, secCov, isCurFreqUHR).ToString(this._nfi_cc);
            }
            catch
            {
                string curSecRot = currentMatrixSettings.GetSectorRotateSetting(controlBoxTag);
                // Same fallback as for coverage: the stored value is parsed in English format and
                // shown in the current culture, and 0 is used if it cannot be parsed.
                Double.TryParse(curSecRot, this._ns_en_float, this._nfi_en, out rotVal);

                cmbSectorRotate.Text = rotVal.ToString(this._nfi_cc);
            }


            string currentGUI_SecRot = currentMatrixSettings.GetSectorRotateSetting(controlBoxTag);

            // Plain text comparison with the stored rotation, so a difference in number format
            // alone also triggers a store.
            if (!cmbSectorRotate.Text.Equals(currentGUI_SecRot))
            {
                lock (Settings.lock_MultiModeSettings)
                {
                    currentMatrixSettings.SetSectorRotateSetting(controlBoxTag, cmbSectorRotate.Text);
                }
            }

            CheckAllValuesValidForSystemOptions();
        }

        /// <summary>
        /// Return commits head 1 rotation the same way as leaving the combo.
        /// </summary>
        private void cmbMultiMode_SectorRotate_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cmbMultiMode_SectorRotate_Leave(sender, e);
            }
        }
        /// <summary>
        /// Return commits head 2 rotation the same way as leaving the combo.
        /// </summary>
        private void cmbMultiMode2_SectorRotate_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cmbMultiMode2_SectorRotate_Leave(sender, e);
            }
        }

        /// <summary>
        /// Skips the update when the picked text already equals the stored head 1 rotation.
        /// </summary>
        private void cmbMultiMode_SectorRotate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this._Current_MultiModeSettings_Saved == null) return;

            ComboBox combo = (ComboBox)sender;
            int index = GetControlBoxTag(combo);

            bool isDup = combo.Text.Equals(this._Current_MultiModeSettings_Saved.GetSectorRotateSetting(index));

            if (!isDup)
            {
                UpdateSectorRotate(this._Current_MultiModeSettings_Saved, combo, 1);
            }
        }

        /// <summary>
        /// Head 2 version of the rotation pick handler.
        /// </summary>
        private void cmbMultiMode2_SectorRotate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this._Current_MultiModeSettings2_Saved == null) return;

            ComboBox combo = (ComboBox)sender;
            int index = GetControlBoxTag(combo);

            bool isDup = combo.Text.Equals(this._Current_MultiModeSettings2_Saved.GetSectorRotateSetting(index));

            if (!isDup)
            {
                UpdateSectorRotate(this._Current_MultiModeSettings2_Saved, combo, 2);
            }
        }

        #endregion



        #region txtMultiMode_Spreading

        /// <summary>
        /// Commits head 1 spreading when the text box loses focus.
        /// </summary>
        private void txtMultiMode_Spreading_Leave(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;

            UpdateSpreading(this._Current_MultiModeSettings_Saved, tb);
        }


        /// <summary>
        /// Commits head 2 spreading when the text box loses focus.
        /// </summary>
        private void txtMultiMode2_Spreading_Leave(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;

            UpdateSpreading(this._Current_MultiModeSettings2_Saved, tb);
        }


        /// <summary>
        /// An empty box is ignored. Otherwise the text is parsed as an integer, with 0 on failure,
        /// bracketed by the static Settings.BracketSpreading, written back, and stored when it
        /// differs from the slot's saved spreading.
        /// </summary>
        private void UpdateSpreading(MatrixSettings currentMatrixSettings, TextBox tbSpreading)
        {
            if (currentMatrixSettings == null) return;
            if (tbSpreading.Text == "") return;

            int val;
            int.TryParse(tbSpreading.Text, out val);
            // The bracketed value replaces the typed one before display, so the box always shows
            // what was applied.
            val = (int)Settings.BracketSpreading(val);


            tbSpreading.Text = val.ToString(this._nfi_cc);

            int index = GetControlBoxTag(tbSpreading);

            // Compared as strings: the saved value's default ToString against val in English
            // format.
            if (currentMatrixSettings.GetSpreadingSetting(index).ToString() != val.ToString(this._nfi_en))
            {
                // The write happens under the shared multi-mode lock, like every other setter in
                // this form.
                lock (Settings.lock_MultiModeSettings)
                {
                    currentMatrixSettings.SetSpreadingSetting(index, val);
                }
            }
        }


        /// <summary>
        /// Return commits head 1 spreading as if the box had lost focus.
        /// </summary>
        private void txtMultiMode_Spreading_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtMultiMode_Spreading_Leave(sender, e);
            }
        }
        /// <summary>
        /// Return commits head 2 spreading as if the box had lost focus.
        /// </summary>
        private void txtMultiMode2_Spreading_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtMultiMode2_Spreading_Leave(sender, e);
            }
        }

        #endregion

        #region chkMultiMode_DisplaySlot

        /// <summary>
        /// Each toggle writes the checked state straight into the head 1 slot, with no comparison.
        /// The null check skips events raised while no settings are loaded.
        /// </summary>
        private void chkMultiMode_DisplaySlot_CheckedChanged(object sender, EventArgs e)
        {
            if (this._Current_MultiModeSettings_Saved == null) return;

            CheckBox chkBox = (CheckBox)sender;
            int index = GetControlBoxTag(chkBox);

            lock (Settings.lock_MultiModeSettings)
            {
                this._Current_MultiModeSettings_Saved.SetDisplaySlotSetting(index, chkBox.Checked);
            }
        }

        /// <summary>
        /// Head 2 version, writing into the second saved settings.
        /// </summary>
        private void chkMultiMode2_DisplaySlot_CheckedChanged(object sender, EventArgs e)
        {
            if (this._Current_MultiModeSettings2_Saved == null) return;

            CheckBox chkBox = (CheckBox)sender;
            int index = GetControlBoxTag(chkBox);

            lock (Settings.lock_MultiModeSettings)
            {
                this._Current_MultiModeSettings2_Saved.SetDisplaySlotSetting(index, chkBox.Checked);
            }
        }

        #endregion

        #region ELF

        /// <summary>
        /// Keeps the system flag IsActiveLowFreqSettings in step with what
        /// GetIsActiveLowFreqSettings reports for the current multi-mode settings, and sets the
        /// pulse width whenever the flag flips. It does nothing when multi-mode is disabled or when
        /// the two already agree, so repeated calls do not re-apply the pulse width.
        /// </summary>
        private void CheckForLowFreqsAndSetPulseWidth()
        {
            if (!this.Parent.Settings.MultiModeSettings.EnableMultiMode) return;


            bool currentMine_UseLowFreqSettings = GetIsActiveLowFreqSettings(this.Parent.Settings.MultiModeSettings, false);
            bool currentSys_UseLowFreqSettings = this.Parent.Settings.MultiModeSettings.IsActiveLowFreqSettings;

            // Turning on: the flag is set under the multi-mode lock, and then the pulse width is
            // set under the Sonar1 lock. The two locks are taken one after the other, never
            // nested.
            if (currentMine_UseLowFreqSettings && !currentSys_UseLowFreqSettings)
            {
                lock (Settings.lock_MultiModeSettings)
                {
                    this.Parent.Settings.MultiModeSettings.IsActiveLowFreqSettings = true;
                }

                lock (Settings.lock_Sonar1_Settings)
                {
                    // The pwMMon_ELFon state tells SetPulseWidthFromPreviousState that multi-mode
                    // is on and the low-frequency settings were just activated.
                    this.Parent.Settings.SetPulseWidthFromPreviousState(enumPulseWidthState.pwMMon_ELFon);
                }


            }
            else if (currentSys_UseLowFreqSettings && !currentMine_UseLowFreqSettings)
            {
                lock (Settings.lock_MultiModeSettings)
                {
                    this.Parent.Settings.MultiModeSettings.IsActiveLowFreqSettings = false;
                }

                lock (Settings.lock_Sonar1_Settings)
                {
                    this.Parent.Settings.SetPulseWidthFromPreviousState(enumPulseWidthState.pwMMon_ELFoff);
                }

            }
        }

        #endregion



    }
}
