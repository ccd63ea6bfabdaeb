/*
 * Groups a command packet's header, type and value, each as unionType32.
 */
using System.Net.Sockets;


using Network = System.Net;

namespace TelvoLor.Objects 
{
    public struct structBinaryCommandPacket
    {
        public unionType32 cmdHdr;
        public unionType32 cmdType;
        public unionType32 cmdValue;
    }
}
