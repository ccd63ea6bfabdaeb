/*
 * Holds the configuration for two sonar heads and two Sim units, stores it as XML, and turns it
 * into binary command packets for the devices. Load deserializes a file into a temporary instance
 * and copies its writable properties onto the live object. It then fills controls missing from
 * older files, migrates sonar copies according to modeSonarSettings, wires control-limit
 * delegates, clamps values through the Bracket methods and sets up discovery. Capability and range
 * queries combine each head's model from Sonar.GetModel with the STH0 status held by
 * BinaryDiscovery, and the Bracket and GetStrings methods use those queries to clamp values and
 * build choice lists. SendAllControlCommands builds per-head and per-Sim packets on a thread-pool
 * thread through CreateBinaryCommand, reading shared settings under the static lock objects.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Globalization;
using System.Collections;
using System.Threading;
using System.Net;
using TelvoLor.ExceptionHandling;
using TelvoLor.Objects;
using TelvoLor.Communications;

namespace TelvoLor
{
    /// <summary>
    /// Save writes this object with XmlSerializer and Load reads it back. Public read-write
    /// properties without XmlIgnore make up the file; events, fields, get-only properties and
    /// XmlIgnore properties are not written. Code that reads or changes a settings group from
    /// another thread takes the matching static lock declared below.
    /// </summary>
    [Serializable]
    public class Settings
    {
        /// <summary>
        /// These lock objects are static, so every Settings instance shares them; two instances
        /// still serialize on the same lock. CreateBinaryCommand, BracketPropertyValues, the
        /// pulse-width helpers and the send paths choose the head lock by head number before they
        /// read that head's values.
        /// </summary>
        public static readonly object lock_MultiModeSettings = new object();
        public static readonly object lock_OceanCharacteristics = new object();
        public static readonly object lock_NetworkSettings = new object();
        public static readonly object lock_SensorSettings = new object();
        public static readonly object lock_EngineeringSettings = new object();
        public static readonly object lock_Sonar1_Settings = new object();
        public static readonly object lock_Sonar2_Settings = new object();
        public static readonly object lock_Sim1_Settings = new object();
        public static readonly object lock_Sim2_Settings = new object();
        public static readonly object lock_ImageryDataSettings = new object();

        /// <summary>
        /// Event data for AfterSave, recording whether each head's UHR mode was on when Save was
        /// called. Save fills it only when called with ReLoad true, and that is also the only case
        /// in which the event is raised.
        /// </summary>
        public class UHRWasEnabledArgs : EventArgs
        {
            bool uhr1WasEnabled;
            bool uhr2WasEnabled;

            public bool UHR1WasOn
            {
                get
                {
                    return uhr1WasEnabled;
                }
                set
                {
                    uhr1WasEnabled = value;
                }
            }

            public bool UHR2WasOn
            {
                get
                {
                    return uhr2WasEnabled;
                }
                set
                {
                    uhr2WasEnabled = value;
                }
            }
        }

        public delegate void OnLoadDelegate(object sender, EventArgs e);
        /// <summary>
        /// Raised near the end of a successful Load, after bracketing and discovery setup, so
        /// subscribers see clamped values. It is not raised when Load returns early. An exception
        /// thrown by a handler is caught by Load, which then returns false.
        /// </summary>
        public event OnLoadDelegate OnLoad;
        public delegate void BeforeSaveDelegate(object sender, EventArgs e);
        /// <summary>
        /// Raised before the file is opened, so any changes the handlers make to this object are
        /// included in the XML that follows.
        /// </summary>
        public event BeforeSaveDelegate BeforeSave;
        public delegate void AfterSaveDelegate(object sender, UHRWasEnabledArgs e);
        /// <summary>
        /// Raised after the write attempt when Save is called with ReLoad true, even if serializing
        /// failed and was reported through Error.HandleException.
        /// </summary>
        public event AfterSaveDelegate AfterSave;

        private ConfigurationFileSettings _ConfigurationFileSettings = new ConfigurationFileSettings();
        /// <summary>
        /// Load reads this to decide how the UHR and non-UHR sonar copies are derived. Both
        /// migration branches set it to sonarUHR_Version2, so the next Save records the migrated
        /// format.
        /// </summary>
        private modeSonarSettings _modeSonarSettings;
        private ScreenSettings _ScreenSettings = new ScreenSettings();
        private OceanCharacteristics _OceanCharacteristics = new OceanCharacteristics();
        private NetworkSettings _NetworkSettings = new NetworkSettings();
        private SensorSettings _SensorSettings = new SensorSettings();
        private DisplaySettings _DisplaySettings = new DisplaySettings();
        private EngineeringSettings _EngineeringSettings = new EngineeringSettings();
        private FirmwareSettings _FirmwareSettings = new FirmwareSettings();
        /// <summary>
        /// Not saved because the property is XmlIgnore. When true, SlotConfig commands are appended
        /// to the head and Sim packets. Load's reflection copy resets it to false, the value held
        /// by the freshly deserialized instance.
        /// </summary>
        private bool _ExtendedServiceMode;
        private ImageryDataSettings _ImageryDataSettings = new ImageryDataSettings();
        private MultiModeSettings _MultiModeSettings = new MultiModeSettings();
        /// <summary>
        /// The active per-head settings that commands are built from and that BracketPropertyValues
        /// clamps. The UHR_ and NonUHR_ fields below hold further Sonar instances, which Load fills
        /// through CopySettingsFrom.
        /// </summary>
        private TelvoLor.Objects.Sonar _Sonar1 = new TelvoLor.Objects.Sonar();
        private TelvoLor.Objects.Sonar _Sonar2 = new TelvoLor.Objects.Sonar();
        /// <summary>
        /// Per-head RoboSettings. They are not serialized directly: the three Robo* properties save
        /// head 1's values and write them into both objects on load.
        /// </summary>
        private TelvoLor.Objects.RoboSettings _Robo1 = new TelvoLor.Objects.RoboSettings();
        private TelvoLor.Objects.RoboSettings _Robo2 = new TelvoLor.Objects.RoboSettings();
        private TelvoLor.Objects.Sonar _UHR_Sonar1 = new TelvoLor.Objects.Sonar();
        private TelvoLor.Objects.Sonar _UHR_Sonar2 = new TelvoLor.Objects.Sonar();
        private TelvoLor.Objects.Sonar _NonUHR_Sonar1 = new TelvoLor.Objects.Sonar();
        private TelvoLor.Objects.Sonar _NonUHR_Sonar2 = new TelvoLor.Objects.Sonar();
        private TelvoLor.Objects.Sim _Sim1 = new TelvoLor.Objects.Sim();
        private TelvoLor.Objects.Sim _Sim2 = new TelvoLor.Objects.Sim();
        /// <summary>
        /// Holds the head status (STH0) that the capability queries read, plus the device and DAQ
        /// addressing that SetupDiscoveryStuff pushes in. Device slots 0 to 3 are Sonar1, Sim1,
        /// Sonar2 and Sim2, in that order.
        /// </summary>
        private TelvoLor.Objects.BinaryDiscovery _BinaryDiscovery = new TelvoLor.Objects.BinaryDiscovery();
        /// <summary>
        /// Used only by UHR_FrequencyToString. Display text therefore follows the user's locale,
        /// while stored strings are parsed and written with _nfi_en.
        /// </summary>
        private NumberFormatInfo _nfi_cc = CultureInfo.CurrentCulture.NumberFormat;	// current culture numeric representation
        private NumberFormatInfo _nfi_en = new CultureInfo("en-US").NumberFormat;	// strings used by settings are written in en-US
        /// <summary>
        /// NumberStyles.Float allows surrounding whitespace, a leading sign, a decimal point and an
        /// exponent, but no thousands separator. "1,500" therefore fails to parse and ParseFloat
        /// returns 0 for it.
        /// </summary>
        private NumberStyles _ns_en_float = (NumberStyles.Float);
        private TelvoLor.Objects.ISP _ISP = new TelvoLor.Objects.ISP();
        private TelvoLor.Objects.ISP_DisplaySettings _ISP_DisplaySettings = new TelvoLor.Objects.ISP_DisplaySettings();

        /// <summary>
        /// Snap points for shift-plus-mouse stepping in ControlValueStepDelta_PulseLength.
        /// FindClosestIntArrayValue scans the 24 entries in order, so they must stay ascending.
        /// </summary>
        private int[] ValueArray_PulseLength = new int[24] { 30, 37, 44, 54, 65, 78, 94, 113, 135, 161, 193, 230, 275, 328, 391, 466, 555, 661, 787, 937, 1115, 1327, 1579, 1879 };

        /// <summary>
        /// XmlSerializer also builds instances through this parameterless constructor. The
        /// temporary object that Deserialize returns in Load has therefore run Initialize before
        /// the XML values are applied.
        /// </summary>
        public Settings()
        {
            Initialize();
        }

        public ConfigurationFileSettings ConfigurationFileSettings
        {
            get
            {
                return _ConfigurationFileSettings;
            }
            set
            {
                _ConfigurationFileSettings = value;
            }
        }
        public DisplaySettings DisplaySettings
        {
            get
            {
                return _DisplaySettings;
            }
            set
            {
                _DisplaySettings = value;
            }
        }
        public EngineeringSettings EngineeringSettings
        {
            get
            {
                return _EngineeringSettings;
            }
            set
            {
                _EngineeringSettings = value;
            }
        }
        [XmlIgnore]
        public bool ExtendedServiceMode
        {
            get
            {
                return _ExtendedServiceMode;
            }
            set
            {
                _ExtendedServiceMode = value;
            }
        }
        public FirmwareSettings FirmwareSettings
        {
            get
            {
                return _FirmwareSettings;
            }
            set
            {
                _FirmwareSettings = value;
            }
        }
        public ImageryDataSettings ImageryDataSettings
        {
            get
            {
                return _ImageryDataSettings;
            }
            set
            {
                _ImageryDataSettings = value;
            }
        }
        /// <summary>
        /// Not marked XmlIgnore, so the format marker is saved with the file and read back by
        /// Load's migration switch.
        /// </summary>
        public modeSonarSettings modeSonarSettings
        {
            get
            {
                return _modeSonarSettings;
            }
            set
            {
                _modeSonarSettings = value;
            }

        }
        public MultiModeSettings MultiModeSettings
        {
            get
            {
                return _MultiModeSettings;
            }
            set
            {
                _MultiModeSettings = value;
            }
        }
        /// <summary>
        /// The setter also copies the four serial numbers into the discovery object. Load's
        /// reflection copy goes through this setter, so loading a file updates the discovery
        /// serials without extra calls. The assigned value must not be null, because the setter
        /// reads its fields at once.
        /// </summary>
        public NetworkSettings NetworkSettings
        {
            get
            {
                return _NetworkSettings;
            }
            set
            {
                _NetworkSettings = value;

                _BinaryDiscovery.Head1_SerialNumber = _NetworkSettings.Sonar1_SerialNumber;
                _BinaryDiscovery.Head2_SerialNumber = _NetworkSettings.Sonar2_SerialNumber;
                _BinaryDiscovery.Sim1_SerialNumber = _NetworkSettings.Sim1_SerialNumber;
                _BinaryDiscovery.Sim2_SerialNumber = _NetworkSettings.Sim2_SerialNumber;
            }
        }
        /// <summary>
        /// XmlIgnore, so it is not read from or written to the file. Load rebuilds it from Sonar1
        /// in both migration branches of the modeSonarSettings switch; the NonUHR_Sonar2 property
        /// below is handled the same way from Sonar2.
        /// </summary>
        [XmlIgnore]
        public TelvoLor.Objects.Sonar NonUHR_Sonar1
        {
            get
            {
                return _NonUHR_Sonar1;
            }
            set
            {
                _NonUHR_Sonar1 = value;
            }
        }
        [XmlIgnore]
        public TelvoLor.Objects.Sonar NonUHR_Sonar2
        {
            get
            {
                return _NonUHR_Sonar2;
            }
            set
            {
                _NonUHR_Sonar2 = value;
            }
        }
        public OceanCharacteristics OceanCharacteristics
        {
            get
            {
                return _OceanCharacteristics;
            }
            set
            {
                _OceanCharacteristics = value;
            }
        }
        public ScreenSettings ScreenSettings
        {
            get
            {
                return _ScreenSettings;
            }
            set
            {
                _ScreenSettings = value;
            }
        }
        public SensorSettings SensorSettings
        {
            get
            {
                return _SensorSettings;
            }
            set
            {
                _SensorSettings = value;
            }
        }
        /// <summary>
        /// XmlIgnore, yet Load's property copy still replaces this instance with the deserialized
        /// object's Sim. That Sim was created by the Settings constructor, which initialized it.
        /// </summary>
        [XmlIgnore]
        public TelvoLor.Objects.Sim Sim1
        {
            get
            {
                return _Sim1;
            }
            set
            {
                _Sim1 = value;
            }
        }
        [XmlIgnore]
        public TelvoLor.Objects.Sim Sim2
        {
            get
            {
                return _Sim2;
            }
            set
            {
                _Sim2 = value;
            }
        }
        /// <summary>
        /// Serialized with the file. After the property copy, Load wires gate and pulse-length
        /// delegates and the head source onto whatever instance ends up here.
        /// </summary>
        public TelvoLor.Objects.Sonar Sonar1
        {
            get
            {
                return _Sonar1;
            }
            set
            {
                _Sonar1 = value;
            }
        }
        public TelvoLor.Objects.Sonar Sonar2
        {
            get
            {
                return _Sonar2;
            }
            set
            {
                _Sonar2 = value;
            }
        }
        /// <summary>
        /// Saved with the file. For an old-format file, Load seeds it from Sonar1 and then applies
        /// UHR_InitializeValues; the newer formats keep the stored UHR values.
        /// </summary>
        public TelvoLor.Objects.Sonar UHR_Sonar1
        {
            get
            {
                return _UHR_Sonar1;
            }
            set
            {
                _UHR_Sonar1 = value;
            }
        }
        public TelvoLor.Objects.Sonar UHR_Sonar2
        {
            get
            {
                return _UHR_Sonar2;
            }
            set
            {
                _UHR_Sonar2 = value;
            }
        }

        /// <summary>
        /// UponLoad_CheckMissingValues initializes this object on every load, not just when it is
        /// null.
        /// </summary>
        public TelvoLor.Objects.ISP ISP
        {
            get
            {
                return _ISP;
            }
            set
            {
                _ISP = value;
            }
        }
        public TelvoLor.Objects.ISP_DisplaySettings ISP_DisplaySettings
        {
            get
            {
                return _ISP_DisplaySettings;
            }
            set
            {
                _ISP_DisplaySettings = value;
            }
        }

        /// <summary>
        /// The getter reads head 1 only, and the setter writes both heads. Saving therefore stores
        /// one value, and loading applies it to both RoboSettings objects. The gate and
        /// max-gain-offset properties below follow the same pattern.
        /// </summary>
        public int RoboTargetSaturationPercentage
        {
            get
            {
                return _Robo1.TargetSaturationPercentage;
            }
            set
            {
                _Robo1.TargetSaturationPercentage = value;
                _Robo2.TargetSaturationPercentage = value;
            }
        }
        public int RoboTargetSaturationGate
        {
            get
            {
                return _Robo1.TargetSaturationGate;
            }
            set
            {
                _Robo1.TargetSaturationGate = value;
                _Robo2.TargetSaturationGate = value;
            }
        }
        public int RoboMaxGainOffset
        {
            get
            {
                return _Robo1.MaxGainOffset;
            }
            set
            {
                _Robo1.MaxGainOffset = value;
                _Robo2.MaxGainOffset = value;
            }
        }
        /// <summary>
        /// Get-only and XmlIgnore. Load's reflection copy needs CanWrite, so it leaves the existing
        /// RoboSettings instances in place.
        /// </summary>
        [XmlIgnore]
        public TelvoLor.Objects.RoboSettings Robo
        {
            get
            {
                return _Robo1;
            }
        }
        [XmlIgnore]
        public TelvoLor.Objects.RoboSettings Robo2
        {
            get
            {
                return _Robo2;
            }
        }



        /// <summary>
        /// Initializes head 1 and head 2, both Sims, the display settings and the ISP objects. The
        /// UHR_ and NonUHR_ sonars are not initialized here; they get their values from the file or
        /// from Load's migration.
        /// </summary>
        protected void Initialize()
        {
            _Sonar1.Initialize();
            _Sonar2.Initialize();
            _Sim1.Initialize();
            _Sim2.Initialize();
            _DisplaySettings.Initialize();
            _ISP.Initialize();
            _ISP_DisplaySettings.Initialize();
        }

        /// <summary>
        /// Applies one flag to both heads: it sets each Sonar's Robo flag and calls Enable on each
        /// RoboSettings. Load's Robo setup is gated separately by Globals.RoboSettingsEnabled.
        /// </summary>
        public void EnableRoboSettings(bool bEnable)
        {
            _Sonar1.Robo = bEnable;
            _Sonar2.Robo = bEnable;

            _Robo1.Enable(bEnable);
            _Robo2.Enable(bEnable);
        }

        /// <summary>
        /// Returns discovery's STH0 status for head 1 or 2 and throws for any other number.
        /// IsCapable_FLS, IsCapable_UHR, IsCapable_ExpandedRange, IsOptionEnabled and the
        /// frequency-limit getters call it, so they also throw on a bad head number. Helpers that
        /// only pick Sonar2 when numHead is 2 treat every other value as head 1.
        /// </summary>
        public StatusSTH0 GetHeadStatus(int numHead)
        {
            switch (numHead)
            {
                case 1:
                    return _BinaryDiscovery.GetHead1_Status();
                case 2:
                    return _BinaryDiscovery.GetHead2_Status();
                default:
                    throw (new Exception("bad head number in GetHeadStatus()"));
            }
        }

        /// <summary>
        /// Joins the executable folder, the configured file name, Program's extension part and the
        /// configured extension, with a backslash as the folder separator. Load compares a
        /// requested path to this string by exact equality, so an equivalent path spelled
        /// differently does not count as the default.
        /// </summary>
        public string DefaultConfigPath
        {
            get
            {
                return
                    Application.StartupPath + "\\" +
                    Properties.Settings.Default.ConfigurationFileName +
                    Program.configuationFileNameExtension + Properties.Settings.Default.ConfigurationFileExtension;
            }
        }
        /// <summary>
        /// Returns true only when every step completes. Any exception, including one thrown by an
        /// OnLoad handler, is caught and yields false. Values are copied onto this instance instead
        /// of replacing it, so references that other code holds to this Settings, and its event
        /// subscriptions, stay valid.
        /// </summary>
        public bool Load(string sFilePath)
        {
            try
            {
                // close start streams; they get reset in Send() for NonGui type connections
                _Sonar1.CloseReceive();

                // The default path is read once, so the missing-file checks and the Robo table
                // folder further down use the same value.
                string sDefaultConfigPath = DefaultConfigPath;
                //Check the default settings first. Do not touch if not valid.
                if (File.Exists(sFilePath) == false && sFilePath == sDefaultConfigPath)
                {
                    Error.HandleException("Default settings file could not be found.  Choose another file for settings.");
                    return false;
                }
                // A missing non-default file falls back to the default through a recursive Load.
                // The result is still false whichever way the fallback went, so callers can tell
                // their requested file was not used. The check just above ends the recursion when
                // the default file is missing too.
                if (File.Exists(sFilePath) == false)
                {
                    Error.HandleException("Loading the default settings file because, the settings file, at " + sFilePath + ", could not be found.");
                    Load(sDefaultConfigPath);
                    return false;
                }
                Settings settings;
                // FileMode.Open throws if the file disappeared after the Exists check; the outer
                // catch turns that into false.
                Stream stream = File.Open(sFilePath, FileMode.Open);
                // Builds a serializer for the runtime type. Deserialize constructs a new Settings
                // through its constructor and fills it from the XML.
                XmlSerializer xmlserializer = new XmlSerializer(this.GetType());
                settings = (Settings)xmlserializer.Deserialize(stream);
                // Copies each public writable property from the loaded object onto this one, so
                // the setters run: NetworkSettings updates the discovery serials, and the Robo*
                // setters update both heads. XmlIgnore properties are copied too and take the
                // fresh object's values; for example, ExtendedServiceMode becomes false. A setter
                // that throws is skipped, and that property keeps its previous value.
                foreach (System.Reflection.PropertyInfo prop in this.GetType().GetProperties())
                {
                    if (prop.CanWrite)
                    {
                        try
                        {
                            prop.SetValue(this, prop.GetValue(settings, null), null);
                        }
                        catch
                        {
                        }
                    }
                }
                stream.Close();

                // Fills controls that an older file lacked before the migration below copies from
                // Sonar1 and Sonar2, so the sources of those copies have no null controls.
                UponLoad_CheckMissingValues(this);

                // Migrates by file format. For sonarOldIni, both the NonUHR copies and the UHR
                // copies are seeded from Sonar1 and Sonar2, and the UHR copies then get
                // UHR_InitializeValues. For UHR_Initialized and Version2, only the NonUHR copies
                // are rebuilt, keeping the UHR values from the file. Both branches end at
                // sonarUHR_Version2; any other value leaves the sonars as loaded.
                switch (this.modeSonarSettings)
                {
                    case modeSonarSettings.sonarOldIni:
                        {
                            // New instances are created and initialized before copying, so any
                            // setting that CopySettingsFrom does not copy keeps its Initialize
                            // value rather than a value from the file.
                            NonUHR_Sonar1 = new Sonar();
                            NonUHR_Sonar2 = new Sonar();
                            NonUHR_Sonar1.Initialize();
                            NonUHR_Sonar2.Initialize();
                            NonUHR_Sonar1.CopySettingsFrom(Sonar1, true);
                            NonUHR_Sonar2.CopySettingsFrom(Sonar2, true);
                            UHR_Sonar1.CopySettingsFrom(Sonar1, true);
                            UHR_Sonar2.CopySettingsFrom(Sonar2, true);
                            UHR_Sonar1.UHR_InitializeValues();
                            UHR_Sonar2.UHR_InitializeValues();
                            this.modeSonarSettings = modeSonarSettings.sonarUHR_Version2;
                        }
                        break;

                    case modeSonarSettings.sonarUHR_Initialized:
                    case modeSonarSettings.sonarUHR_Version2:
                        // Same NonUHR rebuild as the old-format branch; UHR_Sonar1 and UHR_Sonar2
                        // keep the values read from the file.
                        NonUHR_Sonar1 = new Sonar();
                        NonUHR_Sonar2 = new Sonar();
                        NonUHR_Sonar1.Initialize();
                        NonUHR_Sonar2.Initialize();
                        NonUHR_Sonar1.CopySettingsFrom(Sonar1, true);
                        NonUHR_Sonar2.CopySettingsFrom(Sonar2, true);
                        this.modeSonarSettings = modeSonarSettings.sonarUHR_Version2;
                        break;
                    default:
                        break;
                }
                // setup subscribed/indirect references here...

                _Sonar1.GateMax.SetStepDeltaDelegate(_Sonar1.ControlValueStepDelta_GateMax);
                // The gate controls take their step from the head's own Sonar method, wired on the
                // line above, and their min and max from ControlValueMax_Gates and
                // ControlValueMin_Gates. Those two are evaluated at call time, so a later change
                // of display units changes the limits without rewiring. Head 2 gets the same
                // wiring below.
                _Sonar1.GateMax.SetMaxDelegate(ControlValueMax_Gates);
                _Sonar1.GateMax.SetMinDelegate(ControlValueMin_Gates);
                _Sonar1.GateMin.SetStepDeltaDelegate(_Sonar1.ControlValueStepDelta_GateMin);
                _Sonar1.GateMin.SetMaxDelegate(ControlValueMax_Gates);
                _Sonar1.GateMin.SetMinDelegate(ControlValueMin_Gates);

                _Sonar2.GateMax.SetStepDeltaDelegate(_Sonar2.ControlValueStepDelta_GateMax);
                _Sonar2.GateMax.SetMaxDelegate(ControlValueMax_Gates);
                _Sonar2.GateMax.SetMinDelegate(ControlValueMin_Gates);
                _Sonar2.GateMin.SetStepDeltaDelegate(_Sonar2.ControlValueStepDelta_GateMin);
                _Sonar2.GateMin.SetMaxDelegate(ControlValueMax_Gates);
                _Sonar2.GateMin.SetMinDelegate(ControlValueMin_Gates);
                // Pulse-length limits and stepping are wired for head 1 only; Sonar2's PulseLength
                // control gets no delegates in this method.
                _Sonar1.PulseLength.SetMaxDelegate(ControlValueMax_PulseLength);
                _Sonar1.PulseLength.SetMinDelegate(ControlValueMin_PulseLength);
                _Sonar1.PulseLength.SetStepDeltaDelegate(ControlValueStepDelta_PulseLength);
                // Tags each Sonar instance with its head, including the UHR and NonUHR copies
                // created above.
                _Sonar1.SetHeadSourceType(enumCommandParamSource.source_Head1);
                _Sonar2.SetHeadSourceType(enumCommandParamSource.source_Head2);
                _UHR_Sonar1.SetHeadSourceType(enumCommandParamSource.source_Head1);
                _UHR_Sonar2.SetHeadSourceType(enumCommandParamSource.source_Head2);
                _NonUHR_Sonar1.SetHeadSourceType(enumCommandParamSource.source_Head1);
                _NonUHR_Sonar2.SetHeadSourceType(enumCommandParamSource.source_Head2);

                // Seeds discovery with the status stored in the file, but only when it is present
                // and flagged valid. An invalid or absent stored status leaves discovery's current
                // status untouched.
                if (_Sonar1.StatusSTH0 != null && _Sonar1.StatusSTH0.STH0_IsValid)
                {
                    GetBinaryDiscovery().SetHead1_Status(_Sonar1.StatusSTH0);
                }
                if (_Sonar2.StatusSTH0 != null && _Sonar2.StatusSTH0.STH0_IsValid)
                {
                    GetBinaryDiscovery().SetHead2_Status(_Sonar2.StatusSTH0);
                }

                // Clamps the loaded head values into their allowed ranges. This runs after
                // discovery is seeded because BracketFrequency consults the ELF and UHR
                // availability derived from that status.
                BracketPropertyValues(Sonar1);
                BracketPropertyValues(Sonar2);

                if (Globals.RoboSettingsEnabled)
                {
                    // Each Robo object gets the display units, subscribes to its head's Sonar, and
                    // takes its gain limits from head 1's Gain defaults; head 2 uses the same
                    // limits.
                    _Robo1.SetDisplayUnits(this.DisplaySettings.Units);
                    _Robo2.SetDisplayUnits(this.DisplaySettings.Units);

                    _Robo1.SubscribeOnSonarParent(_Sonar1);
                    _Robo2.SubscribeOnSonarParent(_Sonar2);

                    _Robo1.SetGainLimits((int)_Sonar1.Gain.DefaultMin, (int)_Sonar1.Gain.DefaultMax);
                    _Robo2.SetGainLimits((int)_Sonar1.Gain.DefaultMin, (int)_Sonar1.Gain.DefaultMax);

                    // The Robo table sits in the folder of the default configuration file, not the
                    // folder of sFilePath, so every configuration file loaded by this code shares
                    // one table.
                    String path = Path.Combine(Path.GetDirectoryName(sDefaultConfigPath), "RoboSettingsTable.ini");
                    // If the table file is missing, defaults are written and then reloaded into
                    // both heads. The reload is what makes head 1 and head 2 share one
                    // configuration. When the file already loads for head 1, head 2's table is
                    // loaded from the same file.
                    if (_Robo1.Table.LoadFromFile(path) == false)
                    {
                        _Robo1.Table.CreateDefaultValues2022_2024();
                        _Robo1.Table.SaveToFile(path);
                        // reload from file so Robo1-Robo2 link to a common configuration
                        _Robo1.Table.LoadFromFile(path);
                        _Robo2.Table.LoadFromFile(path);
                    }
                    else
                    {
                        _Robo2.Table.LoadFromFile(path);
                    }
                }

                // Rebuilds discovery addressing from the NetworkSettings just loaded and opens the
                // receive connections, so it has to come after the property copy.
                SetupDiscoveryStuff();

                //Supports a way to give a gui another way to take action.
                if (OnLoad != null)
                {
                    OnLoad.Invoke(this, new EventArgs());
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Upon load, some settings might be missing - perhaps because the xml file is out of date, 
        /// or perhaps because the in-memory serializeable object does not match the xml data file
        /// 
        /// This has happened because the expandable settings - like Min Bin, Saturation, etc - are attached to 
        /// objects for which some items were replaced w/ something else with the same name
        /// 
        /// Mostly, the for the new Visible on Attributes are attached to older objects that get data created 
        /// in a default state, with "seen" set false
        ///
        /// Perhaps, implementing IObjectReference as done below
        /// https://stackoverflow.com/questions/8012174/c-sharp-xmlserializer-respecting-readonly-properties
        /// would help, likely because it ignores the inmemory object when xml tag value is missing
        /// 
        /// </summary>
        /// <param name="settings"></param>
        private void UponLoad_CheckMissingValues(Settings settings)
        {
            // default new color needs a valid setting
            if (settings.DisplaySettings.Outline == null)
            {
                // Each display colour missing from the file gets a default SerializableColor, so
                // later reads of these colours find an object instead of null.
                settings.DisplaySettings.Outline = new SerializableColor();
            }
            if (settings.DisplaySettings.Background == null)
            {
                settings.DisplaySettings.Background = new SerializableColor();
            }
            if (settings.DisplaySettings.Grid == null)
            {
                settings.DisplaySettings.Grid = new SerializableColor();
            }
            if (settings.DisplaySettings.Ruler == null)
            {
                settings.DisplaySettings.Ruler = new SerializableColor();
            }
            if (settings.DisplaySettings.DotsAll == null)
            {
                settings.DisplaySettings.DotsAll = new SerializableColor();
            }
            // new for 2024
            if (settings.DisplaySettings.DotsUHD == null)
            {
                // Unlike the other colours, a missing DotsUHD is given an explicit colour rather
                // than the SerializableColor default.
                settings.DisplaySettings.DotsUHD = new SerializableColor();
                settings.DisplaySettings.DotsUHD.RealColor = System.Drawing.Color.FromArgb(255, 198, 64);
            }

            if (settings.DisplaySettings.Magnitude == null)
            {
                settings.DisplaySettings.Magnitude = new SerializableColor();
            }
            if (settings.DisplaySettings.Phase == null)
            {
                settings.DisplaySettings.Phase = new SerializableColor();
            }
            if (settings.DisplaySettings.DetectionTypeBoth == null)
            {
                settings.DisplaySettings.DetectionTypeBoth = new SerializableColor();
            }
            // default new attributes that track "seen"
            settings.ISP.Initialize();
            // Unlike the null checks around them, these Initialize calls run on every load, after
            // the file's values were copied in.
            settings.ISP_DisplaySettings.Initialize();
            // From here on, each Sonar control missing from the file is replaced by a new default
            // object, checked for Sonar1, Sonar2, UHR_Sonar1 and UHR_Sonar2. The NonUHR copies are
            // not checked here; Load rebuilds them from Sonar1 and Sonar2 in its migration
            // branches.
            if (settings.Sonar1.Absorption == null)
            {
                settings.Sonar1.Absorption = new Absorption();
            }
            if (settings.Sonar2.Absorption == null)
            {
                settings.Sonar2.Absorption = new Absorption();
            }
            if (settings.UHR_Sonar1.Absorption == null)
            {
                settings.UHR_Sonar1.Absorption = new Absorption();
            }
            if (settings.UHR_Sonar2.Absorption == null)
            {
                settings.UHR_Sonar2.Absorption = new Absorption();
            }

            if (settings.Sonar1.AcousticImagingBrightness == null)
            {
                settings.Sonar1.AcousticImagingBrightness = new Brightness();
            }
            if (settings.Sonar2.AcousticImagingBrightness == null)
            {
                settings.Sonar2.AcousticImagingBrightness = new Brightness();
            }
            if (settings.UHR_Sonar1.AcousticImagingBrightness == null)
            {
                settings.UHR_Sonar1.AcousticImagingBrightness = new Brightness();
            }
            if (settings.UHR_Sonar2.AcousticImagingBrightness == null)
            {
                settings.UHR_Sonar2.AcousticImagingBrightness = new Brightness();
            }

            if (settings.Sonar1.Freeze == null)
            {
                settings.Sonar1.Freeze = new Freeze();
            }
            if (settings.Sonar2.Freeze == null)
            {
                settings.Sonar2.Freeze = new Freeze();
            }
            if (settings.UHR_Sonar1.Freeze == null)
            {
                settings.UHR_Sonar1.Freeze = new Freeze();
            }
            if (settings.UHR_Sonar2.Freeze == null)
            {
                settings.UHR_Sonar2.Freeze = new Freeze();
            }

            // A default Gain matters beyond display, because Load later reads
            // Sonar1.Gain.DefaultMin and DefaultMax for the Robo gain limits.
            if (settings.Sonar1.Gain == null)
            {
                settings.Sonar1.Gain = new Gain();
            }
            if (settings.Sonar2.Gain == null)
            {
                settings.Sonar2.Gain = new Gain();
            }
            if (settings.UHR_Sonar1.Gain == null)
            {
                settings.UHR_Sonar1.Gain = new Gain();
            }
            if (settings.UHR_Sonar2.Gain == null)
            {
                settings.UHR_Sonar2.Gain = new Gain();
            }

            // Load attaches step and limit delegates to GateMin and GateMax of both heads right
            // after this method, so these objects must exist by then.
            if (settings.Sonar1.GateMin == null)
            {
                settings.Sonar1.GateMin = new GateMin();
            }
            if (settings.Sonar2.GateMin == null)
            {
                settings.Sonar2.GateMin = new GateMin();
            }
            if (settings.UHR_Sonar1.GateMin == null)
            {
                settings.UHR_Sonar1.GateMin = new GateMin();
            }
            if (settings.UHR_Sonar2.GateMin == null)
            {
                settings.UHR_Sonar2.GateMin = new GateMin();
            }

            if (settings.Sonar1.GateMax == null)
            {
                settings.Sonar1.GateMax = new GateMax();
            }
            if (settings.Sonar2.GateMax == null)
            {
                settings.Sonar2.GateMax = new GateMax();
            }
            if (settings.UHR_Sonar1.GateMax == null)
            {
                settings.UHR_Sonar1.GateMax = new GateMax();
            }
            if (settings.UHR_Sonar2.GateMax == null)
            {
                settings.UHR_Sonar2.GateMax = new GateMax();
            }

            if (settings.Sonar1.GateSlope == null)
            {
                settings.Sonar1.GateSlope = new GateSlope();
            }
            if (settings.Sonar2.GateSlope == null)
            {
                settings.Sonar2.GateSlope = new GateSlope();
            }
            if (settings.UHR_Sonar1.GateSlope == null)
            {
                settings.UHR_Sonar1.GateSlope = new GateSlope();
            }
            if (settings.UHR_Sonar2.GateSlope == null)
            {
                settings.UHR_Sonar2.GateSlope = new GateSlope();
            }

            if (settings.Sonar1.GateWidth == null)
            {
                settings.Sonar1.GateWidth = new GateWidth();
            }
            if (settings.Sonar2.GateWidth == null)
            {
                settings.Sonar2.GateWidth = new GateWidth();
            }
            if (settings.UHR_Sonar1.GateWidth == null)
            {
                settings.UHR_Sonar1.GateWidth = new GateWidth();
            }
            if (settings.UHR_Sonar2.GateWidth == null)
            {
                settings.UHR_Sonar2.GateWidth = new GateWidth();
            }

            if (settings.Sonar1.Intensity == null)
            {
                settings.Sonar1.Intensity = new Intensity();
            }
            if (settings.Sonar2.Intensity == null)
            {
                settings.Sonar2.Intensity = new Intensity();
            }
            if (settings.UHR_Sonar1.Intensity == null)
            {
                settings.UHR_Sonar1.Intensity = new Intensity();
            }
            if (settings.UHR_Sonar2.Intensity == null)
            {
                settings.UHR_Sonar2.Intensity = new Intensity();
            }

            if (settings.Sonar1.Power == null)
            {
                settings.Sonar1.Power = new Power();
            }
            if (settings.Sonar2.Power == null)
            {
                settings.Sonar2.Power = new Power();
            }
            if (settings.UHR_Sonar1.Power == null)
            {
                settings.UHR_Sonar1.Power = new Power();
            }
            if (settings.UHR_Sonar2.Power == null)
            {
                settings.UHR_Sonar2.Power = new Power();
            }

            // Load wires the Sonar1.PulseLength delegates right after this method and
            // CreateBinaryCommand reads PulseLength.NewValue, so a default object is needed here.
            if (settings.Sonar1.PulseLength == null)
            {
                settings.Sonar1.PulseLength = new PulseLength();
            }
            if (settings.Sonar2.PulseLength == null)
            {
                settings.Sonar2.PulseLength = new PulseLength();
            }
            if (settings.UHR_Sonar1.PulseLength == null)
            {
                settings.UHR_Sonar1.PulseLength = new PulseLength();
            }
            if (settings.UHR_Sonar2.PulseLength == null)
            {
                settings.UHR_Sonar2.PulseLength = new PulseLength();
            }
            // ControlValueStepDelta_GateMax and GateMin read Sonar1's Range.Value, and the Range
            // command reads NewValue, so Range must exist.
            if (settings.Sonar1.Range == null)
            {
                settings.Sonar1.Range = new Range();
            }
            if (settings.Sonar2.Range == null)
            {
                settings.Sonar2.Range = new Range();
            }
            if (settings.UHR_Sonar1.Range == null)
            {
                settings.UHR_Sonar1.Range = new Range();
            }
            if (settings.UHR_Sonar2.Range == null)
            {
                settings.UHR_Sonar2.Range = new Range();
            }

            if (settings.Sonar1.Spreading == null)
            {
                settings.Sonar1.Spreading = new Spreading();
            }
            if (settings.Sonar2.Spreading == null)
            {
                settings.Sonar2.Spreading = new Spreading();
            }
            if (settings.UHR_Sonar1.Spreading == null)
            {
                settings.UHR_Sonar1.Spreading = new Spreading();
            }
            if (settings.UHR_Sonar2.Spreading == null)
            {
                settings.UHR_Sonar2.Spreading = new Spreading();
            }

            if (settings.Sonar1.Zoom == null)
            {
                settings.Sonar1.Zoom = new Zoom();
            }
            if (settings.Sonar2.Zoom == null)
            {
                settings.Sonar2.Zoom = new Zoom();
            }
            if (settings.UHR_Sonar1.Zoom == null)
            {
                settings.UHR_Sonar1.Zoom = new Zoom();
            }
            if (settings.UHR_Sonar2.Zoom == null)
            {
                settings.UHR_Sonar2.Zoom = new Zoom();
            }
        }

        /// <summary>
        /// Serializes this object over the target file, creating or truncating it. Failures are
        /// reported through Error.HandleException and not rethrown, so the caller gets no failure
        /// signal beyond that report.
        /// </summary>
        public void Save(string sFilePath, bool ReLoad)
        {
            bool uhr1WasEnabled = false;
            bool uhr2WasEnabled = false;

            // The UHR state is captured before the BeforeSave handlers run, so AfterSave reports
            // the state at the time of the call even if a handler changes it.
            if (ReLoad)
            {
                uhr1WasEnabled = Sonar1.UHRModeIsOn; // Was it initially on?
                uhr2WasEnabled = Sonar2.UHRModeIsOn;
            }
            try
            {
                if (BeforeSave != null)
                {
                    BeforeSave.Invoke(this, new EventArgs());
                }
                Stream stream = File.Open(sFilePath, FileMode.Create);
                XmlSerializer xmlserializer = new XmlSerializer(this.GetType());
                xmlserializer.Serialize(stream, this);
                stream.Close();
                stream.Dispose();
            }
            catch (Exception ex)
            {
                Error.HandleException("Could not save settings!", ex);
            }

            // Raised only on the ReLoad path, and whether or not the write above succeeded.
            if (ReLoad && AfterSave != null)
            {
                UHRWasEnabledArgs e = new UHRWasEnabledArgs();
                e.UHR1WasOn = uhr1WasEnabled;
                e.UHR2WasOn = uhr2WasEnabled;
                AfterSave.Invoke(this, e);
            }
        }

        /// <summary>
        /// Converts the head's reported maximum by dividing it by 1000; for example, 400000 becomes
        /// 400. Returns 0 when OPR4 is not valid, and GetStrings_Frequency treats 0 as no upper
        /// limit.
        /// </summary>
        public float GetMaxFrequencyLimit(int numHead)
        {
            StatusSTH0 status = GetHeadStatus(numHead);
            float limit = (status.OPR4_IsValid ? status.OPR4_maxfreq / 1000f : 0);
            return limit;
        }

        /// <summary>
        /// Same conversion for the minimum. It returns 0 when OPR4 is invalid, and
        /// MinValue_FrequencyKHz and GetStrings_Frequency treat 0 as no lower limit.
        /// </summary>
        public float GetMinFrequencyLimit(int numHead)
        {
            StatusSTH0 status = GetHeadStatus(numHead);
            float limit = (status.OPR4_IsValid ? status.OPR4_minfreq / 1000f : 0);
            return limit;
        }

        /// <summary>
        /// Maps the current mode to one of four pulse-width states. With multi-mode on, the active
        /// low-frequency setting decides; with it off, the state depends on whether head 1's
        /// frequency string lies in the ELF range. Head 2 is not consulted.
        /// </summary>
        public enumPulseWidthState GetPulseWidthCurrentState()
        {
            enumPulseWidthState pwState = enumPulseWidthState.pwNormal;
            if (MultiModeSettings.EnableMultiMode)
            {
                // state based on requested MM_ELF
                if (MultiModeSettings.IsActiveLowFreqSettings)
                {
                    pwState = enumPulseWidthState.pwMMon_ELFon;
                }
                else
                {
                    pwState = enumPulseWidthState.pwMMon_ELFoff;
                }
            }
            else
            {
                // state based on frequency selected
                if (IsFrequency_ELF(Sonar1.Frequency))
                {
                    pwState = enumPulseWidthState.pwMMoff_ELFon;
                }
                else
                {
                    pwState = enumPulseWidthState.pwNormal;
                }
            }
            return pwState;
        }

        /// <summary>
        /// Restores head 1's pulse length remembered for pwState. A stored 0 counts as nothing
        /// saved, and the control is then set to its current value. ReadPulseWidthStateValue takes
        /// the same head 1 lock inside this one, which works because C# locks are re-entrant on the
        /// owning thread.
        /// </summary>
        public void SetPulseWidthFromPreviousState(enumPulseWidthState pwState)
        {
            int nothingChanged;
            lock (lock_Sonar1_Settings)
            {
                nothingChanged = 0;

                int pwValue = ReadPulseWidthStateValue(enumCommandParamSource.source_Head1, pwState);
                if (pwValue == nothingChanged)
                {
                    pwValue = Sonar1.PulseLength.Value;
                }
                Sonar1.PulseLength.Set(pwValue);
            }
        }

        /// <summary>
        /// The two multi-mode states read from MultiModeSettings, which both heads share; the two
        /// single-mode states read from the chosen head's Sonar. Any source other than Head2
        /// selects head 1, and an unlisted state returns 0.
        /// </summary>
        public int ReadPulseWidthStateValue(enumCommandParamSource enumHead, enumPulseWidthState pwState)
        {
            int pwValue = 0;
            TelvoLor.Objects.Sonar sonar = (enumHead == enumCommandParamSource.source_Head2) ? Sonar2 : Sonar1;
            object lock_heads_settings = (enumHead == enumCommandParamSource.source_Head2) ? lock_Sonar2_Settings : lock_Sonar1_Settings;

            lock (lock_heads_settings)
            {
                switch (pwState)
                {
                    case enumPulseWidthState.pwNormal:
                        pwValue = sonar.PulseWidth_normal;
                        break;
                    case enumPulseWidthState.pwMMoff_ELFon:
                        pwValue = sonar.PulseWidth_forELF;
                        break;
                    case enumPulseWidthState.pwMMon_ELFoff:
                        pwValue = MultiModeSettings.PulseWidth_nonELF;
                        break;
                    case enumPulseWidthState.pwMMon_ELFon:
                        pwValue = MultiModeSettings.PulseWidth_forELF;
                        break;
                }
            }
            return pwValue;
        }

        /// <summary>
        /// Writes the slot that ReadPulseWidthStateValue reads for the same head and state. A value
        /// saved here is what SetPulseWidthFromPreviousState later restores; an unlisted state
        /// writes nothing.
        /// </summary>
        public void SavePulseWidthStateValue(enumCommandParamSource enumHead, enumPulseWidthState pwState, int pwValue)
        {
            TelvoLor.Objects.Sonar sonar = (enumHead == enumCommandParamSource.source_Head2) ? Sonar2 : Sonar1;
            object lock_heads_settings = (enumHead == enumCommandParamSource.source_Head2) ? lock_Sonar2_Settings : lock_Sonar1_Settings;

            lock (lock_heads_settings)
            {
                switch (pwState)
                {
                    case enumPulseWidthState.pwNormal:
                        sonar.PulseWidth_normal = pwValue;
                        break;
                    case enumPulseWidthState.pwMMoff_ELFon:
                        sonar.PulseWidth_forELF = pwValue;
                        break;
                    case enumPulseWidthState.pwMMon_ELFoff:
                        MultiModeSettings.PulseWidth_nonELF = pwValue;
                        break;
                    case enumPulseWidthState.pwMMon_ELFon:
                        MultiModeSettings.PulseWidth_forELF = pwValue;
                        break;
                }
            }
        }
        /// <summary>
        /// Picks a frequency list by model and by the UHR or low-frequency option, then keeps only
        /// the entries within the head's reported limits. Throws for a model value with no case.
        /// </summary>
        public object[] GetStrings_Frequency(int numHead)
        {
            object[] freqStrings = Globals.freqStrings_Normal;

            TelvoLor.Objects.Sonar sonar = (numHead == 2) ? Sonar2 : Sonar1;

            TelvoLor.Objects.enumSonarModel sonarModel = sonar.GetModel();

            switch (sonarModel)
            {
                case enumSonarModel.SonarModel2020:
                    {
                        // For 2020 heads, the UHR list needs the projector to be UHR-capable and
                        // the option to be enabled, which is what IsAvailable_UHR checks.
                        if (IsAvailable_UHR(numHead))
                        {
                            freqStrings = Globals.freqStrings_Normal_2020_UHRon;
                        }
                        else
                        {
                            freqStrings = Globals.freqStrings_Normal_2020;
                        }
                    }
                    break;
                case enumSonarModel.SonarModelUnknown:
                case enumSonarModel.SonarModel2022_2024:
                    {
                        // For 2022-2024 and unknown models, a UHR-capable projector gets an
                        // expanded list, with UHR entries only while the option is enabled; other
                        // projectors get the normal list.
                        if (IsCapable_UHR(numHead))
                        {
                            if (IsOptionEnabled(numHead, enumStatusSTH0_Option_select.select_optUltraHighResolution))
                            {
                                freqStrings = Globals.freqStrings_Expanded_UHRon;
                            }
                            else
                            {
                                freqStrings = Globals.freqStrings_Expanded_UHRoff;
                            }
                        }
                        else
                        {
                            if (IsCapable_FLS(numHead))
                            {
                                freqStrings = Globals.freqStrings_Normal;
                            }
                            else
                            {
                                freqStrings = Globals.freqStrings_Normal;
                            }
                        }
                    }
                    break;
                case enumSonarModel.Sonar180KHz_ExtendedRange:
                    {
                        // Extended-range heads get the low-frequency list when that option bit is
                        // set, otherwise the expanded list without UHR.
                        if (IsOptionEnabled(numHead, enumStatusSTH0_Option_select.select_optLowFrequency))
                        {
                            freqStrings = Globals.freqStrings_Expanded_LoFreq;
                        }
                        else
                        {
                            freqStrings = Globals.freqStrings_Expanded_UHRoff;
                        }
                    }
                    break;
                default:
                    throw (new Exception("bad sonarModel in Settings.GetStrings_Frequency()"));
            }

            // A limit of 0, which comes from an invalid OPR4, disables that side of the filter.
            // The " UHR" suffix is removed before parsing so those entries compare by their
            // number. For example, with limits 200 and 400, "300" is kept and "450" is dropped.
            ArrayList freqStringsSupported = new ArrayList();
            StatusSTH0 status = GetHeadStatus(numHead);
            float freqMin = GetMinFrequencyLimit(numHead);
            float freqMax = GetMaxFrequencyLimit(numHead);
            foreach (string strFreq in freqStrings)
            {
                string strFreqNumeric = strFreq.Replace(" UHR", "");
                float freq = ParseFloat(strFreqNumeric);
                if (freqMin == 0 || freq >= freqMin)
                {
                    if (freqMax == 0 || freq <= freqMax)
                    {
                        freqStringsSupported.Add(strFreq);
                    }
                }
            }
            return freqStringsSupported.ToArray();
        }
        /// <summary>
        /// Lists integer gain strings from the default minimum up to the default maximum,
        /// inclusive, by the default step, cast to int. The result does not depend on head or
        /// model; for example, min 0, max 10 and step 5 give "0", "5", "10".
        /// </summary>
        public object[] GetStrings_Gain(int numHead)
        {
            TelvoLor.Objects.Sonar sonar = (numHead == 2) ? Sonar2 : Sonar1;

            TelvoLor.Objects.enumSonarModel sonarModel = sonar.GetModel();

            object[] gainStrings;

            // All Models support gain defined by the default gain limits and step
            ArrayList gainStrings_Supported = new ArrayList();
            for (int gain = (int)Globals.SonarControlDefaultMin_Gain; gain <= Globals.SonarControlDefaultMax_Gain; gain += (int)Globals.SonarControlDefaultStep_Gain)
            {
                gainStrings_Supported.Add(gain.ToString());
            }

            gainStrings = gainStrings_Supported.ToArray();
            
            return gainStrings;
        }

        /// <summary>
        /// Lists pulse lengths from ControlValueMin_PulseLength to ControlValueMax_PulseLength,
        /// inclusive, by the default step. Both limits come from head 1 whatever numHead is, and
        /// the minimum follows head 1's ELF state at the time of the call.
        /// </summary>
        public object[] GetStrings_PulseWidth(int numHead)
        {
            TelvoLor.Objects.Sonar sonar = (numHead == 2) ? Sonar2 : Sonar1;

            TelvoLor.Objects.enumSonarModel sonarModel = sonar.GetModel();

            object[] pulseStrings;
            // All Models default to normal pulse lengths
            ArrayList psStrings = new ArrayList();
            for (int ps=ControlValueMin_PulseLength(); ps<=ControlValueMax_PulseLength(); ps+=Globals.SonarControlDefaultStep_PulseLength)
            {
                psStrings.Add(ps.ToString());
            }
            pulseStrings = psStrings.ToArray();
            return pulseStrings;
        }

        /// <summary>
        /// Starts from the restricted list for 2020 heads when Globals.SectorWidth160for2020Enabled
        /// is false, otherwise from the normal list, then removes entries outside the coverage
        /// minimum and maximum for the given UHR mode and model.
        /// </summary>
        public object[] GetStrings_SectorCoverage(int numHead, bool bUHRmodeEnabled)
        {
            TelvoLor.Objects.Sonar sonar = (numHead == 2) ? Sonar2 : Sonar1;

            TelvoLor.Objects.enumSonarModel sonarModel = sonar.GetModel();

            bool b360ForceOld2020 = (sonar.GetModel() == enumSonarModel.SonarModel2020 && !Globals.SectorWidth160for2020Enabled);
            object[] secCovStrings = b360ForceOld2020 ? (object[])Globals.seccovStrings_Restricted : (object[])Globals.seccovStrings_Normal;

            ArrayList secCovStrings_Supported = new ArrayList(secCovStrings);

            // Iterates from the end so that RemoveAt does not shift entries that are still to be
            // checked. Entries are parsed with en-US rules; an unparsable entry becomes 0 and is
            // kept only if 0 lies within the limits.
            for (int i=secCovStrings_Supported.Count-1; i>=0; i--)
            {
                double dValue = 0;
                double.TryParse((string)secCovStrings_Supported[i], _ns_en_float, _nfi_en, out dValue);
                if ((dValue > GetSectorCoverageMax(bUHRmodeEnabled, sonarModel)) || dValue < GetSectorCoverageMin(bUHRmodeEnabled))
                    secCovStrings_Supported.RemoveAt(i);
            }
            secCovStrings = secCovStrings_Supported.ToArray();
            return secCovStrings;
        }
        /// <summary>
        /// Filters the normal rotation list to the UHR-dependent minimum and maximum, parsing and
        /// iterating as the coverage list does; the head model plays no part.
        /// </summary>
        public object[] GetStrings_SectorRotate(bool bUHRmodeEnabled)
        {
            object[] secRotStrings;
            // For now, we support sweep for all models.
            secRotStrings = Globals.secrotStrings_Normal;

            ArrayList secRotStrings_Supported = new ArrayList(secRotStrings);
            for (int i=secRotStrings_Supported.Count-1; i>=0; i--)
            {
                double dValue = 0;
                double.TryParse((string)secRotStrings_Supported[i], _ns_en_float, _nfi_en, out dValue);
                if (dValue > GetSectorRotateMax(bUHRmodeEnabled) || dValue < GetSectorRotateMin(bUHRmodeEnabled))
                    secRotStrings_Supported.RemoveAt(i);
            }
            secRotStrings = secRotStrings_Supported.ToArray();
            return secRotStrings;
        }

        /// <summary>
        /// Uses head 2 for numHead 2 and head 1 for any other value, with no status lookup, so it
        /// never throws for a bad head number.
        /// </summary>
        public enumSonarModel GetSonarModel(int numHead)
        {
            TelvoLor.Objects.Sonar sonar = (numHead == 2) ? Sonar2 : Sonar1;

            TelvoLor.Objects.enumSonarModel sonarModel = sonar.GetModel();

            return sonarModel;
        }

        /// <summary>
        /// Requires both the model check and the status option bit. The &amp;&amp; operator skips
        /// the option lookup when the model check fails, so a non-ELF model returns false without
        /// reading status.
        /// </summary>
        public bool IsAvailable_ELF(int numHead)
        {
            bool available = false;

            available = IsCapable_ELF(numHead) && IsOptionEnabled(numHead, enumStatusSTH0_Option_select.select_optLowFrequency);
            return available;
        }

        /// <summary>
        /// Forward-looking availability needs the projector test in IsCapable_FLS and the
        /// forward-looking option bit in the head's status.
        /// </summary>
        public bool IsAvailable_FLS(int numHead)
        {
            bool available = false;

            available = IsCapable_FLS(numHead) && IsOptionEnabled(numHead, enumStatusSTH0_Option_select.select_optForwardLooking);
            return available;
        }

        /// <summary>
        /// UHR availability needs the projector test in IsCapable_UHR and the UHR option bit;
        /// MaxValue_FrequencyKHz, BracketFrequency and GetStrings_Frequency use it to allow the UHR
        /// frequency.
        /// </summary>
        public bool IsAvailable_UHR(int numHead)
        {
            bool available = false;

            available = IsCapable_UHR(numHead) && IsOptionEnabled(numHead, enumStatusSTH0_Option_select.select_optUltraHighResolution);
            return available;
        }

        /// <summary>
        /// The extended-range model is capable outright and 2020 is not; 2022-2024 and unknown
        /// models are capable exactly when they are UHR-capable. The discarded GetHeadStatus call
        /// makes head numbers other than 1 and 2 throw before the model switch.
        /// </summary>
        public bool IsCapable_ExpandedRange(int numHead)
        {
            bool capable = false;

            TelvoLor.Objects.Sonar sonar = (numHead == 2) ? Sonar2 : Sonar1;

            TelvoLor.Objects.enumSonarModel sonarModel = sonar.GetModel();

            GetHeadStatus(numHead);

            switch (sonarModel)
            {
                case enumSonarModel.SonarModel2020:
                    capable = false;
                    break;
                case enumSonarModel.Sonar180KHz_ExtendedRange:
                    capable = true;
                    break;
                case enumSonarModel.SonarModelUnknown:
                case enumSonarModel.SonarModel2022_2024:
                    capable = IsCapable_UHR(numHead);
                    break;
            }
            return capable;
        }

        /// <summary>
        /// Decided by model alone, with no status lookup: only the extended-range model returns
        /// true.
        /// </summary>
        public bool IsCapable_ELF(int numHead)
        {
            bool capable = false;

            TelvoLor.Objects.Sonar sonar = (numHead == 2) ? Sonar2 : Sonar1;

            TelvoLor.Objects.enumSonarModel sonarModel = sonar.GetModel();

            switch (sonarModel)
            {
                case enumSonarModel.SonarModel2020:
                case enumSonarModel.SonarModel2022_2024:
                case enumSonarModel.SonarModelUnknown:
                    capable = false;
                    break;
                case enumSonarModel.Sonar180KHz_ExtendedRange:
                    capable = true;
                    break;
            }
            return capable;
        }

        /// <summary>
        /// Decided by the model together with the projector model and part strings from the head's
        /// status. For 2020 heads and for 2022-2024 or unknown heads, the "Not detected" text (and,
        /// for the newer models, the dashes) also counts as capable, so a head that reports no
        /// projector identity passes. Extended-range heads need both strings to match.
        /// </summary>
        public bool IsCapable_FLS(int numHead)
        {
            bool capable = false;

            TelvoLor.Objects.Sonar sonar = (numHead == 2) ? Sonar2 : Sonar1;

            TelvoLor.Objects.enumSonarModel sonarModel = sonar.GetModel();

            StatusSTH0 status = GetHeadStatus(numHead);
            string projModel = status.GetProjectorModelNumber();
            string projPart = status.GetProjectorPartNumber();

            switch (sonarModel)
            {
                case enumSonarModel.SonarModel2020:
                    {
                        if (
                            projModel.Equals("1007") ||
                            projPart.Equals("Not detected")
                            )
                        {
                            capable = true;
                        }
                    }
                    break;
                case enumSonarModel.Sonar180KHz_ExtendedRange:
                    {
                        if (
                            projModel.Equals("1011") &&
                            projPart.Equals("15000013")
                            )
                        {
                            capable = true;
                        }
                    }
                    break;
                case enumSonarModel.SonarModelUnknown:
                case enumSonarModel.SonarModel2022_2024:
                    {
                        if (
                            projModel.Equals("1004") ||
                            projModel.Equals("Not detected") ||
                            projModel.Equals("------------") ||
                            projPart.Equals("15000004") ||
                            projPart.Equals("Not detected") ||
                            projPart.Equals("------------")
                            )
                        {
                            capable = true;
                        }
                    }
                    break;
            }
            return capable;
        }

        /// <summary>
        /// Model only: true for 2020 and extended-range heads, false for 2022-2024 and unknown
        /// heads, and false for any other model value.
        /// </summary>
        public bool IsCapable_FLS_Steerable(int numHead)
        {
            bool capable = false;

            TelvoLor.Objects.Sonar sonar = (numHead == 2) ? Sonar2 : Sonar1;

            TelvoLor.Objects.enumSonarModel sonarModel = sonar.GetModel();

            switch (sonarModel)
            {
                case enumSonarModel.SonarModel2020:
                case enumSonarModel.Sonar180KHz_ExtendedRange:
                    capable = true;
                    break;
                case enumSonarModel.SonarModelUnknown:
                case enumSonarModel.SonarModel2022_2024:
                    capable = false;
                    break;
            }
            return capable;
        }

        /// <summary>
        /// 2020 heads use the same projector test as IsCapable_FLS, and extended-range heads are
        /// not capable. 2022-2024 and unknown heads need model "1006" together with one of the two
        /// part strings, so unlike IsCapable_FLS a head reporting "Not detected" is not
        /// UHR-capable.
        /// </summary>
        public bool IsCapable_UHR(int numHead)
        {
            bool capable = false;

            TelvoLor.Objects.Sonar sonar = (numHead == 2) ? Sonar2 : Sonar1;

            TelvoLor.Objects.enumSonarModel sonarModel = sonar.GetModel();


            StatusSTH0 status = GetHeadStatus(numHead);
            string projModel = status.GetProjectorModelNumber();
            string projPart = status.GetProjectorPartNumber();

            switch (sonarModel)
            {
                case enumSonarModel.SonarModel2020:
                    {
                        if (
                            projModel.Equals("1007") ||
                            projPart.Equals("Not detected")
                            )
                        {
                            capable = true;
                        }
                    }
                    break;
                case enumSonarModel.Sonar180KHz_ExtendedRange:
                    capable = false;
                    break;
                case enumSonarModel.SonarModelUnknown:
                case enumSonarModel.SonarModel2022_2024:
                        if (
                            projModel.Equals("1006") &&
                            (projPart.Equals("15000003") || projPart.Equals("15000015"))
                            )
                        {
                            capable = true;
                        }
                    break;
            }
            return capable;
        }

        /// <summary>
        /// An inclusive range test, so a frequency equal to either edge counts as ELF.
        /// </summary>
        public bool IsFrequency_ELF(float freq)
        {
            if (freq >= Globals.FreqKHzMin_LowFreqOptionLo && freq <= Globals.FreqKHzMin_LowFreqOptionHi)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Parses with en-US rules. An unparsable string becomes 0, which counts as ELF only if the
        /// ELF range contains 0.
        /// </summary>
        public bool IsFrequency_ELF(string freq)
        {
            float freqValue = ParseFloat(freq);
            if (IsFrequency_ELF(freqValue))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reads one option from the head's STH0 status. The large bottom tracker has no flag of
        /// its own and is taken as enabled only when pdepth_export_depth equals exactly 9999f. An
        /// unlisted option returns false.
        /// </summary>
        public bool IsOptionEnabled(int numHead, enumStatusSTH0_Option_select option)
        {
            bool enabled = false;

            TelvoLor.Objects.Sonar sonar = (numHead == 2) ? Sonar2 : Sonar1;

            StatusSTH0 status = GetHeadStatus(numHead);

            switch (option)
            {
                case enumStatusSTH0_Option_select.select_optDepthRating:
                    enabled = status.optDepthRating;
                    break;
                case enumStatusSTH0_Option_select.select_optForwardLooking:
                    enabled = status.optForwardLooking;
                    break;
                case enumStatusSTH0_Option_select.select_optLargeBottomTracker:
                    enabled = (status.pdepth_export_depth == 9999f);
                    break;
                case enumStatusSTH0_Option_select.select_optLowFrequency:
                    enabled = status.optLowFrequency;
                    break;
                case enumStatusSTH0_Option_select.select_optTruePix:
                    enabled = status.optTruePix;
                    break;
                case enumStatusSTH0_Option_select.select_optUltraHighResolution:
                    enabled = status.optUltraHighResolution;
                    break;
                case enumStatusSTH0_Option_select.select_optWaterColumn:
                    enabled = status.optWaterColumn;
                    break;
            }
            return enabled;
        }



        /// <summary>
        /// Precedence: when UHR is available the result is the UHR frequency; otherwise
        /// expanded-range capability gives the expanded maximum; otherwise 2020 heads get their own
        /// maximum and other models the general one. Unlike the minimum, the device-reported
        /// maximum is not applied here.
        /// </summary>
        public float MaxValue_FrequencyKHz(int numHead)
        {
            float maxFreq = 0;

            if (IsAvailable_UHR(numHead))
            {
                maxFreq = Globals.Frequency_UHR;
            }
            else
            {
                if (IsCapable_ExpandedRange(numHead))
                {
                    maxFreq = Globals.FreqKHzMax_ExpandedRange;
                }
                else
                {
                    TelvoLor.Objects.Sonar sonar = (numHead == 2) ? Sonar2 : Sonar1;

                    TelvoLor.Objects.enumSonarModel sonarModel = sonar.GetModel();

                    if (sonarModel == enumSonarModel.SonarModel2020)
                    {
                        maxFreq = Globals.FreqKHzMax_2020;
                    }
                    else
                    {
                        maxFreq = Globals.FreqKHzMax;
                    }
                }
            }
            return maxFreq;
        }

        public int MaxValue_PulseLength(int numHead)
        {
            return 0;
        }

        /// <summary>
        /// Chooses a floor by capability (the ELF lower edge, the expanded-range minimum, or the
        /// general minimum), then raises it to the device-reported minimum when that is higher. A
        /// reported 0 does not raise a positive floor. For example, a floor of 50 and a reported 70
        /// give 70.
        /// </summary>
        public float MinValue_FrequencyKHz(int numHead)
        {
            float freqMin = GetMinFrequencyLimit(numHead);
            float minFreq = 0;

            if (IsAvailable_ELF(numHead))
            {
                minFreq = Globals.FreqKHzMin_LowFreqOptionLo;
            }
            else
            {
                if (IsCapable_ExpandedRange(numHead))
                {
                    minFreq = Globals.FreqKHzMin_ExpandedRange;
                }
                else
                {
                    minFreq = Globals.FreqKHzMin;
                }
            }
            if (minFreq < freqMin)
            {
                minFreq = freqMin;
            }
            return minFreq;
        }

        /// <summary>
        /// True for 2020 and extended-range models. Throws for head numbers other than 1 and 2,
        /// unlike the helpers that default to head 1.
        /// </summary>
        public bool PitchStabilizeModeAvailable(int numHead)
        {
            TelvoLor.Objects.enumSonarModel sonarModel;

            switch (numHead)
            {
                case 1:
                    sonarModel = Sonar1.GetModel();
                    break;
                case 2:
                    sonarModel = Sonar2.GetModel();
                    break;
                default:
                    throw (new Exception("bad head number in Settings.PitchStabilizeModeAvailable()"));
            }

            switch ((int)sonarModel)
            {
                case (int)enumSonarModel.SonarModel2020:
                case (int)enumSonarModel.Sonar180KHz_ExtendedRange:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// The step is 2% of head 1's current range; for example, a range of 50 gives a step of 1.
        /// </summary>
        private double ControlValueStepDelta_GateMax(TelvoLor.Objects.SonarControlBase<double> sonarControl)
        {
            double stepDelta = _Sonar1.Range.Value * .02;
            return stepDelta;
        }

        /// <summary>
        /// The same 2% of head 1's range as the GateMax step, so both gates move in equal
        /// increments.
        /// </summary>
        private double ControlValueStepDelta_GateMin(TelvoLor.Objects.SonarControlBase<double> sonarControl)
        {
            double stepDelta = _Sonar1.Range.Value * .02;
            return stepDelta;
        }

        /// <summary>
        /// Max delegate shared by both heads' GateMin and GateMax controls. The limit is taken from
        /// the GateMin default and multiplied by fMeters2Feet when the display is in feet; for
        /// example, a default of 100 with a factor of about 3.28 gives about 328.
        /// </summary>
        public double ControlValueMax_Gates()
        {
            double result;
            result = TelvoLor.Objects.Globals.SonarControlDefaultMax_GateMin;
            if (this.DisplaySettings.Units == enumDisplayUnits.units_feet)
            {
                result *= Globals.fMeters2Feet;
            }
            return result;
        }
        /// <summary>
        /// The minimum counterpart, taken from the GateMin default minimum and scaled by the same
        /// unit rule.
        /// </summary>
        public double ControlValueMin_Gates()
        {
            double result;
            result = TelvoLor.Objects.Globals.SonarControlDefaultMin_GateMin;
            if (this.DisplaySettings.Units == enumDisplayUnits.units_feet)
            {
                result *= Globals.fMeters2Feet;
            }
            return result;
        }
        /// <summary>
        /// The upper pulse length depends on head 1's model, and an unlisted model throws. It is
        /// used as the Sonar1.PulseLength max delegate and as the upper bound of
        /// GetStrings_PulseWidth.
        /// </summary>
        public int ControlValueMax_PulseLength()
        {
            switch ((int)this.Sonar1.GetModel())
            {
                case (int)enumSonarModel.SonarModelUnknown:
                case (int)enumSonarModel.SonarModel2020:
                case (int)enumSonarModel.SonarModel2022_2024:
                    return 1115;
                case (int)enumSonarModel.Sonar180KHz_ExtendedRange:
                    return 2000;
                default:
                    // ugly exception handling ...
                    throw (new Exception("unhandled sonar model in Settings.ControlValueMax_PulseLength()"));
            }
        }

        /// <summary>
        /// Returns the ELF minimum only when head 1 has ELF available and ELF is in use: in single
        /// mode, head 1's frequency is in the ELF range; in multi-mode, the active low-frequency
        /// settings are selected. Otherwise it returns the default minimum. The lock covers the
        /// reads of head 1's frequency and the multi-mode flags.
        /// </summary>
        public int ControlValueMin_PulseLength()
        {

            if (IsAvailable_ELF(1))
            {
                lock (lock_Sonar1_Settings)
                {
                    if ((MultiModeSettings.EnableMultiMode == false && IsFrequency_ELF(Sonar1.Frequency)) ||
                        (MultiModeSettings.EnableMultiMode == true && MultiModeSettings.IsActiveLowFreqSettings))
                    {
                        return Globals.PulseLengthMin_ELF;
                    }
                }
            }
            return Globals.SonarControlDefaultMin_PulseLength;
        }


        /// <summary>
        /// Expects a non-empty array in ascending order. Rounding up returns the first entry
        /// strictly greater than the value, or the last entry if there is none; rounding down scans
        /// from the end for the first entry strictly less than the value, or returns the first
        /// entry. With the pulse table, 100 rounds up to 113 and down to 94, and 113 rounds up to
        /// 135, so a value that matches an entry moves to its neighbour.
        /// </summary>
        private int FindClosestIntArrayValue(int value, int[] valueArray, bool bRoundUp)
        {
            if (valueArray == null)
            {
                throw (new Exception("bad valueArray in Settings.FindClosestIntArrayValue"));
            }
            if (bRoundUp)
            {
                for (int i = Math.Min(0, valueArray.Length - 1); i < valueArray.Length - 1; i++)
                {
                    if (valueArray[i] > value)
                    {
                        return valueArray[i];
                    }
                }
                return valueArray[valueArray.Length - 1];
            }
            else
            {
                for (int i = Math.Max(0, valueArray.Length - 1); i > 0; i--)
                {
                    if (valueArray[i] < value)
                    {
                        return valueArray[i];
                    }
                }
                return valueArray[0];
            }
        }
        /// <summary>
        /// Returns a positive step size for the pulse-length control, reading keyboard and mouse
        /// state at the time of the call. Shift with a mouse button held returns the distance to
        /// the next table entry in that direction, up for the right button and down for the left.
        /// Otherwise the step is the distance to the neighbouring multiple of the default step.
        /// </summary>
        private int ControlValueStepDelta_PulseLength(TelvoLor.Objects.SonarControlBase<int> sonarControl)
        {
            bool shiftKeyPressed = ((Control.ModifierKeys & Keys.Shift) == Keys.Shift);
            bool mouseLeftPressed = ((Control.MouseButtons & MouseButtons.Left) == MouseButtons.Left);  // when control is changed via mouse scroll
            bool mouseRightPressed = ((Control.MouseButtons & MouseButtons.Right) == MouseButtons.Right);  // when control is changed via mouse scroll
            int currentValue = sonarControl.Value;
            int snappedValue = 0;

            if (shiftKeyPressed)
            {
                if (mouseLeftPressed || mouseRightPressed)
                {
                    // jump to next Pliv value
                    snappedValue = this.FindClosestIntArrayValue(currentValue, ValueArray_PulseLength, mouseRightPressed);
                    // Example: at 100, the right button snaps to 113 and returns 13; the left
                    // button snaps to 94 and returns 6.
                    if (mouseRightPressed)	// round up
                    {
                        return snappedValue - currentValue;
                    }
                    else
                    {
                        return currentValue - snappedValue;
                    }
                }
            }
            // round to next 100 using mod function, then use step delta to round to nearest 100
            int mod = currentValue % Globals.SonarControlDefaultStep_PulseLength;
            // Example with a step of 100: at 250 the remainder is 50, so the right button returns
            // the 50 up to 300, and otherwise the 50 down to 200 is returned. At 300 a full step
            // of 100 is returned.
            if (mod == 0)
            {
                return Globals.SonarControlDefaultStep_PulseLength;
            }
            else
            {
                if (mouseRightPressed)
                {
                    return Globals.SonarControlDefaultStep_PulseLength - mod;
                }
                else
                {
                    return mod;
                }
            }
        }

        /// <summary>
        /// Clamps without regard to head or model. A UHR frequency passes unchanged; other values
        /// are clamped between the ELF lower edge and the expanded-range maximum. A value in the
        /// gap between the ELF upper edge and the expanded-range minimum snaps to the nearer edge,
        /// and the exact midpoint goes down. For example, with edges 100 and 150 the midpoint is
        /// 125, so 130 becomes 150 and 125 becomes 100.
        /// </summary>
        public float BracketAllowableFrequency(float fFrequency)
        {
            bool bIsUHR = Sonar.FrequencyIsUHR(fFrequency);
            if (bIsUHR)
            {
                return fFrequency;
            }
            float freqMin = Globals.FreqKHzMin_LowFreqOptionLo;
            float freqMax = Globals.FreqKHzMax_ExpandedRange;

            if (fFrequency < freqMin)
            {
                fFrequency = freqMin;
            }
            if (fFrequency > freqMax)
            {
                fFrequency = freqMax;
            }
            if (fFrequency > Globals.FreqKHzMin_LowFreqOptionHi && fFrequency < Globals.FreqKHzMin_ExpandedRange)
            {
                if (fFrequency > (Globals.FreqKHzMin_LowFreqOptionHi + Globals.FreqKHzMin_ExpandedRange) / 2)
                {
                    fFrequency = Globals.FreqKHzMin_ExpandedRange;
                }
                else
                {
                    fFrequency = Globals.FreqKHzMin_LowFreqOptionHi;
                }
            }
            if (fFrequency < Globals.Frequency_UHR && fFrequency > Globals.FreqKHzMax_ExpandedRange)
            {
                fFrequency = Globals.FreqKHzMax_ExpandedRange;
            }
            return fFrequency;
        }
        /// <summary>
        /// Fits the coverage so that both sector edges, rotate ± coverage/2, stay within the edge
        /// limits, then clamps it to min and max. The limits are read straight from Globals and
        /// ignore the model, so the 2020 maximum is not applied. For example, with edges −60 and 60
        /// and a rotate of 20, a coverage of 120 puts the right edge at 80, so the coverage becomes
        /// 2 × (60 − 20) = 80.
        /// </summary>
        public float BracketAllowableSectorCoverage(float sectorcoverage, string strSectorRotate, bool bUHRModeIsOn)
        {
            float min, max, edgeMin, edgeMax;
            if (!bUHRModeIsOn)
            {
                min = Globals.SectorCoverageMin;
                max = Globals.SectorCoverageMax;
                edgeMax = Globals.SectorEdgeMax;
                edgeMin = Globals.SectorEdgeMin;
            }
            else
            {
                min = Globals.SectorCoverageMin_UHR;
                max = Globals.SectorCoverageMax_UHR;
                edgeMax = Globals.SectorEdgeMax_UHR;
                edgeMin = Globals.SectorEdgeMin_UHR;
            }

            float rotate = ParseFloat(strSectorRotate);
            if (sectorcoverage / 2 + rotate < edgeMin)
                sectorcoverage = (edgeMin - rotate) * 2;

            if (sectorcoverage / 2 + rotate > edgeMax)
                sectorcoverage = (edgeMax - rotate) * 2;

            if (-sectorcoverage / 2 + rotate < edgeMin)
                sectorcoverage = -(edgeMin - rotate) * 2;

            if (-sectorcoverage / 2 + rotate > edgeMax)
                sectorcoverage = -(edgeMax - rotate) * 2;

            if (sectorcoverage < min)
            {
                sectorcoverage = min;
            }
            if (sectorcoverage > max)
            {
                sectorcoverage = max;
            }
            return sectorcoverage;
        }

        /// <summary>
        /// Method also handles increasing the sector coverage to fit to the members, 
        /// but you can enforce a "hard-fit" on rotation and coverage by linking 
        /// BracketAllowableSectorRotate because order does not matter now.
        /// </summary>
        /// <param name="strSectorCoverage"></param>
        /// <param name="bUHRModeIsOn"></param>
        /// <returns></returns>
        public string BracketAllowableSectorCoverage(string strSectorCoverage, bool bUHRModeIsOn)
        {
            // Brackets with the rotate fixed at "0", so only a centred sector is checked, and
            // formats the result with en-US rules so it parses back through ParseFloat.
            float fSectorCoverage = ParseFloat(strSectorCoverage);
            string strSectorRotate = "0";
            fSectorCoverage = BracketAllowableSectorCoverage(fSectorCoverage, strSectorRotate, bUHRModeIsOn);
            return fSectorCoverage.ToString(_nfi_en);
        }
        /// <summary>
        /// Parses the rotate, brackets it against the coverage string, and formats the result with
        /// en-US rules, matching how the settings strings are stored.
        /// </summary>
        public string BracketAllowableSectorRotate(string strSectorRotate, string strSectorCoverage, bool bUHRModeIsOn)
        {
            float fSectorRotate = ParseFloat(strSectorRotate);
            fSectorRotate = BracketAllowableSectorRotate(fSectorRotate, strSectorCoverage, bUHRModeIsOn);
            return fSectorRotate.ToString(_nfi_en);
        }
        /// <summary>
        /// Moves the rotation so the sector edges stay within the limits for the given coverage,
        /// then clamps the rotation itself. For example, with edges −60 and 60 and a coverage of
        /// 120, a rotate of 20 puts the right edge at 80 and is pulled back to 60 − 60 = 0.
        /// </summary>
        public float BracketAllowableSectorRotate(float sectorrotate, string strSectorCoverage, bool bUHRModeIsOn)
        {
            float min, max, edgeMin, edgeMax;

            if (!bUHRModeIsOn)
            {
                min = Globals.SectorRotateMin;
                max = Globals.SectorRotateMax;
                edgeMax = Globals.SectorEdgeMax;
                edgeMin = Globals.SectorEdgeMin;
            }
            else
            {
                min = Globals.SectorRotateMin_UHR;
                max = Globals.SectorRotateMax_UHR;
                edgeMax = Globals.SectorEdgeMax_UHR;
                edgeMin = Globals.SectorEdgeMin_UHR;
            }
			
            float sectorCoverage = ParseFloat(strSectorCoverage);

            if (sectorCoverage / 2 + sectorrotate < edgeMin)
                sectorrotate = edgeMin - sectorCoverage / 2;

            if (sectorCoverage / 2 + sectorrotate > edgeMax)
                sectorrotate = edgeMax - sectorCoverage / 2;

            if (-sectorCoverage / 2 + sectorrotate < edgeMin)
                sectorrotate = edgeMin + sectorCoverage / 2;

            if (-sectorCoverage / 2 + sectorrotate > edgeMax)
                sectorrotate = edgeMax + sectorCoverage / 2;

            if (sectorrotate < min)
            {
                sectorrotate = min;
            }
            if (sectorrotate > max)
            {
                sectorrotate = max;
            }
            return sectorrotate;
        }
        /// <summary>
        /// Clamps to the absorption limits in Globals; it is static and needs no Settings instance.
        /// </summary>
        public static float BracketAbsorption(float value)
        {
            if (value > Globals.AbsorptionMax)
            {
                value = Globals.AbsorptionMax;
            }
            if (value < Globals.AbsorptionMin)
            {
                value = Globals.AbsorptionMin;
            }

            return value;
        }
        /// <summary>
        /// Clamps to the head's minimum and maximum, then handles the gaps between ranges. With ELF
        /// available, the gap between the ELF and expanded ranges snaps to the nearer edge, as in
        /// BracketAllowableFrequency. Otherwise, with UHR available, the clamp allowed values up to
        /// the UHR frequency, so values above the head's normal maximum but below the UHR frequency
        /// drop to that normal maximum. The UHR frequency itself is kept.
        /// </summary>
        public float BracketFrequency(float fFrequency, int numHead)
        {
            float freqMin = MinValue_FrequencyKHz(numHead);
            float freqMax = MaxValue_FrequencyKHz(numHead);

            if (fFrequency < freqMin)
            {
                fFrequency = freqMin;
            }
            if (fFrequency > freqMax)
            {
                fFrequency = freqMax;
            }
            if (IsAvailable_ELF(numHead))
            {
                if (fFrequency > Globals.FreqKHzMin_LowFreqOptionHi && fFrequency < Globals.FreqKHzMin_ExpandedRange)
                {
                    if (fFrequency > (Globals.FreqKHzMin_LowFreqOptionHi + Globals.FreqKHzMin_ExpandedRange) / 2)
                    {
                        fFrequency = Globals.FreqKHzMin_ExpandedRange;
                    }
                    else
                    {
                        fFrequency = Globals.FreqKHzMin_LowFreqOptionHi;
                    }
                }
            }
            else
            {
                if (IsAvailable_UHR(numHead))
                {
                    if (IsCapable_ExpandedRange(numHead))
                    {
                        if (fFrequency < Globals.Frequency_UHR && fFrequency > Globals.FreqKHzMax_ExpandedRange)
                        {
                            fFrequency = Globals.FreqKHzMax_ExpandedRange;
                        }
                    }
                    else
                    {
                        TelvoLor.Objects.Sonar sonar = (numHead == 2) ? Sonar2 : Sonar1;

                        TelvoLor.Objects.enumSonarModel sonarModel = sonar.GetModel();

                        if (sonarModel == enumSonarModel.SonarModel2020)
                        {
                            if (fFrequency < Globals.Frequency_UHR && fFrequency > Globals.FreqKHzMax_2020)
                            {
                                fFrequency = Globals.FreqKHzMax_2020;
                            }
                        }
                        else
                        {
                            if (fFrequency < Globals.Frequency_UHR && fFrequency > Globals.FreqKHzMax)
                            {
                                fFrequency = Globals.FreqKHzMax;
                            }
                        }
                    }
                }
            }
            return fFrequency;
        }
        /// <summary>
        /// Takes a bare numeric string and returns en-US text. A " UHR" suffix is not stripped
        /// here, so such text parses as 0 and is raised to the head's minimum; IsInvalid_Frequency
        /// strips the suffix before bracketing.
        /// </summary>
        public string BracketFrequency(string strFrequency, int HeadNum)
        {
            float fFrequency = ParseFloat(strFrequency);
            fFrequency = BracketFrequency(fFrequency, HeadNum);
            return fFrequency.ToString(_nfi_en);
        }

        /// <summary>
        /// Applies only a lower bound. Unparsable text becomes 0 and is raised to MinRangeMin when
        /// that is above 0.
        /// </summary>
        public string BracketMinRange(string strMinRange)
        {
            float fMinRange = ParseFloat(strMinRange);
            if (fMinRange < Globals.MinRangeMin)
            {
                fMinRange = Globals.MinRangeMin;
            }
            return fMinRange.ToString(_nfi_en);
        }

        /// <summary>
        /// Rewrites the head's values in place under that head's lock, clamped and reformatted with
        /// en-US rules. Order matters: the frequency goes first because the vertical steering
        /// limits depend on it, and the coverage is fitted before the rotate so the rotate fits the
        /// clamped coverage. Head tilt and ping rate use Globals limits; the z offset is only
        /// re-parsed and re-formatted.
        /// </summary>
        public void BracketPropertyValues(TelvoLor.Objects.Sonar sonar)
        {
            // GetHeadNum picks the lock, so this method locks the same object that
            // CreateBinaryCommand uses for that head.
            object lock_heads_settings = (sonar.GetHeadNum() == 2) ? lock_Sonar2_Settings : lock_Sonar1_Settings;
            lock (lock_heads_settings)
            {
                float dHeadTilt = ParseFloat(sonar.SonarHeadTilt);
                float dPingRateLimit = ParseFloat(sonar.SetPingRateLimit);
                float dProjectorZOffset = ParseFloat(sonar.ProjectorZOffset);

                if (dHeadTilt < Globals.HeadTiltMin)
                {
                    dHeadTilt = Globals.HeadTiltMin;
                }
                if (dHeadTilt > Globals.HeadTiltMax)
                {
                    dHeadTilt = Globals.HeadTiltMax;
                }
                if (dPingRateLimit < Globals.PingRateHzMin)
                {
                    dPingRateLimit = Globals.PingRateHzMin;
                }
                if (dPingRateLimit > Globals.PingRateHzMax)
                {
                    dPingRateLimit = Globals.PingRateHzMax;
                }
                sonar.Frequency = BracketFrequency(sonar.Frequency, sonar.GetHeadNum());
                sonar.SonarHeadTilt = dHeadTilt.ToString(_nfi_en);
                sonar.SectorCoverage = BracketSectorCoverage(sonar.SectorCoverage, sonar.SectorRotate, sonar.UHRModeIsOn, sonar.GetModel());
                // The rotate is bracketed against the coverage written on the line above, not the
                // value it had before.
                sonar.SectorRotate = BracketSectorRotate(sonar.SectorRotate, sonar.SectorCoverage, sonar.UHRModeIsOn);
                sonar.SetPingRateLimit = dPingRateLimit.ToString(_nfi_en);
                sonar.ProjectorZOffset = dProjectorZOffset.ToString(_nfi_en);
                sonar.MinRange = BracketMinRange(sonar.MinRange);
                sonar.VerticalBeamwidthIdx = BracketVerticalBeamwidth(sonar.VerticalBeamwidthIdx);
                // The steering clamp uses the frequency bracketed at the top of this block.
                float freqKHz = ParseFloat(sonar.Frequency);
                sonar.VerticalSteeringAngleDegrees = BracketVerticalSteering(sonar.VerticalSteeringAngleDegrees, freqKHz);
            }
        }

        /// <summary>
        /// Slot variant: brackets one slot's frequency, coverage and rotate, writes them back into
        /// mmSettings, and clamps the head's single vertical steering angle for that slot's
        /// frequency. Over a loop of slots the angle ends up within the range of the last slot
        /// processed.
        /// </summary>
        public void BracketPropertyValues(Sonar sonar, MatrixSettings mmSettings, int slot)
        {
            object lock_heads_settings = (sonar.GetHeadNum() == 2) ? lock_Sonar2_Settings : lock_Sonar1_Settings;
            lock (lock_heads_settings)
            {
                string sFrequency = BracketFrequency(mmSettings.GetFrequencySetting(slot), sonar.GetHeadNum());
                string sSectorCoverage = mmSettings.GetSectorCoverageSetting(slot);
                string sSectorRotate = mmSettings.GetSectorRotateSetting(slot);
                string sBracketSectorCoverage = BracketSectorCoverage(sSectorCoverage, sSectorRotate, sonar.UHRModeIsOn, sonar.GetModel());
                string sBracketSectorRotate = BracketSectorRotate(sSectorRotate, sBracketSectorCoverage, sonar.UHRModeIsOn);

                mmSettings.SetFrequencySetting(slot, sFrequency);
                mmSettings.SetSectorCoverageSetting(slot, sBracketSectorCoverage);
                mmSettings.SetSectorRotateSetting(slot, sBracketSectorRotate);

                float dFrequency = ParseFloat(sFrequency);
                sonar.VerticalSteeringAngleDegrees = BracketVerticalSteering(sonar.VerticalSteeringAngleDegrees, dFrequency);
            }
        }

        /// <summary>
        /// Uses a rotate of "0"; BracketPropertyValues calls the four-argument overload with the
        /// real rotate.
        /// </summary>
        public string BracketSectorCoverage(string strSectorCoverage, bool bUHRModeIsOn, TelvoLor.Objects.enumSonarModel model)
        {
            float fSectorCoverage = ParseFloat(strSectorCoverage);
            string strSectorRotate = "0";
            fSectorCoverage = BracketSectorCoverage(fSectorCoverage, strSectorRotate, bUHRModeIsOn, model);
            return fSectorCoverage.ToString(_nfi_en);
        }

        public string BracketSectorCoverage(string strSectorCoverage, string strSectorRotate, bool bUHRModeIsOn, TelvoLor.Objects.enumSonarModel model)
        {
            float fSectorCoverage = ParseFloat(strSectorCoverage);
            fSectorCoverage = BracketSectorCoverage(fSectorCoverage, strSectorRotate, bUHRModeIsOn, model);
            return fSectorCoverage.ToString(_nfi_en);
        }

        /// <summary>
        /// Same edge fitting as BracketAllowableSectorCoverage, but the limits come from the Get*
        /// helpers, so 2020 heads without the wider-sector flag get their smaller maximum. The
        /// left-edge rule in action: with edges −60 and 60, a rotate of −20 and a coverage of 120
        /// put the left edge at −80, so the coverage becomes −(−60 − (−20)) × 2 = 80.
        /// </summary>
        public float BracketSectorCoverage(float sectorcoverage, string strSectorRotate, bool bUHRModeIsOn, TelvoLor.Objects.enumSonarModel model)
        {
            float min = GetSectorCoverageMin(bUHRModeIsOn);
            float max = GetSectorCoverageMax(bUHRModeIsOn, model);
            float edgeMin = GetSectorEdgeMin(bUHRModeIsOn);
            float edgeMax = GetSectorEdgeMax(bUHRModeIsOn);

            float rotate = ParseFloat(strSectorRotate);
            if (sectorcoverage / 2 + rotate < edgeMin)
                sectorcoverage = (edgeMin - rotate) * 2;
            if (sectorcoverage / 2 + rotate > edgeMax)
                sectorcoverage = (edgeMax - rotate) * 2;
            if (-sectorcoverage / 2 + rotate < edgeMin)
                sectorcoverage = -(edgeMin - rotate) * 2;
            if (-sectorcoverage / 2 + rotate > edgeMax)
                sectorcoverage = -(edgeMax - rotate) * 2;

            if (sectorcoverage < min)
            {
                sectorcoverage = min;
            }
            if (sectorcoverage > max)
            {
                sectorcoverage = max;
            }
            return sectorcoverage;
        }

        /// <summary>
        /// Parses, brackets and formats with en-US rules, like BracketAllowableSectorRotate but
        /// through the Get* limit helpers.
        /// </summary>
        public string BracketSectorRotate(string strSectorRotate, string strSectorCoverage, bool bUHRModeIsOn)
        {
            float fSectorRotate = ParseFloat(strSectorRotate);
            fSectorRotate = BracketSectorRotate(fSectorRotate, strSectorCoverage, bUHRModeIsOn);
            return fSectorRotate.ToString(_nfi_en);
        }
        /// <summary>
        /// Left-edge example: with edges −60 and 60 and a coverage of 120, a rotate of −20 puts the
        /// left edge at −80, so the rotate becomes −60 + 60 = 0; the final min/max clamp then
        /// applies to the rotate alone.
        /// </summary>
        public float BracketSectorRotate(float sectorrotate, string strSectorCoverage, bool bUHRModeIsOn)
        {
                float min = GetSectorRotateMin(bUHRModeIsOn);
                float max = GetSectorRotateMax(bUHRModeIsOn);
                float edgeMin = GetSectorEdgeMin(bUHRModeIsOn);
                float edgeMax = GetSectorEdgeMax(bUHRModeIsOn);

                float sectorCoverage = ParseFloat(strSectorCoverage);

                if (sectorCoverage / 2 + sectorrotate < edgeMin)
                    sectorrotate = edgeMin - sectorCoverage / 2;
                if (sectorCoverage / 2 + sectorrotate > edgeMax)
                    sectorrotate = edgeMax - sectorCoverage / 2;
                if (-sectorCoverage / 2 + sectorrotate < edgeMin)
                    sectorrotate = edgeMin + sectorCoverage / 2;
                if (-sectorCoverage / 2 + sectorrotate > edgeMax)
                    sectorrotate = edgeMax + sectorCoverage / 2;

                if (sectorrotate < min)
                {
                    sectorrotate = min;
                }
                if (sectorrotate > max)
                {
                    sectorrotate = max;
                }
                return sectorrotate;
            }
        /// <summary>
        /// The limits are in metres. A value in feet is converted to metres, clamped, converted
        /// back, and then rounded to three decimals to trim the float tail the two conversions
        /// leave; a value in metres is only clamped and rounded.
        /// </summary>
        public static float BracketSoundVelocity(float value, enumDisplayUnits units)
        {
            if (units == enumDisplayUnits.units_feet)
            {
                value *= Globals.fFeet2Meters;
            }

            if (value > Globals.SoundVelocityMax)
            {
                value = Globals.SoundVelocityMax;
            }
            if (value < Globals.SoundVelocityMin)
            {
                value = Globals.SoundVelocityMin;
            }

            if (units == enumDisplayUnits.units_feet)
            {
                value *= Globals.fMeters2Feet;
            }
            // smarter rounding
            value = (float)Math.Round(value, 3);
            return value;
        }

        /// <summary>
        /// Clamps to the spreading limits in Globals; static like the other value brackets.
        /// </summary>
        public static float BracketSpreading(float value)
        {
            if (value > Globals.SpreadingMax)
            {
                value = Globals.SpreadingMax;
            }
            if (value < Globals.SpreadingMin)
            {
                value = Globals.SpreadingMin;
            }

            return value;
        }
        /// <summary>
        /// Clamps an index, not an angle; CreateBinaryCommand turns the index into the value it
        /// sends for vertical beamwidth.
        /// </summary>
        public static int BracketVerticalBeamwidth(int idx)
        {
            if (idx < Globals.VerticalBeamwidthIdx_Min)
            {
                idx = Globals.VerticalBeamwidthIdx_Min;
            }
            if (idx > Globals.VerticalBeamwidthIdx_Max)
            {
                idx = Globals.VerticalBeamwidthIdx_Max;
            }
            return idx;
        }
        /// <summary>
        /// The limits depend on the frequency in kHz, so a steering angle valid at one frequency
        /// may be moved when the frequency changes; BracketPropertyValues and the
        /// VerticalSteeringAngle command clamp it again each time.
        /// </summary>
        public static float BracketVerticalSteering(float fAngle, float fFreqKHz)
        {
            // this is what BinaryCommand clamps to with verticalSteeringAngle_mutator()
            float vsaMin = TelvoLor.Objects.BinaryCommand.VerticalSteeringAngleMin(fFreqKHz);
            float vsaMax = TelvoLor.Objects.BinaryCommand.VerticalSteeringAngleMax(fFreqKHz);
            if (fAngle < vsaMin)
            {
                fAngle = vsaMin;
            }
            if (fAngle > vsaMax)
            {
                fAngle = vsaMax;
            }
            return fAngle;
        }
        /// <summary>
        /// UHR mode overrides the model. Otherwise 2020 heads get the 2020 maximum unless
        /// Globals.SectorWidth160for2020Enabled is set, and every other model gets the general
        /// maximum.
        /// </summary>
        public float GetSectorCoverageMax(bool bUHRModeIsOn, TelvoLor.Objects.enumSonarModel model)
        {
            float value = 0;
            if (!bUHRModeIsOn)
            {
                if (model == enumSonarModel.SonarModel2020 && !TelvoLor.Objects.Globals.SectorWidth160for2020Enabled)
                {
                    value = Globals.SectorCoverageMax_2020;
                }
                else
                {
                    value = Globals.SectorCoverageMax;
                }
            }
            else
            {
                value = Globals.SectorCoverageMax_UHR;
            }
            return value;
        }
        /// <summary>
        /// This getter and the three edge and rotate getters below pick the UHR or the normal limit
        /// from Globals; the Bracket and GetStrings methods read their limits through them.
        /// </summary>
        public float GetSectorCoverageMin(bool bUHRModeIsOn)
        {
            float value = 0;
            if (!bUHRModeIsOn)
            {
                value = Globals.SectorCoverageMin;
            }
            else
            {
                value = Globals.SectorCoverageMin_UHR;
            }
            return value;
        }
        public float GetSectorEdgeMax(bool bUHRModeIsOn)
        {
            float value = 0;
            if (!bUHRModeIsOn)
            {
                value = Globals.SectorEdgeMax;
            }
            else
            {
                value = Globals.SectorEdgeMax_UHR;
            }
            return value;
        }
        public float GetSectorEdgeMin(bool bUHRModeIsOn)
        {
            float value = 0;
            if (!bUHRModeIsOn)
            {
                value = Globals.SectorEdgeMin;
            }
            else
            {
                value = Globals.SectorEdgeMin_UHR;
            }
            return value;
        }
        public float GetSectorRotateMax(bool bUHRModeIsOn)
        {
            float value = 0;
            if (!bUHRModeIsOn)
            {
                value = Globals.SectorRotateMax;
            }
            else
            {
                value = Globals.SectorRotateMax_UHR;
            }
            return value;
        }
        public float GetSectorRotateMin(bool bUHRModeIsOn)
        {
            float value = 0;
            if (!bUHRModeIsOn)
            {
                value = Globals.SectorRotateMin;
            }
            else
            {
                value = Globals.SectorRotateMin_UHR;
            }
            return value;
        }
        /// <summary>
        /// A frequency is invalid when bracketing would change it. The " UHR" suffix is stripped
        /// first so a UHR entry compares by its number; the comparison is an exact float
        /// comparison.
        /// </summary>
        public bool IsInvalid_Frequency(string strFrequency, int HeadNum)
        {
            float before = parseFrequency_UHR(strFrequency);
            float after = BracketFrequency(before, HeadNum);
            return before != after;
        }


        /// <summary>
        /// Uses head 2's model for numHead 2 and head 1's otherwise. It compares floats exactly, so
        /// a coverage that bracketing does not move counts as valid.
        /// </summary>
        public bool IsInvalid_SectorCoverage(string strSectorCoverage, bool bUHRModeIsOn, int numHead)
        {
            TelvoLor.Objects.enumSonarModel model = numHead == 2 ? Sonar2.GetModel() : Sonar1.GetModel();
            float before = ParseFloat(strSectorCoverage);
            float after = this.BracketSectorCoverage(before, "0", bUHRModeIsOn, model);  // use 0 as sector rotate to avoid shifting.
            return before != after;
        }

        /// <summary>
        /// Valid only when bracketing against the given coverage leaves the rotate unchanged.
        /// </summary>
        public bool IsInvalid_SectorRotate(string strSectorRotate, string strSectorCoverage, bool bUHRModeIsOn)
        {
            float before = ParseFloat(strSectorRotate);
            float after = this.BracketSectorRotate(before, strSectorCoverage, bUHRModeIsOn);
            return before != after;
        }

        /// <summary>
        /// Parses with en-US rules and Float style regardless of the user's locale, matching how
        /// the settings strings are written. It returns 0 when parsing fails, for example for
        /// "1,5", an empty string, "400 UHR" or null.
        /// </summary>
        public float ParseFloat(string strFloat)
        {
            float f = 0;
            float.TryParse(strFloat, _ns_en_float, _nfi_en, out f);
            return f;
        }
        /// <summary>
        /// Strips " UHR" before parsing with en-US rules. A null string throws on Replace, unlike
        /// ParseFloat.
        /// </summary>
        public float parseFrequency_UHR(string strFreq)
        {
            float freq = 0;
            strFreq = strFreq.Replace(" UHR", "");
            float.TryParse(strFreq, _ns_en_float, _nfi_en, out freq);
            return freq;
        }
        /// <summary>
        /// Uses current-culture integer parsing and widens the result to float; a failed parse
        /// gives 0.
        /// </summary>
        public float ParseInt(string strInt)
        {
            int i = 0;
            int.TryParse(strInt, out i);
            return i;
        }
        /// <summary>
        /// Formats with the current culture for display, and appends " UHR" only when the value
        /// equals Globals.Frequency_UHR exactly.
        /// </summary>
        public string UHR_FrequencyToString(float fFreq)
        {
            string strFreqUHR = "";
            strFreqUHR = fFreq.ToString(_nfi_cc);
            if (fFreq == Globals.Frequency_UHR)
            {
                strFreqUHR += " UHR";
            }

            return strFreqUHR;
        }

        /// <summary>
        /// Pushes addressing from NetworkSettings into discovery, then opens the receive side.
        /// Device slots 0 to 3 are Sonar1, Sim1, Sonar2 and Sim2, the same indices
        /// SendOutConfigurationCommands sends to, and each Sim reports to its head's GUI address.
        /// DAQ slots 0 to 2 belong to head index zero and slots 3 to 5 to head index one.
        /// </summary>
        public void SetupDiscoveryStuff()
        {
            // create IPAddresses for Subnet, Sonar1, Sim1, and the Subnet Mask
            uint nSubnet = TelvoLor.Objects.BinaryCommand.IPAddressToNumber(_NetworkSettings.Subnet_IP);
            uint nSonar1 = TelvoLor.Objects.BinaryCommand.IPAddressToNumber(_NetworkSettings.Sonar1_IP);
            uint nSim1 = TelvoLor.Objects.BinaryCommand.IPAddressToNumber(_NetworkSettings.Sim1_IP);

            // Each value is byte-swapped to network order through signed casts, which keep the bit
            // pattern. The mask passed on is the bitwise complement of the subnet value, ORed with
            // the Sonar1 and Sim1 addresses, and is built with IPAddress(long), which expects
            // network order.
            nSubnet = (uint)System.Net.IPAddress.HostToNetworkOrder((int)nSubnet);
            nSonar1 = (uint)System.Net.IPAddress.HostToNetworkOrder((int)nSonar1);
            nSim1 = (uint)System.Net.IPAddress.HostToNetworkOrder((int)nSim1);
            IPAddress ipSubnetMask = new IPAddress(~nSubnet | nSonar1 | nSim1);

            // set connection info and device info
            _BinaryDiscovery.SetConnectionsInfo(
                _NetworkSettings.Subnet_IP,
                _NetworkSettings.Gateway_IP,
                ipSubnetMask.ToString(),
                Properties.Settings.Default.UDP_Port_Device_Control);

            // The device info uses the public NetworkSettings property for config ID and serial,
            // and the backing field for addresses and ports; both refer to the same object.
            _BinaryDiscovery.SetDeviceInfo(0,
                NetworkSettings.Sonar1_ConfigID,
                NetworkSettings.Sonar1_SerialNumber,
                _NetworkSettings.Sonar1_IP,
                _NetworkSettings.Sonar1_Port,
                _NetworkSettings.Gui1_IP,
                _NetworkSettings.Gui1_Port);

            _BinaryDiscovery.SetDeviceInfo(1,
                NetworkSettings.Sim1_ConfigID,
                NetworkSettings.Sim1_SerialNumber,
                _NetworkSettings.Sim1_IP,
                _NetworkSettings.Sim1_Port,
                _NetworkSettings.Gui1_IP,
                _NetworkSettings.Gui1_Port);

            _BinaryDiscovery.SetDeviceInfo(2,
                NetworkSettings.Sonar2_ConfigID,
                NetworkSettings.Sonar2_SerialNumber,
                _NetworkSettings.Sonar2_IP,
                _NetworkSettings.Sonar2_Port,
                _NetworkSettings.Gui2_IP,
                _NetworkSettings.Gui2_Port);

            _BinaryDiscovery.SetDeviceInfo(3,
                NetworkSettings.Sim2_ConfigID,
                NetworkSettings.Sim2_SerialNumber,
                _NetworkSettings.Sim2_IP,
                _NetworkSettings.Sim2_Port,
                _NetworkSettings.Gui2_IP,
                _NetworkSettings.Gui2_Port);

            _BinaryDiscovery.SetDaqInfo(0, _NetworkSettings.Bathy1_IP, _NetworkSettings.Bathy1_Port, (byte)Globals.HeadIndex.Zero);
            // With the port-blocking flag on, each head's second DAQ stream goes to that head's
            // GUI address at the GUI port plus 7 (for example, 5000 becomes 5007) instead of the
            // Snippets address.
            if (TelvoLor.Objects.Globals.UsePortBlockingFix)
            {
                _BinaryDiscovery.SetDaqInfo(1, _NetworkSettings.Gui1_IP, _NetworkSettings.Gui1_Port + 7, (byte)Globals.HeadIndex.Zero); // moved to GUI
            }
            else
            {
                _BinaryDiscovery.SetDaqInfo(1, _NetworkSettings.Snippets1_IP, _NetworkSettings.Snippets1_Port, (byte)Globals.HeadIndex.Zero);
            }
            _BinaryDiscovery.SetDaqInfo(2, _NetworkSettings.WC1_IP, _NetworkSettings.WC1_Port, (byte)Globals.HeadIndex.Zero);

            _BinaryDiscovery.SetDaqInfo(3, _NetworkSettings.Bathy2_IP, _NetworkSettings.Bathy2_Port, (byte)Globals.HeadIndex.One);
            if (TelvoLor.Objects.Globals.UsePortBlockingFix)
            {
                _BinaryDiscovery.SetDaqInfo(4, _NetworkSettings.Gui2_IP, _NetworkSettings.Gui2_Port + 7, (byte)Globals.HeadIndex.One); // moved to GUI
            }
            else
            {
                _BinaryDiscovery.SetDaqInfo(4, _NetworkSettings.Snippets2_IP, _NetworkSettings.Snippets2_Port, (byte)Globals.HeadIndex.One);
            }
            _BinaryDiscovery.SetDaqInfo(5, _NetworkSettings.WC2_IP, _NetworkSettings.WC2_Port, (byte)Globals.HeadIndex.One);

            // Called after every device and DAQ slot above has been filled.
            _BinaryDiscovery.OpenConfigurationConnections_Receive();
        }
        public BinaryDiscovery GetBinaryDiscovery()
        {
            return _BinaryDiscovery;
        }

        /// <summary>
        /// Appends the engineering commands marked periodic whose destination matches, with indices
        /// from 1 to GetNumCommands inclusive. The whole scan holds lock_EngineeringSettings, so
        /// the count and the entries are read together.
        /// </summary>
        private void AddEngrCmds(BinaryCommand commands, cmdDestination destination)
        {
            int i;
            lock (lock_EngineeringSettings)
            {
                for (i = 1; i <= _EngineeringSettings.GetNumCommands(); i++)
                {
                    if (_EngineeringSettings.GetPeriodic(i)
                        && IsIntendedDestination((cmdDestination)_EngineeringSettings.GetDestination(i), destination)
                        )
                    {
                        commands.AddCmd(_EngineeringSettings.GetCommand(i), (cmdFormat)_EngineeringSettings.GetFormat(i), _EngineeringSettings.GetValue(i), commands);
                    }
                }
            }
        }

        /// <summary>
        /// Sound velocity and the custom-velocity flag use source_Both, which those cases ignore,
        /// so the head 1 and head 2 packets carry the same ocean values.
        /// </summary>
        private void AddOceanCmds(BinaryCommand commands)
        {
            commands.AppendCmds(CreateBinaryCommand(enumBinaryCommand.cmd_TxSoundVelocity, enumCommandParamSource.source_Both));
            commands.AppendCmds(CreateBinaryCommand(enumBinaryCommand.cmd_UseCustomSoundVelocity, enumCommandParamSource.source_Both));
        }

        /// <summary>
        /// Brackets the head's values in place first, then appends its commands in a fixed order.
        /// Power, pulse length and brightness, and in single mode absorption, spreading and gain,
        /// are built from head 1's values for either head. Throws unless enumSource is Head1 or
        /// Head2.
        /// </summary>
        public void AppendSonarBinaryCommands(BinaryCommand commands, enumCommandParamSource enumSource)
        {
            VerifySourceAsHead(enumSource, "wrong source in AppendSonarBinaryCommands");
            TelvoLor.Objects.Sonar sonar = (enumSource == enumCommandParamSource.source_Head2) ? Sonar2 : Sonar1;


            BracketPropertyValues(sonar);

            // The range-enable group comes first in the packet, followed by the auto and range
            // commands.
            AppendSonarRangeEnableCommands(commands, enumSource);
            commands.AppendCmds(CreateBinaryCommand(enumBinaryCommand.cmd_Auto, enumSource));
            commands.AppendCmds(CreateBinaryCommand(enumBinaryCommand.cmd_Range, enumSource));
            commands.AppendCmds(CreateBinaryCommand(enumBinaryCommand.cmd_Power, enumCommandParamSource.source_Head1));
            commands.AppendCmds(CreateBinaryCommand(enumBinaryCommand.cmd_PulseLength, enumCommandParamSource.source_Head1));
            commands.AppendCmds(CreateBinaryCommand(enumBinaryCommand.cmd_GateMin, enumSource));
            commands.AppendCmds(CreateBinaryCommand(enumBinaryCommand.cmd_GateMax, enumSource));
            commands.AppendCmds(CreateBinaryCommand(enumBinaryCommand.cmd_GateSlope, enumSource));
            commands.AppendCmds(CreateBinaryCommand(enumBinaryCommand.cmd_UseGates, enumSource));
            commands.AppendCmds(CreateBinaryCommand(enumBinaryCommand.cmd_PingRateMax, enumSource));
            commands.AppendCmds(CreateBinaryCommand(enumBinaryCommand.cmd_PingRateLimit, enumSource));
            commands.AppendCmds(CreateBinaryCommand(enumBinaryCommand.cmd_SonarHeadTilt, enumSource));
            commands.AppendCmds(CreateBinaryCommand(enumBinaryCommand.cmd_ProjectorOrientation, enumSource));
            commands.AppendCmds(CreateBinaryCommand(enumBinaryCommand.cmd_ProjectorZOffset, enumSource));
            commands.AppendCmds(CreateBinaryCommand(enumBinaryCommand.cmd_BottomSampling, enumSource));
            commands.AppendCmds(CreateBinaryCommand(enumBinaryCommand.cmd_Filter, enumSource));
            commands.AppendCmds(CreateBinaryCommand(enumBinaryCommand.cmd_UltraHighDensity, enumSource));
            commands.AppendCmds(CreateBinaryCommand(enumBinaryCommand.cmd_MissionMode_TWIX, enumSource));
            commands.AppendCmds(CreateBinaryCommand(enumBinaryCommand.cmd_MissionMode_PROJ, enumSource));
            commands.AppendCmds(CreateBinaryCommand(enumBinaryCommand.cmd_RollStabilize, enumSource));
            commands.AppendCmds(CreateBinaryCommand(enumBinaryCommand.cmd_PitchStabilize, enumSource));
            commands.AppendCmds(CreateBinaryCommand(enumBinaryCommand.cmd_DualHeadMode, enumSource));
            commands.AppendCmds(CreateBinaryCommand(enumBinaryCommand.cmd_Snippets, enumSource));
            commands.AppendCmds(CreateBinaryCommand(enumBinaryCommand.cmd_AcousticImagingHeight, enumSource));
            commands.AppendCmds(CreateBinaryCommand(enumBinaryCommand.cmd_AcousticImagingBrightness, enumCommandParamSource.source_Head1));
            commands.AppendCmds(CreateBinaryCommand(enumBinaryCommand.cmd_WaterColumnRecordMode, enumSource));
            // Single mode clears slots 1 to maxSlots−1 with a frequency of 0. Slot 0 is not
            // cleared; the unslotted commands after the loop carry the active values.
            if (this.MultiModeSettings.EnableMultiMode == false)
            {
                // clear multi slots before setting the active slot values
                for (int slot=1; slot<MultiModeSettings.maxSlots; ++slot)
                {
                    // Built directly from a slot number and a 0 frequency, without going through
                    // CreateSlottedBinaryCommand.
                    TelvoLor.Objects.BinaryCommand command = new BinaryCommand(enumBinaryCommand.cmd_Frequency, slot, 0f);
                    commands.AppendCmds(command);
                }

                commands.AppendCmds(CreateBinaryCommand(enumBinaryCommand.cmd_Absorption, enumCommandParamSource.source_Head1));
                commands.AppendCmds(CreateBinaryCommand(enumBinaryCommand.cmd_Spreading, enumCommandParamSource.source_Head1));
                commands.AppendCmds(CreateBinaryCommand(enumBinaryCommand.cmd_Gain, enumCommandParamSource.source_Head1));
                commands.AppendCmds(CreateBinaryCommand(enumBinaryCommand.cmd_Frequency, enumSource));
                commands.AppendCmds(CreateBinaryCommand(enumBinaryCommand.cmd_SectorCoverage, enumSource));
                commands.AppendCmds(CreateBinaryCommand(enumBinaryCommand.cmd_SectorRotate, enumSource));
            }
            else
            {
                // push multi mission slot values
                MatrixSettings mmSettings;
                // In multi-mode the lock covers fetching the head's matrix, copying it, bracketing
                // each slot and building its six slotted commands. Slots from NumberSlots up to
                // maxSlots−1 get a frequency of 0; for example, with 3 slots in use, slots 0 to 2
                // are sent and slots 3 onward are cleared.
                lock (lock_MultiModeSettings)
                {
                    mmSettings = this.MultiModeSettings.GetMatrixSettings(this.MultiModeSettings.MissionModeEnum, sonar.GetHeadNum());
                    mmSettings = mmSettings.Copy(); // avoid live-changes while we execute
                    for (int slot = 0; slot < mmSettings.NumberSlots; ++slot)
                    {
                        // Bracketing writes into the object that Copy() returned, which is what
                        // the slotted commands below read.
                        BracketPropertyValues(sonar, mmSettings, slot);

                        commands.AppendCmds(CreateSlottedBinaryCommand(enumBinaryCommand.cmd_Absorption, mmSettings, slot));
                        commands.AppendCmds(CreateSlottedBinaryCommand(enumBinaryCommand.cmd_Spreading, mmSettings, slot));
                        commands.AppendCmds(CreateSlottedBinaryCommand(enumBinaryCommand.cmd_Gain, mmSettings, slot));
                        commands.AppendCmds(CreateSlottedBinaryCommand(enumBinaryCommand.cmd_Frequency, mmSettings, slot));
                        commands.AppendCmds(CreateSlottedBinaryCommand(enumBinaryCommand.cmd_SectorCoverage, mmSettings, slot));
                        commands.AppendCmds(CreateSlottedBinaryCommand(enumBinaryCommand.cmd_SectorRotate, mmSettings, slot));
                    }
                    for (int slot = mmSettings.NumberSlots; slot < MultiModeSettings.maxSlots; ++slot)
                    {
                        TelvoLor.Objects.BinaryCommand command = new BinaryCommand(enumBinaryCommand.cmd_Frequency, slot, 0f);
                        commands.AppendCmds(command);
                    }
                }
            }
            // Vertical beamwidth and steering are sent only to heads with forward-looking
            // available; the commands themselves carry 0 unless a forward-looking mission mode is
            // on.
            if (IsAvailable_FLS(sonar.GetHeadNum()))
            {
                commands.AppendCmds(CreateBinaryCommand(enumBinaryCommand.cmd_VerticalBeamwidth, enumSource));
                commands.AppendCmds(CreateBinaryCommand(enumBinaryCommand.cmd_VerticalSteeringAngle, enumSource));
            }


        }

        /// <summary>
        /// 2D SAS
        /// Send Min Bin if not 0
        /// </summary>
        /// <param name="commands"></param>
        /// <param name="enumSource"></param>
        public void AppendSonarRangeEnableCommands(BinaryCommand commands, enumCommandParamSource enumSource)
        {
            // Throws for sources other than Head1 or Head2. A min range of 0, or an unparsable
            // one, turns range limiting off with a single command; otherwise the min range, a
            // fixed max of 999 and the enable are sent, in that order.
            VerifySourceAsHead(enumSource, "wrong source in AppendSonarRangeEnableCommands");
            Sonar sonar = ((enumSource == enumCommandParamSource.source_Head2) ? Sonar2 : Sonar1);
            object lock_heads_settings = (enumSource == enumCommandParamSource.source_Head2) ? lock_Sonar2_Settings : lock_Sonar1_Settings;

            lock (lock_heads_settings)
            {
                float fMinRange = ParseFloat(sonar.MinRange);
                if (fMinRange == 0) // Min Bin is Off
                {
                    commands.AddCmd(enumBinaryCommand.cmd_RangeEnable, 0u);
                }
                else
                {
                    commands.AddCmd(enumBinaryCommand.cmd_MinRange, fMinRange);
                    commands.AddCmd(enumBinaryCommand.cmd_MaxRange, 999f);
                    commands.AddCmd(enumBinaryCommand.cmd_RangeEnable, 1u);
                }
            }
        }
        /// <summary>
        /// An exact match always qualifies. AllHeads also reaches Head1 and Head2, and AllSims
        /// reaches Sim1 and Sim2. A target of AllHeads or AllSims accepts only the identical
        /// setting.
        /// </summary>
        private bool IsIntendedDestination(cmdDestination settingDestination, cmdDestination targetDestination)
        {
            if (settingDestination == targetDestination)
            {
                return true;
            }
            switch (targetDestination)
            {
                case cmdDestination.Head1:
                case cmdDestination.Head2:
                    return settingDestination == cmdDestination.AllHeads;
                case cmdDestination.Sim1:
                case cmdDestination.Sim2:
                    return settingDestination == cmdDestination.AllSims;
                default:
                    return false;
            }
        }
        /// <summary>
        /// Does nothing while the application is aborting; otherwise it queues the build and send
        /// on a thread-pool thread and returns at once. The caller gets no completion signal, and
        /// overlapping calls can run at the same time, each reading settings under the same locks.
        /// </summary>
        public void SendAllControlCommands()
        {
            if (Program.abortingApp)
            {
                return;
            }
            System.Threading.ThreadPool.QueueUserWorkItem(_SendAllControlCommands_Thread);
        }
        private void _SendAllControlCommands_Thread(object data)
        {
            _SendAllControlCommands();
        }

        /// <summary>
        /// Builds and sends one packet per head, head 1 then head 2, and then the Sim packets. Each
        /// head packet holds the ocean values, the head's sonar commands, intensity and TruePix for
        /// that head, the shared TruePix gate, the trigger source when GPS is enabled, slot config
        /// in extended service mode, and then the periodic engineering commands for that head.
        /// </summary>
        private void _SendAllControlCommands()
        {
            // The argument is a size hint; head 2 gets a new BinaryCommand below rather than
            // reusing this one.
            BinaryCommand headCommands = new BinaryCommand(100);	// pre-allocate the max commands?
            AddOceanCmds(headCommands);
            AppendSonarBinaryCommands(headCommands, enumCommandParamSource.source_Head1);
            headCommands.AppendCmds(CreateBinaryCommand(enumBinaryCommand.cmd_Intensity, enumCommandParamSource.source_Head1));
            headCommands.AppendCmds(CreateBinaryCommand(enumBinaryCommand.cmd_TruePix, enumCommandParamSource.source_Head1));
            headCommands.AppendCmds(CreateBinaryCommand(enumBinaryCommand.cmd_TruePixGate, enumCommandParamSource.source_Both));
            if (this._SensorSettings.GPS_Interface != enumInterfaceIdx.Idx_Disabled)
            {
                headCommands.AppendCmds(CreateBinaryCommand(enumBinaryCommand.cmd_TriggerSource, enumCommandParamSource.source_Both));
            }
            if (this.ExtendedServiceMode)
            {
                headCommands.AppendCmds(CreateBinaryCommand(enumBinaryCommand.cmd_SlotConfig, enumCommandParamSource.source_Both));
            }
            AddEngrCmds(headCommands, cmdDestination.Head1);
            _Sonar1.Send(headCommands);
            headCommands = new BinaryCommand(100);
            AddOceanCmds(headCommands);
            AppendSonarBinaryCommands(headCommands, enumCommandParamSource.source_Head2);
            headCommands.AppendCmds(CreateBinaryCommand(enumBinaryCommand.cmd_Intensity, enumCommandParamSource.source_Head2));
            headCommands.AppendCmds(CreateBinaryCommand(enumBinaryCommand.cmd_TruePix, enumCommandParamSource.source_Head2));
            headCommands.AppendCmds(CreateBinaryCommand(enumBinaryCommand.cmd_TruePixGate, enumCommandParamSource.source_Both));
            if (this._SensorSettings.GPS_Interface != enumInterfaceIdx.Idx_Disabled)
            {
                headCommands.AppendCmds(CreateBinaryCommand(enumBinaryCommand.cmd_TriggerSource, enumCommandParamSource.source_Both));
            }
            if (this.ExtendedServiceMode)
            {
                headCommands.AppendCmds(CreateBinaryCommand(enumBinaryCommand.cmd_SlotConfig, enumCommandParamSource.source_Both));
            }
			
            AddEngrCmds(headCommands, cmdDestination.Head2);
            _Sonar2.Send(headCommands);

            SendAllSimCommands(cmdDestination.Sim1);
            SendAllSimCommands(cmdDestination.Sim2);
        }

        /// <summary>
        /// Builds one packet for the given Sim destination. For GPS, heading, motion and SVP, the
        /// app-initiated flag and the driver type are always sent, and the address, port and serial
        /// parameters only when that interface is enabled. Either Sim receives the same sensor
        /// settings.
        /// </summary>
        public void SendAllSimCommands(cmdDestination destination)
        {
            TelvoLor.Objects.BinaryCommand simCommands = new BinaryCommand(50);
            // GPS
            simCommands.AppendCmds(CreateBinaryCommand(enumBinaryCommand.cmd_AppInitiatedGPSRS232, enumCommandParamSource.source_Both));
            simCommands.AppendCmds(CreateBinaryCommand(enumBinaryCommand.cmd_GPSDriverType, enumCommandParamSource.source_Both));
            if (_SensorSettings.GPS_Interface != enumInterfaceIdx.Idx_Disabled)
            {
                simCommands.AppendCmds(CreateBinaryCommand(enumBinaryCommand.cmd_IPAddressGPS, enumCommandParamSource.source_Both));
                simCommands.AppendCmds(CreateBinaryCommand(enumBinaryCommand.cmd_PortGPS, enumCommandParamSource.source_Both));
                simCommands.AppendCmds(CreateBinaryCommand(enumBinaryCommand.cmd_BaudGPS, enumCommandParamSource.source_Both));
                simCommands.AppendCmds(CreateBinaryCommand(enumBinaryCommand.cmd_DataBitsGPS, enumCommandParamSource.source_Both));
                simCommands.AppendCmds(CreateBinaryCommand(enumBinaryCommand.cmd_ParityGPS, enumCommandParamSource.source_Both));
                simCommands.AppendCmds(CreateBinaryCommand(enumBinaryCommand.cmd_StopBitsGPS, enumCommandParamSource.source_Both));
                simCommands.AppendCmds(CreateBinaryCommand(enumBinaryCommand.cmd_PPS_Edge, enumCommandParamSource.source_Both));
                simCommands.AppendCmds(CreateBinaryCommand(enumBinaryCommand.cmd_SyncInGPS, enumCommandParamSource.source_Both));
                simCommands.AppendCmds(CreateBinaryCommand(enumBinaryCommand.cmd_SyncOutGPS, enumCommandParamSource.source_Both));
            }
            // heading
            simCommands.AppendCmds(CreateBinaryCommand(enumBinaryCommand.cmd_AppInitiatedHeadingRS232, enumCommandParamSource.source_Both));
            simCommands.AppendCmds(CreateBinaryCommand(enumBinaryCommand.cmd_HeadingDriverType, enumCommandParamSource.source_Both));
            if (_SensorSettings.Heading_Interface != enumInterfaceIdx.Idx_Disabled)
            {
                simCommands.AppendCmds(CreateBinaryCommand(enumBinaryCommand.cmd_IPAddressHeading, enumCommandParamSource.source_Both));
                simCommands.AppendCmds(CreateBinaryCommand(enumBinaryCommand.cmd_PortHeading, enumCommandParamSource.source_Both));
                simCommands.AppendCmds(CreateBinaryCommand(enumBinaryCommand.cmd_BaudHeading, enumCommandParamSource.source_Both));
                simCommands.AppendCmds(CreateBinaryCommand(enumBinaryCommand.cmd_DataBitsHeading, enumCommandParamSource.source_Both));
                simCommands.AppendCmds(CreateBinaryCommand(enumBinaryCommand.cmd_ParityHeading, enumCommandParamSource.source_Both));
                simCommands.AppendCmds(CreateBinaryCommand(enumBinaryCommand.cmd_StopBitsHeading, enumCommandParamSource.source_Both));
            }
            // Motion
            simCommands.AppendCmds(CreateBinaryCommand(enumBinaryCommand.cmd_AppInitiatedMotionRS232, enumCommandParamSource.source_Both));
            simCommands.AppendCmds(CreateBinaryCommand(enumBinaryCommand.cmd_MotionDriverType, enumCommandParamSource.source_Both));
            if (_SensorSettings.Motion_Interface != enumInterfaceIdx.Idx_Disabled)
            {
                simCommands.AppendCmds(CreateBinaryCommand(enumBinaryCommand.cmd_IPAddressMotion, enumCommandParamSource.source_Both));
                simCommands.AppendCmds(CreateBinaryCommand(enumBinaryCommand.cmd_PortMotion, enumCommandParamSource.source_Both));
                simCommands.AppendCmds(CreateBinaryCommand(enumBinaryCommand.cmd_BaudMotion, enumCommandParamSource.source_Both));
                simCommands.AppendCmds(CreateBinaryCommand(enumBinaryCommand.cmd_DataBitsMotion, enumCommandParamSource.source_Both));
                simCommands.AppendCmds(CreateBinaryCommand(enumBinaryCommand.cmd_ParityMotion, enumCommandParamSource.source_Both));
                simCommands.AppendCmds(CreateBinaryCommand(enumBinaryCommand.cmd_StopBitsMotion, enumCommandParamSource.source_Both));
            }
            // SVP
            simCommands.AppendCmds(CreateBinaryCommand(enumBinaryCommand.cmd_AppInitiatedSVPRS232, enumCommandParamSource.source_Both));
            simCommands.AppendCmds(CreateBinaryCommand(enumBinaryCommand.cmd_SVPDriverType, enumCommandParamSource.source_Both));
            if (_SensorSettings.SVP_Interface != enumInterfaceIdx.Idx_Disabled)
            {
                simCommands.AppendCmds(CreateBinaryCommand(enumBinaryCommand.cmd_IPAddressSVP, enumCommandParamSource.source_Both));
                simCommands.AppendCmds(CreateBinaryCommand(enumBinaryCommand.cmd_PortSVP, enumCommandParamSource.source_Both));
                simCommands.AppendCmds(CreateBinaryCommand(enumBinaryCommand.cmd_BaudSVP, enumCommandParamSource.source_Both));
                simCommands.AppendCmds(CreateBinaryCommand(enumBinaryCommand.cmd_DataBitsSVP, enumCommandParamSource.source_Both));
                simCommands.AppendCmds(CreateBinaryCommand(enumBinaryCommand.cmd_ParitySVP, enumCommandParamSource.source_Both));
                simCommands.AppendCmds(CreateBinaryCommand(enumBinaryCommand.cmd_StopBitsSVP, enumCommandParamSource.source_Both));
            }
            simCommands.AppendCmds(CreateBinaryCommand(enumBinaryCommand.cmd_SonarPower, enumCommandParamSource.source_Both));
            if (ExtendedServiceMode)
            {
                simCommands.AppendCmds(CreateBinaryCommand(enumBinaryCommand.cmd_SlotConfig, enumCommandParamSource.source_Both));
            }
            AddEngrCmds(simCommands, destination);
            // SendCommandTo also accepts AllSims, which sends the packet to both Sims.
            SendCommandTo(simCommands, destination);
        }

        /// <summary>
        /// A thin wrapper that returns whether any configuration packet went out.
        /// </summary>
        public bool SendConfigCommands(bool bForceSend)
        {
            bool bSentAny = false;
            bSentAny = SendOutConfigurationCommands(bForceSend);
            return bSentAny;
        }
        /// <summary>
        /// Sends a config packet per device, 0–3 in discovery order. After each call the returned
        /// CFID is stored into the matching ConfigID. CFID is an out parameter, so each stored
        /// value is the one that call returned. The result is true if any packet was sent.
        /// </summary>
        public bool SendOutConfigurationCommands(bool bForceSend)
        {
            // Holds the network lock across all four sends, so the config IDs are stored without
            // interleaving with other code that uses that lock.
            bool bSentAny = false;
            int CFID = 0;
            lock (lock_NetworkSettings)
            {
                // send out this combination of IP Addresses
                if (_BinaryDiscovery.SendConfigPacket(0, bForceSend, out CFID))
                { bSentAny = true; }
                // The ID is stored even when the call reports that nothing was sent, so each
                // ConfigID holds the value from the latest call.
                _NetworkSettings.Sonar1_ConfigID = CFID;

                if (_BinaryDiscovery.SendConfigPacket(1, bForceSend, out CFID))
                { bSentAny = true; }
                _NetworkSettings.Sim1_ConfigID = CFID;

                if (_BinaryDiscovery.SendConfigPacket(2, bForceSend, out CFID))
                { bSentAny = true; }
                _NetworkSettings.Sonar2_ConfigID = CFID;

                if (_BinaryDiscovery.SendConfigPacket(3, bForceSend, out CFID))
                { bSentAny = true; }
                _NetworkSettings.Sim2_ConfigID = CFID;
            }

            return bSentAny;
        }

        /// <summary>
        /// The sonar driver doesn't check the slot param and wipes out
        /// the active mission mode when running cmd_Frequency with slot = 0.
        /// </summary>
        /// <param name="enumCmd"></param>
        /// <param name="mmSettings"></param>
        /// <param name="slot"></param>
        /// <returns></returns>
        public BinaryCommand CreateSlottedBinaryCommand(enumBinaryCommand enumCmd, MatrixSettings mmSettings, int slot)
        {
            // Builds one slotted command from a MatrixSettings slot, with unit conversion:
            // frequency strings in kHz become Hz (for example, "200" gives 200000), and sector
            // angles in degrees become radians. The reads take lock_MultiModeSettings, which
            // AppendSonarBinaryCommands already holds; the re-entrant lock simply nests. An
            // unlisted command returns null.
            float f = 0;
            BinaryCommand command = null;
            switch (enumCmd)
            {
                case enumBinaryCommand.cmd_Absorption:
                    lock (lock_MultiModeSettings)
                    {
                        f = mmSettings.GetAbsorptionSetting(slot);
                    }
                    command = new BinaryCommand(enumCmd, slot, f);
                    break;
                case enumBinaryCommand.cmd_Frequency:
                    lock (lock_MultiModeSettings)
                    {
                        f = ParseFloat(mmSettings.GetFrequencySetting(slot));
                        f *= 1000;
                    }
                    command = new BinaryCommand(enumCmd, slot, f);
                    break;
                case enumBinaryCommand.cmd_Gain:
                    lock (lock_MultiModeSettings)
                    {
                        f = mmSettings.GetGainSetting(slot);
                    }
                    command = new BinaryCommand(enumCmd, slot, f);
                    break;
                case enumBinaryCommand.cmd_SectorCoverage:
                    lock (lock_MultiModeSettings)
                    {
                        f = ParseFloat(mmSettings.GetSectorCoverageSetting(slot));
                        f = (float)(f * Globals.Deg2Rad);
                    }
                    command = new BinaryCommand(enumCmd, slot, f);
                    break;
                case enumBinaryCommand.cmd_SectorRotate:
                    lock (lock_MultiModeSettings)
                    {
                        f = ParseFloat(mmSettings.GetSectorRotateSetting(slot));
                        f = (float)(f * Globals.Deg2Rad);
                    }
                    command = new BinaryCommand(enumCmd, slot, f);
                    break;
                case enumBinaryCommand.cmd_Spreading:
                    lock (lock_MultiModeSettings)
                    {
                        f = mmSettings.GetSpreadingSetting(slot);
                    }
                    command = new BinaryCommand(enumCmd, slot, f);
                    break;
                default:
                    break;
            }
            return command;
        }
    

    /// <summary>
    /// Builds one unslotted command from the current settings. Most head-specific cases check that
    /// the source is Head1 or Head2, throwing otherwise, then use Sonar2 for Head2 and Sonar1
    /// otherwise, reading under that head's lock. Sensor cases read under lock_SensorSettings and
    /// ignore the source. Each case sends either the uint n or the float f, and an unlisted command
    /// returns null.
    /// </summary>
    public BinaryCommand CreateBinaryCommand(enumBinaryCommand enumCmd, enumCommandParamSource enumSource)
        {
            uint n = 0;
            float f = 0;
            BinaryCommand command = null;
            TelvoLor.Objects.Sonar sonar;
            bool cond;
            switch (enumCmd)
            {
                case enumBinaryCommand.cmd_Absorption:
                    {
                        VerifySourceAsHead(enumSource, "wrong source for Absorption in CreateBinaryCommand");
                        sonar = (enumSource == enumCommandParamSource.source_Head2) ? Sonar2 : Sonar1;

                        object lock_heads_settings = (enumSource == enumCommandParamSource.source_Head2) ? lock_Sonar2_Settings : lock_Sonar1_Settings;
                        lock (lock_heads_settings)
                        {
                            f = sonar.Absorption.NewValue;
                        }
                        command = new BinaryCommand(enumCmd, f);
                    }
                    break;
                case enumBinaryCommand.cmd_AcousticImagingBrightness:
                    {
                        VerifySourceAsHead(enumSource, "wrong source for AI_Brightness in CreateBinaryCommand");
                        sonar = (enumSource == enumCommandParamSource.source_Head2) ? Sonar2 : Sonar1;

                        object lock_heads_settings = (enumSource == enumCommandParamSource.source_Head2) ? lock_Sonar2_Settings : lock_Sonar1_Settings;
                        lock (lock_heads_settings)
                        {
                            f = sonar.AcousticImagingBrightness.NewValue;
                        }
                        command = new BinaryCommand(enumCmd, f);
                    }
                    break;
                case enumBinaryCommand.cmd_AcousticImagingHeight:
                    {
                        VerifySourceAsHead(enumSource, "wrong source for AI_Height in CreateBinaryCommand");
                        sonar = (enumSource == enumCommandParamSource.source_Head2) ? Sonar2 : Sonar1;

                        object lock_heads_settings = (enumSource == enumCommandParamSource.source_Head2) ? lock_Sonar2_Settings : lock_Sonar1_Settings;
                        lock (lock_heads_settings)
                        {
                            // The height is sent only while acoustic imaging is on; otherwise 0 is
                            // sent.
                            n = (uint)(sonar.AcousticImagingOn ? sonar.AcousticImagingHeight : 0);
                        }
                        command = new BinaryCommand(enumCmd, n);
                    }
                    break;
                case enumBinaryCommand.cmd_Auto:
                    {
                        VerifySourceAsHead(enumSource, "wrong source for Auto in CreateBinaryCommand");
                        sonar = (enumSource == enumCommandParamSource.source_Head2) ? Sonar2 : Sonar1;

                        object lock_heads_settings = (enumSource == enumCommandParamSource.source_Head2) ? lock_Sonar2_Settings : lock_Sonar1_Settings;
                        lock (lock_heads_settings)
                        {
                            // The first argument to AutoModeCommandCode is fixed at false; only
                            // the head's AutoRange setting varies.
                            n = BinaryCommand.AutoModeCommandCode(false, sonar.AutoRange);
                        }
                        command = new BinaryCommand(enumCmd, n);
                    }
                    break;
                case enumBinaryCommand.cmd_BaudGPS:
                    lock (lock_SensorSettings)
                    {
                        // TryParse leaves n at 0 when the baud text is empty or not a number, so 0
                        // is sent; the other data-bits, port and stop-bits cases behave the same
                        // way.
                        uint.TryParse(_SensorSettings.GPS_Baud, out n);
                    }
                    command = new BinaryCommand(enumCmd, n);
                    break;
                case enumBinaryCommand.cmd_BaudHeading:
                    lock (lock_SensorSettings)
                    {
                        uint.TryParse(_SensorSettings.Heading_Baud, out n);
                    }
                    command = new BinaryCommand(enumCmd, n);
                    break;
                case enumBinaryCommand.cmd_BaudMotion:
                    lock (lock_SensorSettings)
                    {
                        uint.TryParse(_SensorSettings.Motion_Baud, out n);
                    }
                    command = new BinaryCommand(enumCmd, n);
                    break;
                case enumBinaryCommand.cmd_BaudSVP:
                    lock (lock_SensorSettings)
                    {
                        uint.TryParse(_SensorSettings.SVP_Baud, out n);
                    }
                    command = new BinaryCommand(enumCmd, n);
                    break;
                case enumBinaryCommand.cmd_BottomSampling:
                    {
                        VerifySourceAsHead(enumSource, "wrong source for BottomSampling in CreateBinaryCommand");
                        sonar = (enumSource == enumCommandParamSource.source_Head2) ? Sonar2 : Sonar1;

                        object lock_heads_settings = (enumSource == enumCommandParamSource.source_Head2) ? lock_Sonar2_Settings : lock_Sonar1_Settings;
                        lock (lock_heads_settings)
                        {
                            n = BinaryCommand.BottomSamplingCmdValue(sonar.BottomSamplingEnum);
                        }
                        command = new BinaryCommand(enumCmd, n);
                    }
                    break;
                case enumBinaryCommand.cmd_DataBitsGPS:
                    lock (lock_SensorSettings)
                    {
                        uint.TryParse(_SensorSettings.GPS_DataBits, out n);
                    }
                    command = new BinaryCommand(enumCmd, n);
                    break;
                case enumBinaryCommand.cmd_DataBitsHeading:
                    lock (lock_SensorSettings)
                    {
                        uint.TryParse(_SensorSettings.Heading_DataBits, out n);
                    }
                    command = new BinaryCommand(enumCmd, n);
                    break;
                case enumBinaryCommand.cmd_DataBitsMotion:
                    lock (lock_SensorSettings)
                    {
                        uint.TryParse(_SensorSettings.Motion_DataBits, out n);
                    }
                    command = new BinaryCommand(enumCmd, n);
                    break;
                case enumBinaryCommand.cmd_DataBitsSVP:
                    lock (lock_SensorSettings)
                    {
                        uint.TryParse(_SensorSettings.SVP_DataBits, out n);
                    }
                    command = new BinaryCommand(enumCmd, n);
                    break;
                case enumBinaryCommand.cmd_GPSDriverType:
                    lock (lock_SensorSettings)
                    {
                        // The driver type is derived from the interface index, so the driver
                        // command is sent even for a disabled interface.
                        n = BinaryCommand.DriverCmdValue(_SensorSettings.GPS_Interface);
                    }
                    command = new BinaryCommand(enumCmd, n);
                    break;
                case enumBinaryCommand.cmd_HeadingDriverType:
                    lock (lock_SensorSettings)
                    {
                        n = BinaryCommand.DriverCmdValue(_SensorSettings.Heading_Interface);
                    }
                    command = new BinaryCommand(enumCmd, n);
                    break;
                case enumBinaryCommand.cmd_MotionDriverType:
                    lock (lock_SensorSettings)
                    {
                        n = BinaryCommand.DriverCmdValue(_SensorSettings.Motion_Interface);
                    }
                    command = new BinaryCommand(enumCmd, n);
                    break;
                case enumBinaryCommand.cmd_SVPDriverType:
                    lock (lock_SensorSettings)
                    {
                        n = BinaryCommand.DriverCmdValue(_SensorSettings.SVP_Interface);
                    }
                    command = new BinaryCommand(enumCmd, n);
                    break;
                case enumBinaryCommand.cmd_DualHeadMode:
                    {
                        VerifySourceAsHead(enumSource, "wrong source for DualHeadMode in CreateBinaryCommand");
                        sonar = (enumSource == enumCommandParamSource.source_Head2) ? Sonar2 : Sonar1;

                        object lock_heads_settings = (enumSource == enumCommandParamSource.source_Head2) ? lock_Sonar2_Settings : lock_Sonar1_Settings;
                        lock (lock_heads_settings)
                        {
                            n = (uint)sonar.DualHeadModeEnum;
                        }
                        command = new BinaryCommand(enumCmd, n);
                    }
                    break;
                case enumBinaryCommand.cmd_AppInitiatedGPSRS232:
                    lock (lock_SensorSettings)
                    {
                        // 1 when the GPS interface is anything other than disabled, else 0; the
                        // heading, motion and SVP flags below follow the same rule.
                        n = (_SensorSettings.GPS_Interface == enumInterfaceIdx.Idx_Disabled) ? 0 : (uint)1;
                    }
                    command = new BinaryCommand(enumCmd, n);
                    break;
                case enumBinaryCommand.cmd_AppInitiatedHeadingRS232:
                    lock (lock_SensorSettings)
                    {
                        n = (_SensorSettings.Heading_Interface == enumInterfaceIdx.Idx_Disabled) ? 0 : (uint)1;
                    }
                    command = new BinaryCommand(enumCmd, n);
                    break;
                case enumBinaryCommand.cmd_AppInitiatedMotionRS232:
                    lock (lock_SensorSettings)
                    {
                        n = (_SensorSettings.Motion_Interface == enumInterfaceIdx.Idx_Disabled) ? 0 : (uint)1;
                    }
                    command = new BinaryCommand(enumCmd, n);
                    break;
                case enumBinaryCommand.cmd_AppInitiatedSVPRS232:
                    lock (lock_SensorSettings)
                    {
                        n = (_SensorSettings.SVP_Interface == enumInterfaceIdx.Idx_Disabled) ? 0 : (uint)1;
                    }
                    command = new BinaryCommand(enumCmd, n);
                    break;
                case enumBinaryCommand.cmd_Filter:
                    {
                        VerifySourceAsHead(enumSource, "wrong source for Filter in CreateBinaryCommand");
                        sonar = (enumSource == enumCommandParamSource.source_Head2) ? Sonar2 : Sonar1;

                        object lock_heads_settings = (enumSource == enumCommandParamSource.source_Head2) ? lock_Sonar2_Settings : lock_Sonar1_Settings;
                        lock (lock_heads_settings)
                        {
                            // The filter value also depends on whether multi-mode is enabled,
                            // which is read inside the head lock rather than the multi-mode lock.
                            n = BinaryCommand.FilterCmdValue(sonar.BottomSamplingEnum, this.MultiModeSettings.EnableMultiMode);
                        }
                        command = new BinaryCommand(enumCmd, n);
                    }
                    break;
                case enumBinaryCommand.cmd_Frequency:
                    {
                        VerifySourceAsHead(enumSource, "wrong source for Frequency in CreateBinaryCommand");
                        sonar = (enumSource == enumCommandParamSource.source_Head2) ? Sonar2 : Sonar1;

                        object lock_heads_settings = (enumSource == enumCommandParamSource.source_Head2) ? lock_Sonar2_Settings : lock_Sonar1_Settings;
                        lock (lock_heads_settings)
                        {
                            // The frequency text is in kHz and is sent in Hz; for example, "200"
                            // becomes 200000.
                            f = ParseFloat(sonar.Frequency);
                            f *= 1000;
                        }
                        command = new BinaryCommand(enumCmd, f);
                    }
                    break;
                case enumBinaryCommand.cmd_Gain:
                    {
                        VerifySourceAsHead(enumSource, "wrong source for Gain in CreateBinaryCommand");
                        sonar = (enumSource == enumCommandParamSource.source_Head2) ? Sonar2 : Sonar1;

                        object lock_heads_settings = (enumSource == enumCommandParamSource.source_Head2) ? lock_Sonar2_Settings : lock_Sonar1_Settings;
                        lock (lock_heads_settings)
                        {
                            f = sonar.Gain.NewValue;
                        }
                        command = new BinaryCommand(enumCmd, f);
                    }
                    break;
                case enumBinaryCommand.cmd_GateMax:
                    {
                        VerifySourceAsHead(enumSource, "wrong source for GateMax in CreateBinaryCommand");
                        sonar = (enumSource == enumCommandParamSource.source_Head2) ? Sonar2 : Sonar1;

                        object lock_heads_settings = (enumSource == enumCommandParamSource.source_Head2) ? lock_Sonar2_Settings : lock_Sonar1_Settings;
                        lock (lock_heads_settings)
                        {
                            f = (float)sonar.GateMax.NewValue;
                        }
                        command = new BinaryCommand(enumCmd, f);
                    }
                    break;
                case enumBinaryCommand.cmd_GateMin:
                    {
                        VerifySourceAsHead(enumSource, "wrong source for GateMin in CreateBinaryCommand");
                        sonar = (enumSource == enumCommandParamSource.source_Head2) ? Sonar2 : Sonar1;

                        object lock_heads_settings = (enumSource == enumCommandParamSource.source_Head2) ? lock_Sonar2_Settings : lock_Sonar1_Settings;
                        lock (lock_heads_settings)
                        {
                            f = (float)sonar.GateMin.NewValue;
                        }
                        command = new BinaryCommand(enumCmd, f);
                    }
                    break;
                case enumBinaryCommand.cmd_GateSlope:
                    {
                        VerifySourceAsHead(enumSource, "wrong source for GateSlope in CreateBinaryCommand");
                        sonar = (enumSource == enumCommandParamSource.source_Head2) ? Sonar2 : Sonar1;

                        object lock_heads_settings = (enumSource == enumCommandParamSource.source_Head2) ? lock_Sonar2_Settings : lock_Sonar1_Settings;
                        lock (lock_heads_settings)
                        {
                            // The gate slope is stored in degrees and sent in radians.
                            f = (float)(Globals.Deg2Rad * sonar.GateSlope.NewValue);
                        }
                        command = new BinaryCommand(enumCmd, f);
                    }
                    break;
                case enumBinaryCommand.cmd_Intensity:
                    {
                        VerifySourceAsHead(enumSource, "wrong source for Intensity in CreateBinaryCommand");
                        sonar = (enumSource == enumCommandParamSource.source_Head2) ? Sonar2 : Sonar1;

                        // Intensity is turned on when the display colours dots by intensity or
                        // when the head's own intensity flag is set.
                        cond = (this._DisplaySettings.DotColorEnum == enumDisplayDotColorIdx.Intensity);
                        object lock_heads_settings = (enumSource == enumCommandParamSource.source_Head2) ? lock_Sonar2_Settings : lock_Sonar1_Settings;
                        lock (lock_heads_settings)
                        {
                            n = (uint)((cond || sonar.IntensityEnable) ? 1 : 0);
                        }
                        command = new BinaryCommand(enumCmd, n);
                    }
                    break;
                case enumBinaryCommand.cmd_IPAddressGPS:
                    lock (lock_SensorSettings)
                    {
                        // The address bytes are converted to a host-order integer for the command;
                        // the heading, motion and SVP addresses below are handled the same way.
                        IPAddress adr = Utilities.TryParse(_SensorSettings.GPS_IP);
                        n = BinaryCommand.ExtractNetworkToHostToUInt32(adr.GetAddressBytes(), 0);
                    }
                    command = new BinaryCommand(enumCmd, n);
                    break;
                case enumBinaryCommand.cmd_IPAddressHeading:
                    lock (lock_SensorSettings)
                    {
                        IPAddress adr = Utilities.TryParse(_SensorSettings.Heading_IP);
                        n = BinaryCommand.ExtractNetworkToHostToUInt32(adr.GetAddressBytes(), 0);
                    }
                    command = new BinaryCommand(enumCmd, n);
                    break;
                case enumBinaryCommand.cmd_IPAddressMotion:
                    lock (lock_SensorSettings)
                    {
                        IPAddress adr = Utilities.TryParse(_SensorSettings.Motion_IP);
                        n = BinaryCommand.ExtractNetworkToHostToUInt32(adr.GetAddressBytes(), 0);
                    }
                    command = new BinaryCommand(enumCmd, n);
                    break;
                case enumBinaryCommand.cmd_IPAddressSVP:
                    lock (lock_SensorSettings)
                    {
                        IPAddress adr = Utilities.TryParse(_SensorSettings.SVP_IP);
                        n = BinaryCommand.ExtractNetworkToHostToUInt32(adr.GetAddressBytes(), 0);
                    }
                    command = new BinaryCommand(enumCmd, n);
                    break;
                case enumBinaryCommand.cmd_MissionMode_PROJ:
                    {
                        VerifySourceAsHead(enumSource, "wrong source for MissionMode_PROJ in CreateBinaryCommand");
                        sonar = (enumSource == enumCommandParamSource.source_Head2) ? Sonar2 : Sonar1;

                        object lock_heads_settings = (enumSource == enumCommandParamSource.source_Head2) ? lock_Sonar2_Settings : lock_Sonar1_Settings;
                        lock (lock_heads_settings)
                        {
                            n = sonar.GetMissionModeProjValue();
                        }
                        command = new BinaryCommand(enumCmd, n);
                    }
                    break;
                case enumBinaryCommand.cmd_MissionMode_TWIX:
                    {
                        VerifySourceAsHead(enumSource, "wrong source for MissionMode_TWIX in CreateBinaryCommand");
                        sonar = (enumSource == enumCommandParamSource.source_Head2) ? Sonar2 : Sonar1;

                        object lock_heads_settings = (enumSource == enumCommandParamSource.source_Head2) ? lock_Sonar2_Settings : lock_Sonar1_Settings;
                        lock (lock_heads_settings)
                        {
                            n = (uint)(sonar.MisssionModeBathyVFeature() ? 1 : 0);
                        }
                        command = new BinaryCommand(enumCmd, n);
                    }
                    break;
                case enumBinaryCommand.cmd_ParityGPS:
                    lock (lock_SensorSettings)
                    {
                        n = (uint)_SensorSettings.GPS_Parity;
                    }
                    command = new BinaryCommand(enumCmd, n);
                    break;
                case enumBinaryCommand.cmd_ParityHeading:
                    lock (lock_SensorSettings)
                    {
                        n = (uint)_SensorSettings.Heading_Parity;
                    }
                    command = new BinaryCommand(enumCmd, n);
                    break;
                case enumBinaryCommand.cmd_ParityMotion:
                    lock (lock_SensorSettings)
                    {
                        n = (uint)_SensorSettings.Motion_Parity;
                    }
                    command = new BinaryCommand(enumCmd, n);
                    break;
                case enumBinaryCommand.cmd_ParitySVP:
                    lock (lock_SensorSettings)
                    {
                        n = (uint)_SensorSettings.SVP_Parity;
                    }
                    command = new BinaryCommand(enumCmd, n);
                    break;
                case enumBinaryCommand.cmd_PingMode:
                    // Ping mode has a fixed value and reads no settings.
                    n = 1;
                    command = new BinaryCommand(enumCmd, n);
                    break;
                case enumBinaryCommand.cmd_PingRateLimit:
                    {
                        VerifySourceAsHead(enumSource, "wrong source for PingRateLimit in CreateBinaryCommand");
                        sonar = (enumSource == enumCommandParamSource.source_Head2) ? Sonar2 : Sonar1;

                        object lock_heads_settings = (enumSource == enumCommandParamSource.source_Head2) ? lock_Sonar2_Settings : lock_Sonar1_Settings;
                        lock (lock_heads_settings)
                        {
                            n = (uint)(sonar.PingRateLimit ? 1 : 0);
                        }
                        command = new BinaryCommand(enumCmd, n);
                    }
                    break;
                case enumBinaryCommand.cmd_PingRateMax:
                    {
                        VerifySourceAsHead(enumSource, "wrong source for PingRateMax in CreateBinaryCommand");
                        sonar = (enumSource == enumCommandParamSource.source_Head2) ? Sonar2 : Sonar1;

                        object lock_heads_settings = (enumSource == enumCommandParamSource.source_Head2) ? lock_Sonar2_Settings : lock_Sonar1_Settings;
                        lock (lock_heads_settings)
                        {
                            // Sends the ping-rate text as a number, while the PingRateLimit case
                            // above carries only the on/off flag.
                            f = ParseFloat(sonar.SetPingRateLimit);
                        }
                        command = new BinaryCommand(enumCmd, f);
                    }
                    break;
                case enumBinaryCommand.cmd_PitchStabilize:
                    {
                        VerifySourceAsHead(enumSource, "wrong source for PitchStabilize in CreateBinaryCommand");
                        sonar = (enumSource == enumCommandParamSource.source_Head2) ? Sonar2 : Sonar1;

                        object lock_heads_settings = (enumSource == enumCommandParamSource.source_Head2) ? lock_Sonar2_Settings : lock_Sonar1_Settings;
                        lock (lock_heads_settings)
                        {
                            n = (uint)(sonar.PitchStabilize ? 1 : 0);
                        }
                        command = new BinaryCommand(enumCmd, n);
                    }
                    break;
                case enumBinaryCommand.cmd_PortGPS:
                    lock (lock_SensorSettings)
                    {
                        uint.TryParse(_SensorSettings.GPS_Port, out n);
                    }
                    command = new BinaryCommand(enumCmd, n);
                    break;
                case enumBinaryCommand.cmd_PortHeading:
                    lock (lock_SensorSettings)
                    {
                        uint.TryParse(_SensorSettings.Heading_Port, out n);
                    }
                    command = new BinaryCommand(enumCmd, n);
                    break;
                case enumBinaryCommand.cmd_PortMotion:
                    lock (lock_SensorSettings)
                    {
                        uint.TryParse(_SensorSettings.Motion_Port, out n);
                    }
                    command = new BinaryCommand(enumCmd, n);
                    break;
                case enumBinaryCommand.cmd_PortSVP:
                    lock (lock_SensorSettings)
                    {
                        uint.TryParse(_SensorSettings.SVP_Port, out n);
                    }
                    command = new BinaryCommand(enumCmd, n);
                    break;
                case enumBinaryCommand.cmd_Power:
                    {
                        VerifySourceAsHead(enumSource, "wrong source for Power in CreateBinaryCommand");
                        sonar = (enumSource == enumCommandParamSource.source_Head2) ? Sonar2 : Sonar1;

                        object lock_heads_settings = (enumSource == enumCommandParamSource.source_Head2) ? lock_Sonar2_Settings : lock_Sonar1_Settings;
                        lock (lock_heads_settings)
                        {
                            f = sonar.Power.NewValue;
                        }
                        command = new BinaryCommand(enumCmd, f);
                    }
                    break;
                case enumBinaryCommand.cmd_PPS_Edge:
                    lock (lock_SensorSettings)
                    {
                        n = (uint)_SensorSettings.GPS_PPS_Edge;
                    }
                    command = new BinaryCommand(enumCmd, n);
                    break;
                case enumBinaryCommand.cmd_ProjectorOrientation:
                    {
                        VerifySourceAsHead(enumSource, "wrong source for ProjectorOrientation in CreateBinaryCommand");
                        sonar = (enumSource == enumCommandParamSource.source_Head2) ? Sonar2 : Sonar1;

                        object lock_heads_settings = (enumSource == enumCommandParamSource.source_Head2) ? lock_Sonar2_Settings : lock_Sonar1_Settings;
                        lock (lock_heads_settings)
                        {
                            n = (uint)sonar.ProjectorOrientation;
                        }
                        command = new BinaryCommand(enumCmd, n);
                    }
                    break;
                case enumBinaryCommand.cmd_ProjectorZOffset:	// not needed in BS Processor, but needed for WC
                    {
                        VerifySourceAsHead(enumSource, "wrong source for ProjectorZOffset in CreateBinaryCommand");
                        sonar = (enumSource == enumCommandParamSource.source_Head2) ? Sonar2 : Sonar1;

                        object lock_heads_settings = (enumSource == enumCommandParamSource.source_Head2) ? lock_Sonar2_Settings : lock_Sonar1_Settings;
                        lock (lock_heads_settings)
                        {
                            f = (float)sonar.GetProjectionZOffset();
                        }
                        command = new BinaryCommand(enumCmd, f);
                    }
                    break;
                case enumBinaryCommand.cmd_PulseLength:
                    {
                        VerifySourceAsHead(enumSource, "wrong source for PulseLength in CreateBinaryCommand");
                        sonar = (enumSource == enumCommandParamSource.source_Head2) ? Sonar2 : Sonar1;

                        object lock_heads_settings = (enumSource == enumCommandParamSource.source_Head2) ? lock_Sonar2_Settings : lock_Sonar1_Settings;
                        lock (lock_heads_settings)
                        {
                            // Scales the pulse length by one millionth; for example, 135 becomes
                            // 0.000135.
                            f = (float)(sonar.PulseLength.NewValue * .000001);
                        }
                        command = new BinaryCommand(enumCmd, f);
                    }
                    break;
                case enumBinaryCommand.cmd_Range:
                    {
                        VerifySourceAsHead(enumSource, "wrong source for Range in CreateBinaryCommand");
                        sonar = (enumSource == enumCommandParamSource.source_Head2) ? Sonar2 : Sonar1;

                        object lock_heads_settings = (enumSource == enumCommandParamSource.source_Head2) ? lock_Sonar2_Settings : lock_Sonar1_Settings;
                        lock (lock_heads_settings)
                        {
                            f = sonar.Range.NewValue;
                            // Range is converted with fFeet2Meters whenever the display units are
                            // not metres; a value in metres passes unchanged.
                            if (this.DisplaySettings.Units != enumDisplayUnits.units_meters)
                            {
                                f *= Globals.fFeet2Meters;
                            }
                        }

                        command = new BinaryCommand(enumCmd, f);
                    }
                    break;
                case enumBinaryCommand.cmd_RollStabilize:
                    {
                        VerifySourceAsHead(enumSource, "wrong source for RollStabilize in CreateBinaryCommand");
                        sonar = (enumSource == enumCommandParamSource.source_Head2) ? Sonar2 : Sonar1;

                        object lock_heads_settings = (enumSource == enumCommandParamSource.source_Head2) ? lock_Sonar2_Settings : lock_Sonar1_Settings;
                        lock (lock_heads_settings)
                        {
                            n = (uint)(sonar.RollStabilize ? 1 : 0);
                        }
                        command = new BinaryCommand(enumCmd, n);
                    }
                    break;
                case enumBinaryCommand.cmd_SectorCoverage:
                    {
                        VerifySourceAsHead(enumSource, "wrong source for SectorCoverage in CreateBinaryCommand");
                        sonar = (enumSource == enumCommandParamSource.source_Head2) ? Sonar2 : Sonar1;

                        object lock_heads_settings = (enumSource == enumCommandParamSource.source_Head2) ? lock_Sonar2_Settings : lock_Sonar1_Settings;
                        lock (lock_heads_settings)
                        {
                            f = ParseFloat(sonar.SectorCoverage);
                            // Coverage text in degrees is parsed with en-US rules and sent in
                            // radians; the rotate case below does the same.
                            f = (float)(f * Globals.Deg2Rad);
                        }
                        command = new BinaryCommand(enumCmd, f);
                    }
                    break;
                case enumBinaryCommand.cmd_SectorRotate:
                    {
                        VerifySourceAsHead(enumSource, "wrong source for SectorRotate in CreateBinaryCommand");
                        sonar = (enumSource == enumCommandParamSource.source_Head2) ? Sonar2 : Sonar1;

                        object lock_heads_settings = (enumSource == enumCommandParamSource.source_Head2) ? lock_Sonar2_Settings : lock_Sonar1_Settings;
                        lock (lock_heads_settings)
                        {
                            f = ParseFloat(sonar.SectorRotate);
                            f = (float)(f * Globals.Deg2Rad);
                        }
                        command = new BinaryCommand(enumCmd, f);
                    }
                    break;
                case enumBinaryCommand.cmd_SlotConfig:
                    {
                        // Slot config has a fixed value of 2 and reads no settings.
                        n = 2;
                        command = new BinaryCommand(enumCmd, n);
                    }
                    break;
                case enumBinaryCommand.cmd_Snippets:
                    {
                        VerifySourceAsHead(enumSource, "wrong source for Snippets in CreateBinaryCommand");
                        sonar = (enumSource == enumCommandParamSource.source_Head2) ? Sonar2 : Sonar1;

                        object lock_heads_settings = (enumSource == enumCommandParamSource.source_Head2) ? lock_Sonar2_Settings : lock_Sonar1_Settings;
                        lock (lock_heads_settings)
                        {
                            n = (uint)(sonar.SnippetsOn ? 1 : 0);
                        }
                        command = new BinaryCommand(enumCmd, n);
                    }
                    break;
                case enumBinaryCommand.cmd_SonarHeadTilt:
                    {
                        VerifySourceAsHead(enumSource, "wrong source for SonarHeadTilt in CreateBinaryCommand");
                        sonar = (enumSource == enumCommandParamSource.source_Head2) ? Sonar2 : Sonar1;

                        object lock_heads_settings = (enumSource == enumCommandParamSource.source_Head2) ? lock_Sonar2_Settings : lock_Sonar1_Settings;
                        lock (lock_heads_settings)
                        {
                            f = ParseFloat(sonar.SonarHeadTilt);
                            // An empty tilt string sends 0; otherwise the degrees are converted to
                            // radians.
                            f = (float)((sonar.SonarHeadTilt.Length > 0) ? f * Globals.Deg2Rad : 0);
                        }
                        command = new BinaryCommand(enumCmd, f);
                    }
                    break;
                case enumBinaryCommand.cmd_SonarPower:
                    {
                        lock (lock_Sonar1_Settings)
                        {
                            // Sonar power comes from head 1's setting, and SendAllSimCommands
                            // sends it to each Sim.
                            n = (uint)(_Sonar1.SonarPowerOn ? 1 : 0);
                        }
                        command = new BinaryCommand(enumCmd, n);
                    }
                    break;
                case enumBinaryCommand.cmd_TxSoundVelocity:
                    {
                        lock (lock_OceanCharacteristics)
                        {
                            // The sound-velocity text is parsed with en-US rules, giving 0 when
                            // parsing fails.
                            f = ParseFloat(_OceanCharacteristics.SoundVelocity);
                        }
                        command = new BinaryCommand(enumCmd, f);
                    }
                    break;
                case enumBinaryCommand.cmd_Spreading:
                    {
                        VerifySourceAsHead(enumSource, "wrong source for Spreading in CreateBinaryCommand");
                        sonar = (enumSource == enumCommandParamSource.source_Head2) ? Sonar2 : Sonar1;

                        object lock_heads_settings = (enumSource == enumCommandParamSource.source_Head2) ? lock_Sonar2_Settings : lock_Sonar1_Settings;
                        lock (lock_heads_settings)
                        {
                            f = sonar.Spreading.NewValue;
                        }
                        command = new BinaryCommand(enumCmd, f);
                    }
                    break;
                case enumBinaryCommand.cmd_StopBitsGPS:
                    lock (lock_SensorSettings)
                    {
                        uint.TryParse(_SensorSettings.GPS_StopBits, out n);
                    }
                    command = new BinaryCommand(enumCmd, n);
                    break;
                case enumBinaryCommand.cmd_StopBitsHeading:
                    lock (lock_SensorSettings)
                    {
                        uint.TryParse(_SensorSettings.Heading_StopBits, out n);
                    }
                    command = new BinaryCommand(enumCmd, n);
                    break;
                case enumBinaryCommand.cmd_StopBitsMotion:
                    lock (lock_SensorSettings)
                    {
                        uint.TryParse(_SensorSettings.Motion_StopBits, out n);
                    }
                    command = new BinaryCommand(enumCmd, n);
                    break;
                case enumBinaryCommand.cmd_StopBitsSVP:
                    lock (lock_SensorSettings)
                    {
                        uint.TryParse(_SensorSettings.SVP_StopBits, out n);
                    }
                    command = new BinaryCommand(enumCmd, n);
                    break;
                case enumBinaryCommand.cmd_SyncInGPS:
                    lock (lock_SensorSettings)
                    {
                        // Sync-in values of 3 or more are sent as 0.
                        n = (uint)((_SensorSettings.GPS_SyncIn < 3) ? _SensorSettings.GPS_SyncIn : 0);
                    }
                    command = new BinaryCommand(enumCmd, n);
                    break;
                case enumBinaryCommand.cmd_SyncOutGPS:
                    lock (lock_SensorSettings)
                    {
                        n = (uint)_SensorSettings.GPS_SyncOut;
                    }
                    command = new BinaryCommand(enumCmd, n);
                    break;
                case enumBinaryCommand.cmd_TriggerSource:
                    lock (lock_SensorSettings)
                    {
                        // The trigger source is derived from the same GPS sync-in index, cast to
                        // enumSyncInIdx, without the range check that SyncInGPS applies.
                        n = BinaryCommand.TriggerSourceCmdValue((enumSyncInIdx)_SensorSettings.GPS_SyncIn);
                    }
                    command = new BinaryCommand(enumCmd, n);
                    break;
                case enumBinaryCommand.cmd_TruePix:
                    {
                        VerifySourceAsHead(enumSource, "wrong source for TruePix in AppendSonarBinaryCommands");
                        sonar = (enumSource == enumCommandParamSource.source_Head2) ? Sonar2 : Sonar1;

                        object lock_heads_settings = (enumSource == enumCommandParamSource.source_Head2) ? lock_Sonar2_Settings : lock_Sonar1_Settings;
                        // Takes the head lock first, then the imagery lock, because the value
                        // combines the head's TruePix flag with the shared data format.
                        lock (lock_heads_settings)
                        {
                            lock (lock_ImageryDataSettings)
                            {
                                n = BinaryCommand.TruePixValue(sonar.TruePixOn, this.ImageryDataSettings.TPDataFormat);
                            }
                        }
                        command = new BinaryCommand(enumCmd, n);
                    }
                    break;
                case enumBinaryCommand.cmd_TruePixGate:
                    {
                        lock (lock_ImageryDataSettings)
                        {
                            n = BinaryCommand.TruePixGateValue(this.ImageryDataSettings.TPGating);
                        }
                    }
                    command = new BinaryCommand(enumCmd, n);
                    break;
                case enumBinaryCommand.cmd_UltraHighDensity:
                    {
                        VerifySourceAsHead(enumSource, "wrong source for UltraHighDensity in CreateBinaryCommand");
                        sonar = (enumSource == enumCommandParamSource.source_Head2) ? Sonar2 : Sonar1;

                        object lock_heads_settings = (enumSource == enumCommandParamSource.source_Head2) ? lock_Sonar2_Settings : lock_Sonar1_Settings;
                        lock (lock_heads_settings)
                        {
                            n = BinaryCommand.UltraHighDensityCmdValue(sonar.BottomSamplingEnum);
                        }
                        command = new BinaryCommand(enumCmd, n);
                    }
                    break;
                case enumBinaryCommand.cmd_UseGates:
                    {
                        VerifySourceAsHead(enumSource, "wrong source for UseGates in CreateBinaryCommand");
                        sonar = (enumSource == enumCommandParamSource.source_Head2) ? Sonar2 : Sonar1;

                        object lock_heads_settings = (enumSource == enumCommandParamSource.source_Head2) ? lock_Sonar2_Settings : lock_Sonar1_Settings;
                        lock (lock_heads_settings)
                        {
                            // Combines the gates flag, the gates mode and the gate width into one
                            // code.
                            n = BinaryCommand.GatesModeCommandCode(sonar.GatesOn, sonar.GatesMode, (uint)sonar.GateWidth.NewValue);
                        }
                        command = new BinaryCommand(enumCmd, n);
                    }
                    break;
                case enumBinaryCommand.cmd_UseCustomSoundVelocity:
                    lock (lock_OceanCharacteristics)
                    {
                        n = (uint)(this.OceanCharacteristics.UseCustomVelocity ? 1 : 0);
                    }
                    command = new BinaryCommand(enumCmd, n);
                    break;
                // Has no source check, so any source other than Head2 uses head 1. Outside
                // forward-looking mission modes it sends 0, and in the two forward-looking modes
                // it sends 1. Otherwise it starts from 176 below 150 kHz or 144 from 150 kHz up,
                // less 16 for each index step above 1; for example, 200 kHz and index 3 give 144 −
                // 32 = 112.
                case enumBinaryCommand.cmd_VerticalBeamwidth:
                    {
                        sonar = (enumSource == enumCommandParamSource.source_Head2) ? Sonar2 : Sonar1;

                        object lock_heads_settings = (enumSource == enumCommandParamSource.source_Head2) ? lock_Sonar2_Settings : lock_Sonar1_Settings;
                        lock (lock_heads_settings)
                        {
                            float freqKHz = ParseFloat(sonar.Frequency);
                            if (sonar.MissionModeFLSIsOn())
                            {
                                if (sonar.MissionModeEnum == enumMissionModeIdx.MissionModeForwardLooking ||
                                        sonar.MissionModeEnum == enumMissionModeIdx.MissionModeForwardLookingOneDegree)
                                {
                                    n = 1;
                                }
                                else
                                {
                                    n = (uint)(freqKHz < 150 ? 176 : 144);
                                    n -= (uint)((sonar.VerticalBeamwidthIdx - 1) * 16);
                                }
                            }
                            else
                            {
                                n = 0;
                            }
                        }
                        command = new BinaryCommand(enumCmd, n);
                    }
                    break;
                case enumBinaryCommand.cmd_VerticalSteeringAngle:
                    {
                        sonar = (enumSource == enumCommandParamSource.source_Head2) ? Sonar2 : Sonar1;

                        object lock_heads_settings = (enumSource == enumCommandParamSource.source_Head2) ? lock_Sonar2_Settings : lock_Sonar1_Settings;
                        lock (lock_heads_settings)
                        {
                            if (sonar.MissionModeFLSIsOn())
                            {
                                float freqKHz = ParseFloat(sonar.Frequency);
                                // Clamps and stores the head's steering angle for its current
                                // frequency before converting degrees to radians, so building this
                                // command also changes the setting.
                                sonar.VerticalSteeringAngleDegrees = BracketVerticalSteering(sonar.VerticalSteeringAngleDegrees, freqKHz);
                                f = sonar.VerticalSteeringAngleDegrees * Globals.fDeg2Rad;
                            }
                            else
                            {
                                f = 0;
                            }
                        }
                        command = new BinaryCommand(enumCmd, f);
                    }
                    break;
                case enumBinaryCommand.cmd_WaterColumnRecordMode:
                    {
                        VerifySourceAsHead(enumSource, "wrong source for WaterColumnRecordMode in CreateBinaryCommand");
                        sonar = (enumSource == enumCommandParamSource.source_Head2) ? Sonar2 : Sonar1;

                        object lock_heads_settings = (enumSource == enumCommandParamSource.source_Head2) ? lock_Sonar2_Settings : lock_Sonar1_Settings;
                        lock (lock_heads_settings)
                        {
                            // The recording-mode value is computed by the head's Sonar object.
                            n = sonar.WaterColumnRecordingModeValue();
                        }
                        command = new BinaryCommand(enumCmd, n);
                    }
                    break;
                default:
                    break;
            }

            return command;
        }


        // For export to other classes that need to populate all-in-one command strings, but don't have access to all the other logic.
        public void SendCommandTo(BinaryCommand command, cmdDestination destination)
        {
            // Unknown destinations are ignored. For AllHeads and AllSims, GetCmdPacket is called
            // separately for each device.
            switch (destination)
            {
                case cmdDestination.Head1:
                    _Sonar1.Send(command.GetCmdPacket());
                    break;
                case cmdDestination.Head2:
                    _Sonar2.Send(command.GetCmdPacket());
                    break;
                case cmdDestination.AllHeads:
                    _Sonar1.Send(command.GetCmdPacket());
                    _Sonar2.Send(command.GetCmdPacket());
                    break;
                case cmdDestination.Sim1:
                    _Sim1.Send(command.GetCmdPacket());
                    break;
                case cmdDestination.Sim2:
                    _Sim2.Send(command.GetCmdPacket());
                    break;
                case cmdDestination.AllSims:
                    _Sim1.Send(command.GetCmdPacket());
                    _Sim2.Send(command.GetCmdPacket());
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Throws a plain Exception with the caller's message for any source other than Head1 or
        /// Head2, such as source_Both.
        /// </summary>
        private void VerifySourceAsHead(enumCommandParamSource enumSource, string message)
        {
            switch (enumSource)
            {
                case enumCommandParamSource.source_Head1:
                case enumCommandParamSource.source_Head2:
                    break;
                default:
                    throw (new Exception(message));
            }
        }
    }
}
