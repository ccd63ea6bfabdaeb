/*
 * Parses sections of a binary image ping and holds the parts of one ping. AI_secH0 decodes a fixed
 * 116-byte H0 header, and AI_secA1 decodes an A1 section of beam angles for a beam count the
 * caller passes in. AI_ImagePing holds one of each plus a byte image of bins by beams. Multi-byte
 * fields are read in network order through BinaryCommand. Each Initialize clears IsValid first, so
 * a failed parse leaves the object marked invalid.
 */
using System;
using PelviRo.communications;
using TelvoLor.Communications;

namespace TelvoLor.Objects
{
	/*************************************************************************************
	 * Sector Info
	 *************************************************************************************/
	public class AI_secA1
	{
		public bool IsValid;
		public int BytesConsumed;
		public float BeamAngleMax;
		public float BeamAngleMin;

		/// <summary>Beam edge angles, interpolated between the Beam Angles (Beams + 1)</summary>
		public double[] SideAngle;

		/// <summary> The 2-byte ASCII Section name. </summary>
		public ushort A1_SectionName;

		/// <summary> Size in bytes of the following Data.Sector Structure. </summary>
		public ushort A1_SectionSize;

		/// <summary>Intended for future use, currently unused</summary>
		public float A1_MoreInfo;

		/// <summary> Beams*4 </summary>
		public float[] A1_BeamAngle;

		/// <summary>
		/// Parse the A1 section starting at offset
		/// </summary>
		public bool Initialize(byte[] input, int offset, int numBeams)
		{
			// Resetting first means any early return leaves IsValid false and BytesConsumed 0.
			IsValid = false;
			BytesConsumed = 0;
			// The running max is seeded with the low sector edge and the min with the high edge,
			// so any beam inside the sector replaces them on the first comparison.
			BeamAngleMax = Globals.SectorEdgeMin;
			BeamAngleMin = Globals.SectorEdgeMax;

			// Read as raw bytes in machine order, before the name check, so this field is filled
			// even when the section is rejected.
			A1_SectionName = BitConverter.ToUInt16(input, offset);
			if (!BinaryCommand.BytesEqualString(input, offset, "A1"))
				return false;

			A1_SectionSize = BinaryCommand.ExtractNetworkToHostToUInt16(input, offset + 2);
			A1_BeamAngle = new float[numBeams];
			SideAngle = new double[numBeams + 1];

			try
			{
				// Beam angles follow the 8-byte section header
				int pos = offset + 8;
				for (int beam = 0; beam < numBeams; beam++, pos += 4)
				{
					float angle = BinaryCommand.ExtractNetworkToHostToFloat(input, pos);
					A1_BeamAngle[beam] = angle;
					if (angle > BeamAngleMax)
						BeamAngleMax = angle;
					if (angle < BeamAngleMin)
						BeamAngleMin = angle;
				}

				// Inner edges are midpoints, outer edges are extrapolated by half a beam step
				SideAngle[0] = 1.5 * A1_BeamAngle[0] - 0.5 * A1_BeamAngle[1];
				// Worked example: beams at -10, 0 and 10 give edges -15, -5, 5 and 15.
				for (int edge = 1; edge < numBeams; edge++)
					SideAngle[edge] = 0.5 * A1_BeamAngle[edge - 1] + 0.5 * A1_BeamAngle[edge];
				SideAngle[numBeams] = 1.5 * A1_BeamAngle[numBeams - 1] - 0.5 * A1_BeamAngle[numBeams - 2];

				IsValid = true;
			}
			catch
			{
				// Short packet or too few beams: section stays invalid
			}
			return IsValid;
		}
	}

	/// <summary>Sector Info Index from IP data</summary>
	public class AI_secH0
	{
		public bool IsValid;
		public int BytesConsumed;

		public ushort H0_SectionName;
		public ushort H0_SectionSize;
		public string H0_ModelNumber;
		public string H0_SerialNumber;
		public uint H0_TimeSeconds;
		public uint H0_TimeNanoseconds;
		public uint H0_PingNumber;
		public float H0_PingPeriod;
		public float H0_SoundSpeed;
		public float H0_Frequency;
		public float H0_TxPower;
		public float H0_TxPulseWidth;
		public float H0_TxBeamwidthVert;
		public float H0_TxBeamwidthHoriz;
		public float H0_TxSteeringVert;
		public float H0_TxSteeringHoriz;
		public uint H0_TxMiscInfo;
		public float H0_RxBandwidth;
		public float H0_RxSampleRate;
		public float H0_RxRange;
		public float H0_RxGain;
		public float H0_RxSpreading;
		public float H0_RxAbsorption;
		public float H0_RxMountTilt;
		public uint H0_RxMiscInfo;
		public ushort H0_reserved;
		public ushort H0_Beams;
		public uint M0_TotalSamples;

		/// <summary>
		/// Parse the H0 section starting at offset
		/// </summary>
		public bool Initialize(byte[] input, int offset)
		{
			IsValid = false;
			BytesConsumed = 0;

			H0_SectionName = BitConverter.ToUInt16(input, offset);
			if (!BinaryCommand.BytesEqualString(input, offset, "H0"))
				return false;

			H0_SectionSize = BinaryCommand.ExtractNetworkToHostToUInt16(input, offset + 2);
			// Only a section of exactly 116 bytes is accepted, matching the fixed layout below,
			// which ends with the beam count at offset + 114.
			if (H0_SectionSize != 116)
				return false;

			// Model and serial are two 12-byte text fields at offsets 4 and 16, following the
			// 2-byte name and the 2-byte size.
			H0_ModelNumber = BinaryCommand.ExtractBytesToString(input, offset + 4, 12);
			H0_SerialNumber = BinaryCommand.ExtractBytesToString(input, offset + 16, 12);

			// Fixed 4-byte fields from here on
			int pos = offset + 28;
			H0_TimeSeconds = BinaryCommand.ExtractNetworkToHostToUInt32(input, pos);
			// The += inside each argument moves pos on by 4 before that read, so the twenty reads
			// after TimeSeconds land at offset + 32 through offset + 108.
			H0_TimeNanoseconds = BinaryCommand.ExtractNetworkToHostToUInt32(input, pos += 4);
			H0_PingNumber = BinaryCommand.ExtractNetworkToHostToUInt32(input, pos += 4);
			H0_PingPeriod = BinaryCommand.ExtractNetworkToHostToFloat(input, pos += 4);
			H0_SoundSpeed = BinaryCommand.ExtractNetworkToHostToFloat(input, pos += 4);
			H0_Frequency = BinaryCommand.ExtractNetworkToHostToFloat(input, pos += 4);
			H0_TxPower = BinaryCommand.ExtractNetworkToHostToFloat(input, pos += 4);
			H0_TxPulseWidth = BinaryCommand.ExtractNetworkToHostToFloat(input, pos += 4);
			H0_TxBeamwidthVert = BinaryCommand.ExtractNetworkToHostToFloat(input, pos += 4);
			H0_TxBeamwidthHoriz = BinaryCommand.ExtractNetworkToHostToFloat(input, pos += 4);
			H0_TxSteeringVert = BinaryCommand.ExtractNetworkToHostToFloat(input, pos += 4);
			H0_TxSteeringHoriz = BinaryCommand.ExtractNetworkToHostToFloat(input, pos += 4);
			H0_TxMiscInfo = BinaryCommand.ExtractNetworkToHostToUInt32(input, pos += 4);
			H0_RxBandwidth = BinaryCommand.ExtractNetworkToHostToFloat(input, pos += 4);
			H0_RxSampleRate = BinaryCommand.ExtractNetworkToHostToFloat(input, pos += 4);
			H0_RxRange = BinaryCommand.ExtractNetworkToHostToFloat(input, pos += 4);
			H0_RxGain = BinaryCommand.ExtractNetworkToHostToFloat(input, pos += 4);
			H0_RxSpreading = BinaryCommand.ExtractNetworkToHostToFloat(input, pos += 4);
			H0_RxAbsorption = BinaryCommand.ExtractNetworkToHostToFloat(input, pos += 4);
			H0_RxMountTilt = BinaryCommand.ExtractNetworkToHostToFloat(input, pos += 4);
			H0_RxMiscInfo = BinaryCommand.ExtractNetworkToHostToUInt32(input, pos += 4);

			// Skip the 2-byte reserved field
			H0_Beams = BinaryCommand.ExtractNetworkToHostToUInt16(input, offset + 114);

			IsValid = true;
			// BytesConsumed reports the whole 116-byte section, which lets a caller step to the
			// next section.
			BytesConsumed = H0_SectionSize;
			return IsValid;
		}
	}


	public class AI_ImagePing
	{
		/// <summary>
		/// Starts empty: no samples received and not assembled; TotalBeams and TotalBins stay 0
		/// until the caller sets them.
		/// </summary>
		public AI_ImagePing(uint numPing)
		{
			PingNumber = numPing;
			SamplesReceived = 0;
			bAssembled = false;
			secH0 = new AI_secH0();
			secA1 = new AI_secA1();
		}

		public void CreateImage()
		{
			// Set TotalBins and TotalBeams before calling this. There is one byte per sample, so
			// 512 bins by 256 beams gives a 131072-byte Image. The product is computed in uint.
			TotalSamples = TotalBins * TotalBeams;
			Image = new byte[TotalSamples];
		}

		public uint PingNumber;
		public ushort TotalBeams;
		public uint TotalBins;
		public uint TotalSamples;
		public uint SamplesReceived;
		public byte[] Image;
		public bool bAssembled;
		public AI_secH0 secH0;
		public AI_secA1 secA1;
	}



}
