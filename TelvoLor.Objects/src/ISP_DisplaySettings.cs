/*
 * Holds the user's ISP display settings as settable properties suited to serialization. Initialize
 * gives every control object that is still null its default, then links the two depth controls.
 * The four ISP_ControlValue methods supply the depth limits: Depth_Max may not go below Depth_Min
 * and Depth_Min may not go above Depth_Max, each compared in meters. Initialize must run before
 * those limit methods are used, since each reads the other depth object.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using TelvoLor.Communications;

namespace TelvoLor.Objects
{
	/// <summary>
	/// ISP display settings, persisted after being input by user
	/// </summary>
	[Serializable()]
	public class ISP_DisplaySettings
	{
		public readonly static int ISP_ControlDefaultMax_TVG = 100;
		public readonly static int ISP_ControlDefaultMin_TVG = 0;
		public readonly static int ISP_ControlDefaultStep_TVG = 1;

		public readonly static int ISP_ControlDefaultMax_Depth = 10000;
		public readonly static int ISP_ControlDefaultMin_Depth = 0;

		public static readonly object lock_ISP_DisplaySettings = new object();


		public void Initialize()
		{
			if (Absorption == null)
				Absorption = new AbsorptionISP();
			if (Brightness == null)
				Brightness = new BrightnessISP();
			if (Contrast == null)
				Contrast = new ContrastISP();
			if (Depth_Max == null)
				Depth_Max = new DepthISP();
			if (Depth_Min == null)
				Depth_Min = new DepthISP();
			if (Grid == null)
				Grid = new SerializableColor();
			if (TVG == null)
				TVG = new TVG_ISP();

			// The bounds are rewired on every call, after both depth objects are certain to exist,
			// so a deserialized or replaced DepthISP still gets cross-linked.
			Depth_Max.SetMaxDelegate(ISP_ControlValueMax_DepthMax);
			Depth_Max.SetMinDelegate(ISP_ControlValueMin_DepthMax);
			Depth_Min.SetMaxDelegate(ISP_ControlValueMax_DepthMin);
			Depth_Min.SetMinDelegate(ISP_ControlValueMin_DepthMin);
		}


		public AbsorptionISP Absorption
		{
			get;
			set;
		}
		public BrightnessISP Brightness
		{
			get;
			set;
		}
		public ContrastISP Contrast
		{
			get;
			set;
		}
		public enumColorPaletteSelect ColorPaletteEnum
		{
			get;
			set;
		}
		public DepthISP Depth_Max
		{
			get;
			set;
		}
		public DepthISP Depth_Min
		{
			get;
			set;
		}
		public string FileLocationRawData
		{
			get;
			set;
		}

		public string Filter_HighPass
		{
			get;
			set;
		}

		public string Filter_LowPass
		{
			get;
			set;
		}


		public SerializableColor Grid
		{
			get;
			set;
		}


		public bool HeaveStabilize
		{
			get;
			set;
		}

		public bool HorzGridlines
		{
			get;
			set;
		}
		public string SedimentSoundSpeed
		{
			get;
			set;
		}

		public TVG_ISP TVG
		{
			get;
			set;
		}


		public enumDisplayUnits Units
		{
			get;
			set;
		}


		public float ISP_ControlValueMax_DepthMax()
		{
			return ISP_ControlDefaultMax_Depth;
		}

		public float ISP_ControlValueMin_DepthMax()
		{
			float tmpOrig = ISP_ControlDefaultMin_Depth;
			// English values are converted with Globals.fFeet2Meters so the comparison is in
			// meters; e.g. Depth_Min at 30 in English units gives 30 × fFeet2Meters, and the
			// result never falls below ISP_ControlDefaultMin_Depth.
			float tmpMinDepth = Depth_Min.GetUnits() == enumDisplayUnits.English ? Depth_Min.Value * Globals.fFeet2Meters : Depth_Min.Value;
			float ret = Math.Max(tmpOrig, tmpMinDepth);
			return ret;
		}

		public float ISP_ControlValueMax_DepthMin()
		{
			float tmpOrig = ISP_ControlDefaultMax_Depth;
			// Mirror of the lower-bound case: Depth_Max is taken in meters and capped at
			// ISP_ControlDefaultMax_Depth.
			float tmpMaxDepth = Depth_Max.GetUnits() == enumDisplayUnits.English ? Depth_Max.Value * Globals.fFeet2Meters : Depth_Max.Value;
			float ret = Math.Min(tmpOrig, tmpMaxDepth);
			return ret;
		}

		public float ISP_ControlValueMin_DepthMin()
		{
			return ISP_ControlDefaultMin_Depth;
		}
	}
}
