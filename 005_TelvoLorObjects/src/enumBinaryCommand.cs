using System;

using TelvoLor.Communications;

namespace TelvoLor.Objects
{
	#region Begin - Enums ----------------------------------------------

	/// <summary>
	/// Members take consecutive values from Header = 0, so inserting or reordering shifts every
	/// later identifier.
	/// </summary>
	public enum enumBinaryCommand
	{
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
		/// LastBinaryCommand marks the count of identifiers and is not itself a command, so new
		/// commands go before it.
		/// </summary>
		LastBinaryCommand
	};
	#endregion End - Enums

	
}
