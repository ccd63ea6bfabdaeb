using System;
using System.Runtime.InteropServices;

namespace TelvoLor.Objects
{
	/// <summary>
	/// One 32-bit word seen as float, signed or unsigned integer. All three overlay the same 4
	/// bytes, so a value written as u32 can be byte-swapped as s32 and read back as f32.
	/// </summary>
	[Serializable]
	[StructLayout(LayoutKind.Explicit, Size = 4)]
	public struct unionType32
	{
		[FieldOffset(0)] public float f32;
		[FieldOffset(0)] public int s32;
		[FieldOffset(0)] public uint u32;
	}
}
