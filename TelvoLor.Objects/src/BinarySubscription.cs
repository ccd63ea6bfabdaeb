/*
 * Builds a fixed-layout subscription request packet from a stream ID, destination address, port
 * and data type, and serializes it to bytes. CreateUncodedPacket fills a structBinarySubscription,
 * and CreateBytes writes its fields one at a time into a buffer sized by Marshal.SizeOf. Numeric
 * fields go out in network byte order, while the two text codes keep their ASCII byte order. The
 * instance form keeps the struct and re-serializes it on each GetCmdPacket call; the static form
 * does both steps at once.
 */
using System;
using System.Text;

using System.Runtime.InteropServices;

using Network = System.Net;

namespace TelvoLor.Objects 
{
    public class BinarySubscription
    {
        protected byte[] _CmdBytesSwapped;
        private BinarySubscription.structBinarySubscription _uncodedBinarySubscription;

        public BinarySubscription(int DataStreamID, string DestIP, int DestPort, string DataType)
        {
            _uncodedBinarySubscription = CreateUncodedPacket(DataStreamID, DestIP, DestPort, DataType);
        }

        public byte[] GetCmdPacket()
        {
            // Re-serializes on every call and overwrites the cached bytes, so each caller gets a
            // fresh array.
            _CmdBytesSwapped = CreateBytes(_uncodedBinarySubscription);
            return(_CmdBytesSwapped);
        }
        public static byte[] GetBinarySubscription(int DataStreamID, String DestIP, int DestPort, String DataType)
        {
            BinarySubscription.structBinarySubscription uncodedPacket = new BinarySubscription.structBinarySubscription();
            uncodedPacket = CreateUncodedPacket(DataStreamID, DestIP, DestPort, DataType);
              
            return (CreateBytes(uncodedPacket));
        }
        private static BinarySubscription.structBinarySubscription CreateUncodedPacket(int DataStreamID, String DestIp, int DestPort, String DataType)
        {
            byte[] tempBytes = new byte[4];
            BinarySubscription.structBinarySubscription uncodedPacket = new BinarySubscription.structBinarySubscription();

            tempBytes = TrimPadToX("DRQ0", 4);
            // ToUInt32 here and GetBytes in CreateBytes use the same machine byte order, so the
            // four ASCII bytes come out in their text order on any platform.
            uncodedPacket.PacketName.u32 = BitConverter.ToUInt32(tempBytes, 0);
            // Takes the marshalled size of the struct itself, so the header reports the same
            // length that CreateBytes allocates.
            uncodedPacket.PacketSize.s32 = Marshal.SizeOf((object)uncodedPacket);
            uncodedPacket.DataStreamID.s32 = DataStreamID;

            tempBytes = TrimPadToX(DataType, 4);
            uncodedPacket.RequestedDataType.u32 = BitConverter.ToUInt32(tempBytes, 0);
            uint IP = BinaryCommand.IPAddressToNumber(DestIp);
            uncodedPacket.DestinationIP.u32 = IP; 
            // The cast keeps only the low 16 bits, so 65535 becomes -1 and still serializes as FF
            // FF.
            uncodedPacket.DestinationPort = (Int16)DestPort;
            uncodedPacket.reserved = 0;
            uncodedPacket.SubnetMask.u32 = 0;
            uncodedPacket.GatewayIP.u32 = 0;

            return (uncodedPacket);
        }
        private static byte [] CreateBytes(BinarySubscription.structBinarySubscription uncodedPacket)
        {
            // Fields are written by hand instead of marshalling the struct, which lets each field
            // get its own byte order.
            byte[] cmdBytes = new byte[Marshal.SizeOf((object)uncodedPacket)];
            byte[] buffer; 
            int offset = 0;
          
            buffer = BitConverter.GetBytes(uncodedPacket.PacketName.u32);
            offset += CopyBytes(buffer, 0, ref cmdBytes, offset, 4);

            // Size, stream ID, IP and port are converted to big-endian before GetBytes.
            int tempInt = Network.IPAddress.HostToNetworkOrder(uncodedPacket.PacketSize.s32);
            buffer = BitConverter.GetBytes(tempInt);
            offset += CopyBytes(buffer, 0, ref cmdBytes, offset, 4);


            tempInt = Network.IPAddress.HostToNetworkOrder(uncodedPacket.DataStreamID.s32);
            buffer = BitConverter.GetBytes(tempInt);
            offset += CopyBytes(buffer, 0, ref cmdBytes, offset, 4);
            buffer = BitConverter.GetBytes(uncodedPacket.RequestedDataType.u32);
            offset += CopyBytes(buffer, 0, ref cmdBytes, offset, 4);

            tempInt = Network.IPAddress.HostToNetworkOrder(uncodedPacket.DestinationIP.s32);
            buffer = BitConverter.GetBytes(tempInt);
            offset += CopyBytes(buffer, 0, ref cmdBytes, offset, 4);
              
            Int16 tempInt16 = Network.IPAddress.HostToNetworkOrder(uncodedPacket.DestinationPort); 
            buffer = BitConverter.GetBytes(tempInt16);
            offset += CopyBytes(buffer, 0, ref cmdBytes, offset, 2);
              
            // The last three writes emit 2, 4 and 4 zero bytes regardless of what reserved,
            // SubnetMask and GatewayIP hold.
            tempInt16 = 0;
            buffer = BitConverter.GetBytes(tempInt16);
            offset += CopyBytes(buffer, 0, ref cmdBytes, offset, 2);

            tempInt = 0;
            buffer = BitConverter.GetBytes(tempInt);
            offset += CopyBytes(buffer, 0, ref cmdBytes, offset, 4);

            tempInt = 0;
            buffer = BitConverter.GetBytes(tempInt);
            offset += CopyBytes(buffer, 0, ref cmdBytes, offset, 4);

            return (cmdBytes);  
        }
        /// <summary>
        /// Cuts or space-pads to exactly length characters before ASCII encoding, so "AB" with
        /// length 4 becomes "AB  ". Characters outside ASCII are encoded as '?', and a null string
        /// throws.
        /// </summary>
        private static byte[] TrimPadToX(String chars, int length)
        {
            
            if (chars.Length > length)
            {
                chars = chars.Remove(length);
            }
            if (chars.Length < length)
            {
                chars = chars.PadRight(length, ' ');
            }
            byte []bytes;
            ASCIIEncoding asciiCoding = new ASCIIEncoding();
            bytes = asciiCoding.GetBytes(chars); 
            return bytes;
        }

        /// <summary>
        /// Returns byteCount so callers can advance their offset in one step. It throws if either
        /// array is too short.
        /// </summary>
        private static int CopyBytes(byte[] byteSource, int idxSource, ref byte[] byteDest, int idxDest, int byteCount)
        {
            for( int i = 0; i < byteCount; i ++)
            {
                byteDest[idxDest++] = byteSource[idxSource++];
            }
            return byteCount;
        }
        public struct structBinarySubscription 
        { 
            public unionType32 PacketName;
            public unionType32 PacketSize;   
            public unionType32 DataStreamID;
            public unionType32 RequestedDataType;
            public unionType32 DestinationIP;
            public Int16 DestinationPort;
            public UInt16 reserved;
            public unionType32 SubnetMask; 
            public unionType32 GatewayIP;
        }
    }
}
