using System.Diagnostics;

namespace TelvoLor.Objects
{
    /// <summary>
    /// Structure with DAQ device data, as it is discovered.  These details are used to collect device info.
    /// </summary>
    internal struct DaqInfo
    {
        /// <summary>
        /// Filled as each DAQ device is discovered; devSystem uses the same numbering as
        /// BinaryDiscoveryDevices.
        /// </summary>
        public string devIPaddr;							// IP Address
        public int devPort;									// Port
        public int devSystem;								// Device System (0=Sonar1,1=Sim1,2=Sonar2,3=Sim2)
    };

    /// <summary>
    /// Structure with primary device data, as it is discovered.  These details are used to collect device info.
    /// </summary>
    internal struct DeviceStatus
    {
        public string devIPaddr;                            // IP Address
        public int devPort;									// Port
        public int devConfigID;								// Configuration ID
        public string devSerialNumber;								// 8 chars L-4 digits
        public int devSystem;								// Device System (0=Sonar1,1=Sim1,2=Sonar2,3=Sim2)
        public string devGuiIP;								// Gui IP Address --- Not Implemented ---
        public int devGuiPort;								// Gui Port       --- Not Implemented --- 
        public bool devTimeOut;								// Device Timeout Communications Flag
        public bool devResponseRcvd;						// Device Responded Flag
        /// <summary>
        /// Elapsed time here decides when an entry counts as stale.
        /// </summary>
        public Stopwatch devStopwatch;						// Timer used to determined stale entries
    };

    /// <summary>
    /// Discovery device enumerator, device sequence that is mapped to the binary map details "ipMapArray"
    /// </summary>
    public enum BinaryDiscoveryDevices
    {
        /// <summary>
        /// Values double as indexes into the discovery map, so they must stay 0 to 3 in this order.
        /// </summary>
        Sonar1 = 0,
        Sim1 = 1,
        Sonar2 = 2,
        Sim2 = 3,
        /// <summary>
        /// UpperLimit is the count of systems, not a device.
        /// </summary>
        UpperLimit = 4,
    } ;

    /// <summary>
    /// Discovery Limits that govern the maximum number of device messages that it will store.
    /// </summary>
    public enum BinaryDiscoveryLimits
    {
        /// <summary>
        /// Follows the device enumeration, so adding a device before UpperLimit raises the system
        /// count too.
        /// </summary>
        numSystems = (int)BinaryDiscoveryDevices.UpperLimit,
        /// <summary>
        /// Four systems at two each gives eight.
        /// </summary>
        numDaqs = 8, // 2 for each system (2 Sonar, 2 Sim)
        numSpares = 8, // 2 for each system (2 Sonar, 2 Sim)
    } ;
}
