using System;

namespace TelvoLor.Objects
{
	/// <summary>
	/// Limits, defaults, conversions and switches shared by the sonar controls, the settings and
	/// the discovery. Frequencies are in kHz, angles in degrees and lengths in metres unless named
	/// otherwise.
	/// </summary>
	public static class Globals
	{
		#region Discovery
		/// <summary>
		/// Index of a device in the discovery tables; the order of BinaryDiscoveryDevices (Sonar1,
		/// Sim1, Sonar2, Sim2). The first pair belongs to system 0, the dual pair to system 1.
		/// </summary>
		public enum DeviceOrder
		{
			Port = 0,
			Starboard = 1,
			DualPort = 2,
			DualStarboard = 3
		}

		/// <summary>
		/// Head a DAQ stream belongs to, as sent in the configuration packet.
		/// </summary>
		public enum HeadIndex
		{
			Zero = 0,
			One = 1
		}

		public const uint MAX_NUM_DEVICES = 4;
		public const uint MAX_NUM_DAQ_SYSTEMS = 8;
		public const uint BYTE_COUNT = 1;
		public const uint ARRAY_DIM8 = 8;
		#endregion

		#region Conversions
		/// <summary>
		/// Survey feet, as enumDisplayUnits.SurveyFeet: 1 ft = 1200/3937 m.
		/// </summary>
		public const float fFeet2Meters = 1200f / 3937f;
		public const float fMeters2Feet = 3937f / 1200f;
		public const double Deg2Rad = Math.PI / 180.0;
		public const double Rad2Deg = 180.0 / Math.PI;
		public const float fDeg2Rad = (float)(Math.PI / 180.0);

		public static string UnitsToString(enumDisplayUnits units)
		{
			switch (units)
			{
				case enumDisplayUnits.Meters: return "m";
				case enumDisplayUnits.SurveyFeet: return "ft";
				default: return "";
			}
		}
		#endregion

		#region Switches
		public static bool RoboSettingsEnabled = true;
		public static bool ISP_Enabled = true;
		/// <summary>
		/// When set, TruePix is sent to the GUI port + 7 instead of the snippets port.
		/// </summary>
		public static bool UsePortBlockingFix = false;
		/// <summary>
		/// Lets 2020 heads use the full sector coverage instead of SectorCoverageMax_2020.
		/// </summary>
		public static bool SectorWidth160for2020Enabled = false;
		#endregion

		#region Debug settings (FrmDebug)
		public static bool DebugSettings_Enabled = false;
		public static string DebugSettings_Hardware_SonarModel = "";
		public static string DebugSettings_Hardware_ProjectorModel = "";
		public static string DebugSettings_Hardware_ProjectorPartNumber = "";
		public static bool DebugSettings_Options_ELF = false;
		public static bool DebugSettings_Options_FLS = false;
		public static bool DebugSettings_Options_TP = false;
		public static bool DebugSettings_Options_UHR = false;
		public static float DebugSettings_Options_MinExportFreqKHz = 0;
		public static bool DebugSettings_ISP_IsPresent = false;
		public static bool DebugSettings_MB_IsPresent = false;
		#endregion

		#region Sonar control defaults
		public const int SonarControlDefaultMax_Contrast = 10;
		public const int SonarControlDefaultMin_Contrast = 1;
		public const int SonarControlDefaultStep_Contrast = 1;

		/// <summary>
		/// Brightness in dB.
		/// </summary>
		public const int SonarControlDefaultMax_Brightness = 20;
		public const int SonarControlDefaultMin_Brightness = -20;
		public const int SonarControlDefaultStep_Brightness = 1;

		public const int SonarControlDefaultMax_Spreading = 60;
		public const int SonarControlDefaultMin_Spreading = 0;
		public const int SonarControlDefaultStep_Spreading = 1;

		/// <summary>
		/// Absorption in dB/km; the presets run from 37 at 100 kHz to 200 at 700 kHz.
		/// </summary>
		public const int SonarControlDefaultMax_Absorption = 400;
		public const int SonarControlDefaultMin_Absorption = 0;
		public const int SonarControlDefaultStep_Absorption = 1;

		public const int SonarControlDefaultMax_GateSlope = 45;
		public const int SonarControlDefaultMin_GateSlope = 0;
		public const int SonarControlDefaultStep_GateSlope = 1;

		/// <summary>
		/// Pulse length in µs; Settings snaps to multiples of the step.
		/// </summary>
		public const int SonarControlDefaultMax_PulseLength = 2000;
		public const int SonarControlDefaultMin_PulseLength = 30;
		public const int SonarControlDefaultStep_PulseLength = 100;
		public const int PulseLengthMin_ELF = 100;

		public const double SonarControlDefaultMax_GateMax = 500;
		public const double SonarControlDefaultMin_GateMax = 1;
		public const double SonarControlDefaultStep_GateMax = 1;
		public const double SonarControlDefaultMax_GateMin = 500;
		public const double SonarControlDefaultMin_GateMin = 0;
		public const double SonarControlDefaultStep_GateMin = 1;

		public const float SonarControlDefaultMax_Gain = 40;
		public const float SonarControlDefaultMin_Gain = 0;
		public const float SonarControlDefaultStep_Gain = 1;
		#endregion

		#region Remote command limits
		public const float GainMin = SonarControlDefaultMin_Gain;
		public const float GainMax = SonarControlDefaultMax_Gain;
		/// <summary>
		/// Transmit power in dB, the ends of the Power control's value table.
		/// </summary>
		public const float PowerMin = 0;
		public const float PowerMax = 221;
		public const float RangeMin = 1;
		public const float RangeMax = 500;
		#endregion

		#region Value limits
		public const float AbsorptionMin = SonarControlDefaultMin_Absorption;
		public const float AbsorptionMax = SonarControlDefaultMax_Absorption;
		public const float AbsorptionISP_Min = 0;
		public const float AbsorptionISP_Max = 100;
		public const float SpreadingMin = SonarControlDefaultMin_Spreading;
		public const float SpreadingMax = SonarControlDefaultMax_Spreading;
		/// <summary>
		/// Sound velocity in m/s.
		/// </summary>
		public const float SoundVelocityMin = 1400;
		public const float SoundVelocityMax = 1600;
		/// <summary>
		/// A minimum range of 0 switches it off.
		/// </summary>
		public const float MinRangeMin = 0;
		public const float PingRateHzMin = 1;
		public const float PingRateHzMax = 60;
		public const float HeadTiltMin = -90;
		public const float HeadTiltMax = 90;
		public const float ProjectorZOffsetMin = -1;
		public const float ProjectorZOffsetMax = 1;
		public const string ProjectorZOffsetDefault_ISP = "0";
		/// <summary>
		/// Each index above 1 lowers the beamwidth code's high nibble by one, from 9 (0x90) down to 1.
		/// </summary>
		public const int VerticalBeamwidthIdx_Min = 1;
		public const int VerticalBeamwidthIdx_Max = 9;
		public const float VerticalSteeringStepSize = 0.5f;
		#endregion

		#region Frequency (kHz)
		/// <summary>
		/// The low frequency option covers Lo to Hi; the expanded range starts above a gap, and the
		/// single UHR frequency lies above every band.
		/// </summary>
		public const float FreqKHzMin_LowFreqOptionLo = 90;
		public const float FreqKHzMin_LowFreqOptionHi = 150;
		public const float FreqKHzMin_ExpandedRange = 170;
		public const float FreqKHzMax_ExpandedRange = 700;
		public const float FreqKHzMin = 200;
		public const float FreqKHzMax = 400;
		public const float FreqKHzMax_2020 = 400;
		public const float Frequency_UHR = 800;

		public static readonly object[] freqStrings_Normal = { "200", "250", "300", "350", "400" };
		public static readonly object[] freqStrings_Normal_2020 = { "200", "250", "300", "350", "400" };
		public static readonly object[] freqStrings_Normal_2020_UHRon = { "200", "250", "300", "350", "400", "800 UHR" };
		public static readonly object[] freqStrings_Expanded_UHRoff = { "170", "200", "250", "300", "350", "400", "450", "500", "550", "600", "650", "700" };
		public static readonly object[] freqStrings_Expanded_UHRon = { "170", "200", "250", "300", "350", "400", "450", "500", "550", "600", "650", "700", "800 UHR" };
		public static readonly object[] freqStrings_Expanded_LoFreq = { "90", "100", "120", "150", "170", "200", "250", "300", "350", "400", "450", "500", "550", "600", "650", "700" };
		public static readonly object[] freqStrings_AllAllowable = { "90", "100", "120", "150", "170", "200", "250", "300", "350", "400", "450", "500", "550", "600", "650", "700", "800 UHR" };
		#endregion

		#region Sector (degrees)
		/// <summary>
		/// Coverage and rotate are clamped so that both sector edges stay within the edge limits.
		/// </summary>
		public const float SectorCoverageMin = 10;
		public const float SectorCoverageMax = 160;
		public const float SectorCoverageMax_2020 = 140;
		public const float SectorCoverageMin_UHR = 10;
		public const float SectorCoverageMax_UHR = 90;
		public const float SectorRotateMin = -45;
		public const float SectorRotateMax = 45;
		public const float SectorRotateMin_UHR = -30;
		public const float SectorRotateMax_UHR = 30;
		public const float SectorEdgeMin = -90;
		public const float SectorEdgeMax = 90;
		public const float SectorEdgeMin_UHR = -60;
		public const float SectorEdgeMax_UHR = 60;

		public static readonly string[] seccovStrings_Normal = { "10", "20", "30", "40", "50", "60", "70", "80", "90", "100", "110", "120", "130", "140", "150", "160" };
		public static readonly string[] seccovStrings_Restricted = { "10", "20", "30", "40", "50", "60", "70", "80", "90", "100", "110", "120", "130", "140" };
		public static readonly string[] secrotStrings_Normal = { "-45", "-40", "-35", "-30", "-25", "-20", "-15", "-10", "-5", "0", "5", "10", "15", "20", "25", "30", "35", "40", "45" };
		#endregion
	}
}
