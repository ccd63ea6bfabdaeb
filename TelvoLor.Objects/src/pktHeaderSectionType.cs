/*
 * Names packet header section kinds, from H0 as 0 to Blank as 8.
 */
namespace TelvoLor.Objects
{
	public enum pktHeaderSectionType
	{
		H0,
		A0,
		A2,
		B0,
		G0,
		I1,
		R0,
		Q0,
		Blank
	};

}
