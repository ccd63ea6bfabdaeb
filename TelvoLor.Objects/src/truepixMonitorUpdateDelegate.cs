/*
 * A callback signature that takes one truepixPing, for TruePix monitor updates.
 */
namespace TelvoLor.Objects
{
	public delegate void TruePixMonitorUpdateDelegate(truepixPing tpPing);
}
