using System;
using System.Runtime.InteropServices;

namespace TelvoLor.Objects
{
    /// <summary>
    /// Fixed-layout discovery packet, serialized once in the constructor. Every multi-byte field
    /// except the name is written in network byte order.
    /// </summary>
    public class DiscoveryR2DC
    {
        #region Fields

        /// <summary>
        /// Magic word to establish the start of the Discovery packet to/from R2DC.
        /// Always show as "R2DC" in ascii.
        /// </summary>
        protected unionType32 _PacketName;

        /// <summary>
        /// The controller's serial number.
        /// </summary>
        protected byte[] _SerialNumber;

        /// <summary>
        /// The controller's configuration number.
        /// </summary>
        protected unionType32 _ConfigID;

        /// <summary>
        /// The subnet mask of the network.
        /// Used to determine whether other devices are on the same (or different) subnet.
        /// </summary>
        protected unionType32 _subnet_mask;

        /// <summary>
        /// The gateway address. Used to route Ping360 packets to other subnets.
        /// This IP address <b>must</b> be different from all the device IP addresses on this subnet. (Usually, this IP address is reserved for the router.)
        /// </summary>
        protected unionType32 _gateway_ip;

        /// <summary>
        /// The controller IP address.
        /// </summary>
        protected unionType32 _gui_ip;

        /// <summary>
        /// The GUI's base port number.
        /// </summary>
        protected ushort _gui_baseport;



        /// <summary>
        /// Binary enum to ID the sonar configuration system.
        /// </summary>
        protected ushort _system;

        /// <summary>
        /// The controller's head/xdcr IP addresses.
        /// The head/xdcr can communication through the network, but does not have its own display.
        /// </summary>
        protected unionType32[] _head_ip;

        /// <summary>
        /// The controller's head/xdcr communication ports.
        /// Each sonar module communicates with its own assigned port on the controller.
        /// </summary>
        protected ushort[] _head_baseport;

        /// <summary>
        /// The simulation box IP address used to receive sensor configuration over the network.
        /// The simulation box (SIM BOX) can communication through the network, but does not have its own display.
        /// </summary>
        protected unionType32[] _simbox_ip;

        /// <summary>
        /// The simulation box communication ports.
        /// </summary>
        protected ushort[] _simbox_baseport;

        /// <summary>
        /// The IP address used to send data to a network-enabled DAQ server.
        /// This can be used to send Ping360 data to another computer for storage, monitoring, or debugging.
        /// </summary>
        protected unionType32[] _daq_ip;

        /// <summary>
        /// The ports of a network-enabled DAQ server.
        /// </summary>
        protected ushort[] _daq_baseport;

        /// <summary>
        /// Space reserved for future expansion.
        /// </summary>
        protected unionType32[] _spare;

        private byte[] _cmdBytes;
        #endregion
        #region Builders

        public DiscoveryR2DC(string SerialNumber, int ConfigId, string SubnetMask, string GatewayIP, string GuiIP, ushort GuiBasePort, ushort System,
            string[] HeadIP, ushort[] HeadPort, string[] SimBoxIP, ushort[] SimBoxPort, string[] DaqIP, ushort[] DaqPort)
        {
            // ToUInt32 here and GetBytes in CreateBytes both use machine byte order, so the four
            // ASCII bytes "R2DC" reach the packet in their original order.
            byte[] ping360NameBytes = BinaryUtils.TrimPadToX("R2DC", 4);
            _PacketName.u32 = BitConverter.ToUInt32(ping360NameBytes, 0);

            // Always 12 bytes. Longer serials are cut to 12 characters, and shorter ones leave
            // trailing zeros.
            _SerialNumber = new byte[12];
            for (int index = 0; index < _SerialNumber.Length; index++)
            {
                _SerialNumber[index] = 0;
            }
            global::System.Text.ASCIIEncoding ae = new global::System.Text.ASCIIEncoding();
            ae.GetBytes(SerialNumber, 0, Math.Min(SerialNumber.Length, _SerialNumber.Length), _SerialNumber, 0);

            _ConfigID.s32 = ConfigId;
            _subnet_mask.u32 = BinaryCommand.IPAddressToNumber(SubnetMask);
            _gateway_ip.u32 = BinaryCommand.IPAddressToNumber(GatewayIP);
            _gui_ip.u32 = BinaryCommand.IPAddressToNumber(GuiIP);
            _gui_baseport = GuiBasePort;
            _system = System;

            // Exactly 4 head and 4 sim-box entries are used. Each passed array needs at least 4
            // elements, otherwise an IndexOutOfRangeException is thrown; extra elements are
            // ignored.
            _head_ip = new unionType32[4];
            _head_baseport = new ushort[4];
            _simbox_ip = new unionType32[4];
            _simbox_baseport = new ushort[4];
            for (int index = 0; index < 4; index++)
            {
                _head_ip[index].u32 = BinaryCommand.IPAddressToNumber(HeadIP[index]);
                _head_baseport[index] = HeadPort[index];
                _simbox_ip[index].u32 = BinaryCommand.IPAddressToNumber(SimBoxIP[index]);
                _simbox_baseport[index] = SimBoxPort[index];
            }

            // Likewise, the DAQ arrays need at least 8 elements.
            _daq_ip = new unionType32[8];
            _daq_baseport = new ushort[8];
            for (int index = 0; index < 8; index++)
            {
                _daq_ip[index].u32 = BinaryCommand.IPAddressToNumber(DaqIP[index]);
                _daq_baseport[index] = DaqPort[index];
            }

            _spare = new unionType32[8];
            for (int index = 0; index < 8; index++)
                _spare[index].u32 = 0;

            // Built once. GetCmdPacket returns this same array on each call, so a caller that
            // writes into it changes it for every later caller.
            _cmdBytes = CreateBytes();
        }



        #endregion
        #region Methods
        public byte[] GetCmdPacket()
        {
            return _cmdBytes;
        }
        private byte[] CreateBytes()
        {

            // Must match the writes below. With 4-byte unions this is 4 + 12 + 4×4 + 2×2 + 4×4 +
            // 2×4 + 4×4 + 2×4 + 4×8 + 2×8 + 4×8 = 164 bytes.
            int size = Marshal.SizeOf(_PacketName) + _SerialNumber.Length + Marshal.SizeOf(_ConfigID)
                + Marshal.SizeOf(_subnet_mask) + Marshal.SizeOf(_gateway_ip) + Marshal.SizeOf(_gui_ip)
                + Marshal.SizeOf(_gui_baseport) + Marshal.SizeOf(_system) + 4 * _head_ip.Length + 2 * _head_baseport.Length
                    + 4 * _simbox_ip.Length + 2 * _simbox_baseport.Length + 4 * _daq_ip.Length + 2 * _daq_baseport.Length + 4 * _spare.Length;

            byte[] cmdBytes = new byte[size];
            byte[] buffer;
            // Byte offsets: name 0, serial 4, config 16, subnet mask 20, gateway 24, GUI IP 28,
            // GUI port 32, system 34, head IPs 36, head ports 52, sim-box IPs 60, sim-box ports
            // 76, DAQ IPs 84, DAQ ports 116, spare 132.
            int index = 0;
            buffer = BitConverter.GetBytes(_PacketName.u32);
            index += BinaryUtils.CopyBytes(buffer, 0, ref cmdBytes, index, 4);
            index += BinaryUtils.CopyBytes(_SerialNumber, 0, ref cmdBytes, index, _SerialNumber.Length);

            int tempint = System.Net.IPAddress.HostToNetworkOrder(_ConfigID.s32);
            buffer = BitConverter.GetBytes(tempint);
            index += BinaryUtils.CopyBytes(buffer, 0, ref cmdBytes, index, 4);

            tempint = System.Net.IPAddress.HostToNetworkOrder(_subnet_mask.s32);
            buffer = BitConverter.GetBytes(tempint);
            index += BinaryUtils.CopyBytes(buffer, 0, ref cmdBytes, index, 4);

            tempint = System.Net.IPAddress.HostToNetworkOrder(_gateway_ip.s32);
            buffer = BitConverter.GetBytes(tempint);
            index += BinaryUtils.CopyBytes(buffer, 0, ref cmdBytes, index, 4);

            tempint = System.Net.IPAddress.HostToNetworkOrder(_gui_ip.s32);
            buffer = BitConverter.GetBytes(tempint);
            index += BinaryUtils.CopyBytes(buffer, 0, ref cmdBytes, index, 4);

            // The cast to short keeps the bit pattern, so ports above 32767 still go out intact;
            // for example, 50000 is written as bytes C3 50.
            short tempshort = System.Net.IPAddress.HostToNetworkOrder((short)_gui_baseport);
            buffer = BitConverter.GetBytes(tempshort);
            index += BinaryUtils.CopyBytes(buffer, 0, ref cmdBytes, index, 2);

            tempshort = System.Net.IPAddress.HostToNetworkOrder((short)_system);
            buffer = BitConverter.GetBytes(tempshort);
            index += BinaryUtils.CopyBytes(buffer, 0, ref cmdBytes, index, 2);

            for (int i = 0; i < _head_ip.Length; i++)
            {
                tempint = System.Net.IPAddress.HostToNetworkOrder(_head_ip[i].s32);
                buffer = BitConverter.GetBytes(tempint);
                index += BinaryUtils.CopyBytes(buffer, 0, ref cmdBytes, index, 4);
            }

            for (int i = 0; i < _head_baseport.Length; i++)
            {
                tempshort = System.Net.IPAddress.HostToNetworkOrder((short)_head_baseport[i]);
                buffer = BitConverter.GetBytes(tempshort);
                index += BinaryUtils.CopyBytes(buffer, 0, ref cmdBytes, index, 2);
            }

            for (int i = 0; i < _simbox_ip.Length; i++)
            {
                tempint = System.Net.IPAddress.HostToNetworkOrder(_simbox_ip[i].s32);
                buffer = BitConverter.GetBytes(tempint);
                index += BinaryUtils.CopyBytes(buffer, 0, ref cmdBytes, index, 4);
            }

            for (int i = 0; i < _simbox_baseport.Length; i++)
            {
                tempshort = System.Net.IPAddress.HostToNetworkOrder((short)_simbox_baseport[i]);
                buffer = BitConverter.GetBytes(tempshort);
                index += BinaryUtils.CopyBytes(buffer, 0, ref cmdBytes, index, 2);
            }

            for (int i = 0; i < _daq_ip.Length; i++)
            {
                tempint = System.Net.IPAddress.HostToNetworkOrder(_daq_ip[i].s32);
                buffer = BitConverter.GetBytes(tempint);
                index += BinaryUtils.CopyBytes(buffer, 0, ref cmdBytes, index, 4);
            }

            for (int i = 0; i < _daq_baseport.Length; i++)
            {
                tempshort = System.Net.IPAddress.HostToNetworkOrder((short)_daq_baseport[i]);
                buffer = BitConverter.GetBytes(tempshort);
                index += BinaryUtils.CopyBytes(buffer, 0, ref cmdBytes, index, 2);
            }

            for (int i = 0; i < _spare.Length; i++)
            {
                tempint = System.Net.IPAddress.HostToNetworkOrder(_spare[i].s32);
                buffer = BitConverter.GetBytes(tempint);
                index += BinaryUtils.CopyBytes(buffer, 0, ref cmdBytes, index, 4);
            }

            return cmdBytes;
        }
        #endregion
        #region Properties
        #endregion
    }
}
