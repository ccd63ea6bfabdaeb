using System;
using System.Net;
using System.Net.Sockets;
using System.Text;

#region C# 5.0 Comments for Doc Sandcastle generation
/// <summary>
/// Manager that owns one UDP channel and raises packet events for its users.
/// </summary>
#endregion
namespace TelvoLor.Communications
{
    /// <summary>
    /// Opens one UDPCommunication for sending or receiving and reports each packet through
    /// OnSend and OnReceive.
    /// </summary>
    public class CommunicationManager
    {
        #region User Defined Events

        public event OnReceiveDelegate OnReceive;
        public event OnSendDelegate OnSend;

        #endregion //User Defined Events

        #region Private Variables

        private UDPCommunication _Communication; // Channel of the last Open, null when closed
        private IPAddress _ipAddress;
        private int _PortNumber;

        #endregion

        #region Public Open and Close functions

        public bool Open(IPAddress ipAddress, int iPortNumber, bool bReceive)
        {
            return Open(ipAddress, iPortNumber, bReceive, 0);
        }

        /// <summary>
        /// A closed UDPCommunication keeps its closing flag, so every Open makes a new one.
        /// A buffer size of 0 keeps the socket's default buffer.
        /// </summary>
        public bool Open(IPAddress ipAddress, int iPortNumber, bool bReceive, int iBufferSize)
        {
            Close();
            _ipAddress = ipAddress;
            _PortNumber = iPortNumber;
            UDPCommunication communication = new UDPCommunication();
            communication.OnReceivePacket += new ICommunicationOnReceivePacket(Communication_OnReceivePacket);
            try
            {
                if (iBufferSize > 0)
                    communication.Open(ipAddress, iPortNumber, bReceive, iBufferSize);
                else
                    communication.Open(ipAddress, iPortNumber, bReceive);
            }
            catch (SocketException)
            {
                communication.Close();
                return false;
            }
            _Communication = communication;
            return true;
        }

        public void Close()
        {
            if (_Communication != null)
            {
                _Communication.Close();
                _Communication = null;
            }
        }

        #endregion //Open and close functions.

        #region Write methods

        public void Send(byte[] byMessage)
        {
            Send(byMessage, null);
        }

        public void Send(byte[] byMessage, string subject)
        {
            if (_Communication == null)
                return;
            _Communication.Write(byMessage);
            if (OnSend != null)
                OnSend(this, new PacketEventArgs(byMessage, _ipAddress, _PortNumber, PacketEventArgs.MessageType.Send, subject));
        }

        public void Send(string sMessage)
        {
            Send(sMessage, null);
        }

        public void Send(string sMessage, string subject)
        {
            Send(Encoding.ASCII.GetBytes(sMessage), subject);
        }

        #endregion //Write Methods

        #region Additional functionality

        public void EnableBroadcast()
        {
            if (_Communication != null)
                _Communication.EnableBroadcast();
        }

        private void Communication_OnReceivePacket(object sender, byte[] Bytes)
        {
            if (OnReceive != null)
                OnReceive(this, new PacketEventArgs(Bytes, _ipAddress, _PortNumber, PacketEventArgs.MessageType.Receive));
        }

        #endregion //Additional functionality

    }//End of Class
}
