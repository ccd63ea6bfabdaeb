namespace TelvoLor.Objects
{
	/// <summary>
	/// Gain offset, saturation percentage and gate used for target saturation.
	/// </summary>
	public static class RoboDefaults
	{
		// Target saturation calculation parameters
		public const int MAX_GAIN_OFFSET = 5;								// Maximum dB the system could adjust to maintain target saturation
		public const int TARGET_SATURATION_PERCENTAGE = 80;					// Target saturation percentage
		public const int TARGET_SATURATION_GATE = 5;						// Gate to target TVG saturation
	}
}
