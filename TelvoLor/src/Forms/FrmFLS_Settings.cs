/*
 * Lets the user step a vertical beamwidth index and a vertical steering angle, holding working
 * copies seeded from Sonar1 when the form loads. Each auto-repeat press changes a value, passes it
 * through a Settings bracketing method, writes the result into both Sonar1 and Sonar2, and sends
 * all control commands at once. Closing writes the same values to both sonars again and then calls
 * the parent's before-close hook. The form's screen position is saved to the screen settings, but
 * only once loading has finished.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TelvoLor.Objects;
using TelvoLor.Controls;

namespace TelvoLor.Forms
{  
    public partial class FrmFLS_Settings : Form
    {
        FrmMain _Parent = null;
        /// <summary>
        /// Set true only at the end of Load, so LocationChanged events raised while the form is
        /// first being placed are not saved as its position.
        /// </summary>
        bool _isLoaded = false;

        int _idxVBeamwidth;
        float _fVSteeringDegrees;
        float _fFreqKHz;

        public FrmFLS_Settings(FrmMain parent)
        {
            _Parent = parent;

            InitializeComponent();
        }

        private void FrmFLS_Settings_Load(object sender, EventArgs e)
        {           
            _idxVBeamwidth = _Parent.Settings.Sonar1.VerticalBeamwidthIdx;
            _fVSteeringDegrees = _Parent.Settings.Sonar1.VerticalSteeringAngleDegrees;
            // This is read again at each steering step, so this load-time value is not what
            // bracketing uses.
            _fFreqKHz = _Parent.Settings.ParseFloat(_Parent.Settings.Sonar1.Frequency);

            lblVBeamwidth.Text = _idxVBeamwidth.ToString();
            lblVSteering.Text = _fVSteeringDegrees.ToString() + "°";

            Point pt = _Parent.Settings.ScreenSettings.WindowLocation_FLS_Settings;            
            // A saved point is applied only when both coordinates are above zero; a point such as
            // (0,0) or (-5,200) keeps the form's own placement.
            if (pt.X > 0 && _Parent.Settings.ScreenSettings.WindowLocation_FLS_Settings.Y > 0)
            {
                this.Location = _Parent.Settings.ScreenSettings.WindowLocation_FLS_Settings;
            }

            EnableDisableFlsButtons();

            _isLoaded = true;
        }

        /// <summary>
        /// Sonar2 takes Sonar1's values here even if it held different ones before the form opened.
        /// </summary>
        private void FrmFLS_Settings_FormClosing(object sender, FormClosingEventArgs e)
        {
            //this combines the two sonar's
            _Parent.Settings.Sonar1.VerticalBeamwidthIdx = _idxVBeamwidth;
            _Parent.Settings.Sonar1.VerticalSteeringAngleDegrees = _fVSteeringDegrees;

            _Parent.Settings.Sonar2.VerticalBeamwidthIdx = _idxVBeamwidth;
            _Parent.Settings.Sonar2.VerticalSteeringAngleDegrees = _fVSteeringDegrees;

            _Parent.FormFLS_Settings_BeforeClose();
        }

        private void FrmFLS_Settings_LocationChanged(object sender, EventArgs e)
        {
            // Positions are stored only in the Normal window state, so minimized or maximized
            // moves do not replace the saved point.
            if (this.WindowState == FormWindowState.Normal && _isLoaded == true)
            {
                _Parent.Settings.ScreenSettings.WindowLocation_FLS_Settings = this.Location;
            }
        }
        
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Both buttons start disabled and stay that way unless sonar 1 or sonar 2 reports steering
        /// capability. When one does, Sonar1's mission mode alone decides which buttons to enable.
        /// The method is public, so it can be called again after the form has loaded.
        /// </summary>
        public void EnableDisableFlsButtons()
        {
            btnVBeamwidth.Enabled = false;
            btnVSteering.Enabled = false;

            //*** only add functionality beyond the steering sensor button if our sonar is capable of doing so
            if(_Parent.Settings.IsCapable_FLS_Steerable(1) == true ||
               _Parent.Settings.IsCapable_FLS_Steerable(2) == true)
            {
                //*** need to disable certain functions depending on the mission mode and the FLS type
                switch (_Parent.Settings.Sonar1.MissionModeEnum)
                {
                    case enumMissionModeIdx.Undefined:
                    case enumMissionModeIdx.NearfieldMosaicingNarrow:
                    case enumMissionModeIdx.NormalIncidence:
                    case enumMissionModeIdx.NormalIncidenceNarrow:
                        btnVSteering.Enabled = false;
                        btnVBeamwidth.Enabled = false;
                        break;
                    // Only the two single-head modes enable beamwidth; modes not listed here
                    // enable steering only.
                    case enumMissionModeIdx.SingleHead:
                    case enumMissionModeIdx.SingleHeadDF:
                        btnVBeamwidth.Enabled = true; //### vertical beam width
                        btnVSteering.Enabled = true;
                        break;
                    default:
                        btnVSteering.Enabled = true;
                        btnVBeamwidth.Enabled = false;
                        break;
                }
            }
        }

        /// <summary>
        /// A left press steps the index down by one and a right press steps it up, for example from
        /// 3 to 2 or 4 before bracketing. Any other button leaves the value unchanged, yet it is
        /// still relabeled, copied and resent.
        /// </summary>
        private void btnVBeamwidth_AutoRepeat(object sender, AutoRepeatEventArgs e)
        {
            // change if left or right mouse button
            if (e.MouseButton == MouseButtons.Left)
            {
                _idxVBeamwidth--; //v beamwidth
                _idxVBeamwidth = Settings.BracketVerticalBeamwidth(_idxVBeamwidth);
            }
            else if (e.MouseButton == MouseButtons.Right)
            {
                _idxVBeamwidth++;
                _idxVBeamwidth = Settings.BracketVerticalBeamwidth(_idxVBeamwidth);
            }
            lblVBeamwidth.Text = _idxVBeamwidth.ToString();

            //*** combine the sonar's
            _Parent.Settings.Sonar1.VerticalBeamwidthIdx = _idxVBeamwidth;
            _Parent.Settings.Sonar2.VerticalBeamwidthIdx = _idxVBeamwidth;

            //*** now send them
            _Parent.Settings.SendAllControlCommands();
        }

        private void btnVSteering_AutoRepeat(object sender, AutoRepeatEventArgs e)
        {
            //*** get the frequency to use when bracketing
            _fFreqKHz = _Parent.Settings.ParseFloat(_Parent.Settings.Sonar1.Frequency);

            // change if left or right mouse button
            if (e.MouseButton == MouseButtons.Left)
            {
                _fVSteeringDegrees -= TelvoLor.Objects.Globals.VerticalSteeringStepSize;
                _fVSteeringDegrees = Settings.BracketVerticalSteering(_fVSteeringDegrees, _fFreqKHz);
            }
            else if (e.MouseButton == MouseButtons.Right)
            {
                _fVSteeringDegrees += TelvoLor.Objects.Globals.VerticalSteeringStepSize;
                _fVSteeringDegrees = Settings.BracketVerticalSteering(_fVSteeringDegrees, _fFreqKHz);
            }

            lblVSteering.Text = _fVSteeringDegrees.ToString() + "°";

            //*** combine the sonar's
            _Parent.Settings.Sonar1.VerticalSteeringAngleDegrees = _fVSteeringDegrees;
            _Parent.Settings.Sonar2.VerticalSteeringAngleDegrees = _fVSteeringDegrees;

            _Parent.Settings.SendAllControlCommands();
        }

        private void FrmFLS_Settings_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set, so keys pressed over any child control reach this handler and are
            // passed to the main form.
            _Parent.FrmMain_KeyDown(sender, e);
        }
    }
}
