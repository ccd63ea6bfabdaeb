/*
 * Numbers each binary command. Header is 0, and each name after it counts up by one to
 * LastBinaryCommand, which ends the distinct values. Every name after LastBinaryCommand is an
 * alias set equal to an earlier name, so it adds no new number. A switch over this enum cannot
 * list an alias as a case beside the name it equals, since both are the same constant.
 */
using System;

using TelvoLor.Communications;

namespace TelvoLor.Objects
{
	#region Begin - Enums ----------------------------------------------

	public enum enumBinaryCommand
	{
		/// <summary>
		/// The first real command, Absorption, follows at 1.
		/// </summary>
		Header = 0,
		Absorption, AI_Brightness, AI_Height, Auto,
		Baud_GPS, Baud_Heading, Baud_Motion, Baud_SVP,
		BottomSampling, DataBits_GPS, DataBits_Heading, DataBits_Motion, DataBits_SVP,
		Driver_GPS, Driver_Heading, Driver_Motion, Driver_SVP, DualHeadMode,
		Enable_GPS, Enable_Heading, Enable_Motion, Enable_SVP, Filter, Frequency,
		Gain, GateMax, GateMin, GateSlope, Intensity,
		IP_GPS, IP_Heading, IP_Motion, IP_SVP,
		MissionMode, MissionMode_PROJ, MissionMode_TWIX, Parity_GPS, Parity_Heading, Parity_Motion, Parity_SVP, Ping,PingRateLimit, PingRateMax,
		PitchStabilize, Power,
		Port_GPS, Port_Heading , Port_Motion, Port_SVP, PPS_Edge,
		ProjectorOrientation, ProjectorYOffset, ProjectorZOffset,
		/// <summary>
		/// Range is 55: Header at 0 and 54 names come before it in declared order.
		/// </summary>
		PulseLength, Range, RangeEnable, RangeMin, RangeMax, RollStabilize,
		SectorCoverage, SectorRotate, Service, Snippets,
		SonarHeadTilt, SonarPowerOn, SoundVelocity, Spreading,
		StopBits_GPS, StopBits_Heading, StopBits_Motion, StopBits_SVP,
		SyncIn_GPS, SyncOut_GPS,
		TriggerSource, TruePix, TruePixGate, UltraHighDensity, UseGates,
		UseSoundVelocity, VerticalBeamwidth, VerticalSteering,
		WaterColumnRecordMode,
		WaterColumnRecordStopHd1 , WaterColumnRecordStopHd2,
		/// <summary>
		/// Equals 85, one past WaterColumnRecordStopHd2 at 84, so it counts the values from Header
		/// on. Inserting a name above it shifts every later value, and with it every alias that
		/// refers to a moved name.
		/// </summary>
		LastBinaryCommand,

		// Names the callers use, each equal to the identifier above that it means. They follow
		// LastBinaryCommand so no value above moves.
		cmd_Absorption = Absorption, cmd_AcousticImagingBrightness = AI_Brightness, cmd_AcousticImagingHeight = AI_Height, cmd_Auto = Auto,
		/// <summary>
		/// Each cmd_ name takes the value of the name it is set to; for example, cmd_BaudGPS is
		/// Baud_GPS, 5.
		/// </summary>
		cmd_BaudGPS = Baud_GPS, cmd_BaudHeading = Baud_Heading, cmd_BaudMotion = Baud_Motion, cmd_BaudSVP = Baud_SVP,
		cmd_BottomSampling = BottomSampling,
		cmd_DataBitsGPS = DataBits_GPS, cmd_DataBitsHeading = DataBits_Heading, cmd_DataBitsMotion = DataBits_Motion, cmd_DataBitsSVP = DataBits_SVP,
		cmd_GPSDriverType = Driver_GPS, cmd_HeadingDriverType = Driver_Heading, cmd_MotionDriverType = Driver_Motion, cmd_SVPDriverType = Driver_SVP,
		cmd_DualHeadMode = DualHeadMode,
		/// <summary>
		/// The AppInitiated RS232 names are the Enable_ values 19 to 22.
		/// </summary>
		cmd_AppInitiatedGPSRS232 = Enable_GPS, cmd_AppInitiatedHeadingRS232 = Enable_Heading, cmd_AppInitiatedMotionRS232 = Enable_Motion, cmd_AppInitiatedSVPRS232 = Enable_SVP,
		cmd_Filter = Filter, cmd_Frequency = Frequency,
		cmd_Gain = Gain, cmd_GateMax = GateMax, cmd_GateMin = GateMin, cmd_GateSlope = GateSlope, cmd_Intensity = Intensity,
		cmd_IPAddressGPS = IP_GPS, cmd_IPAddressHeading = IP_Heading, cmd_IPAddressMotion = IP_Motion, cmd_IPAddressSVP = IP_SVP,
		cmd_MissionMode_PROJ = MissionMode_PROJ, cmd_MissionMode_TWIX = MissionMode_TWIX,
		cmd_ParityGPS = Parity_GPS, cmd_ParityHeading = Parity_Heading, cmd_ParityMotion = Parity_Motion, cmd_ParitySVP = Parity_SVP,
		/// <summary>
		/// cmd_PingMode is Ping, 41, and PassThroughCommand further down is 41 as well, so the two
		/// names carry the same number.
		/// </summary>
		cmd_PingMode = Ping, cmd_PingRateLimit = PingRateLimit, cmd_PingRateMax = PingRateMax,
		cmd_PitchStabilize = PitchStabilize, cmd_Power = Power,
		cmd_PortGPS = Port_GPS, cmd_PortHeading = Port_Heading, cmd_PortMotion = Port_Motion, cmd_PortSVP = Port_SVP, cmd_PPS_Edge = PPS_Edge,
		cmd_ProjectorOrientation = ProjectorOrientation, cmd_ProjectorZOffset = ProjectorZOffset,
		cmd_PulseLength = PulseLength, cmd_Range = Range, cmd_RangeEnable = RangeEnable, cmd_MinRange = RangeMin, cmd_MaxRange = RangeMax, cmd_RollStabilize = RollStabilize,
		/// <summary>
		/// cmd_SlotConfig is Service, 62.
		/// </summary>
		cmd_SectorCoverage = SectorCoverage, cmd_SectorRotate = SectorRotate, cmd_SlotConfig = Service, cmd_Snippets = Snippets,
		cmd_SonarHeadTilt = SonarHeadTilt, cmd_SonarPower = SonarPowerOn, cmd_TxSoundVelocity = SoundVelocity, cmd_Spreading = Spreading,
		cmd_StopBitsGPS = StopBits_GPS, cmd_StopBitsHeading = StopBits_Heading, cmd_StopBitsMotion = StopBits_Motion, cmd_StopBitsSVP = StopBits_SVP,
		cmd_SyncInGPS = SyncIn_GPS, cmd_SyncOutGPS = SyncOut_GPS,
		cmd_TriggerSource = TriggerSource, cmd_TruePix = TruePix, cmd_TruePixGate = TruePixGate, cmd_UltraHighDensity = UltraHighDensity, cmd_UseGates = UseGates,
		cmd_UseCustomSoundVelocity = UseSoundVelocity, cmd_VerticalBeamwidth = VerticalBeamwidth, cmd_VerticalSteeringAngle = VerticalSteering,
		cmd_WaterColumnRecordMode = WaterColumnRecordMode,

		// Sonar display and remote control
		AbsorptionCommand = Absorption, SetGainCommand = Gain,
		/// <summary>
		/// The display-control names reuse values in the same way; for example, SetGateMaxCommand
		/// is GateMax, 26.
		/// </summary>
		SetGateMaxCommand = GateMax, SetGateMinCommand = GateMin, SetGateSlopeCommand = GateSlope,
		PassThroughCommand = Ping, SetTransmitPowerCommand = Power, pulseWidthSetting = PulseLength,
		SetTotalWindowLengthCmd = Range, sectorCoverage = SectorCoverage, sectorRotate = SectorRotate,
		SpreadingCommand = Spreading,
		/// <summary>
		/// The water column enable names are the record-stop values 83 and 84.
		/// </summary>
		WaterColumn1EnableCommand = WaterColumnRecordStopHd1, WaterColumn2EnableCommand = WaterColumnRecordStopHd2,
		/// <summary>
		/// SetProfileDepthCommand is Auto, 4, and SetAcousticImageSettingsCommand is AI_Brightness,
		/// 2.
		/// </summary>
		SetProfileDepthCommand = Auto, SetGatesOnCommand = UseGates, SetAcousticImageSettingsCommand = AI_Brightness,

		// Firmware update and saturation monitor
		MULTIPLES = Snippets, PIXDATAFORMAT = TruePix, WATERCOLUMN_RECORDING_MODE = WaterColumnRecordMode,
		/// <summary>
		/// SET_PING_RATE is PingRateMax, 43, one above PING_RATE_LIMIT_ at 42.
		/// </summary>
		ACOUSTIC_IMAGE_HEIGHT = AI_Height, PING_RATE_LIMIT_ = PingRateLimit, SET_PING_RATE = PingRateMax,
		/// <summary>
		/// Absorption now has three names for 1: cmd_Absorption, AbsorptionCommand and this one.
		/// </summary>
		OceanSettingsAbsorption = Absorption, OceanSettingsSpreading = Spreading
	};
	#endregion End - Enums

	
}
