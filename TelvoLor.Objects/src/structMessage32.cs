using System.Runtime.InteropServices;

namespace TelvoLor.Objects
{
	/// <summary>
	/// INS serial binary message ID 32 as it is marshalled onto the wire: 24 bytes, chars one byte
	/// each, fields in wire order.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
	public struct structMessage32
	{
		public char Message_start_0;						// '$'
		public char Message_start_1;						// 'M'
		public char Message_start_2;						// 'S'
		public char Message_start_3;						// 'G'
		public ushort Message_ID;							// 32
		public ushort Byte_count;							// 16
		public ushort Transaction_number;
		public byte IPaddress_Network_part_1;
		public byte IPaddress_Network_part_2;
		public byte IPaddress_Host_part_1;
		public byte IPaddress_Host_part_2;
		public byte Subnet_mask_Network_part_1;
		public byte Subnet_mask_Network_part_2;
		public byte Subnet_mask_Host_part_1;
		public byte Subnet_mask_Host_part_2;
		public byte Pad_0;
		public byte Pad_1;
		public ushort Checksum;
		public char Message_end_0;							// '$'
		public char Message_end_1;							// '#'
	}
}
