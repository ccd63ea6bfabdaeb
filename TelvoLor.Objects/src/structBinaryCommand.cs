using TelvoLor.Communications;

namespace TelvoLor.Objects
{
	#region Begin - Structures ------------------------------------------			
	public struct structBinaryCommand
	{
		/// <summary>
		/// Pairs a command identifier with its value as two 32-bit unions.
		/// </summary>
		public unionType32 cmdType;										// Value in list of possible commands
		public unionType32 cmdValue;									// UDP16 binary message value
	}							
	#endregion End - Structures
}
