using TelvoLor.Objects;

namespace PelviRo.communications
{
	/// <summary>
	/// Big-endian readers on byte arrays, e.g. bytes.ExtractNetworkToHostToUInt32(4). They hand on
	/// to the static readers of BinaryCommand.
	/// </summary>
	public static class NetworkByteExtensions
	{
		public static uint ExtractNetworkToHostToUInt32(this byte[] input, int offset)
		{
			return BinaryCommand.ExtractNetworkToHostToUInt32(input, offset);
		}

		public static ushort ExtractNetworkToHostToUInt16(this byte[] input, int offset)
		{
			return BinaryCommand.ExtractNetworkToHostToUInt16(input, offset);
		}

		public static short ExtractNetworkToHostToInt16(this byte[] input, int offset)
		{
			return BinaryCommand.ExtractNetworkToHostToInt16(input, offset);
		}

		public static float ExtractNetworkToHostToFloat(this byte[] input, int offset)
		{
			return BinaryCommand.ExtractNetworkToHostToFloat(input, offset);
		}
	}
}
