/*
 * Lets the user fake hardware and option values for debugging and keeps the static Globals debug
 * fields in step with the controls. On load, it reads the last values from Debug.ini in the
 * program's directory (the path is built in the constructor), puts them into the controls and
 * Globals, and restores the window position. Each control's change handler then copies its new
 * value into Globals straight away. On closing, the values are written back to the ini file and
 * the parent form is notified. Globals.DebugSettings_Enabled stays false while the values are
 * loaded, and it is set from the On checkbox only at the very end of loading.
 */
using System;
using System.IO.Ports;
using System.Drawing;
using System.Windows.Forms;
using TelvoLor;
using TelvoLor.Objects;
using TelvoLor.Communications;
using TelvoLor.Controls;
using TelvoLor.ExceptionHandling;
using Ini;

namespace TelvoLor.Forms
{
    public partial class FrmDebug : System.Windows.Forms.Form
    {

        #region Event Handlers
        private void FrmDebug_Load(object sender, EventArgs e)
        {
            // Ini file name is a member name of the tool
            IniFile ini = new IniFile(_pathIniFile);

            // Only the group's visibility follows Globals.ISP_Enabled; the ISP checkboxes are
            // still loaded and copied into Globals while hidden.
            groupBox_ISP.Visible = Globals.ISP_Enabled;

            // Read Ini file for the latest values which user entered
            cmbDebug_SonarModel.Text = ini.IniReadValue("Hardware", "SonarModel");
            // The projector values are read after the sonar model because selecting a sonar model
            // can trigger its handler, which fills in both projector boxes; reading them
            // afterwards keeps the saved projector values.
            cmbDebug_ProjModelNum.Text = ini.IniReadValue("Hardware", "ProjectorModel");
            cmbDebug_ProjPartNum.Text = ini.IniReadValue("Hardware", "ProjectorPartNumber");
            txtMinExportFreqKHz.Text = ini.IniReadValue("Hardware", "MinExportFreqKHz");
            // Make sure is set correctly
            txtMinExportFreqKHz_Leave(null, null);

            // Only the exact string True checks a box; any other text, including true or TRUE,
            // leaves it unchecked.
            chkDebug_Option_ELF.Checked = ini.IniReadValue("Options", "ELF").Equals("True");
            chkDebug_Option_FLS.Checked = ini.IniReadValue("Options", "FLS").Equals("True");
            chkDebug_Option_UHR.Checked = ini.IniReadValue("Options", "UHR").Equals("True");
            chkDebug_Option_TP.Checked = ini.IniReadValue("Options", "TP").Equals("True");
            chkISP_Present.Checked = ini.IniReadValue("ISP", "ISP_IsPresent").Equals("True");
            chk_MultiBeam_IsPresent.Checked = ini.IniReadValue("ISP", "MB_IsPresent").Equals("True");
            // Set all faked debug settings
            Globals.DebugSettings_Enabled = false;
            // Copied here directly because the CheckedChanged and SelectedIndexChanged events fire
            // only on an actual change, so values that stayed at their defaults would otherwise
            // never reach Globals.
            Globals.DebugSettings_Hardware_ProjectorModel = cmbDebug_ProjModelNum.Text;
            Globals.DebugSettings_Hardware_ProjectorPartNumber = cmbDebug_ProjPartNum.Text;
            Globals.DebugSettings_Hardware_SonarModel = cmbDebug_SonarModel.Text;
            Globals.DebugSettings_Options_ELF = chkDebug_Option_ELF.Checked;
            Globals.DebugSettings_Options_FLS = chkDebug_Option_FLS.Checked;
            Globals.DebugSettings_Options_TP = chkDebug_Option_TP.Checked;
            Globals.DebugSettings_Options_UHR = chkDebug_Option_UHR.Checked;
            Globals.DebugSettings_ISP_IsPresent = chkISP_Present.Checked;
            Globals.DebugSettings_MB_IsPresent = chk_MultiBeam_IsPresent.Checked;

            // Retrieves the last location of the window
            string strXLoc = ini.IniReadValue("WindowLocation", "X");
            string strYLoc = ini.IniReadValue("WindowLocation", "Y");
            int iLocX = 0;
            int.TryParse(strXLoc, out iLocX);
            int iLocY = 0;
            int.TryParse(strYLoc, out iLocY);
            // A failed parse leaves 0, so missing or bad entries keep the default position. A
            // saved position with either coordinate at 0 is also ignored: X=0, Y=200 is not
            // restored.
            if (iLocX != 0 && iLocY != 0)
            {
                this.Location = new Point(iLocX, iLocY);
            }

           
            // The handler is called directly because setting Checked to a value it already has
            // raises no event.
            chkDebugOn.Checked = ini.IniReadValue("Options", "On").Equals("True");
            chkDebugOn_CheckedChanged(null, null);
        }

        private void FrmDebug_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Faking is switched off as the form closes; the checkbox state is still saved under
            // Options/On and brings the flag back on the next load.
            Globals.DebugSettings_Enabled = false;

            // Ini file name is a member name of the tool
            IniFile ini = new IniFile(_pathIniFile);

            // Record current settings into ini file
            ini.IniWriteValue("Hardware", "ProjectorModel", cmbDebug_ProjModelNum.Text);
            ini.IniWriteValue("Hardware", "ProjectorPartNumber", cmbDebug_ProjPartNum.Text);
            ini.IniWriteValue("Hardware", "SonarModel", cmbDebug_SonarModel.Text);
            ini.IniWriteValue("Hardware", "MinExportFreqKHz", txtMinExportFreqKHz.Text);

            ini.IniWriteValue("Options", "On", chkDebugOn.Checked ? "True" : "False");
            ini.IniWriteValue("Options", "ELF", chkDebug_Option_ELF.Checked ? "True" : "False");
            ini.IniWriteValue("Options", "FLS", chkDebug_Option_FLS.Checked ? "True" : "False");
            ini.IniWriteValue("Options", "TP", chkDebug_Option_TP.Checked ? "True" : "False");
            ini.IniWriteValue("Options", "UHR", chkDebug_Option_UHR.Checked ? "True" : "False");
            ini.IniWriteValue("ISP", "ISP_IsPresent", chkISP_Present.Checked ? "True" : "False");
            ini.IniWriteValue("ISP", "MB_IsPresent", chk_MultiBeam_IsPresent.Checked ? "True" : "False");
            
            // Saved unchecked; on load the position is applied only when both values parse to
            // nonzero numbers.
            ini.IniWriteValue("WindowLocation", "X", this.Location.X.ToString());
            ini.IniWriteValue("WindowLocation", "Y", this.Location.Y.ToString());

            // Sets the pointer back to the Parent
            _Parent.FormDebug_BeforeClose();
        }

        private void chkDebugOn_CheckedChanged(object sender, EventArgs e)
        {
            Globals.DebugSettings_Enabled = chkDebugOn.Checked;
        }

        private void chkDebug_Option_ELF_CheckedChanged(object sender, EventArgs e)
        {
            Globals.DebugSettings_Options_ELF = chkDebug_Option_ELF.Checked;
        }

        private void chkDebug_Option_FLS_CheckedChanged(object sender, EventArgs e)
        {
            Globals.DebugSettings_Options_FLS = chkDebug_Option_FLS.Checked;
        }

        private void chkDebug_Option_TP_CheckedChanged(object sender, EventArgs e)
        {
            Globals.DebugSettings_Options_TP = chkDebug_Option_TP.Checked;

        }

        private void chkDebug_Option_UHR_CheckedChanged(object sender, EventArgs e)
        {
            Globals.DebugSettings_Options_UHR = chkDebug_Option_UHR.Checked;
        }

        /// <summary>
        /// The projector boxes are filled in from the sonar model. Setting their SelectedIndex
        /// raises their own handlers, so the filled-in values also reach Globals. FindStringExact
        /// gives -1 for text not in the list, which clears the selection. Models not handled by the
        /// switch leave both boxes as they are.
        /// </summary>
        private void cmbDebug_SonarModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            Globals.DebugSettings_Hardware_SonarModel = cmbDebug_SonarModel.Text;
            // Auto set the other hardware properties
            enumSonarModel en = Sonar.GetModelEnumFromString(cmbDebug_SonarModel.Text);
            switch (en)
            {
                case enumSonarModel.Sonar2126:
                    cmbDebug_ProjModelNum.SelectedIndex = cmbDebug_ProjModelNum.FindStringExact("1007");
                    cmbDebug_ProjPartNum.SelectedIndex = cmbDebug_ProjPartNum.FindStringExact("Not detected");
                    break;

                case enumSonarModel.Sonar2028:
                case enumSonarModel.Sonar2026:
                    cmbDebug_ProjModelNum.SelectedIndex = cmbDebug_ProjModelNum.FindStringExact("1006");
                    cmbDebug_ProjPartNum.SelectedIndex = cmbDebug_ProjPartNum.FindStringExact("15000003");
                    break;

                case enumSonarModel.Sonar2011:
                    cmbDebug_ProjModelNum.SelectedIndex = cmbDebug_ProjModelNum.FindStringExact("1011");
                    cmbDebug_ProjPartNum.SelectedIndex = cmbDebug_ProjPartNum.FindStringExact("15000013");
                    break;
            }
        }

        /// <summary>
        /// Runs for the user's picks and for the sonar handler's automatic selections.
        /// </summary>
        private void cmbDebug_ProjModelNum_SelectedIndexChanged(object sender, EventArgs e)
        {
            Globals.DebugSettings_Hardware_ProjectorModel = cmbDebug_ProjModelNum.Text;
        }

        private void cmbDebug_ProjPartNum_SelectedIndexChanged(object sender, EventArgs e)
        {
            Globals.DebugSettings_Hardware_ProjectorPartNumber = cmbDebug_ProjPartNum.Text;
        }

        /// <summary>
        /// Runs when the box loses focus and once directly from the load handler. Text that does
        /// not parse stores 0: "abc" gives 0, while "12.5" gives 12.5 under a culture that uses a
        /// point as the decimal separator.
        /// </summary>
        private void txtMinExportFreqKHz_Leave(object sender, EventArgs e)
        {
            float f = 0.0f;
            float.TryParse(txtMinExportFreqKHz.Text, out f);
            Globals.DebugSettings_Options_MinExportFreqKHz = f;
        }

        private void chkISP_Present_CheckedChanged(object sender, EventArgs e)
        {
            Globals.DebugSettings_ISP_IsPresent = chkISP_Present.Checked;
        }


        /// <summary>
        /// Like the other checkbox handlers, it only mirrors the box; the value reaches the ini
        /// file only when the form closes.
        /// </summary>
        private void chk_MultiBeam_IsPresent_CheckedChanged(object sender, EventArgs e)
        {
            Globals.DebugSettings_MB_IsPresent = chk_MultiBeam_IsPresent.Checked;
        }
        #endregion
    }
}
