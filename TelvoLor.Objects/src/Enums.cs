using System.Windows.Forms;

namespace TelvoLor.Objects
{
	#region 
	/// <summary>
	/// This enumeration lists the settings for the sounder mode of operation.
	/// </summary>
	public enum enumMissionModeIdx
	{
		/// <summary>
		/// Down modes take 0 to 3 and Up modes 4 to 7, in the same order of Bathy and FLS variants.
		/// </summary>
		MissionMode_Down_BathyNorm = 0,
		MissionMode_Down_BathyVFeature,
		MissionMode_Down_FLS_Narrow,
		MissionMode_Down_FLS_Wide,
		MissionMode_Up_BathyNorm,
		MissionMode_Up_BathyVFeature,
		MissionMode_Up_FLS_Narrow,
		MissionMode_Up_FLS_Wide,
		/// <summary>
		/// MissionMode_Last aliases the final mode, so range checks stay correct only if new modes
		/// update it.
		/// </summary>
		MissionMode_Last = MissionMode_Up_FLS_Wide,
		// Names the callers use: the two forward-looking modes are the Down FLS modes; the others
		// name no mode above and follow MissionMode_Last, so no sonar is ever in them.
		MissionModeForwardLooking = MissionMode_Down_FLS_Wide,
		MissionModeForwardLookingOneDegree = MissionMode_Down_FLS_Narrow,
		Undefined = MissionMode_Last + 1,
		NearfieldMosaicingNarrow,
		NormalIncidence,
		NormalIncidenceNarrow,
		SingleHead,
		SingleHeadDF
	}

	/// <summary>
	/// This enumeration lists the bottom sampling options.
	/// </summary>
	public enum enumBottomSamplingIdx
	{
		/// <summary>
		/// Starts at zero and counts up in declaration order, so reordering changes each option's
		/// value.
		/// </summary>
		BS_Equiangle_Normal = 0,
		BS_Equiangle_Double,
		BS_Equiangle_Quad,
		BS_Equidistant_Normal,
		BS_Equidistant_Double,
		BS_Equidistant_Quad,
		BS_UltraHighDensity
	}

	/// <summary>
	/// This enumeration lists the dual head mode.
	/// </summary>
	public enum enumDualHeadModeIdx
	{
		/// <summary>
		/// Single head is zero; the four dual-head modes follow from 1 to 4.
		/// </summary>
		DH_SingleHead = 0,
		DH_MasterSimultaneous,
		DH_MasterAlternate,
		DH_SlaveSimultaneous,
		DH_SlaveAlternate
	}

	/// <summary>
	/// This enumeration lists the gates mode.
	/// </summary>
	public enum enumGatesModeIdx
	{
		GatesMode_Manual = 0,
		GatesMode_GateTrac_Depth,
		GatesMode_GateTrac_DepthSlope
	}

	/// <summary>
	/// This enumeration lists the mapped propreity to the sounder sync input signal.
	/// </summary>
	public enum enumSyncInIdx
	{
		SyncIn_Free = 0,
		SyncIn_Rising,
		SyncIn_Falling,
		SyncIn_Manual
	}

	/// <summary>
	/// This enumeration lists the Interface Module Status Register that is read from the sounder hardware.
	/// </summary>
	public enum enumInterfaceIdx
	{
		Interface_Off = 0,
		Interface_RS232,
		Interface_Ethernet,
		// Names the callers use
		Idx_Disabled = Interface_Off,
		ispOff = Interface_Off,
		ispRS232 = Interface_RS232,
		ispEthernet = Interface_Ethernet
	}

	/// <summary>
	/// This enumeration lists the pull down color palettes.
	/// </summary>
	public enum enumColorPaletteSelect
	{
		/// <summary>
		/// None is last, so the palettes keep indexes 0 to 9 and None is 10.
		/// </summary>
		BlueYellow = 0,
		BlueYellowDim,
		BlackWhite,
		WhiteBlack,
		Bone,
		Copper,
		Sepia,
		Hot,
		Jet,
		YellowBlue,
        None,
		// Names the TruePix monitor uses
		palette_SonarColor = BlueYellowDim,
		palette_BlackWhite = BlackWhite,
		palette_BlueYellow = BlueYellow,
		palette_Copper_Black = Copper,
		palette_White_Black = WhiteBlack
	}

	/// <summary>
	/// Declaration order fixes each option's value, starting from TruePix at zero.
	/// </summary>
	public enum enumStatusSTH0_Option_select
	{
		TruePix = 0,
		DepthRating,
		ForwardLooking,
		WaterColumn,
		UltraHighResolution,
		HighDensity,
		LowFrequency,
		FullSpectrum,
		// Names the callers use; the large bottom tracker is no option bit (its test reads the
		// export depth), so it follows the bits.
		select_optTruePix = TruePix,
		select_optDepthRating = DepthRating,
		select_optForwardLooking = ForwardLooking,
		select_optWaterColumn = WaterColumn,
		select_optUltraHighResolution = UltraHighResolution,
		select_optLowFrequency = LowFrequency,
		select_optLargeBottomTracker
	}

	public enum enumStatusSTS0_LED_Value
	{
		/// <summary>
		/// No explicit values, so off is 0 and good is 3; reordering changes what each state means
		/// numerically.
		/// </summary>
		off,
		undef,
		bad,
		good
	}

	public enum enumStatusSTS0_LED_Select
	{
		/// <summary>
		/// Declaration order gives each status light its index, GPS first at 0 and PWR last at 5.
		/// </summary>
		GPS,
		PPS,
		MRU,
		SVP,
		TRG,
		PWR
	}

	public enum enumDisplayUnits
	{
		/// <summary>
		/// None comes after the real units, so Meters stays 0 and SurveyFeet 1.
		/// </summary>
		Meters,
		SurveyFeet,
		None,
		// Names the callers use
		DisplayMeters = Meters,
		units_meters = Meters,
		ISP_du_Meters = Meters,
		units_feet = SurveyFeet,
		English = SurveyFeet,
		ISP_du_Feet = SurveyFeet
	}

	public enum enumSonarModel
	{
		/// <summary>
		/// Values follow declaration order, not model number, so head2026 is 3.
		/// </summary>
		head2024,
		head2022,
		head2020,
		head2026,
		// Names the callers use. The last five name no model above; no model string maps to them.
		SonarModel2020 = head2020,
		SonarModel2022_2024 = head2022,
		SonarModelUnknown = head2024,
		Sonar180KHz_ExtendedRange = head2026,
		Sonar2126 = head2020,
		Sonar2026 = head2024,
		Sonar2028 = head2022,
		Sonar2011 = head2026,
		Rt = head2026 + 1,
		T20_P,
		Hydrosweep,
		TelvoLorModelUnknown,
		ril
	}

	/// <summary>
	/// The ISP pulse type has been commanded.
	/// </summary>
	public enum enumISP_PulseType
	{
		/// <summary>
		/// Values 0 to 2 follow declaration order.
		/// </summary>
		ISP_PulseType_CW = 0,
		ISP_PulseType_FM,
		ISP_PulseType_Ricker,	// Choose Ricker for ISP pulse type
		// Names the ISP monitor uses; Ricker is the type without a pulse width to set.
		ISP_pt_CW = ISP_PulseType_CW,
		ISP_pt_FM = ISP_PulseType_FM,
		ISP_pt_None = ISP_PulseType_Ricker
	};

	/// <summary>
	/// The ISP Ping Mode has been commanded.
	/// </summary>
	public enum enumISP_PingMode
	{
		/// <summary>
		/// Values 0 to 2 follow declaration order.
		/// </summary>
		ISP_PingMode_Alternating = 0,
		ISP_PingMode_Simultaneous,
		ISP_PingMode_Solo
	};
	#endregion
}
