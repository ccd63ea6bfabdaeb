/*
 * Builds, parses and serializes a "$MSG" frame with message ID 32, which carries a transaction
 * number, address bytes, subnet mask bytes, a pad and a checksum. The same file also listens on a
 * UDP port for such frames. INS_Message32 holds the frame in a structMessage32, filled either from
 * four address bytes or from a received buffer, and GetCmdPacket marshals it to bytes with a
 * checksum it computes. INS_ICD_Manager subscribes to a CommunicationManager receive event and
 * scans each datagram with FindMessage32FromNetworkMessage. It keeps the latest match and the
 * receive timestamps for callers to poll.
 */
using System;
using TelvoLor.Communications;
using System.Net;
using System.Runtime.InteropServices;

namespace TelvoLor.Objects
{
    #region INS Message32

    /// <summary>
    /// Serial Binary Message of ID 32
    /// </summary>
    /// <remarks>
    /// Message header:
    ///   Start: $MSG ascii characters
    ///   Messsage ID: 0x0020
    ///   Byte Count: 0x0010
    /// Message body:
    ///   Transaction Number: uint16
    ///   IP Address (4 bytes)
    ///   Subnet Mask (4 bytes)
    ///   Pad (2 bytes)
    /// Checksum: A sum of the above data bytes
    /// Message end: $ and # characters
    /// </remarks>
    public class INS_Message32
    {
        /// <summary>
        /// Holds every frame field. Both constructors fill it, and GetCmdPacket and GetHostMessage
        /// read it. Only the buffer constructor sets Checksum here, because GetCmdPacket computes
        /// its own checksum for the outgoing bytes.
        /// </summary>
        private structMessage32 host_message_body;

        /// <summary>
        /// Build a Message ID 32 in host usable representation
        /// </summary>
        /// <param name="network_part_1"></param>
        /// <param name="network_part_2"></param>
        /// <param name="host_part_1"></param>
        /// <param name="host_part_2"></param>
        public INS_Message32(byte network_part_1, byte network_part_2, byte host_part_1, byte host_part_2)
        {
            // Header, trailer and transaction number 0x0045 are fixed for frames built here. The
            // four address bytes set below are always replaced by the parameters. Two of the mask
            // bytes may be changed by the class rule further down.
            host_message_body.Message_start_0 = '$';
            host_message_body.Message_start_1 = 'M';
            host_message_body.Message_start_2 = 'S';
            host_message_body.Message_start_3 = 'G';

            host_message_body.Message_ID = 0x0020;
            host_message_body.Byte_count = 0x0010;
            host_message_body.Transaction_number = 0x0045;
            host_message_body.IPaddress_Network_part_1 = 0x81;
            host_message_body.IPaddress_Network_part_2 = 0x64;
            host_message_body.IPaddress_Host_part_1 = 0x00;
            host_message_body.IPaddress_Host_part_2 = 0xDB;
            host_message_body.Subnet_mask_Network_part_1 = 0xFF;
            host_message_body.Subnet_mask_Network_part_2 = 0xFF;
            host_message_body.Subnet_mask_Host_part_1 = 0xFF;
            host_message_body.Subnet_mask_Host_part_2 = 0x00;
            host_message_body.Pad_0 = 0x00;
            host_message_body.Pad_1 = 0x00;

            host_message_body.Message_end_0 = '$';
            host_message_body.Message_end_1 = '#';

            host_message_body.IPaddress_Network_part_1 = network_part_1;
            host_message_body.IPaddress_Network_part_2 = network_part_2;
            host_message_body.IPaddress_Host_part_1 = host_part_1;
            host_message_body.IPaddress_Host_part_2 = host_part_2;

            // Derives a classful mask from the first address byte. Below 128 gives FF.00.00.00,
            // 128 to 191 gives FF.FF.00.00, and 192 or more keeps FF.FF.FF.00 from the defaults.
            // For example, 172 clears only Subnet_mask_Host_part_1.
            if (network_part_1 < 128)
            {
                host_message_body.Subnet_mask_Network_part_2 = 0x00;
                host_message_body.Subnet_mask_Host_part_1 = 0x00;
            }
            else if (network_part_1 < 192)
            {
                host_message_body.Subnet_mask_Host_part_1 = 0x00;
            }
        }

        /// <summary>
        /// Built a Message 32 from network order data
        /// </summary>
        /// <param name="network_message_body"></param>
        public INS_Message32(byte[] network_message_body, int offset)
        {
            // All reads are relative to offset, so a frame can be parsed from anywhere inside a
            // larger datagram.
            const int data_start = 0;

            // The frame spans 24 bytes from offset: an 8-byte header, a 12-byte body, a 2-byte
            // checksum and a 2-byte trailer. With fewer bytes nothing is copied and every field
            // keeps its default.
            if (network_message_body.Length >= (offset + 24))
            {
                host_message_body.Message_start_0 = (char)network_message_body[data_start + offset];
                host_message_body.Message_start_1 = (char)network_message_body[data_start + 1 + offset];
                host_message_body.Message_start_2 = (char)network_message_body[data_start + 2 + offset];
                host_message_body.Message_start_3 = (char)network_message_body[data_start + 3 + offset];

                // ID and byte count are read in the machine's own order by BitConverter, while the
                // transaction number and checksum go through the network-to-host helper.
                host_message_body.Message_ID = (ushort)BitConverter.ToInt16(network_message_body, data_start + 4 + offset);
                host_message_body.Byte_count = (ushort)BitConverter.ToInt16(network_message_body, data_start + 6 + offset);
                host_message_body.Transaction_number = BinaryCommand.ExtractNetworkToHostToUInt16(network_message_body, data_start + 8 + offset);
                // Address, mask and pad are single bytes, so they are copied as they stand and
                // need no byte-order change.
                host_message_body.IPaddress_Network_part_1 = network_message_body[data_start + 10 + offset];
                host_message_body.IPaddress_Network_part_2 = network_message_body[data_start + 11 + offset];
                host_message_body.IPaddress_Host_part_1 = network_message_body[data_start + 12 + offset];
                host_message_body.IPaddress_Host_part_2 = network_message_body[data_start + 13 + offset];
                host_message_body.Subnet_mask_Network_part_1 = network_message_body[data_start + 14 + offset];
                host_message_body.Subnet_mask_Network_part_2 = network_message_body[data_start + 15 + offset];
                host_message_body.Subnet_mask_Host_part_1 = network_message_body[data_start + 16 + offset];
                host_message_body.Subnet_mask_Host_part_2 = network_message_body[data_start + 17 + offset];
                host_message_body.Pad_0 = network_message_body[data_start + 18 + offset];
                host_message_body.Pad_1 = network_message_body[data_start + 19 + offset];

                host_message_body.Checksum = BinaryCommand.ExtractNetworkToHostToUInt16(network_message_body, data_start + 20 + offset);

                host_message_body.Message_end_0 = (char)network_message_body[data_start + 22 + offset];
                host_message_body.Message_end_1 = (char)network_message_body[data_start + 23 + offset];
            }
        }

        /// <summary>
        /// Return a network order copy of the message
        /// </summary>
        /// <returns></returns>
        public byte[] GetCmdPacket(bool bNetworkOrder)
        {
            // The packet length is the marshalled size of structMessage32. The struct is written
            // to unmanaged memory and copied back to get its raw bytes, and that block is freed
            // before returning.
            int nSizeOfStruct = Marshal.SizeOf(host_message_body);
            byte[] cmdBytes = new byte[nSizeOfStruct];
            IntPtr pStruct = Marshal.AllocHGlobal(nSizeOfStruct);

            structMessage32 networkmessage = host_message_body;

            // Only ID and byte count depend on bNetworkOrder. The transaction number and checksum
            // below are converted to network order in both cases.
            if (bNetworkOrder)
            {
                networkmessage.Message_ID = (ushort)IPAddress.HostToNetworkOrder((short)host_message_body.Message_ID);
                networkmessage.Byte_count = (ushort)IPAddress.HostToNetworkOrder((short)host_message_body.Byte_count);
            }
            networkmessage.Transaction_number = (ushort)IPAddress.HostToNetworkOrder((short)host_message_body.Transaction_number); // Transaction number is an unsigned counter
            // Adds both bytes of the host-order transaction number and the ten address, mask and
            // pad bytes. For example, transaction 0x0045, address 10,0,0,1, mask FF.00.00.00 and a
            // zero pad give 69+11+255 = 335. Twelve bytes of at most 255 sum to no more than 3060,
            // so the ushort cast never truncates.
            ushort checksum = (ushort)((host_message_body.Transaction_number >> 8) + (host_message_body.Transaction_number & 0xFF)
                + host_message_body.IPaddress_Network_part_1 + host_message_body.IPaddress_Network_part_2
                + host_message_body.IPaddress_Host_part_1 + host_message_body.IPaddress_Host_part_2
                + host_message_body.Subnet_mask_Network_part_1 + host_message_body.Subnet_mask_Network_part_2
                + host_message_body.Subnet_mask_Host_part_1 + host_message_body.Subnet_mask_Host_part_2
                + host_message_body.Pad_0 + host_message_body.Pad_1);
            networkmessage.Checksum = (ushort)IPAddress.HostToNetworkOrder((short)checksum);

            Marshal.StructureToPtr(networkmessage, pStruct, true);
            Marshal.Copy(pStruct, cmdBytes, 0, nSizeOfStruct);

            Marshal.FreeHGlobal(pStruct);
            return cmdBytes;
        }

        /// <summary>
        /// Return a host usable version of the message contents
        /// </summary>
        /// <returns></returns>
        public structMessage32 GetHostMessage()
        {
            return host_message_body;
        }

        /// <summary>
        /// Find (and convert) the report message from a buffer
        /// </summary>
        /// <param name="network_message_body"></param>
        /// <param name="message32"></param>
        /// <returns></returns>
        static public bool FindMessage32FromNetworkMessage(byte[] network_message_body, out structMessage32 message32)
        {
            // Walks the buffer one header at a time from index 0: four start characters, then ID
            // and byte count in machine order. At least nine bytes must remain, so a trailing
            // fragment of 8 or fewer bytes ends the scan with false.
            int index = 0;
            string msg_start;
            INS_Message32 messageCmd;
            message32 = new structMessage32();
            while (index + 8 < network_message_body.Length)
            {
                //Look for the start of report message
                msg_start = BinaryCommand.ExtractBytesToString(network_message_body, index, 4);
                message32.Message_ID = (ushort)BitConverter.ToInt16(network_message_body, index + 4);
                message32.Byte_count = (ushort)BitConverter.ToInt16(network_message_body, index + 6);

                // A frame matches only if it has both the "$MSG" start and ID 32. The first match
                // is parsed from its index and returned, and any later frames are ignored.
                if (msg_start.Equals("$MSG") && (message32.Message_ID == 32))
                {
                    messageCmd = new INS_Message32(network_message_body, index);
                    message32 = messageCmd.GetHostMessage();
                    return true;
                }
                else
                {
                    // Skips a non-matching frame by its own byte count plus the 8 header bytes;
                    // for example, a byte count of 16 moves 24 bytes. Even a byte count of 0
                    // advances 8, so the loop ends. Frames must lie back to back for the next
                    // header to be found.
                    index += message32.Byte_count + 8; //Message overall length
                }
            }
            return false;
        }
    }
    #endregion Message32

    #region INS_ICD_Manager

    /// <summary>
    /// Manages TelvoLor networking of control messages in different combinations
    /// </summary>
    public class INS_ICD_Manager
    {
        // UDP port used for receiving
        private int portReceive;

        /// <summary>
        /// EnableReceive opens and closes this socket wrapper and attaches the handler to it.
        /// </summary>
        protected CommunicationManager _ReceiveManager_ICD = new CommunicationManager();

        /// <summary>
        /// Both timestamps stay DateTime.MinValue until the first datagram, or the first Message32,
        /// arrives. Callers can test for that value to see that nothing has been received yet.
        /// </summary>
        private DateTime datetimeLastReceive = DateTime.MinValue;
        private DateTime datetimeLastMessage32 = DateTime.MinValue;

        /// <summary>
        /// Written on the receive callback and read by GetLastMessage32Received, both under
        /// _lockMessage32. The timestamps are outside this lock.
        /// </summary>
        private structMessage32 lastMessage32;
        private readonly object _lockMessage32 = new object();

        public INS_ICD_Manager(int udpPort)
        {
            portReceive = udpPort;
        }

        /// <summary>
        /// Open / Close the communications manager
        /// </summary>
        /// <param name="enable"></param>
        public void EnableReceive(bool enable)
        {
            // Closing first lets a repeated enable reopen the port. Removing the handler before
            // adding it keeps a single subscription however often this is called.
            if (enable) // Must open the receiver
            {
                _ReceiveManager_ICD.Close();
                _ReceiveManager_ICD.Open(IPAddress.Any, portReceive, true);

                //Setup the receive handler
                _ReceiveManager_ICD.OnReceive -= new OnReceiveDelegate(this._ReceiveManager_ICD_OnReceive);
                _ReceiveManager_ICD.OnReceive += new OnReceiveDelegate(this._ReceiveManager_ICD_OnReceive);
            }
            else // Must close the receiver
            {
                _ReceiveManager_ICD.Close();
                _ReceiveManager_ICD.OnReceive -= new OnReceiveDelegate(this._ReceiveManager_ICD_OnReceive);
            }
        }

        /// <summary>
        /// Return the last Message32 received via UDP as a copy
        /// </summary>
        /// <returns></returns>
        public structMessage32 GetLastMessage32Received()
        {
            lock (_lockMessage32)
            {
                return lastMessage32;
            }
        }

        /// <summary>
        /// Get the date/time of the last received message
        /// </summary>
        /// <returns></returns>
        public System.DateTime GetLastReceiveTime()
        {
            return datetimeLastReceive;
        }

        /// <summary>
        /// Get the date/time of the last received Message32
        /// </summary>
        /// <returns></returns>
        public System.DateTime GetLastReceiveTimeMessage32()
        {
            return datetimeLastMessage32;
        }

        //Called when the communication manager has a UDP Receive event
        private void _ReceiveManager_ICD_OnReceive(object sender, PacketEventArgs e)
        {
            // Every datagram updates datetimeLastReceive, whether or not it holds a Message32.
            // datetimeLastMessage32 takes the same instant only when a frame was found.
            this.datetimeLastReceive = System.DateTime.Now;
            structMessage32 lastMessage32Received;
            if (INS_Message32.FindMessage32FromNetworkMessage(e.Bytes, out lastMessage32Received))
            {
                lock (_lockMessage32)
                {
                    lastMessage32 = lastMessage32Received;
                }
                this.datetimeLastMessage32 = this.datetimeLastReceive;
            }
        }
    }
    #endregion INS_ICD_Manager
}
