/*
 * Runs the communication settings dialog. It copies the main form's network and sensor settings
 * into the tab controls, lets the user edit them, and on OK or Apply writes them back as freshly
 * built settings objects. The sonar group boxes are laid out in one of three ways, depending on
 * what BinaryStatus reports: ISP together with multibeam, ISP alone, or any other case. The save
 * path makes the same test, so each control is read back into the field it was loaded from.
 * Discover broadcasts a packet on the subnet and lists the devices that reply. While the form is
 * open, a 500 ms timer polls the INS manager to show the INS's current address and to confirm or
 * reject a Set IP request.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using TelvoLor.Communications;
using TelvoLor.Objects;
using TelvoLor;

namespace TelvoLor.Forms
{
    public partial class FormSettings_Comm : FormBase
    {
        /// <summary>
        /// The requested tab can only be selected after InitializeComponent has created the tab
        /// control, so it is kept in _TabIndex until Load applies it.
        /// </summary>
        public FormSettings_Comm(FrmMain parent, int tabIndex)
            : base()
        {
            _TabIndex = tabIndex;
            // Parent is set before the controls are built, because Load and every handler below
            // reach the live settings through Parent.Settings.
            this.Parent = parent;
            InitializeComponent();
        }

        /// <summary>
        /// Load fills the controls before anything else. Setting the combo indices in LoadSettings
        /// raises SelectedIndexChanged, and those handlers decide which serial or Ethernet fields
        /// start out enabled.
        /// </summary>
        private void FormSettings_Load(object sender, EventArgs e)
        {
            LoadSettings(Parent.Settings);

            // Both TabIndex and SelectedIndex take the constructor's value; only SelectedIndex
            // changes which page is shown.
            tabControl.TabIndex = _TabIndex;
            tabControl.SelectedIndex = _TabIndex;

            //this retains where we had this form last
            System.Drawing.Point pt = Parent.Settings.ScreenSettings.WindowLocation_CommSettings;
            // The saved position is restored only when both X and Y are greater than zero. A
            // stored (0,0), or any negative coordinate, leaves the designer's CenterScreen
            // placement in effect.
            if (pt.X > 0)
            {
                if (Parent.Settings.ScreenSettings.WindowLocation_CommSettings.Y > 0)
                {
                    Location = Parent.Settings.ScreenSettings.WindowLocation_CommSettings;
                }
            }
                      
            // This is set only after the position has been applied. LocationChanged events raised
            // while loading therefore do not overwrite the stored window location.
            _isLoaded = true;

            // The INS timer starts last, so its first tick finds the INS controls already filled
            // and enabled as LoadSettings left them.
            StartINS_UpdateTimer();

        }

        /// <summary>
        /// The timer is stopped first so that no tick runs against managers being closed. The
        /// discovery send and receive managers are then closed, and the main form is told last.
        /// </summary>
        private void FormSettings_FormClosing(object sender, FormClosingEventArgs e)
        {
            StopINS_UpdateTimer();
            _SendManager.Close();
            _ReceiveManager.Close();
            Parent.FormCommSettings_BeforeClose();
        }

        private void FormSettings_Comm_LocationChanged(object sender, EventArgs e)
        {
            // Only a normal-state window's position is remembered. Moves caused by minimising or
            // maximising are ignored, so the next open is not placed at those positions.
            if (WindowState == FormWindowState.Normal)
            {
                // The _isLoaded guard keeps the initial placement during Load from being saved as
                // if the user had moved the form.
                if (_isLoaded == true)
                    Parent.Settings.ScreenSettings.WindowLocation_CommSettings = Location;
            }
        }

        private void FormSettings_Comm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so keys pressed anywhere in this dialog reach the form first and
            // are passed on to the main window's key handler.
            Parent.FrmMain_KeyDown(sender, e);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The settings objects are replaced before Close. The write to storage itself runs on
            // the short timer started in PrepareSaveSettings, so it happens after this handler and
            // Close return.
            PrepareSaveSettings();
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel builds nothing, so edits in the controls are dropped. GPS and Motion
            // addresses written by a confirmed Set IP stay, because the timer tick wrote them
            // straight into the live settings.
            Close();
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // Apply stores the same settings as OK but keeps the form open, then has the main form
            // run LaunchUHDProcesses.
            PrepareSaveSettings();
            Parent.LaunchUHDProcesses();
        }

        private void btnDiscover_Click(object sender, EventArgs e)
        {
            // Both detection flags are cleared before broadcasting, so only devices that answer
            // this round can set them again in _ReceiveManager_OnReceive.
            BinaryStatus.Is_Detected_ISP = false;
            BinaryStatus.Is_Detected_MultiBeam = false;
            SendDiscoveryPacket();
        }

        /// <summary>
        /// The returned index matches the designer's item order Off, RS-232, Ethernet. An
        /// unrecognised value gives -1, which leaves the combo with no selection.
        /// </summary>
        private int MapInterfaceEnumToSelectIdx( enumInterfaceIdx idxEnum)
        {
            switch(idxEnum)
            {
                case enumInterfaceIdx.ispOff:  return 0;
                case enumInterfaceIdx.ispRS232: return 1;
                case enumInterfaceIdx.ispEthernet: return 2;
                default:
                    return -1;
            }
        }
        /// <summary>
        /// Inverse of MapInterfaceEnumToSelectIdx. -1 (nothing selected) or any other unlisted
        /// index is stored as Off, so a combo that was never set saves as Off.
        /// </summary>
        private enumInterfaceIdx MapInterfaceSelectIdxToEnum(int idxSelect)
        {
            switch (idxSelect)
            {
                case 0: return enumInterfaceIdx.ispOff;
                case 1: return enumInterfaceIdx.ispRS232;
                case 2: return enumInterfaceIdx.ispEthernet;
                default:
                    return enumInterfaceIdx.ispOff;
            }
        }
       

        /// <summary>
        /// Fills every control from the given settings: first the sonar columns in the layout that
        /// suits the detected hardware, then subnet, gateway and INS fields, then the four sensor
        /// columns.
        /// </summary>
        public override void LoadSettings(Settings settings)
        {
            // Both ISP and multibeam present selects the mixed layout. ISP alone selects the
            // ISP-only layout. Every other combination, including nothing detected, uses the
            // normal two-sonar layout. PrepareSaveSettings repeats this exact test.
            bool isSingleHeadWithISP = BinaryStatus.IsPresent_ISP() && BinaryStatus.IsPresent_MultiBeam();
            bool isOnlyISP = false;
            if (isSingleHeadWithISP)
                LoadSonarSettings_MBandISP(settings);
            else if (isOnlyISP = BinaryStatus.IsPresent_ISP() && !BinaryStatus.IsPresent_MultiBeam())
                LoadSonarSettings_OnlyISP(settings);
            else
                LoadSonarSettings_Normal(settings);

            // Null network strings fall back to loopback here; the INS address falls back to its
            // own default below.
            if (settings.NetworkSettings.Subnet_IP != null)
                ipSubnet_IP.Text = settings.NetworkSettings.Subnet_IP;
            else
                ipSubnet_IP.Text = "127.0.0.1";


            if (settings.NetworkSettings.Gateway_IP != null)
            {
                ipGateway_IP.Text = settings.NetworkSettings.Gateway_IP;
            }
            else
            {
                ipGateway_IP.Text = "127.0.0.1";
            }

            if (settings.NetworkSettings.INS_IP != null)
            {
                ipINS_IP.Text = settings.NetworkSettings.INS_IP;
            }
            else
            {
                ipINS_IP.Text = "10.0.0.44";
            }

            // The INS address entry and Set IP are usable only when the discovered simulator
            // status reports an INS sim. INS_UpdatesTimer_Ticked re-evaluates both on every tick.
            ipINS_IP.Enabled = settings.GetBinaryDiscovery().GetSim1_Status().IsINS_SIM();
            btnSetIP.Enabled = settings.GetBinaryDiscovery().GetSim1_Status().IsINS_SIM();
            // The current INS IP and mask are display-only and start at all zeros. The timer fills
            // them once the INS reports within the last 5 seconds.
            ipINS_CurrentIP.Text = "0.0.0.0";
            ipINS_CurrentIP.ReadOnly = true;
            ipINS_CurrentSubnetMask.Text = "0.0.0.0";
            ipINS_CurrentSubnetMask.ReadOnly = true;

            // Assigning SelectedIndex raises SelectedIndexChanged when the value differs, and that
            // handler enables this sensor's serial or Ethernet fields to match.
            cmbSVP_Interface.SelectedIndex = MapInterfaceEnumToSelectIdx( settings.SensorSettings.SVP_Interface);
            // Baud, data bits and stop bits are stored as text and selected by matching item text;
            // for example "9600" selects the sixth baud item.
            cmbSVP_Baud.Text = settings.SensorSettings.SVP_Baud;
            // Parity is stored as an index into None, Odd, Even. Any value outside -1 to 2 makes
            // SelectedIndex throw ArgumentOutOfRangeException.
            cmbSVP_Parity.SelectedIndex = settings.SensorSettings.SVP_Parity;
            cmbSVP_DatBits.Text = settings.SensorSettings.SVP_DataBits;
            cmbSVP_StopBits.Text = settings.SensorSettings.SVP_StopBits;
            
            cmbGPS_StopBits.Text = settings.SensorSettings.GPS_StopBits;
            cmbGPS_Parity.SelectedIndex = settings.SensorSettings.GPS_Parity;
            cmbGPS_DatBits.Text = settings.SensorSettings.GPS_DataBits;
            cmbGPS_Baud.Text = settings.SensorSettings.GPS_Baud;
            // The PPS edge index selects Rising (0) or Falling (1). SyncIn indexes Free Run,
            // Rising Edge, Falling Edge, Manual, and SyncOut indexes Rising Edge, Falling Edge.
            cmbGPS_PPSEdge.SelectedIndex = settings.SensorSettings.GPS_PPS_Edge;
            cmbGPS_Interface.SelectedIndex = MapInterfaceEnumToSelectIdx(settings.SensorSettings.GPS_Interface);
            cmbGPS_SyncIn.SelectedIndex = settings.SensorSettings.GPS_SyncIn;
            cmbGPS_SyncOut.SelectedIndex = settings.SensorSettings.GPS_SyncOut;
            
            
            cmbMotion_StopBits.Text = settings.SensorSettings.Motion_StopBits;
            cmbMotion_Parity.SelectedIndex = settings.SensorSettings.Motion_Parity;
            cmbMotion_DatBits.Text = settings.SensorSettings.Motion_DataBits;
            cmbMotion_Baud.Text = settings.SensorSettings.Motion_Baud;
            cmbMotion_Interface.SelectedIndex = MapInterfaceEnumToSelectIdx(settings.SensorSettings.Motion_Interface);
            
            
            cmbHeading_StopBits.Text = settings.SensorSettings.Heading_StopBits;
            cmbHeading_Parity.SelectedIndex = settings.SensorSettings.Heading_Parity;
            cmbHeading_DatBits.Text = settings.SensorSettings.Heading_DataBits;
            cmbHeading_Baud.Text = settings.SensorSettings.Heading_Baud;
            cmbHeading_Interface.SelectedIndex = MapInterfaceEnumToSelectIdx(settings.SensorSettings.Heading_Interface);
     
            // Addresses and ports are loaded whatever the interface is. The Interface handlers
            // only decide whether these fields are editable, not whether they hold values.
            ipGPS_Address.Text = settings.SensorSettings.GPS_IP;
            txtGPS_Port.Text = settings.SensorSettings.GPS_Port;

            ipHeading_Address.Text = settings.SensorSettings.Heading_IP;
            txtHeading_Port.Text = settings.SensorSettings.Heading_Port;

            ipMotion_Address.Text = settings.SensorSettings.Motion_IP;
            txtMotion_Port.Text = settings.SensorSettings.Motion_Port;
           
            ipSVP_Address.Text = settings.SensorSettings.SVP_IP;
            txtSVP_Port.Text = settings.SensorSettings.SVP_Port;
        }

        /// <summary>
        /// Normal layout: column 1 shows the Sonar1/Sim1/Gui1/Bathy1/Snippets1/WC1 fields and
        /// column 2 the matching "2" fields. LoadSonarSettings_MBandISP also runs this first before
        /// overwriting column 2.
        /// </summary>
        private void LoadSonarSettings_Normal(Settings settings)
        {
            // colConfig records which group box, if any, is showing ISP fields: none here, column
            // 1 for ISP only, column 2 for the mixed layout.
            colConfig = enumColumnConfig.ispNone;
            groupBox1.Text = "Sonar 1";
            groupBox2.Text = "Sonar 2";

            //sonar 1
            if (settings.NetworkSettings.Sonar1_IP != null)
                ipSonar1_IP.Text = settings.NetworkSettings.Sonar1_IP;
            else
                ipSonar1_IP.Text = "127.0.0.1";

            if (settings.NetworkSettings.Sonar1_Port.ToString() != null)
            {
                // Ports are numbers in the settings and text in the form. Assigning Text raises
                // txtPort_TextChanged, which turns the box red if the value is outside 0 to 65535.
                txtSonar1_Port.Text = settings.NetworkSettings.Sonar1_Port.ToString();
            }
            else
            {
                txtSonar1_Port.Text = "65500";
            }
            if (settings.NetworkSettings.Sonar1_SerialNumber != null)
            {
                txtSonar1_SerialNumber.Text = settings.NetworkSettings.Sonar1_SerialNumber;
            }
            else
            {
                // The default serial number is twelve characters, the same width as a serial field
                // in a discovery reply.
                txtSonar1_SerialNumber.Text = "000000000000";
            }
            if (settings.NetworkSettings.Sim1_IP != null)
            {
                ipSim1_IP.Text = settings.NetworkSettings.Sim1_IP;
            }
            else
            {
                ipSim1_IP.Text = "127.0.0.1";
            }
            if (settings.NetworkSettings.Sim1_Port.ToString() != null)
            {
                txtSim1_Port.Text = settings.NetworkSettings.Sim1_Port.ToString();
            }
            else
            {
                txtSim1_Port.Text = "5001";
            }
            if (settings.NetworkSettings.Sim1_SerialNumber != null)
            {
                txtSim1_SerialNumber.Text = settings.NetworkSettings.Sim1_SerialNumber;
            }
            else
            {
                txtSim1_SerialNumber.Text = "000000000000";
            }

            if (settings.NetworkSettings.Gui1_IP != null)
            {
                ipGui1_IP.Text = settings.NetworkSettings.Gui1_IP;
            }
            else
            {
                ipGui1_IP.Text = "127.0.0.1";
            }
            if (settings.NetworkSettings.Gui1_Port.ToString() != null)
            {
                txtGui1_Port.Text = settings.NetworkSettings.Gui1_Port.ToString();
            }
            else
            {
                txtGui1_Port.Text = "65400";
            }
            if (settings.NetworkSettings.Bathy1_IP != null)
            {
                ipBathy1_IP.Text = settings.NetworkSettings.Bathy1_IP;
            }
            else
            {
                ipBathy1_IP.Text = "127.0.0.1";
            }
            if (settings.NetworkSettings.Bathy1_Port.ToString() != null)
            {
                txtBathy1_Port.Text = settings.NetworkSettings.Bathy1_Port.ToString();
            }
            else
            {
                txtBathy1_Port.Text = "5001";
            }
            if (settings.NetworkSettings.Snippets1_IP != null)
            {
                ipSnippets1_IP.Text = settings.NetworkSettings.Snippets1_IP;
            }
            else
            {
                ipSnippets1_IP.Text = "127.0.0.1";
            }
            if (settings.NetworkSettings.Snippets1_Port.ToString() != null)
            {
                txtSnippets1_Port.Text = settings.NetworkSettings.Snippets1_Port.ToString();
            }
            else
            {
                txtSnippets1_Port.Text = "5001";
            }

            if (settings.NetworkSettings.WC1_IP != null)
            {
                ipWC1_IP.Text = settings.NetworkSettings.WC1_IP;
            }
            else
            {
                ipWC1_IP.Text = "127.0.0.1";
            }
            if (settings.NetworkSettings.WC1_Port.ToString() != null)
            {
                txtWC1_Port.Text = settings.NetworkSettings.WC1_Port.ToString();
            }
            else
            {
                txtWC1_Port.Text = "5001";
            }




            //sonar2
            EnableDisableSonarCol2(true, true, false);

            
            // The EnableDisableSonarCol2 call just above enabled all of column 2 without blanking
            // it, so these assignments land in editable controls.
            if (settings.NetworkSettings.Sonar2_IP != null)
                ipSonar2_IP.Text = settings.NetworkSettings.Sonar2_IP;
            else
                ipSonar2_IP.Text = "127.0.0.1";

            if (settings.NetworkSettings.Sonar2_Port.ToString() != null)
            {
                txtSonar2_Port.Text = settings.NetworkSettings.Sonar2_Port.ToString();
            }
            else
            {
                txtSonar2_Port.Text = "5001";
            }
            if (settings.NetworkSettings.Sonar2_SerialNumber != null)
            {
                txtSonar2_SerialNumber.Text = settings.NetworkSettings.Sonar2_SerialNumber;
            }
            else
            {
                txtSonar2_SerialNumber.Text = "000000000000";
            }
            if (settings.NetworkSettings.Sim2_IP != null)
            {
                ipSim2_IP.Text = settings.NetworkSettings.Sim2_IP;
            }
            else
            {
                ipSim2_IP.Text = "127.0.0.1";
            }
            if (settings.NetworkSettings.Sim2_Port.ToString() != null)
            {
                txtSim2_Port.Text = settings.NetworkSettings.Sim2_Port.ToString();
            }
            else
            {
                txtSim2_Port.Text = "5001";
            }
            if (settings.NetworkSettings.Sim2_SerialNumber != null)
            {
                txtSim2_SerialNumber.Text = settings.NetworkSettings.Sim2_SerialNumber;
            }
            else
            {
                txtSim2_SerialNumber.Text = "000000000000";
            }

            if (settings.NetworkSettings.Gui2_IP != null)
            {
                ipGui2_IP.Text = settings.NetworkSettings.Gui2_IP;
            }
            else
            {
                ipGui2_IP.Text = "127.0.0.1";
            }
            if (settings.NetworkSettings.Gui2_Port.ToString() != null)
            {
                txtGui2_Port.Text = settings.NetworkSettings.Gui2_Port.ToString();
            }
            else
            {
                txtGui2_Port.Text = "65400";
            }
            if (settings.NetworkSettings.Bathy2_IP != null)
            {
                ipBathy2_IP.Text = settings.NetworkSettings.Bathy2_IP;
            }
            else
            {
                ipBathy2_IP.Text = "127.0.0.1";
            }
            if (settings.NetworkSettings.Bathy2_Port.ToString() != null)
            {
                txtBathy2_Port.Text = settings.NetworkSettings.Bathy2_Port.ToString();
            }
            else
            {
                txtBathy2_Port.Text = "5001";
            }
            if (settings.NetworkSettings.Snippets2_IP != null)
            {
                ipSnippets2_IP.Text = settings.NetworkSettings.Snippets2_IP;
            }
            else
            {
                ipSnippets2_IP.Text = "127.0.0.1";
            }
            if (settings.NetworkSettings.Snippets2_Port.ToString() != null)
            {
                txtSnippets2_Port.Text = settings.NetworkSettings.Snippets2_Port.ToString();
            }
            else
            {
                txtSnippets2_Port.Text = "5001";
            }
            if (settings.NetworkSettings.WC2_IP != null)
            {
                ipWC2_IP.Text = settings.NetworkSettings.WC2_IP;
            }
            else
            {
                ipWC2_IP.Text = "127.0.0.1";
            }
            if (settings.NetworkSettings.WC2_Port.ToString() != null)
            {
                txtWC2_Port.Text = settings.NetworkSettings.WC2_Port.ToString();
            }
            else
            {
                txtWC2_Port.Text = "5001";
            }



        }
        /// <summary>
        /// ISP-only layout: column 1 holds the ISP head, sim and GUI fields, and everything else on
        /// the sonar side is emptied and disabled.
        /// </summary>
        private void LoadSonarSettings_OnlyISP(Settings settings)
        {

            // The ISP values live in column 1 in this layout, which
            // PrepareSaveSonarSettings_OnlyISP relies on when reading them back.
            colConfig = enumColumnConfig.ispCol1;
            groupBox1.Text = "ISP";
            groupBox2.Text = "N/A";

            //sonar 1
            if (settings.NetworkSettings.ISP_Head_IP != null)
                ipSonar1_IP.Text = settings.NetworkSettings.ISP_Head_IP;
            else
                ipSonar1_IP.Text = "127.0.0.1";

            if (settings.NetworkSettings.ISP_Head_Port.ToString() != null)
            {
                txtSonar1_Port.Text = settings.NetworkSettings.ISP_Head_Port.ToString();
            }
            else
            {
                txtSonar1_Port.Text = "65500";
            }
            if (settings.NetworkSettings.ISP_Head_SerialNumber != null)
            {
                txtSonar1_SerialNumber.Text = settings.NetworkSettings.ISP_Head_SerialNumber;
            }
            else
            {
                txtSonar1_SerialNumber.Text = "000000000000";
            }
            if (settings.NetworkSettings.ISP_Sim_IP != null)
            {
                ipSim1_IP.Text = settings.NetworkSettings.ISP_Sim_IP;
            }
            else
            {
                ipSim1_IP.Text = "127.0.0.1";
            }
            if (settings.NetworkSettings.ISP_Sim_Port.ToString() != null)
            {
                txtSim1_Port.Text = settings.NetworkSettings.ISP_Sim_Port.ToString();
            }
            else
            {
                txtSim1_Port.Text = "5001";
            }
            if (settings.NetworkSettings.ISP_Sim_SerialNumber != null)
            {
                txtSim1_SerialNumber.Text = settings.NetworkSettings.ISP_Sim_SerialNumber;
            }
            else
            {
                txtSim1_SerialNumber.Text = "000000000000";
            }

            if (settings.NetworkSettings.ISP_Gui_IP != null)
            {
                ipGui1_IP.Text = settings.NetworkSettings.ISP_Gui_IP;
            }
            else
            {
                ipGui1_IP.Text = "127.0.0.1";
            }
            if (settings.NetworkSettings.ISP_Gui_Port.ToString() != null)
            {
                txtGui1_Port.Text = settings.NetworkSettings.ISP_Gui_Port.ToString();
            }
            else
            {
                txtGui1_Port.Text = "65400";
            }
            // Blanking runs after filling but clears only the bathy, snippets and water column
            // fields of column 1, so the head, sim and GUI values loaded above survive. Column 2
            // is then blanked and disabled entirely.
            EnableDisableSonarCol1(false, true); //disable bathy, etc
            EnableDisableSonarCol2(false, false, true);
        }

        /// <summary>
        /// Mixed layout: runs the normal load for column 1, then reuses column 2's head, sim and
        /// GUI rows for the ISP and disables the rest of column 2.
        /// </summary>
        private void LoadSonarSettings_MBandISP(Settings settings)
        {
            LoadSonarSettings_Normal(settings);
            colConfig = enumColumnConfig.ispCol2;
            groupBox1.Text = "Sonar 1";
            groupBox2.Text = "ISP";
            // This must come before the ISP values are written. It blanks all of column 2,
            // including the sonar 2 values the normal load just placed there, and keeps only the
            // head, sim and GUI rows enabled. Reversing the order would erase the ISP values.
            EnableDisableSonarCol2(true, false, true);

            //group 2
            if (settings.NetworkSettings.ISP_Head_IP != null)
                ipSonar2_IP.Text = settings.NetworkSettings.ISP_Head_IP;
            else
                ipSonar2_IP.Text = "127.0.0.1";

            if (settings.NetworkSettings.ISP_Head_Port.ToString() != null)
            {
                txtSonar2_Port.Text = settings.NetworkSettings.ISP_Head_Port.ToString();
            }
            else
            {
                txtSonar2_Port.Text = "65500";
            }
            if (settings.NetworkSettings.ISP_Head_SerialNumber != null)
            {
                txtSonar2_SerialNumber.Text = settings.NetworkSettings.ISP_Head_SerialNumber;
            }
            else
            {
                txtSonar2_SerialNumber.Text = "000000000000";
            }
            if (settings.NetworkSettings.ISP_Sim_IP != null)
            {
                ipSim2_IP.Text = settings.NetworkSettings.ISP_Sim_IP;
            }
            else
            {
                ipSim2_IP.Text = "127.0.0.1";
            }
            if (settings.NetworkSettings.ISP_Sim_Port.ToString() != null)
            {
                txtSim2_Port.Text = settings.NetworkSettings.ISP_Sim_Port.ToString();
            }
            else
            {
                txtSim2_Port.Text = "5001";
            }
            if (settings.NetworkSettings.ISP_Sim_SerialNumber != null)
            {
                txtSim2_SerialNumber.Text = settings.NetworkSettings.ISP_Sim_SerialNumber;
            }
            else
            {
                txtSim2_SerialNumber.Text = "000000000000";
            }

            if (settings.NetworkSettings.ISP_Gui_IP != null)
            {
                ipGui2_IP.Text = settings.NetworkSettings.ISP_Gui_IP;
            }
            else
            {
                ipGui2_IP.Text = "127.0.0.1";
            }
            if (settings.NetworkSettings.ISP_Gui_Port.ToString() != null)
            {
                txtGui2_Port.Text = settings.NetworkSettings.ISP_Gui_Port.ToString();
            }
            else
            {
                txtGui2_Port.Text = "65400";
            }

        }

        //used in ISP config
        private void EnableDisableSonarCol1(bool bEnable, bool bBlank)
        {
            // Only the bathy, snippets and water column fields are cleared. The head, sim and GUI
            // rows are always re-enabled here, and bEnable applies to the remaining three rows
            // alone.
            if (bBlank)
            {
                ipBathy1_IP.Text = "";
                txtBathy1_Port.Text = "";
                ipSnippets1_IP.Text = "";
                txtSnippets1_Port.Text = "";
                ipWC1_IP.Text = "";
                txtWC1_Port.Text = "";
            }
            ipSonar1_IP.Enabled = true;
            txtSonar1_Port.Enabled = true;
            txtSonar1_SerialNumber.Enabled = true;
            ipSim1_IP.Enabled = true;
            txtSim1_Port.Enabled = true;
            txtSim1_SerialNumber.Enabled = true;
            ipGui1_IP.Enabled = true;
            txtGui1_Port.Enabled = true;
            ipBathy1_IP.Enabled = bEnable;
            txtBathy1_Port.Enabled = bEnable;
            ipSnippets1_IP.Enabled = bEnable;
            txtSnippets1_Port.Enabled = bEnable;
            ipWC1_IP.Enabled = bEnable;
            txtWC1_Port.Enabled = bEnable;
        }
        //used in dual head and ISP config
        private void EnableDisableSonarCol2(bool bEnableFirstGroup, bool bEnableOthers, bool bBlank)
        {
            // bBlank empties all fourteen column-2 fields. bEnableFirstGroup governs the head, sim
            // and GUI rows, and bEnableOthers governs bathy, snippets and water column.
            if (bBlank)
            {
                ipSonar2_IP.Text = "";
                txtSonar2_Port.Text = "";
                txtSonar2_SerialNumber.Text = "";
                ipSim2_IP.Text = "";
                txtSim2_Port.Text = "";
                txtSim2_SerialNumber.Text = "";
                ipGui2_IP.Text = "";
                txtGui2_Port.Text = "";
                ipBathy2_IP.Text = "";
                txtBathy2_Port.Text = "";
                ipSnippets2_IP.Text = "";
                txtSnippets2_Port.Text = "";
                ipWC2_IP.Text = "";
                txtWC2_Port.Text = "";
            }
            ipSonar2_IP.Enabled = bEnableFirstGroup;
            txtSonar2_Port.Enabled = bEnableFirstGroup;
            txtSonar2_SerialNumber.Enabled = bEnableFirstGroup;
            ipSim2_IP.Enabled = bEnableFirstGroup;
            txtSim2_Port.Enabled = bEnableFirstGroup;
            txtSim2_SerialNumber.Enabled = bEnableFirstGroup;
            ipGui2_IP.Enabled = bEnableFirstGroup;
            txtGui2_Port.Enabled = bEnableFirstGroup;
            ipBathy2_IP.Enabled = bEnableOthers;
            txtBathy2_Port.Enabled = bEnableOthers;
            ipSnippets2_IP.Enabled = bEnableOthers;
            txtSnippets2_Port.Enabled = bEnableOthers;
            ipWC2_IP.Enabled = bEnableOthers;
            txtWC2_Port.Enabled = bEnableOthers;
        }
        /// <summary>
        /// Reads every control into new NetworkSettings and SensorSettings objects, swaps them into
        /// the live settings under their locks, and pushes commands out. It then defers the write
        /// to storage and the toolbar refresh.
        /// </summary>
        public override void PrepareSaveSettings()
        {
            // A new object is built rather than the live one edited. Only what the chosen layout
            // path copies in, or preserves from the current settings, carries over.
            NetworkSettings newNetsettings = new NetworkSettings();

            newNetsettings.Subnet_IP = ipSubnet_IP.Text;
            newNetsettings.Gateway_IP = ipGateway_IP.Text;

            // This must match the test in LoadSettings, because each layout puts different
            // settings into the same controls.
            bool isSingleHeadWithISP = BinaryStatus.IsPresent_ISP() && BinaryStatus.IsPresent_MultiBeam();
            bool isOnlyISP = false;


            //sonar 1
            //sonar 2
            if (isSingleHeadWithISP)
                PrepareSaveSonarSettings_MBandISP(newNetsettings);
            else 
            if (isOnlyISP = BinaryStatus.IsPresent_ISP() && !BinaryStatus.IsPresent_MultiBeam())
                PrepareSaveSonarSettings_OnlyISP(newNetsettings);
            else
                PrepareSaveSonarSettings_Normal(newNetsettings);

            // Both ConfigIDs are reset to -1 on every save, whatever the layout.
            newNetsettings.Sonar1_ConfigID = -1;
            newNetsettings.Sonar2_ConfigID = -1;

            // The whole object is replaced in one assignment, so readers that take
            // lock_NetworkSettings see either the previous set or the complete new one.
            lock (Settings.lock_NetworkSettings)
            {
                Parent.Settings.NetworkSettings = newNetsettings; 
            }
   

            SensorSettings newSensorSettings = new SensorSettings();


            newSensorSettings.GPS_Baud = cmbGPS_Baud.Text;
            newSensorSettings.GPS_DataBits = cmbGPS_DatBits.Text;
            // Interface combos go through MapInterfaceSelectIdxToEnum, so a combo with no
            // selection is saved as Off.
            newSensorSettings.GPS_Interface = MapInterfaceSelectIdxToEnum( cmbGPS_Interface.SelectedIndex );
            newSensorSettings.GPS_IP = ipGPS_Address.Text;
            // Parity, PPS edge and sync values are stored as raw indices; -1 is stored if nothing
            // is selected.
            newSensorSettings.GPS_Parity = cmbGPS_Parity.SelectedIndex;
            newSensorSettings.GPS_Port = txtGPS_Port.Text;
            newSensorSettings.GPS_PPS_Edge = cmbGPS_PPSEdge.SelectedIndex;
            newSensorSettings.GPS_StopBits = cmbGPS_StopBits.Text;
            newSensorSettings.GPS_SyncIn = cmbGPS_SyncIn.SelectedIndex;
            newSensorSettings.GPS_SyncOut = cmbGPS_SyncOut.SelectedIndex;

            newSensorSettings.Heading_Baud = cmbHeading_Baud.Text;
            newSensorSettings.Heading_DataBits = cmbHeading_DatBits.Text;
            newSensorSettings.Heading_Interface = MapInterfaceSelectIdxToEnum( cmbHeading_Interface.SelectedIndex);
            newSensorSettings.Heading_IP = ipHeading_Address.Text;
            newSensorSettings.Heading_Parity = cmbHeading_Parity.SelectedIndex;
            newSensorSettings.Heading_Port = txtHeading_Port.Text;
            newSensorSettings.Heading_StopBits = cmbHeading_StopBits.Text;


            newSensorSettings.Motion_Baud = cmbMotion_Baud.Text;
            newSensorSettings.Motion_DataBits = cmbMotion_DatBits.Text;
            newSensorSettings.Motion_Interface = MapInterfaceSelectIdxToEnum( cmbMotion_Interface.SelectedIndex);
            newSensorSettings.Motion_IP = ipMotion_Address.Text;
            newSensorSettings.Motion_Parity = cmbMotion_Parity.SelectedIndex;
            newSensorSettings.Motion_Port = txtMotion_Port.Text;
            newSensorSettings.Motion_StopBits = cmbMotion_StopBits.Text;


            newSensorSettings.SVP_Baud = cmbSVP_Baud.Text;
            newSensorSettings.SVP_DataBits = cmbSVP_DatBits.Text;
            newSensorSettings.SVP_Interface = MapInterfaceSelectIdxToEnum( cmbSVP_Interface.SelectedIndex);
            newSensorSettings.SVP_IP = ipSVP_Address.Text;
            newSensorSettings.SVP_Parity = cmbSVP_Parity.SelectedIndex;
            newSensorSettings.SVP_Port = txtSVP_Port.Text;
            newSensorSettings.SVP_StopBits = cmbSVP_StopBits.Text;

            lock (Settings.lock_SensorSettings)
            {
                Parent.Settings.SensorSettings = newSensorSettings;
            }


            // These run only after both settings objects have been replaced, so they work from the
            // values just entered.
            Parent.Settings.SendAllControlCommands();
            Parent.Settings.SetupDiscoveryStuff();
            Parent.Settings.SendConfigCommands(true);

            // This one-shot 30 ms form timer stops itself before doing its work, so it fires once.
            // The storage write and toolbar refresh then run on the UI thread after the current
            // click handler, and for OK the Close, have returned.
            System.Windows.Forms.Timer tm = new System.Windows.Forms.Timer();
            tm.Interval = 30;
            tm.Tick += delegate(object o, EventArgs args)
            {
                tm.Stop();
                Parent.SaveSettings();
                Parent.SetupToolStripItems();
            };
            tm.Start();
        }
        /// <summary>
        /// Saves both sonar columns in the normal layout. Column 1 goes through the helper shared
        /// with the mixed layout.
        /// </summary>
        private void PrepareSaveSonarSettings_Normal(NetworkSettings networkSettings)
        {
            int newPort = 0;

            PrepareSaveSonarSettings_Normal_Sonar1( networkSettings);

            networkSettings.Sonar2_IP = ipSonar2_IP.Text;
            // TryParse writes 0 when the text is empty or not a number, so such a port is saved as
            // 0. Reusing newPort is safe because every call overwrites it.
            Int32.TryParse(txtSonar2_Port.Text, out newPort);
            networkSettings.Sonar2_Port = newPort;
            networkSettings.Sonar2_SerialNumber = txtSonar2_SerialNumber.Text;
            networkSettings.Sim2_IP = ipSim2_IP.Text;
            Int32.TryParse(txtSim2_Port.Text, out newPort);
            networkSettings.Sim2_Port = newPort;
            networkSettings.Sim2_SerialNumber = txtSim2_SerialNumber.Text;
            networkSettings.Gui2_IP = ipGui2_IP.Text;
            Int32.TryParse(txtGui2_Port.Text, out newPort);
            networkSettings.Gui2_Port = newPort;
            networkSettings.Bathy2_IP = ipBathy2_IP.Text;
            Int32.TryParse(txtBathy2_Port.Text, out newPort);
            networkSettings.Bathy2_Port = newPort;
            networkSettings.Snippets2_IP = ipSnippets2_IP.Text;
            Int32.TryParse(txtSnippets2_Port.Text, out newPort);
            networkSettings.Snippets2_Port = newPort;
            networkSettings.WC2_IP = ipWC2_IP.Text;
            Int32.TryParse(txtWC2_Port.Text, out newPort);
            networkSettings.WC2_Port = newPort;
            // Only this path copies the INS address into the new network settings.
            networkSettings.INS_IP = ipINS_IP.Text;
        }
        /// <summary>
        /// Column 1 maps one-to-one onto the "1" fields. It is shared by the normal and mixed
        /// layouts, where column 1 is sonar 1 in both.
        /// </summary>
        private void PrepareSaveSonarSettings_Normal_Sonar1(NetworkSettings networkSettings)
        {
            int newPort = 0;

            //sonar 1
            networkSettings.Sonar1_IP = ipSonar1_IP.Text;
            Int32.TryParse(txtSonar1_Port.Text, out newPort);
            networkSettings.Sonar1_Port = newPort;
            networkSettings.Sonar1_SerialNumber = txtSonar1_SerialNumber.Text;
            networkSettings.Sim1_IP = ipSim1_IP.Text;
            Int32.TryParse(txtSim1_Port.Text, out newPort);
            networkSettings.Sim1_Port = newPort;
            networkSettings.Sim1_SerialNumber = txtSim1_SerialNumber.Text;
            networkSettings.Gui1_IP = ipGui1_IP.Text;
            Int32.TryParse(txtGui1_Port.Text, out newPort);
            networkSettings.Gui1_Port = newPort;
            networkSettings.Bathy1_IP = ipBathy1_IP.Text;
            Int32.TryParse(txtBathy1_Port.Text, out newPort);
            networkSettings.Bathy1_Port = newPort;
            networkSettings.Snippets1_IP = ipSnippets1_IP.Text;
            Int32.TryParse(txtSnippets1_Port.Text, out newPort);
            networkSettings.Snippets1_Port = newPort;
            networkSettings.WC1_IP = ipWC1_IP.Text;
            Int32.TryParse(txtWC1_Port.Text, out newPort);
            networkSettings.WC1_Port = newPort;
            
        }
        /// <summary>
        /// The form shows only ISP fields in this layout, so both sonar heads' values are carried
        /// over from the current settings instead of read from the blanked controls.
        /// </summary>
        private void PrepareSaveSonarSettings_OnlyISP(NetworkSettings networkSettings)
        {
            // This must run before PrepareSaveSettings assigns the new object. At this point
            // Parent.Settings.NetworkSettings is still the previous set, which is the source to
            // preserve.
            PreserveSonarSettings(1, networkSettings, Parent.Settings.NetworkSettings);
            PreserveSonarSettings(2, networkSettings, Parent.Settings.NetworkSettings);

            int newPort = 0;

            //sonar 1
            networkSettings.ISP_Head_IP = ipSonar1_IP.Text;
            Int32.TryParse(txtSonar1_Port.Text, out newPort);
            networkSettings.ISP_Head_Port = newPort;
            networkSettings.ISP_Head_SerialNumber = txtSonar1_SerialNumber.Text;
            networkSettings.ISP_Sim_IP = ipSim1_IP.Text;
            Int32.TryParse(txtSim1_Port.Text, out newPort);
            networkSettings.ISP_Sim_Port = newPort;
            networkSettings.ISP_Sim_SerialNumber = txtSim1_SerialNumber.Text;
            networkSettings.ISP_Gui_IP = ipGui1_IP.Text;
            Int32.TryParse(txtGui1_Port.Text, out newPort);
            networkSettings.ISP_Gui_Port = newPort;
        }

        /// <summary>
        /// In the mixed layout, sonar 2 is carried over unchanged, sonar 1 comes from column 1, and
        /// the ISP head, sim and GUI come from column 2.
        /// </summary>
        private void PrepareSaveSonarSettings_MBandISP(NetworkSettings networkSettings)
        {
            PreserveSonarSettings(2, networkSettings, Parent.Settings.NetworkSettings);
            PrepareSaveSonarSettings_Normal_Sonar1(networkSettings);
            int newPort = 0;

            //sonar2
            networkSettings.ISP_Head_IP = ipSonar2_IP.Text;
            Int32.TryParse(txtSonar2_Port.Text, out newPort);
            networkSettings.ISP_Head_Port = newPort;
            networkSettings.ISP_Head_SerialNumber = txtSonar2_SerialNumber.Text;
            networkSettings.ISP_Sim_IP = ipSim2_IP.Text;
            Int32.TryParse(txtSim2_Port.Text, out newPort);
            networkSettings.ISP_Sim_Port = newPort;
            networkSettings.ISP_Sim_SerialNumber = txtSim2_SerialNumber.Text;
            networkSettings.ISP_Gui_IP = ipGui2_IP.Text;
            Int32.TryParse(txtGui2_Port.Text, out newPort);
            networkSettings.ISP_Gui_Port = newPort;
        }

        /// <summary>
        /// Copies one head's complete set of fields from the old object to the new; any head value
        /// other than 1 or 2 copies nothing. String.Copy throws ArgumentNullException on a null
        /// source, so every preserved string must be non-null.
        /// </summary>
        private void PreserveSonarSettings(int head, NetworkSettings settingsToNew, NetworkSettings settingsFromOld)
        {
            if (head == 1)
            {
                settingsToNew.Sonar1_IP = String.Copy(settingsFromOld.Sonar1_IP);
                settingsToNew.Sonar1_Port = settingsFromOld.Sonar1_Port;
                settingsToNew.Sonar1_SerialNumber = String.Copy( settingsFromOld.Sonar1_SerialNumber);
                settingsToNew.Sim1_IP = String.Copy(settingsFromOld.Sim1_IP);
                settingsToNew.Sim1_Port = settingsFromOld.Sim1_Port;
                settingsToNew.Sim1_SerialNumber = String.Copy(settingsFromOld.Sim1_SerialNumber);
                settingsToNew.Gui1_IP = String.Copy(settingsFromOld.Gui1_IP);
                settingsToNew.Gui1_Port = settingsFromOld.Gui1_Port;
                settingsToNew.Bathy1_IP = String.Copy(settingsFromOld.Bathy1_IP);
                settingsToNew.Bathy1_Port = settingsFromOld.Bathy1_Port;
                settingsToNew.Snippets1_IP = String.Copy(settingsFromOld.Snippets1_IP);
                settingsToNew.Snippets1_Port = settingsFromOld.Snippets1_Port;
                settingsToNew.WC1_IP = String.Copy(settingsFromOld.WC1_IP);
                settingsToNew.WC1_Port = settingsFromOld.WC1_Port;
            }
            else if (head == 2)
            {
                settingsToNew.Sonar2_IP = String.Copy(settingsFromOld.Sonar2_IP);
                settingsToNew.Sonar2_Port = settingsFromOld.Sonar2_Port;
                settingsToNew.Sonar2_SerialNumber =String.Copy( settingsFromOld.Sonar2_SerialNumber);
                settingsToNew.Sim2_IP = String.Copy( settingsFromOld.Sim2_IP);
                settingsToNew.Sim2_Port = settingsFromOld.Sim2_Port;
                settingsToNew.Sim2_SerialNumber = String.Copy( settingsFromOld.Sim2_SerialNumber);
                settingsToNew.Gui2_IP = String.Copy( settingsFromOld.Gui2_IP);
                settingsToNew.Gui2_Port = settingsFromOld.Gui2_Port;
                settingsToNew.Bathy2_IP = String.Copy( settingsFromOld.Bathy2_IP);
                settingsToNew.Bathy2_Port = settingsFromOld.Bathy2_Port;
                settingsToNew.Snippets2_IP = String.Copy( settingsFromOld.Snippets2_IP);
                settingsToNew.Snippets2_Port = settingsFromOld.Snippets2_Port;
                settingsToNew.WC2_IP = String.Copy( settingsFromOld.WC2_IP);
                settingsToNew.WC2_Port = settingsFromOld.WC2_Port;
            }
        }

        /// <summary>
        /// Reopens the discovery send manager on the subnet broadcast address and the receive
        /// manager on all local addresses, both on the device-control UDP port.
        /// </summary>
        private void OpenDiscoveryConnections()
        {
            // These must be set for communications to open.
            System.Convert.ToInt32(txtGui1_Port.Text);

            //Calculate the broadcast address
            uint subnet = BinaryCommand.IPAddressToNumber(ipSubnet_IP.Text);
            // The broadcast is computed from the subnet mask and the GUI 1 address, not from a
            // local adapter.
            uint hostIP = BinaryCommand.IPAddressToNumber(ipGui1_IP.Text);

            // Byte ordering fix, subnet stuff works better if the byte order is reversed
            subnet = (uint)System.Net.IPAddress.HostToNetworkOrder((int)subnet);
            // Both values get the same byte swap, and ~ and | work bit by bit, so each octet of
            // the result is ~maskOctet | hostOctet. The swap only sets the order the IPAddress
            // constructor below receives.
            hostIP = (uint)System.Net.IPAddress.HostToNetworkOrder((int)hostIP);

            int broadcastIP = (int)(~subnet | hostIP);

            System.Net.IPAddress addr = new System.Net.IPAddress((uint)broadcastIP);

            // The send manager is closed before reopening, so a repeated Discover click does not
            // open it over an earlier connection.
            _SendManager.Close();
            _SendManager.Open(addr, Properties.Settings.Default.UDP_Port_Device_Control, false);
            _SendManager.EnableBroadcast();

            _ReceiveManager.Close();
            _ReceiveManager.Open(System.Net.IPAddress.Any, Properties.Settings.Default.UDP_Port_Device_Control, true);

            // The handler is removed, then added, so repeated discoveries attach it once. Removing
            // a handler that is not attached does nothing.
            _ReceiveManager.OnReceive -= new OnReceiveDelegate(_ReceiveManager_OnReceive);
            _ReceiveManager.OnReceive += new OnReceiveDelegate(_ReceiveManager_OnReceive);
  
        }

        /// <summary>
        /// Sends one discovery request to the subnet broadcast address and listens briefly for
        /// replies; _ReceiveManager_OnReceive lists and classifies them.
        /// </summary>
        private void SendDiscoveryPacket()
        {
            OpenDiscoveryConnections();

            // Resetting the text clears the previous round's list. The header's widths line up
            // with the 12-character columns that SetDiscoveryText appends.
            txtDiscoveryList.Text = "Description Model #     Part #      Serial #     ";

            //Calculate the broadcast address
            uint subnet = BinaryCommand.IPAddressToNumber(ipSubnet_IP.Text);
            // Recomputed the same way as in OpenDiscoveryConnections; here it is the address
            // string handed to DiscoveryR2DD.
            uint hostIP = BinaryCommand.IPAddressToNumber(ipGui1_IP.Text);

            // Byte ordering fix, subnet stuff works better if the byte order is reversed
            subnet = (uint)System.Net.IPAddress.HostToNetworkOrder((int)subnet);
            hostIP = (uint)System.Net.IPAddress.HostToNetworkOrder((int)hostIP);

            int broadcastIP = (int)(~subnet | hostIP);

            System.Net.IPAddress addr = new System.Net.IPAddress((uint)broadcastIP);
            string strIP = addr.ToString();

            DiscoveryR2DD discoveryPacket = new DiscoveryR2DD(strIP, Properties.Settings.Default.UDP_Port_Device_Control);
            
            // Get the discovery packet
            byte[] cmdPacket = discoveryPacket.GetCmdPacket();

            // Send the packet
            _SendManager.Send(cmdPacket);

            // The receive side stays open for 200 ms after sending, and replies arriving later are
            // not heard. With a debugger attached, the receive connection is left open.
            Timer tm = new System.Windows.Forms.Timer();
            tm.Interval = 200;
            tm.Tick += delegate(object o, EventArgs args)
            {
                // Stopping first makes the timer fire once.
                tm.Stop();
                
                if (!Debugger.IsAttached)
                { 
                    // Close the receive connection
                    _ReceiveManager.Close();
                }
            };
            tm.Start();

            // Close the send connection
            _SendManager.Close();
        }

        /// <summary>
        /// Handles one discovery reply. It lists the device, and when dual-head mode is off it
        /// copies the serial number into the matching sonar or sim box.
        /// </summary>
        private void _ReceiveManager_OnReceive(object sender, PacketEventArgs e)
        {
            // 40 characters is the smallest reply that holds the 4-character tag plus three
            // 12-character fields: 4+12+12+12.
            if (e.Message.Length >= 40)
            {
                string SerialNumber, PartNumber, ModelNumber;

                if (  e.Message.Substring(0, 4) == "R2DI")
                {
                    // Fixed offsets: serial at 4 to 15, part at 16 to 27, model at 28 to 39.
                    SerialNumber = e.Message.Substring(4, 12);
                    PartNumber = e.Message.Substring(16, 12);
                    ModelNumber = e.Message.Substring(28, 12);
                    // Nulls used as padding are removed so the model string can equal the exact
                    // values IsHead, IsSim and IsSim_INS test for.
                    SerialNumber = SerialNumber.Replace("\0", "");
                    PartNumber = PartNumber.Replace("\0", "");
                    ModelNumber = ModelNumber.Replace("\0", "");

                    // Set some text with this reply
                    SetDiscoveryText( SerialNumber,
                                                    PartNumber,
                                                    ModelNumber);

                    // The list in txtDiscoveryList is updated for every reply. The detection flag
                    // and serial boxes change only when dual-head mode is off.
                    if (Parent.Settings.Sonar1.DualHeadModeEnabled() == false)
                    {
                        //actual binary
                        if (IsHead(ModelNumber) )
                        {
                            // Only a head sets a detection flag; sim and INS sim replies fill the
                            // sim serial box alone.
                            BinaryStatus.Is_Detected_MultiBeam = true;
                            UpdateDiscoveryTextBox(this.txtSonar1_SerialNumber, SerialNumber);

                        }
                        else if (IsSim(ModelNumber))
                        {
                            UpdateDiscoveryTextBox(this.txtSim1_SerialNumber, SerialNumber);
                        }
                        //simulated binary
                        else if (IsSim_INS(ModelNumber))
                        {
                            UpdateDiscoveryTextBox(this.txtSim1_SerialNumber, SerialNumber);
                        }
                    }
                }
            }
        }

        delegate void UpdateDiscoveryTextBoxDelegate(TextBox tb, string text);
        /// <summary>
        /// Writes a text box from any thread. Off the UI thread, BeginInvoke queues the same call
        /// on the UI thread and returns without waiting, and that second call finds InvokeRequired
        /// false.
        /// </summary>
        private void UpdateDiscoveryTextBox(TextBox tb, string text)
        {
            // Called from another thread, need to handle control
            if (InvokeRequired)
            {
                BeginInvoke(new UpdateDiscoveryTextBoxDelegate(UpdateDiscoveryTextBox), new object[] { tb, text });
                return;
            }

            // Nulls are stripped again here, so callers may pass raw reply fields.
            text = text.Replace("\0", "");
            tb.Text = text;
        }

        delegate void SetDiscoveryTextDelegate(string SerialNumber, string PartNumber, string ModelNumber);
        /// <summary>
        /// Appends one aligned row (type, model, part, serial) to the discovery list, on the UI
        /// thread.
        /// </summary>
        private void SetDiscoveryText(string   SerialNumber,
                                                                string PartNumber,
                                                                string ModelNumber)
        {
            // Called from another thread, need to handle control
            if (InvokeRequired)
            {
                BeginInvoke(new SetDiscoveryTextDelegate(SetDiscoveryText),
                    new object[] { SerialNumber,
                                   PartNumber,
                                   ModelNumber});
                return;
            }
            SerialNumber = SerialNumber.Replace("\0", "");
            PartNumber = PartNumber.Replace("\0", "");
            ModelNumber = ModelNumber.Replace("\0", "");

            string type;

            // Uses the same classification as _ReceiveManager_OnReceive. A model matching none of
            // the three gets an empty type column.
            if (IsHead(ModelNumber))
            {
                type = "HEAD";
            }
            else if (IsSim(ModelNumber))
            {
                type = "SIM";
            }
            else if(IsSim_INS(ModelNumber))
            {
                type = "SIM-INS";
            }
            else
            {
                type = "";
            }
            // Each field is padded to 12 characters so rows line up in the list's Courier New
            // font; for example "SIM" becomes "SIM" plus nine spaces. Longer values are not cut.
            if (type.Length < 12)
            {
                type = type.PadRight(12, ' ');
            }
            if (ModelNumber.Length < 12)
            {
                ModelNumber = ModelNumber.PadRight(12, ' ');
            }
            if (PartNumber.Length < 12)
            {
                PartNumber = PartNumber.PadRight(12, ' ');
            }
            if (SerialNumber.Length < 12)
            {
                SerialNumber = SerialNumber.PadRight(12, ' ');
            }

            // Each reply goes on a new line below the header. Replies are appended in arrival
            // order and duplicates are not removed.
            txtDiscoveryList.Text += "\r\n";
            txtDiscoveryList.Text += type + ModelNumber + PartNumber + SerialNumber;
        }
        /// <summary>
        /// An exact string match, so the value must already have nulls and padding removed.
        /// </summary>
        private bool IsSim(string ModelNumber)
        {
            switch (ModelNumber)
            {
                case "1003":
                    return true;
                default:
                    return false;
            }
        }
        private bool IsSim_INS(string ModelNumber)
        {
            switch (ModelNumber)
            {
                case "1008":
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Any of these four model strings counts as a sonar head; every other string does not.
        /// </summary>
        private bool IsHead(string ModelNumber)
        {
            switch (ModelNumber)
            {
                case "2026":
                case "2024":
                case "2022":
                case "2020":
                    return true;
                default:
                    return false;

            }
        }

        /// <summary>
        /// Double-clicking selects a word, possibly with the padding spaces around it; this trims
        /// them from the selection. Example: a 7-character selection "  1234 " gives startSpaces 2
        /// and endSpaces 1, so the selection moves right by 2 and shrinks to length 4.
        /// </summary>
        private void txtDiscoveryList_DoubleClick(object sender, EventArgs e)
        {
            // Trim any white space around selection
            string selection = txtDiscoveryList.SelectedText;
            int startSpaces = selection.Length - selection.TrimStart().Length;
            int endSpaces = selection.TrimStart().Length - selection.Trim().Length;
            txtDiscoveryList.SelectionStart = txtDiscoveryList.SelectionStart + startSpaces;
            txtDiscoveryList.SelectionLength = txtDiscoveryList.SelectionLength - (startSpaces + endSpaces);
        }
        // INS Only things below
        private void btnSetIP_Click(object sender, EventArgs e)
        {
            // The four octets entered for the INS become the address fields of message 32.
            byte[] bytes = ipINS_IP.GetAddressBytes();
            message32_sent = new Objects.INS_Message32(bytes[0], bytes[1], bytes[2], bytes[3]);
            byte[] sendPacket = message32_sent.GetCmdPacket(false);
            // The INS send connection is opened just for this packet and closed immediately after.
            OpenINSConnections();
            _SendManager_INS.Send(sendPacket);
            _SendManager_INS.Close();
            // The flag and send time let INS_UpdatesTimer_Ticked judge the reply about two seconds
            // later. Disabling the button prevents a second request while one is pending.
            bSetIPmessage32Sent = true;
            datetimeMessage32Sent = DateTime.Now;
            btnSetIP.Enabled = false;
        }

        /// <summary>
        /// Opens the INS send manager on a broadcast address built from the subnet mask and the
        /// entered INS address, on the INS address-control port.
        /// </summary>
        private void OpenINSConnections()
        {
            // Check the port number
            int port = System.Convert.ToInt32(txtGui1_Port.Text);

            //Calculate the broadcast address
            uint subnet = BinaryCommand.IPAddressToNumber(ipSubnet_IP.Text);
            uint hostIP = BinaryCommand.IPAddressToNumber(ipINS_IP.Text);

            // Byte ordering fix, subnet stuff works better if the byte order is reversed
            subnet = (uint)System.Net.IPAddress.HostToNetworkOrder((int)subnet);
            hostIP = (uint)System.Net.IPAddress.HostToNetworkOrder((int)hostIP);

            int broadcastIP = (int)(~subnet | hostIP);

            System.Net.IPAddress addr = new System.Net.IPAddress((uint)broadcastIP);
            _SendManager_INS.Close();
            _SendManager_INS.Open(addr, Properties.Settings.Default.UDP_Port_INS_Address_Control, false);
            _SendManager_INS.EnableBroadcast();
        }

        /// <summary>
        /// Keeps at most one INS result box open: the previous one is closed before the new one is
        /// shown and remembered.
        /// </summary>
        private void Show_INS_Message(string message)
        {
            // Close the message box if it's open
            if (_currentMessageBox != null)
            {
                _currentMessageBox.Close();
                _currentMessageBox = null;
            }

            FrmMessageBox messageBox = new FrmMessageBox();
            messageBox.Text = "INS Set IP";
            messageBox.txtMessage.Text = message;
            // The box opens at the Discover button's position, converted from form coordinates to
            // screen coordinates.
            messageBox.Location = this.PointToScreen(btnDiscover.Location);
            messageBox.Show();
            messageBox.Activate();
            _currentMessageBox = messageBox;
        }
        /// <summary>
        /// Resets the pending Set IP state, turns on INS reception and starts a 500 ms poll. It
        /// must be paired with StopINS_UpdateTimer, because a second call without a stop would
        /// attach the tick handler twice.
        /// </summary>
        private void StartINS_UpdateTimer()
        {
            bSetIPmessage32Sent = false;
            btnSetIP.Text = "Set IP";
            managerINS_ICD.EnableReceive(true);
            timerINS_Updates.Tick += new EventHandler(INS_UpdatesTimer_Ticked);
            timerINS_Updates.Interval = 500;
            timerINS_Updates.Enabled = true;
            timerINS_Updates.Start();
        }
        private void StopINS_UpdateTimer()
        {
            timerINS_Updates.Stop();
            timerINS_Updates.Enabled = false;
            // A new delegate with the same target and method compares equal, so this removes the
            // handler attached in StartINS_UpdateTimer.
            timerINS_Updates.Tick -= new EventHandler(INS_UpdatesTimer_Ticked);
            managerINS_ICD.EnableReceive(false);
        }
        /// <summary>
        /// Every 500 ms: resolves a pending Set IP once, sets the button's label from link
        /// freshness and INS uptime, and shows the INS's reported address or zeros.
        /// </summary>
        private void INS_UpdatesTimer_Ticked(Object Sender, EventArgs e)
        {
            uint currentUpTime = Parent.Settings.GetBinaryDiscovery().GetSim1_Status().power_on_seconds;
            DateTime timeNow = DateTime.Now;
            TimeSpan elapedTime = timeNow.Subtract(managerINS_ICD.GetLastReceiveTimeMessage32());
            // Communication counts as recent when something has been received at all and the last
            // message 32 arrived under 5 seconds ago.
            bool isRecentCommunication = ((managerINS_ICD.GetLastReceiveTime() > DateTime.MinValue) && (elapedTime.TotalSeconds < 5));
            if (bSetIPmessage32Sent == true)
            {
                TimeSpan elapedTime2 = DateTime.Now.Subtract(datetimeMessage32Sent);
                // Elapsed whole seconds must exceed 1, so the result is judged on the first tick
                // at least 2 seconds after sending.
                int elapedTimeInSeconds = elapedTime2.Seconds;
                if (elapedTimeInSeconds > 1)
                {
                    Objects.structMessage32 messageReceived = managerINS_ICD.GetLastMessage32Received();
                    Objects.structMessage32 messageSent = message32_sent.GetHostMessage();
                    // Success means the last message 32 received carries the message ID 32 and the
                    // same four address bytes that were sent.
                    if ((messageReceived.Message_ID == 32) &&
                        (messageReceived.IPaddress_Network_part_1 == messageSent.IPaddress_Network_part_1) &&
                        (messageReceived.IPaddress_Network_part_2 == messageSent.IPaddress_Network_part_2) &&
                        (messageReceived.IPaddress_Host_part_1 == messageSent.IPaddress_Host_part_1) &&
                        (messageReceived.IPaddress_Host_part_2 == messageSent.IPaddress_Host_part_2))
                    {
                        // On success, the GPS and Motion sensors are pointed at the new INS
                        // address on the group 119 port.
                        ipMotion_Address.Text = ipINS_IP.Text;
                        ipGPS_Address.Text = ipINS_IP.Text;
                        txtMotion_Port.Text = Properties.Settings.Default.UDP_Port_INS_Group119.ToString();
                        txtGPS_Port.Text = Properties.Settings.Default.UDP_Port_INS_Group119.ToString();

                        //don't wait until saving, may miss data
                        Parent.Settings.SensorSettings.GPS_IP = ipGPS_Address.Text;
                        Parent.Settings.SensorSettings.GPS_Port = txtGPS_Port.Text;
                        Parent.Settings.SensorSettings.Motion_IP = ipMotion_Address.Text;
                        Parent.Settings.SensorSettings.Motion_Port = txtMotion_Port.Text;

                        Show_INS_Message("IP Address Successfully Changed");
                    }
                    else
                    {
                        Show_INS_Message("IP Change Unsuccessful");
                    }
                    // The flag is cleared on either outcome, so each Set IP produces exactly one
                    // result box.
                    bSetIPmessage32Sent = false;
                }
            }

            // Label precedence: no recent message gives "Set IP wait"; otherwise more than 420
            // seconds of INS power-on time gives "Set IP expired"; otherwise "Set IP".
            if (isRecentCommunication == false)
                btnSetIP.Text = "Set IP wait";
            else if (currentUpTime > 420)
                btnSetIP.Text = "Set IP expired";
            else
                btnSetIP.Text = "Set IP";

            if ((managerINS_ICD.GetLastReceiveTime() > DateTime.MinValue) && (elapedTime.TotalSeconds < 5))
            {
                Objects.structMessage32 lastMessage = managerINS_ICD.GetLastMessage32Received();
                // The last message 32's network and host address bytes fill the shared four-byte
                // buffer, which is then refilled with the mask bytes for the second control.
                bytesCurrentIP[0] = lastMessage.IPaddress_Network_part_1;
                bytesCurrentIP[1] = lastMessage.IPaddress_Network_part_2;
                bytesCurrentIP[2] = lastMessage.IPaddress_Host_part_1;
                bytesCurrentIP[3] = lastMessage.IPaddress_Host_part_2;
                ipINS_CurrentIP.SetAddressBytes(bytesCurrentIP);
                bytesCurrentIP[0] = lastMessage.Subnet_mask_Network_part_1;
                bytesCurrentIP[1] = lastMessage.Subnet_mask_Network_part_2;
                bytesCurrentIP[2] = lastMessage.Subnet_mask_Host_part_1;
                bytesCurrentIP[3] = lastMessage.Subnet_mask_Host_part_2;
                ipINS_CurrentSubnetMask.SetAddressBytes(bytesCurrentIP);

                Objects.StatusSTS0 statusSTS0 = Parent.Settings.GetBinaryDiscovery().GetSim1_Status();
                // Set IP and the address entry are enabled only when no request is pending,
                // power-on time is at most 420 seconds, and the simulator status reports an INS
                // sim.
                btnSetIP.Enabled = !bSetIPmessage32Sent && (currentUpTime <= 420) && (statusSTS0.IsINS_SIM() == true) ;
                ipINS_IP.Enabled = !bSetIPmessage32Sent && (currentUpTime <= 420) && (statusSTS0.IsINS_SIM() == true);
                ipINS_CurrentIP.Enabled = statusSTS0.IsINS_SIM() == true;
                ipINS_CurrentSubnetMask.Enabled = statusSTS0.IsINS_SIM() == true;
            }
            else
            {
                // With no recent report, the current address and mask revert to zeros and all INS
                // controls are disabled, overriding the enabling done in LoadSettings.
                ipINS_CurrentIP.Text = "0.0.0.0";
                ipINS_CurrentSubnetMask.Text = "0.0.0.0";
                ipINS_CurrentIP.Enabled = false;
                ipINS_CurrentSubnetMask.Enabled = false;
                btnSetIP.Enabled = false;
                ipINS_IP.Enabled = false;
            }
        }

        /// <summary>
        /// Serial line settings for GPS, enabled only when the interface is RS-232.
        /// </summary>
        private void enableGPS_serial(bool enable)
        {
            cmbGPS_Baud.Enabled = enable;
            cmbGPS_DatBits.Enabled = enable;
            cmbGPS_Parity.Enabled = enable;
            cmbGPS_StopBits.Enabled = enable;
        }

        private void enableGPS_ethernet(bool enable)
        {
            ipGPS_Address.Enabled = enable;
            txtGPS_Port.Enabled = enable;
        }

        /// <summary>
        /// Ethernet enables address and port and disables the serial settings; RS-232 does the
        /// reverse. Off, or no selection, disables both groups.
        /// </summary>
        private void cmbGPS_Interface_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch(MapInterfaceSelectIdxToEnum( cmbGPS_Interface.SelectedIndex))
            {
                case enumInterfaceIdx.ispEthernet:
                    enableGPS_serial(false);
                    enableGPS_ethernet(true);
                    break;
                case enumInterfaceIdx.ispRS232:
                    enableGPS_serial(true);
                    enableGPS_ethernet(false);
                    break;
                case enumInterfaceIdx.ispOff:
                default:
                    enableGPS_serial(false);
                    enableGPS_ethernet(false);
                    break;
            }


        }

        private void enableHeading_serial(bool enable)
        {
            cmbHeading_Baud.Enabled = enable;
            cmbHeading_DatBits.Enabled = enable;
            cmbHeading_Parity.Enabled = enable;
            cmbHeading_StopBits.Enabled = enable;
        }

        private void enableHeading_ethernet(bool enable)
        {
            ipHeading_Address.Enabled = enable;
            txtHeading_Port.Enabled = enable;
        }

        /// <summary>
        /// Same rule as the GPS column, applied to the heading sensor's controls.
        /// </summary>
        private void cmbHeading_Interface_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (MapInterfaceSelectIdxToEnum(cmbHeading_Interface.SelectedIndex))
            {
                case enumInterfaceIdx.ispEthernet:
                    enableHeading_serial(false);
                    enableHeading_ethernet(true);
                    break;
                case enumInterfaceIdx.ispRS232:
                    enableHeading_serial(true);
                    enableHeading_ethernet(false);
                    break;
                case enumInterfaceIdx.ispOff:
                default:
                    enableHeading_serial(false);
                    enableHeading_ethernet(false);
                    break;
            }
        }

        private void enableMotion_serial(bool enable)
        {
            cmbMotion_Baud.Enabled = enable;
            cmbMotion_DatBits.Enabled = enable;
            cmbMotion_Parity.Enabled = enable;
            cmbMotion_StopBits.Enabled = enable;
        }

        private void enableMotion_ethernet(bool enable)
        {
            ipMotion_Address.Enabled = enable;
            txtMotion_Port.Enabled = enable;
        }

        /// <summary>
        /// Same rule as the GPS column, applied to the motion sensor's controls.
        /// </summary>
        private void cmbMotion_Driver_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (MapInterfaceSelectIdxToEnum(cmbMotion_Interface.SelectedIndex))
            {
                case enumInterfaceIdx.ispEthernet:
                    enableMotion_serial(false);
                    enableMotion_ethernet(true);
                    break;
                case enumInterfaceIdx.ispRS232:
                    enableMotion_serial(true);
                    enableMotion_ethernet(false);
                    break;
                case enumInterfaceIdx.ispOff:
                default:
                    enableMotion_serial(false);
                    enableMotion_ethernet(false);
                    break;
            }

        }

        private void enableSVP_serial(bool enable)
        {
            cmbSVP_Baud.Enabled = enable;
            cmbSVP_DatBits.Enabled = enable;
            cmbSVP_Parity.Enabled = enable;
            cmbSVP_StopBits.Enabled = enable;
        }

        private void enableSVP_ethernet(bool enable)
        {
            ipSVP_Address.Enabled = enable;
            txtSVP_Port.Enabled = enable;
        }

        /// <summary>
        /// Same rule as the GPS column, applied to the SVP controls.
        /// </summary>
        private void cmbSVP_Interface_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (MapInterfaceSelectIdxToEnum(cmbSVP_Interface.SelectedIndex))
            {
                case enumInterfaceIdx.ispEthernet:
                    enableSVP_serial(false);
                    enableSVP_ethernet(true);
                    break;
                case enumInterfaceIdx.ispRS232:
                    enableSVP_serial(true);
                    enableSVP_ethernet(false);
                    break;
                case enumInterfaceIdx.ispOff:
                default:
                    enableSVP_serial(false);
                    enableSVP_ethernet(false);
                    break;
            }

        }

        private void cmbSonar1_Role_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void ipSonar1_IP_TextChanged(object sender, EventArgs e)
        {

        }

        private void ipSim1_IP_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Limits port boxes to digits as they are typed. Keys below '!', which are control
        /// characters such as Backspace plus the space, pass through unchanged.
        /// </summary>
        private void txtPort_KeyPress(object sender, KeyPressEventArgs e)
        {
            //this prevents adding a non-numeric value that will break ini io.
            if (e.KeyChar < '!')
                return;
            string digitPattern = @"[\d]";
            if (!System.Text.RegularExpressions.Regex.IsMatch(e.KeyChar.ToString(), digitPattern))
            {
                // Handled = true drops the keystroke, so the character never reaches the text box.
                e.Handled = true;
            }
        }
        /// <summary>
        /// The cast assumes the sender is a TextBox, which holds for the port boxes that use this.
        /// TryParse sets the value to 0 when parsing fails, so an empty or non-numeric box reads as
        /// 0 rather than -1.
        /// </summary>
        private int GetPortValueFromTextBox(object sender)
        {
            var txtBox = ((TextBox)sender);
            int portValue = -1;
            Int32.TryParse(txtBox.Text, out portValue);
            return portValue;
        }
        /// <summary>
        /// Example: "5001" stays white, "70000" turns red, and an empty box parses to 0 and stays
        /// white.
        /// </summary>
        private void txtPort_TextChanged(object sender, EventArgs e)
        {
            var txtBox = ((TextBox)sender);
            int portValue = GetPortValueFromTextBox(sender);
            if (portValue < 0 || portValue > 65535)
            {
                txtBox.BackColor = System.Drawing.Color.Red;
            }
            else
            {        
                txtBox.BackColor = System.Drawing.Color.White;
            }
        }

        /// <summary>
        /// The hover label shows the base port plus the bathy offset setting, but only for values
        /// from 0 to 65535; otherwise the label stays hidden.
        /// </summary>
        private void txtBathy1_Port_MouseHover(object sender, EventArgs e)
        {
            int portValue = GetPortValueFromTextBox(sender);
            if ((portValue >= 0) && (portValue <= 65535))
            {
                // For example, with a base of 5001 and an offset setting of 3, the label would
                // read "Actual port:  5004".
                lblBathy1_Port.Text = "Actual port:  " + (portValue + Properties.Settings.Default.UDP_Port_Offset_Bathy).ToString();
                lblBathy1_Port.Visible = true;
            }
        }
        /// <summary>
        /// Leaving the box hides the label again; the text is rebuilt on the next hover.
        /// </summary>
        private void txtBathy1_Port_MouseLeave(object sender, EventArgs e)
        {
            lblBathy1_Port.Visible = false;
        }
  
        /// <summary>
        /// One base port gives two actual ports, base plus the TruePix offset and base plus the
        /// Snippets offset, shown separated by "/". No range check is made here.
        /// </summary>
        private void txtSnippets1_Port_MouseHover(object sender, EventArgs e)
        {
            int portValue = GetPortValueFromTextBox(sender);
            lblSnippets1_Port.Text =
                "Actual port:  "
                + (portValue + Properties.Settings.Default.UDP_Port_Offset_TruePix).ToString()
                + "/"
                + (portValue + Properties.Settings.Default.UDP_Port_Offset_Snippets).ToString();
            lblSnippets1_Port.Visible = true;
        }

        private void txtSnippets1_Port_MouseLeave(object sender, EventArgs e)
        {
            lblSnippets1_Port.Visible = false;
        }
   
        /// <summary>
        /// The water column port is the base plus the WC offset setting, shown without a range
        /// check.
        /// </summary>
        private void txtWC1_Port_MouseHover(object sender, EventArgs e)
        {
            int portValue = GetPortValueFromTextBox(sender);
            lblWC1_Port.Text = "Actual port:  " + (portValue + Properties.Settings.Default.UDP_Port_Offset_WC).ToString();
            lblWC1_Port.Visible = true;
        }     
        private void txtWC1_Port_MouseLeave(object sender, EventArgs e)
        {
            lblWC1_Port.Visible = false;
        }
  
        /// <summary>
        /// Same calculation as for sonar 1's bathy box, without the range check.
        /// </summary>
        private void txtBathy2_Port_MouseHover(object sender, EventArgs e)
        {
            int portValue = GetPortValueFromTextBox(sender);
            lblBathy2_Port.Text = "Actual port:  " + (portValue + Properties.Settings.Default.UDP_Port_Offset_Bathy).ToString();
            lblBathy2_Port.Visible = true;
        }
        private void txtBathy2_Port_MouseLeave(object sender, EventArgs e)
        {
            lblBathy2_Port.Visible = false;
        }
  
        /// <summary>
        /// Same two-port display as for sonar 1's snippets box.
        /// </summary>
        private void txtSnippets2_Port_MouseHover(object sender, EventArgs e)
        {
            int portValue = GetPortValueFromTextBox(sender);
            lblSnippets2_Port.Text =
                "Actual port:  "
                + (portValue + Properties.Settings.Default.UDP_Port_Offset_TruePix).ToString()
                + "/"
                + (portValue + Properties.Settings.Default.UDP_Port_Offset_Snippets).ToString();
            lblSnippets2_Port.Visible = true;

        }
        private void txtSnippets2_Port_MouseLeave(object sender, EventArgs e)
        {
            lblSnippets2_Port.Visible = false;
        }
  
        /// <summary>
        /// Same calculation as for sonar 1's water column box.
        /// </summary>
        private void txtWC2_Port_MouseHover(object sender, EventArgs e)
        {
            int portValue = GetPortValueFromTextBox(sender);
            lblWC2_Port.Text = "Actual port:  " + (portValue + Properties.Settings.Default.UDP_Port_Offset_WC).ToString();
            lblWC2_Port.Visible = true;
        }
        private void txtWC2_Port_MouseLeave(object sender, EventArgs e)
        {
            lblWC2_Port.Visible = false;
        }
    }
}
