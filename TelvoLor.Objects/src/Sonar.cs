using System;
using System.IO;
using System.Net;
using System.Globalization;
using System.Reflection;
using System.Xml.Serialization;

using TelvoLor.Communications;

namespace TelvoLor.Objects
{
	/// <summary>
	/// One sonar head: its control settings, which Settings saves as XML, and the two channels to
	/// the head, commands out to its control port and bathy datagrams in from the GUI port.
	/// Settings holds one for each head, plus the UHR and non-UHR copies.
	/// </summary>
	[Serializable]
	public class Sonar
	{
		#region interfaces

		// *** Interface Members (SendManager)
		public bool InitializeSend(IPAddress ipAddress, Int32 iPort)
		{
			// Closing first means a repeated call does not leave the previous connection open.
			_SendManager.Close();
			// The flag is set whether or not Open succeeds, so later Send calls still reach the
			// manager after a failed open.
			_SendInitialize = true;
			_OpenSucceeded = _SendManager.Open(ipAddress, iPort, false);

			return _OpenSucceeded;
		}
		public void Send(Byte[] byMessage, string subject)
		{
			// Until InitializeSend runs, messages are dropped without notice.
			if (_SendInitialize)
				_SendManager.Send(byMessage, subject);
		}
		public void Send(Byte[] byMessage)
		{
			if (_SendInitialize)
				_SendManager.Send(byMessage);
		}
		public void Send(BinaryCommand commands)
		{
			// The command packet is built only when sending is initialized.
			if (_SendInitialize)
				_SendManager.Send(commands.GetCmdPacket());
		}

		// *** Interface Members (Receive Manager)
		[field: NonSerialized]
		public event OnReceiveDelegate OnReceive;
		/// <summary>
		/// The event is re-raised with this Sonar as sender, so subscribers never see the
		/// CommunicationManager.
		/// </summary>
		private void _ReceiveManager_OnReceive(object sender, PacketEventArgs e)
		{
			if (OnReceive != null)
				OnReceive(this, e);
		}
		public void CloseReceive()
		{
			_ReceiveManager.Close();
		}
		public bool InitializeReceive(IPAddress ipAddress, Int32 iPort)
		{
			_ReceiveManager.Close();
			// _OpenSucceeded is shared with InitializeSend, so OpenSucceeded reports whichever
			// side was opened last.
			_OpenSucceeded = _ReceiveManager.Open(ipAddress, iPort, true);

			return _OpenSucceeded;
		}

		// *** Interface Members (Common)
		public bool OpenSucceeded()
		{
			return _OpenSucceeded;
		}

		#endregion

		/// <summary>
		/// Send and receive use separate managers, so each side opens and closes on its own.
		/// </summary>
		protected CommunicationManager _SendManager = new CommunicationManager();
		protected CommunicationManager _ReceiveManager = new CommunicationManager();
		private bool _SendInitialize = false;
		private bool _OpenSucceeded = false;

		/// <summary>
		/// Set by Settings after each load; decides GetHeadNum. Not saved.
		/// </summary>
		private enumCommandParamSource _HeadSource = enumCommandParamSource.Head1;
		private readonly AcousticImage _AcousticImage = new AcousticImage();
		private static readonly NumberFormatInfo _nfi_en = new CultureInfo("en-US").NumberFormat;

		// The constructor of the Sonar Class
		public Sonar()
		{
			// Set up the delegates
			_ReceiveManager.OnReceive += new OnReceiveDelegate(_ReceiveManager_OnReceive);

			// Settings.Load never calls Initialize, so a deserialized Sonar gets its controls and
			// its non-null strings here.
			Absorption = new Absorption();
			AcousticImagingBrightness = new Brightness();
			Freeze = new Freeze();
			Gain = new Gain();
			GateMax = new GateMax();
			GateMin = new GateMin();
			GateSlope = new GateSlope();
			GateWidth = new GateWidth();
			Intensity = new Intensity();
			Power = new Power();
			PulseLength = new PulseLength();
			Range = new Range();
			Spreading = new Spreading();
			Zoom = new Zoom();
			TruePixSettings = new TruePixSettings();
			StatusSTH0 = new StatusSTH0();

			Frequency = "400";
			SectorCoverage = "120";
			SectorRotate = "0";
			SonarHeadTilt = "0";
			SetPingRateLimit = "20";
			ProjectorZOffset = "0";
			MinRange = "0";

			// The displays, the saturation and the TruePix monitors show what these turn on, and
			// no window switches them.
			AcousticImagingOn = true;
			AcousticImagingHeight = 256;
			IntensityEnable = true;
			TruePixOn = true;
			SonarPowerOn = true;
			VerticalBeamwidthIdx = 1;
		}

		// Config/Initialization method
		public void Initialize()
		{
			// Only the receive side is closed here. The send side keeps its state.
			_ReceiveManager.Close();
			BindControlDelegates();
		}

		/// <summary>
		/// Both gates step by 2% of this head's range; Settings.Load binds them again, with its
		/// limits.
		/// </summary>
		private void BindControlDelegates()
		{
			GateMax.SetStepDeltaDelegate(ControlValueStepDelta_GateMax);
			GateMin.SetStepDeltaDelegate(ControlValueStepDelta_GateMin);
		}

		public double ControlValueStepDelta_GateMax(SonarControlBase<double> sonarControl)
		{
			return Range.Value * .02;
		}

		public double ControlValueStepDelta_GateMin(SonarControlBase<double> sonarControl)
		{
			return Range.Value * .02;
		}

		/// <summary>
		/// Copies every saved setting of source through an XML copy, so this Sonar gets its own
		/// controls and keeps its channels, events and head number. Every caller passes true.
		/// </summary>
		public void CopySettingsFrom(Sonar source, bool bAll)
		{
			Sonar copy;
			XmlSerializer xmlserializer = new XmlSerializer(typeof(Sonar));
			using (MemoryStream stream = new MemoryStream())
			{
				xmlserializer.Serialize(stream, source);
				stream.Seek(0, SeekOrigin.Begin);
				copy = (Sonar)xmlserializer.Deserialize(stream);
			}
			foreach (PropertyInfo prop in typeof(Sonar).GetProperties())
			{
				if (prop.CanWrite)
				{
					prop.SetValue(this, prop.GetValue(copy, null), null);
				}
			}
			BindControlDelegates();
		}

		/// <summary>
		/// A UHR copy starts at the UHR frequency with the widest UHR sector, centred.
		/// </summary>
		public void UHR_InitializeValues()
		{
			Frequency = Globals.Frequency_UHR.ToString(_nfi_en);
			SectorCoverage = Globals.SectorCoverageMax_UHR.ToString(_nfi_en);
			SectorRotate = "0";
		}

		public void SetHeadSourceType(enumCommandParamSource headSource)
		{
			_HeadSource = headSource;
		}

		/// <summary>
		/// 2 for the second head, else 1.
		/// </summary>
		public int GetHeadNum()
		{
			return (_HeadSource == enumCommandParamSource.Head2) ? 2 : 1;
		}

		#region Sonar Properties (In Alpha Order...)

		public Absorption Absorption { get; set; }

		/// <summary>
		/// Receives the acoustic image datagrams once started; not saved.
		/// </summary>
		public AcousticImage AcousticImage
		{
			get { return _AcousticImage; }
		}

		public Brightness AcousticImagingBrightness { get; set; }

		public enumColorPaletteSelect AcousticImagingColorPaletteEnum { get; set; }

		public int AcousticImagingHeight { get; set; }

		public bool AcousticImagingOn { get; set; }

		public bool AutoRange { get; set; }

		public enumBottomSamplingIdx BottomSamplingEnum { get; set; }

		public enumDualHeadModeIdx DualHeadModeEnum { get; set; }

		public Freeze Freeze { get; set; }

		/// <summary>
		/// kHz, en-US; sent in Hz.
		/// </summary>
		public string Frequency { get; set; }

		public Gain Gain { get; set; }

		public GateMax GateMax { get; set; }

		public GateMin GateMin { get; set; }

		public GateSlope GateSlope { get; set; }

		public GateWidth GateWidth { get; set; }

		/// <summary>
		/// An enumGatesModeIdx value.
		/// </summary>
		public int GatesMode { get; set; }

		public bool GatesOn { get; set; }

		public Intensity Intensity { get; set; }

		public bool IntensityEnable { get; set; }

		/// <summary>
		/// Metres, en-US; "0" turns range limiting off.
		/// </summary>
		public string MinRange { get; set; }

		public enumMissionModeIdx MissionModeEnum { get; set; }

		/// <summary>
		/// The model number of the head's saved status, "" when none has been kept.
		/// </summary>
		public string Model
		{
			get { return (StatusSTH0 == null) ? "" : StatusSTH0.strModelNumber; }
		}

		public bool PingRateLimit { get; set; }

		public bool PitchStabilize { get; set; }

		public Power Power { get; set; }

		/// <summary>
		/// 0 Forward, 1 Aft.
		/// </summary>
		public int ProjectorOrientation { get; set; }

		public string ProjectorZOffset { get; set; }

		public bool ProjectorZOffsetIsNotDefault { get; set; }

		public PulseLength PulseLength { get; set; }

		/// <summary>
		/// Pulse widths in µs kept for the normal and the ELF state; 0 means none saved.
		/// </summary>
		public int PulseWidth_forELF { get; set; }
		public int PulseWidth_normal { get; set; }

		public Range Range { get; set; }

		public bool Robo { get; set; }

		public bool RollStabilize { get; set; }

		/// <summary>
		/// Degrees, en-US.
		/// </summary>
		public string SectorCoverage { get; set; }
		public string SectorRotate { get; set; }

		/// <summary>
		/// The ping rate limit in Hz, en-US.
		/// </summary>
		public string SetPingRateLimit { get; set; }

		public bool SnippetsOn { get; set; }

		/// <summary>
		/// Degrees, en-US.
		/// </summary>
		public string SonarHeadTilt { get; set; }

		public bool SonarPowerOn { get; set; }

		public Spreading Spreading { get; set; }

		/// <summary>
		/// The head's status saved with the settings; Settings.Load hands a valid one to discovery.
		/// </summary>
		public StatusSTH0 StatusSTH0 { get; set; }

		public bool TruePixOn { get; set; }

		public TruePixSettings TruePixSettings { get; set; }

		public bool UHRModeIsOn
		{
			get { return FrequencyIsUHR(ParseFloat(Frequency)); }
		}

		public int VerticalBeamwidthIdx { get; set; }

		public float VerticalSteeringAngleDegrees { get; set; }

		public bool WaterColumnOn { get; set; }

		public int WaterColumnRecordingModeSelect { get; set; }

		public Zoom Zoom { get; set; }

		#endregion

		#region Modes

		public bool DualHeadModeEnabled()
		{
			return DualHeadModeEnum != enumDualHeadModeIdx.DH_SingleHead;
		}

		/// <summary>
		/// Any GateTrac mode moves the gates with the depth.
		/// </summary>
		public bool GatesModeAuto()
		{
			return GatesMode != (int)enumGatesModeIdx.GatesMode_Manual;
		}

		public bool GatesModeAutoSlope()
		{
			return GatesMode == (int)enumGatesModeIdx.GatesMode_GateTrac_DepthSlope;
		}

		public bool MissionModeBathyIsOn()
		{
			switch (MissionModeEnum)
			{
				case enumMissionModeIdx.MissionMode_Down_BathyNorm:
				case enumMissionModeIdx.MissionMode_Down_BathyVFeature:
				case enumMissionModeIdx.MissionMode_Up_BathyNorm:
				case enumMissionModeIdx.MissionMode_Up_BathyVFeature:
					return true;
				default:
					return false;
			}
		}

		public bool MissionModeFLSIsOn()
		{
			switch (MissionModeEnum)
			{
				case enumMissionModeIdx.MissionMode_Down_FLS_Narrow:
				case enumMissionModeIdx.MissionMode_Down_FLS_Wide:
				case enumMissionModeIdx.MissionMode_Up_FLS_Narrow:
				case enumMissionModeIdx.MissionMode_Up_FLS_Wide:
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// Sent as TWIX.
		/// </summary>
		public bool MisssionModeBathyVFeature()
		{
			return MissionModeEnum == enumMissionModeIdx.MissionMode_Down_BathyVFeature ||
				MissionModeEnum == enumMissionModeIdx.MissionMode_Up_BathyVFeature;
		}

		/// <summary>
		/// Sent as PROJ: the mission mode index.
		/// </summary>
		public uint GetMissionModeProjValue()
		{
			return (uint)MissionModeEnum;
		}

		public uint WaterColumnRecordingModeValue()
		{
			return BinaryCommand.getWaterColumnRecordingModeValue(WaterColumnOn, WaterColumnRecordingModeSelect);
		}

		#endregion

		#region Model

		public enumSonarModel GetModel()
		{
			return GetModelEnumFromString(Model);
		}

		/// <summary>
		/// "2020", "2022", "2024" or "2026"; any other text counts as an unknown model, which is
		/// handled as a 2024.
		/// </summary>
		public static enumSonarModel GetModelEnumFromString(string sModel)
		{
			switch (sModel)
			{
				case "2020":
					return enumSonarModel.head2020;
				case "2022":
					return enumSonarModel.head2022;
				case "2026":
					return enumSonarModel.head2026;
				default:
				case "2024":
					return enumSonarModel.head2024;
			}
		}

		/// <summary>
		/// The projector Z offset in metres, en-US, that a model uses by default. No model names an
		/// offset of its own, so it is 0.
		/// </summary>
		public static string GetProjZOffsetDefaultStringFromModel(enumSonarModel model)
		{
			return "0";
		}

		public static bool FrequencyIsUHR(float fFrequency)
		{
			return fFrequency == Globals.Frequency_UHR;
		}

		/// <summary>
		/// ProjectorZOffset in metres; text that does not parse counts as 0.
		/// </summary>
		public double GetProjectionZOffset()
		{
			return ParseFloat(ProjectorZOffset);
		}

		#endregion

		private static float ParseFloat(string s)
		{
			float f = 0;
			float.TryParse(s, NumberStyles.Float, _nfi_en, out f);
			return f;
		}
	}
}
