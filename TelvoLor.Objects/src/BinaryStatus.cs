using System.Management;
using PelviRo.communications;
using TelvoLor.Communications;

namespace TelvoLor.Objects
{
	public class BinaryStatus
	{
		/// <summary>Status of whether we detected ISP data feeds on the UDP port</summary>
		public static bool Is_Detected_ISP;
    /// <summary>Status of whether we detected MultiBeam data feeds on the UDP port</summary>
    public static bool Is_Detected_MultiBeam;
    /// <summary>Check if ISP data feed has been detected on the UDP port the Rx channel.</summary>
    /// <returns>true/false</returns>
    public static bool IsPresent_ISP()
		{
			return Is_Detected_ISP;
		}
    /// <summary>Check if multibeam data feed has been detected on the UDP port the Rx channel.</summary>
    /// <returns>true/false</returns>
    public static bool IsPresent_MultiBeam()
    {
      return Is_Detected_MultiBeam;
    }

		/// <summary>
		/// Does this Binary packet look like an IP Status message
		/// </summary>
		/// <param name="input"></param>
		/// <param name="offset"></param>
		/// <returns>true/false</returns>
		public static bool IsPacketSTS0(byte[] input, int offset)
		{
			// STS0_Status
			// 1 2 3 4 5 6 7 8 9 10 11 12 13 14 15 ‐
			// MN TH PE PP SS CA NA SN TS CF HB AM ED DH M0	N.S0

			if (input.GetLength(0) - offset < 4)	// STS0
				return false;

			return BinaryCommand.BytesEqualString(input, offset, "STS0");
		}

		/// <summary>
		/// Does this Binary packet look like an MultiBeam IP Status message
		/// </summary>
		/// <param name="input"></param>
		/// <param name="offset"></param>
		/// <returns>true/false</returns>
		public static bool IsPacketSTH0(byte[] input, int offset)
		{
			// STS0_Edgetech_Hydra_Status
			// 1 2 3 4 5 6 7 8 9 10 11 12 13 14 15    ‐
			// MN UT VW DL LO RL TL CL HV QF SH NA A0  H0	S0 N.H0

			if (input.GetLength(0) - offset < 4)	// STH0
				return false;

			return BinaryCommand.BytesEqualString(input, offset, "STH0");
		}

		/// <summary>
		/// The section name is the two byte ID. The reserved size gives the number of blocks that are in the reserved
		/// data section. The reserved size is stored in n ASCII character with possible values of 0-9, followed by a-z
		/// and A-Z . This means the reserved section can be up to 61 blocks in length. Each block is 16 bytes in size, so
		/// this section can contain up to 976 bytes.
		/// </summary>
		/// <param name="input">byte array of packet</param>
		/// <param name="offset">The packet type offset in the array</param>
		/// <returns></returns>
		public static int GetSectionSizeFromName(byte[] input, int offset)
		{
			int ret = 0;
			if (input.GetLength(0) < offset + 4)
				return -1;

			char blockSize = (char)input[offset + 3];
			if (blockSize >= '0' && blockSize <= '9')
				ret = blockSize - '0';
			else if (blockSize >= 'a' && blockSize <= 'z')
				ret = (blockSize - 'a') + 10;
			else if (blockSize >= 'A' && blockSize <= 'Z')
				ret = (blockSize - 'A') + 36;

			return ret;
		}


		public static string FormatMACaddr(byte[] macAddr)
		{
      var temp = "";
			if (macAddr.Length == 8)
			{
				temp = string.Format("{0}:{1}:{2}:{3}:{4}:{5}",
					macAddr[2].ToString("X2"),
					macAddr[3].ToString("X2"),
					macAddr[4].ToString("X2"),
					macAddr[5].ToString("X2"),
					macAddr[6].ToString("X2"),
					macAddr[7].ToString("X2")
				);
			}
			return temp;
		}



	}
}
