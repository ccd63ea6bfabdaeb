using System.Text;

namespace TelvoLor.Objects
{
	#region Begin - Enums ----------------------------------------------
	/// <summary>
	/// Enumeration of command parameter data types for the UDP16 binary command which are positive floats, signed integers, unsigned integers, 
	/// hex/4 chars, zero terminated ASCII strings, and non-parametric commands (bits not updated).
	/// </summary>
	public enum cmdFormat
	{
		/// <summary>
		/// Declaration order sets each format's value; Blank marks commands that carry no parameter
		/// bits.
		/// </summary>
		Float,
		Signed,
		Unsigned,
		FourChars,
		Ascii,	 
		Blank	 
	};

	/// <summary>
	/// Enumeration of options for applicability of a command to devices (Sonar1,Sonar2,Sim1,Sim2) and HD1/HD2 in multi-mode processing.
	/// </summary>
	public enum enumCommandParamSource
	{
		/// <summary>
		/// The four device entries come first; the two multi-mode heads and DoesNotApply follow
		/// them.
		/// </summary>
		Head1,
		Head2,
		Sim1,
		Sim2,
		MultiMode_Head1,
		MultiMode_Head2,
		DoesNotApply,
		// Names the callers use
		source_Head1 = Head1,
		source_Head2 = Head2,
		source_Both = DoesNotApply,
		SonarhHead1 = Head1,
		SonarhHead2 = Head2,
		CurrentSettings = Head1
	};
	#endregion End - Enums
}
