using System;

namespace TelvoLor.Objects
{
	#region simpleBathy
	/// <summary>
	/// One bathymetry ping as BinaryBathyPacket fills it: H0 settings, per-point detections and
	/// which sections arrived. Angles are in radians, ranges and gates in metres.
	/// </summary>
	public class simpleBathy
	{
		public simpleBathy()
		{
			detect_range = new double[BinaryBathyPacket.MaxPoints];
			detect_angle = new float[BinaryBathyPacket.MaxPoints];
			detect_intensity = new float[BinaryBathyPacket.MaxPoints];
			detect_quality = new char[BinaryBathyPacket.MaxPoints];
			angle_moreinfo = new float[6];
		}

		// H0
		public uint seconds;
		public uint nanoseconds;
		public uint pingnumber;
		public string model;
		public UInt16 slotnumber;
		public UInt16 points;
		public float range;
		public float gain;
		public float spreading;
		public float absorption;
		public float power;
		public float pulsewidth;
		public float frequency;
		public float samplerate;
		public float velocity;
		public float headtilt;
		public float pingrate;

		// A0 / A2
		public float min_port_angle;
		public float max_stbd_angle;
		public float[] angle_moreinfo;

		// G0
		public double depthgatemin;
		public double depthgatemax;
		public float depthgateslope;
		public bool depthgate_enable;

		// I1
		public bool intensity_enable;

		// Per point: R0, A0 or A2, I1, Q0
		public double[] detect_range;
		public float[] detect_angle;
		public float[] detect_intensity;
		public char[] detect_quality;

		public double computedDepth;

		public bool isValid_H0;
		public bool isValid_R0;
		public bool isValid_A0;
		public bool isValid_A2;
		public bool isValid_Q0;
		public bool isValid_I1;
		public bool isValid_G0;
	}
	#endregion

	#region bathy_pktHdr
	/// <summary>
	/// The 12-byte header in front of the sections of a bathy datagram, framed like the TPX0 and
	/// AID0 headers (4-char name, 32-bit size, 4 more bytes). The parser only steps over it.
	/// </summary>
	public class bathy_pktHdr
	{
		public const int HeaderSize = 12;
		public bool IsValid;
		public int BytesConsumed;

		public bool Initialize(byte[] input, int offset)
		{
			IsValid = input.Length - offset >= HeaderSize;
			BytesConsumed = IsValid ? HeaderSize : 0;
			return IsValid;
		}
	}
	#endregion

	#region bathy_secH0
	/// <summary>
	/// H0 section of a bathy datagram: the same 116 bytes as the H0 of the acoustic image, whose
	/// beam count at +114 is here the point count. The model number is kept as raw bytes.
	/// </summary>
	public class bathy_secH0 : AI_secH0
	{
		public new byte[] H0_ModelNumber = new byte[12];

		public ushort H0_Points
		{
			get { return H0_Beams; }
		}

		public new bool Initialize(byte[] input, int offset)
		{
			if (base.Initialize(input, offset))
				Array.Copy(input, offset + 4, H0_ModelNumber, 0, H0_ModelNumber.Length);
			return IsValid;
		}
	}
	#endregion
}
