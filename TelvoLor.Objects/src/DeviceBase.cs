/*
 * Declares a class that holds no state and has only a parameterless constructor.
 */
using TelvoLor.Communications;

namespace TelvoLor.Objects
{
	public class DeviceBase
	{
		public DeviceBase()
		{
		}
	}
}
