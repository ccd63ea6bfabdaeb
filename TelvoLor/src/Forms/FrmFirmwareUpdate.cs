/*
 * Lets the user pick a firmware .bin file and flash it to a sonar head or a SIM by writing a batch
 * script that pings the device and then runs an updater executable extracted from embedded
 * resources. Load restores the saved window position and directory and extracts the updater.
 * Closing deletes the updater and hides the form instead of disposing it. An update writes the
 * script, stops the caller's resend timer, sends reduced settings to both sonars and runs the
 * script on a BackgroundWorker; the progress handler shows the result, and the completion handler
 * deletes the script, restarts the timer and resends each sonar's own settings. A separate
 * transmitter update, enabled only while Ctrl, Alt and Shift are held, sends one binary command to
 * Sonar1 after a warning dialog.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using TelvoLor;
using TelvoLor.Objects;
using System.IO;
using System.Globalization;
using System.Diagnostics;

namespace TelvoLor.Forms
{
    public partial class FrmFirmwareUpdate : Form
    {
        /// <summary>
        /// Start directory for the browse dialog and for the path shown on Load; Load replaces it
        /// with the saved setting when that is non-null, and FormClosing writes it back.
        /// </summary>
        private string _initialDirectory = ".";
        private string _initialFilename = "";
        private FrmMain _Parent = null;
        /// <summary>
        /// Set at the end of Load, so the LocationChanged raised when Load applies the saved
        /// position does not store a location.
        /// </summary>
        private bool _isLoaded = false;
        /// <summary>
        /// Set only when ValidateFilename succeeds; CreateBatFile uses it to choose the head or the
        /// SIM as target.
        /// </summary>
        private bool _isHeadFile = false;
        /// <summary>
        /// Relative name, so the script is written to and started from the process's current
        /// directory.
        /// </summary>
        private string _batFileName = "update_flash.bat";
        private string _flasherFile = "TelvoLor.Updater.exe";
        /// <summary>
        /// Process of the running script; non-null and not exited means an update is in progress,
        /// which Browse and FormClosing check.
        /// </summary>
        private Process _batProcess = null;
        /// <summary>
        /// Delegates passed in by the caller; either may be null and is then skipped.
        /// </summary>
        private ResendTimerOperation timerStop;
        private ResendTimerOperation timerStart;
        private System.ComponentModel.BackgroundWorker bwBatchUpdateThread;
        /// <summary>
        /// Fixed en-US number format, so ping rate text is written and parsed with a '.' separator
        /// whatever the user's culture.
        /// </summary>
        private NumberFormatInfo _nfi_en = new CultureInfo("en-US").NumberFormat;

        /// <summary>
        /// Both update buttons start disabled; Load may enable btnUpdate if the starting path
        /// validates.
        /// </summary>
        public FrmFirmwareUpdate( FrmMain parent, ResendTimerOperation stopTimer, ResendTimerOperation startTimer )
        {
            _Parent = parent;
            timerStop = stopTimer;
            timerStart = startTimer;
            InitializeComponent();
            btnUpdate.Enabled = false;
            btnXmitUpdate.Enabled = false;
            lblErrorMsg.Text = "";
        }

        private void FrmFirmwareUpdate_Load( object sender, EventArgs e )
        {
            // The saved location is used only when both coordinates are positive, so a value with
            // X or Y of zero or less keeps the default placement.
            if ( _Parent.Settings.ScreenSettings.WindowLocation_FirmwareDialog.X > 0 )
            {
                if ( _Parent.Settings.ScreenSettings.WindowLocation_FirmwareDialog.Y > 0 )
                {
                    Location = _Parent.Settings.ScreenSettings.WindowLocation_FirmwareDialog;
                }
            }
            if ( _Parent.Settings.FirmwareSettings.InitialDirectory != null )
            {
                _initialDirectory = _Parent.Settings.FirmwareSettings.InitialDirectory;
            }
            // On first load _initialFilename is empty, so the path is the directory alone, which
            // fails validation and keeps Update disabled until a file is browsed.
            txtFilename.Text = Path.Combine( _initialDirectory, _initialFilename );
            btnUpdate.Enabled = ValidateFilename( txtFilename.Text, false );
            _isLoaded = true;
            // The script invokes the updater by this name, so it must be extracted before an
            // update runs; it is marked hidden, and FormClosing deletes it.
            FrmMain.ExtractEmbeddedResourceToFile( "TelvoLor.Resources.flasher2.exe", _flasherFile );
            // hide it
            System.IO.File.SetAttributes( _flasherFile, File.GetAttributes( _flasherFile ) | FileAttributes.Hidden );
        }

        /// <summary>
        /// Closing is always cancelled so the same instance can be shown again. First a running
        /// script is killed with up to 500 ms to exit, the updater file is deleted with I/O and
        /// access errors ignored, the directory and file name are saved, and the parent is told.
        /// </summary>
        private void FrmFirmwareUpdate_FormClosing( object sender, FormClosingEventArgs e )
        {
            // kill update process if running
            if ( _batProcess != null && !_batProcess.HasExited )
            {
                _batProcess.Kill();
                _batProcess.WaitForExit( 500 );
            }

            try
            {
                File.Delete( _flasherFile );
            }
            catch ( IOException )
            {
            }
            catch ( UnauthorizedAccessException )
            {
            }

            _Parent.Settings.FirmwareSettings.InitialDirectory = _initialDirectory;
            _Parent.Settings.FirmwareSettings.InitialFilename = _initialFilename;
            _Parent.FormFirmwareUpdate_BeforeClose();

            this.Hide();
            // Cancel the Closing event from closing the form.
            e.Cancel = true;
        }

        /// <summary>
        /// Only a Normal window state is stored, so minimized or maximized coordinates never become
        /// the saved location.
        /// </summary>
        private void FrmFirmwareUpdate_LocationChanged( object sender, EventArgs e )
        {
            if ( this.WindowState == FormWindowState.Normal && true == _isLoaded )
            {
                _Parent.Settings.ScreenSettings.WindowLocation_FirmwareDialog = this.Location;
            }
        }

        /// <summary>
        /// Passes the key to the main form first. KeyPreview lets the form see keys before its
        /// controls; the transmitter button is enabled only while Shift, Ctrl and Alt are all held.
        /// </summary>
        private void FrmFirmwareUpdate_KeyDown( object sender, KeyEventArgs e )
        {
            _Parent.FrmMain_KeyDown( sender, e );

            bool shift = ( ModifierKeys & Keys.Shift ) == Keys.Shift;
            bool ctrl = ( ModifierKeys & Keys.Control ) == Keys.Control;
            bool alt = ( ModifierKeys & Keys.Alt ) == Keys.Alt;
            if ( shift && ctrl && alt )
            {
                btnXmitUpdate.Enabled = true;
            }
            else
            {
                btnXmitUpdate.Enabled = false;
            }
        }

        /// <summary>
        /// Repeats the KeyDown check so that releasing any of the three modifiers disables the
        /// transmitter button again.
        /// </summary>
        private void FrmFirmwareUpdate_KeyUp( object sender, KeyEventArgs e )
        {
            bool shift = ( ModifierKeys & Keys.Shift ) == Keys.Shift;
            bool ctrl = ( ModifierKeys & Keys.Control ) == Keys.Control;
            bool alt = ( ModifierKeys & Keys.Alt ) == Keys.Alt;
            if ( shift && ctrl && alt )
            {
                btnXmitUpdate.Enabled = true;
            }
            else
            {
                btnXmitUpdate.Enabled = false;
            }
        }

        /// <summary>
        /// The chosen directory is kept even if the name fails validation; the file name is kept,
        /// and Update enabled, only when the name validates and no script is running.
        /// </summary>
        private void btnBrowse_Click( object sender, EventArgs e )
        {
            lblErrorMsg.Text = "";
            // Show the OpenFileDialog.
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Title = "Find Firmware File";
            dlg.InitialDirectory = _initialDirectory;
            dlg.Filter = "bin files (*.bin)|*.bin";
            dlg.FilterIndex = 1;
            dlg.RestoreDirectory = true;

            if ( dlg.ShowDialog() == DialogResult.OK )
            {
                try
                {
                    _initialDirectory = Path.GetDirectoryName( dlg.FileName );
                }
                catch
                {
                }

                txtFilename.Text = dlg.FileName;
                if ( true == ValidateFilename( txtFilename.Text, true ) )
                {
                    try
                    {
                        _initialFilename = Path.GetFileName( txtFilename.Text );
                    }
                    catch
                    {
                    }

                    // update is not in progress, so enable button
                    if ( _batProcess == null || _batProcess.HasExited == true )
                    {
                        btnUpdate.Enabled = true;
                    }
                }
                else
                {
                    btnUpdate.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Checks the file name part only, case-insensitively: it must end in ".bin" and start with
        /// "head$" or "simb$". Example: "Head$v2.BIN" becomes "head$v2.bin", passes and sets
        /// _isHeadFile true; "Simb$x.bin" passes with it false. bDisplayMsg false lets Load
        /// validate without showing a message.
        /// </summary>
        private bool ValidateFilename( string Filename, bool bDisplayMsg )
        {
            string fname = Path.GetFileName( Filename );
            fname = fname.ToLower();

            if ( false == fname.EndsWith( ".bin" ) )
            {
                if ( true == bDisplayMsg )
                {
                    lblErrorMsg.Text = "File name must end in '.bin'";
                }
                return false;
            }

            if ( false == fname.StartsWith( "head$" ) &&
                false == fname.StartsWith( "simb$" ) )
            {
                if ( true == bDisplayMsg )
                {
                    lblErrorMsg.Text = "File name must start with 'Head$' or 'Simb$'";
                }
                return false;
            }

            _isHeadFile = fname.StartsWith( "head$" );

            return true;
        }

        private void btnExit_Click( object sender, EventArgs e )
        {
            this.Close();
        }

        private void btnUpdate_Click( object sender, EventArgs e )
        {
            // The path is quoted for spaces, and each '%' is doubled because cmd expands %...%
            // inside a batch file.
            string binArg = "\"" + txtFilename.Text.Replace( "%", "%%" ) + "\"";
            CreateBatFile( _batFileName, binArg, _isHeadFile );
            InitBatchUpdateThread();
            lblErrorMsg.Text = "Starting batch file...";
            btnUpdate.Enabled = false;
            btnBrowse.Enabled = false;

            // The script and the worker exist before the timer stops and both sonars get reduced
            // settings; the worker starts last.
            if ( timerStop != null )
            {
                timerStop();
            }
            SendEnableDisableCommands( _Parent.Settings.Sonar1, false );
            SendEnableDisableCommands( _Parent.Settings.Sonar2, false );

            StartBatchThread();
        }

        /// <summary>
        /// Runs only if the warning dialog returns OK; the UInt32 value is chosen by Sonar1's
        /// model, with a default for other models, and one command is sent to Sonar1 alone.
        /// </summary>
        private void btnXmitUpdate_Click( object sender, EventArgs e )
        {
            using ( FrmFirmwareTransmitterUpdateWarning fX = new FrmFirmwareTransmitterUpdateWarning() )
            {
                DialogResult dr = fX.ShowDialog();
                if ( dr == DialogResult.OK )
                {
                    // create a cmd packet that tells the sonarhead to start the firmware update
                    string cmdName = "DOIT";
                    string cmdValue;
                    switch ( (int)_Parent.Settings.Sonar1.GetModel() )
                    {
                        case (int)enumSonarModel.head2024:
                            cmdValue = "0xF10121A0";
                            break;
                        case (int)enumSonarModel.head2020:
                            cmdValue = "0xF10111A1";
                            break;
                        default:
                            cmdValue = "0xF10011B0";
                            break;
                    }
                    BinaryCommand bc = new BinaryCommand( 1 );
                    bc.AddUInt32Command( cmdName, cmdValue );
                    byte[] data = bc.GetCmdPacket();
                    _Parent.Settings.Sonar1.Send( data );
                }
            }
        }

        /// <summary>
        /// With bEnable true the sonar's own current settings are read; with false, fixed values
        /// turn snippets, true-angle, water column and acoustic imaging off and limit the ping rate
        /// to 5. Six commands go into one packet sent to that sonar.
        /// </summary>
        private void SendEnableDisableCommands(
            Objects.Sonar origSonar,
            bool bEnable )
        {
            bool snippetsOn, trueAngleMultiplierOn, WCOn, AcousticImagingOn;
            bool pingRateLimit;
            string setPingRateLimit;
            if ( bEnable )
            {
                snippetsOn = origSonar.SnippetsOn;
                trueAngleMultiplierOn = origSonar.TruePixOn;
                WCOn = origSonar.WaterColumnOn;
                AcousticImagingOn = origSonar.AcousticImagingOn;
                pingRateLimit = origSonar.PingRateLimit;
                setPingRateLimit = origSonar.SetPingRateLimit;
            }
            else
            {
                snippetsOn = false;
                trueAngleMultiplierOn = false;
                WCOn = false;
                AcousticImagingOn = false;
                pingRateLimit = true;
                setPingRateLimit = ( 5.0 ).ToString( _nfi_en );
            }
            UInt32 trueAngleMultiplier
                = BinaryCommand.TruePixValue( trueAngleMultiplierOn, _Parent.Settings.ImageryDataSettings.TPDataFormat );
            UInt32 WCMode
                = BinaryCommand.getWaterColumnRecordingModeValue( WCOn, origSonar.WaterColumnRecordingModeSelect );
            // Height is sent as 0 whenever acoustic imaging is off.
            UInt32 AIHeight
                = AcousticImagingOn ? (UInt32)origSonar.AcousticImagingHeight : 0;
            BinaryCommand bc = new BinaryCommand( 10 );
            bc.AddCmd( enumBinaryCommand.MULTIPLES, (UInt32)( snippetsOn ? 1 : 0 ) );
            bc.AddCmd( enumBinaryCommand.PIXDATAFORMAT, trueAngleMultiplier );
            bc.AddCmd( enumBinaryCommand.WATERCOLUMN_RECORDING_MODE, WCMode );
            bc.AddCmd( enumBinaryCommand.ACOUSTIC_IMAGE_HEIGHT, AIHeight );
            bc.AddCmd( enumBinaryCommand.PING_RATE_LIMIT_, (UInt32)( pingRateLimit ? 1 : 0 ) );
            // Read with the en-US format, so text such as "5.5" parses as 5.5 under any user
            // culture.
            double d2 = Convert.ToDouble( setPingRateLimit, _nfi_en );
            bc.AddCmd( enumBinaryCommand.SET_PING_RATE, (float)d2 );
            origSonar.Send( bc.GetCmdPacket() );
        }

        /// <summary>
        /// Writes a script that pings the target once, using Sonar1's IP for a head and Sim1's for
        /// a SIM, and then runs the updater with the quoted bin file, target IP, GUI port, target
        /// port and a last argument of 6 for a head or 0x00000000 for a SIM. The fail path prints
        /// which device was not found and ends with exit code 1.
        /// </summary>
        private void CreateBatFile( string batFile, string binFile, bool head )
        {
            // StreamWriter overwrites any script left from an earlier run.
            TextWriter tw = new StreamWriter( batFile );

            tw.WriteLine( @"@echo off" );

            // find sets errorlevel 1 when no output line contains "TTL", so a ping without a reply
            // jumps to :fail.
            string line = @"(ping -n 1 -w 100 " 
                + (head ? _Parent.Settings.NetworkSettings.Sonar1_IP.ToString() : _Parent.Settings.NetworkSettings.Sim1_IP.ToString())
                + @" | find ""TTL"" > nul) & (if errorlevel 1 goto fail)";
            tw.WriteLine( line );

            if ( head )
            {
                line = _flasherFile + " "
                    + binFile + " "
                    + _Parent.Settings.NetworkSettings.Sonar1_IP + " "
                    + _Parent.Settings.NetworkSettings.Gui1_Port + " "
                    + _Parent.Settings.NetworkSettings.Sonar1_Port + " 6";
                tw.WriteLine( line );
            }
            else
            {
                line = _flasherFile + " "
                    + binFile + " "
                    + _Parent.Settings.NetworkSettings.Sim1_IP + " "
                    + _Parent.Settings.NetworkSettings.Gui1_Port + " "
                    + _Parent.Settings.NetworkSettings.Sim1_Port + " 0x00000000"; 
                tw.WriteLine( line );
            }

            tw.WriteLine( @"sleep 3" );
            tw.WriteLine( @"goto finish" );
            tw.WriteLine( @":fail" );
            tw.WriteLine( @"echo " + (head ? "sonar head" : "SIM") + " not found. Check Ethernet connections and power." );
            tw.WriteLine( @"sleep 3" );
            tw.WriteLine( @"cmd /c exit /b 1" );
            tw.WriteLine( @":finish" );

            tw.Close();
        }

        /// <summary>
        /// Replaces any previous worker, asking it to cancel first, and wires the three handlers;
        /// StartBatchThread needs this call first.
        /// </summary>
        private void InitBatchUpdateThread()
        {
            if ( bwBatchUpdateThread != null )
            {
                bwBatchUpdateThread.CancelAsync();
            }
            bwBatchUpdateThread = new System.ComponentModel.BackgroundWorker();
            bwBatchUpdateThread.WorkerReportsProgress = true;
            bwBatchUpdateThread.WorkerSupportsCancellation = true;
            bwBatchUpdateThread.DoWork += new System.ComponentModel.DoWorkEventHandler( this.bw_DoWork );
            bwBatchUpdateThread.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler( this.bw_ProgressChanged );
            bwBatchUpdateThread.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler( this.bw_RunWorkerCompleted );
        }

        public void StartBatchThread()
        {
            // Start the asynchronous operation.
            bwBatchUpdateThread.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on a worker thread and blocks until the script exits; results go back through
        /// ReportProgress so that bw_ProgressChanged updates controls on the UI thread.
        /// </summary>
        private void bw_DoWork( object sender, DoWorkEventArgs e )
        {
            try
            {
                ProcessStartInfo psI = new ProcessStartInfo();
                psI.FileName = _batFileName;
                psI.ErrorDialog = true;
                _batProcess = Process.Start( psI );
                _batProcess.WaitForExit();
            }
            catch ( System.Exception ex )
            {
                // A string UserState is the message of a start failure, which bw_ProgressChanged
                // shows after its "Update failed: ". A null UserState means the script ran and its
                // exit code decides the result.
                bwBatchUpdateThread.ReportProgress( 0, ex.Message );
                return;
            }
            // A null UserState tells bw_ProgressChanged to judge the result by the script's exit
            // code.
            bwBatchUpdateThread.ReportProgress( 0 );  // success 
        }

        /// <summary>
        /// Runs after both outcomes. Deletes the script, restarts the timer and resends each
        /// sonar's own settings; an IOException from the delete skips the remaining steps.
        /// </summary>
        private void bw_RunWorkerCompleted(
            object sender,
            RunWorkerCompletedEventArgs e )
        {
            try
            {
                File.Delete( _batFileName );

                if ( timerStart != null )
                {
                    timerStart();
                }

                SendEnableDisableCommands( _Parent.Settings.Sonar1, true );
                SendEnableDisableCommands( _Parent.Settings.Sonar2, true );
            }
            catch ( IOException )
            {
            }
        }

        private void bw_ProgressChanged(
            object sender,
            ProgressChangedEventArgs e )
        {
            if ( null != e.UserState )
            {
                lblErrorMsg.Text = "Update failed: " + (string)e.UserState;
            }
            else
            {
                // Any exit code above zero, such as 1 from the script's fail path, is shown as
                // device not found; zero counts as success.
                if ( _batProcess.ExitCode > 0 )
                {
                    lblErrorMsg.Text = "Update failed: device not found. Check Ethernet connections and power.";
                }
                else
                {
                    lblErrorMsg.Text = "Update successfully completed";
                }
            }
            // Both buttons are re-enabled for success and failure alike.
            btnUpdate.Enabled = true;
            btnBrowse.Enabled = true;
        }
    }
}
