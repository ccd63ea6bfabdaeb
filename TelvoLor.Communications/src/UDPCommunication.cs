using System;
using System.Net;
using System.Net.Sockets;
using TelvoLor.ExceptionHandling;


#region C# 5.0 Comments for Doc Sandcastle generation
/// <summary>
/// UDP Communication Class to send and receive UDP messages.
/// </summary>
#endregion
namespace TelvoLor.Communications
{
    /// <summary>
    /// Class to send and receive UDP messages over specified port number.
    /// </summary>
    public class UDPCommunication : ICommunication 
    {
        #region User Defined Events

        #region C# 5.0 Comments for Doc Sandcastle generation
        /// <summary>OnData that marshalls data from notifications</summary>
        /// <param name="sender">The data object its self</param>
        /// <param name="Bytes">The received bytes</param>
        #endregion
        public event ICommunicationOnReceivePacket OnReceivePacket; /* The name of the delegate
        ICommunicationOnReceivePacket that will be used to call the client while receiving packets. */

        #endregion //User Defined Events

        #region Private Variables

        private UdpClient _udpClient; /* Type of connection made (Connection-less) */
        private IPAddress _ipAddress; // IP Address of the remote host to receive
        private Int32 _PortNumber; // Port number used to communicate with remote IP
        private bool _Receive; // Flag to indicate whether you are just sending or receiving data
        private IPEndPoint ipEndPoint; /*Initializing the instances of IPEndPoint class, by assigning
        the values to the ipaddress and portnumber variables*/

        private bool bClosing; //Flag to detect when to close UDP 

        #endregion

        #region Public Open and Close functions

        #region C# 5.0 Comments for Doc Sandcastle generation
        /// <summary>
        /// Method to start the UDP Communication class by specifying the 
        /// relevant ip Address, port number for the connection and the buffer size used to send. 
        /// Starts to listen for incoming communication requests.
        /// </summary>
        /// <example>
        /// The following example demonstrates opening a UDP Port for communication.
        /// <code>
        /// <![CDATA[
        /// 
        ///   UDPCommunication objUDPCommnunication = new UDPCommunication();
        ///   IPAddress ipRemote = IPAddress.Parse("127.0.0.1");
        ///   
        ///   //This call will define a Connection-less UDP Connection
        ///   objUDPCommnunication.Open(ipRemote, 50000, false);
        ///   
        ///   UdpClient can be used to and Receive Communication over the Connection.
        /// ]]>
        /// </code>
        /// <para/>
        /// To use the example above, create a new Windows Application project in Visual Studio using C#, 
        /// erase the default code in the Form, and paste the code above into the Form code.
        /// </example>
        /// <param name="ipAddress">IP Address of the remote host to send to or the 
        /// local host to listen to incomding connections</param>
        /// <param name="iPortNumber">Application port where communication will occur</param>
        /// <param name="bReceive">Flag to indicate whether this side of the UDP connetion is
        /// to receive</param>
        /// <exception cref="System.Net.Sockets.SocketException">Thrown when a usage error on a Socket occurs. Make sure the 
        /// destination IP address is valid and that the Port number is not occupied by another program.  
        /// The <see cref="ErrorCode"/> property gives a code, being either one of the Windows Socket error codes.</exception>
        #endregion
        public void Open(IPAddress ipAddress, int iPortNumber, bool bReceive)
        {
            _ipAddress = ipAddress;
            _PortNumber = iPortNumber;
            _Receive = bReceive;

            if (_Receive == false)
            {
                _udpClient = new UdpClient();
                // Linux refuses to connect to a broadcast address unless broadcast is already on,
                // so it is set before Connect; EnableBroadcast after Open then changes nothing.
                _udpClient.EnableBroadcast = true;
                // Connect fixes the default remote endpoint, so Write can call Send without an
                // address. Passing the address as a string goes through the hostname overload of
                // Connect.
                _udpClient.Connect(_ipAddress.ToString(), iPortNumber);
            }
            else
            {
                _udpClient = new UdpClient();
                // Binds on every local interface. In receive mode the ipAddress argument is only
                // stored and does not limit which senders are accepted.
                ipEndPoint = new IPEndPoint(IPAddress.Any, _PortNumber); 
                // ReuseAddress must be set before Bind to take effect. It lets this socket share
                // the port with another socket that also sets it, so several listeners can receive
                // on the same port.
                _udpClient.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                _udpClient.Client.Bind(ipEndPoint);
                // Only one receive is ever pending. ReceiveCallback starts the next one, so this
                // call begins the loop.
                _udpClient.BeginReceive(ReceiveCallback, null);
            }
        }

        //Method to detect if Port is already in use.
        public bool PortAlreadyInUse(int myport)
        {

            System.Net.NetworkInformation.IPGlobalProperties ipGlobalProperties = System.Net.NetworkInformation.IPGlobalProperties.GetIPGlobalProperties();

            // Lists the UDP listeners on all local addresses. Any socket bound to the port counts,
            // including one opened by this process.
            System.Net.IPEndPoint[] udpEndPoints = ipGlobalProperties.GetActiveUdpListeners();
            int numConnections = 0;

            for (int i = 0; i < udpEndPoints.Length; i++)
            {
                if (udpEndPoints[i].Port == myport)
                {
                    numConnections++;
                }
            }

            // A single match is enough to report the port as in use.
            if (numConnections >= 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        #region C# 5.0 Comments for Doc Sandcastle generation
        /// <summary>
        /// Method that overrides the original method to also specify size of buffer used for transmitting.  
        /// Start the UDP Communication class by specifying the 
        /// relevant ip Address, port number for the connection and the buffer size used to send. 
        /// Starts to listen for incoming communication requests.
        /// </summary>
        /// <example>
        /// The following example demonstrates opening a UDP Port for communication.
        /// <code>
        /// <![CDATA[
        /// 
        ///   UDPCommunication objUDPCommnunication = new UDPCommunication();
        ///   IPAddress ipRemote = IPAddress.Parse("127.0.0.1");
        ///   
        ///   //This call will define a Connection-less UDP Connection
        ///   objUDPCommnunication.Open(ipRemote, 50000, false, 1024);
        ///   
        ///   UdpClient can be used to and Receive Communication over the Connection.
        /// ]]>
        /// </code>
        /// <para/>
        /// To use the example above, create a new Windows Application project in Visual Studio using C#, 
        /// erase the default code in the Form, and paste the code above into the Form code.
        /// </example>
        /// <param name="ipAddress">IP Address of the remote host to send to or the 
        /// local host to listen to incomding connections</param>
        /// <param name="iPortNumber">Application port where communication will occur</param>
        /// <param name="bReceive">Flag to indicate whether this side of the UDP connetion is
        /// to receive</param>
        /// <param name="iBufferSize">Size of the buffer used to Send</param>
        /// <exception cref="System.Net.Sockets.SocketException">Thrown when a failure occurs while sending on a Socket.
        ///  Make sure the destination IP address is valid and that the Port number is not occupied by another
        ///  program but still bound on the system from improper termination of the Application.
        /// The <see cref="ErrorCode"/> property gives a code, being either one of the Windows Socket error codes.</exception>
        /// <exception cref="System.Net.Sockets.SocketException">Thrown when a usage error on a Socket occurs. Make sure the buffer size 
        /// value is acceptable.  
        /// The <see cref="ErrorCode"/> property gives a code, being either one of the Windows Socket error codes.</exception>
        #endregion
        public void Open(IPAddress ipAddress, int iPortNumber, bool bReceive, int iBufferSize)
        {
            _ipAddress = ipAddress;
            _PortNumber = iPortNumber;
            _Receive = bReceive;

            if (_Receive == false)
            {
                _udpClient = new UdpClient();
                // The buffer size is applied before Connect. In send mode only the send buffer is
                // set.
                _udpClient.Client.SendBufferSize = iBufferSize;
                _udpClient.Connect(_ipAddress.ToString(), iPortNumber);
            }
            else
            {
                _udpClient = new UdpClient();
                // In receive mode the same argument sets the receive buffer instead. It must be
                // set before Bind and before the first BeginReceive.
                _udpClient.Client.ReceiveBufferSize = iBufferSize;
                ipEndPoint = new IPEndPoint(IPAddress.Any, _PortNumber); 
                _udpClient.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                _udpClient.Client.Bind(ipEndPoint);
                _udpClient.BeginReceive(ReceiveCallback, null);
            }
        }

        #region C# 5.0 Comments for Doc Sandcastle generation
        /// <summary>
        /// Method to shutdown the connection and stop communication.  Must Be called to properly terminate
        /// the UDP Communication.
        /// </summary>
        #endregion
        public void Close()
        {
            // The flag is set before the client is closed. Closing completes the pending receive,
            // and the callback must see the flag so it does not start another receive on the
            // closed client.
            bClosing = true; // Used to stop loop communication

            try
            {
                if (_udpClient != null)
                {
                    // After this, the pending EndReceive throws, and the catch in ReceiveCallback
                    // absorbs it.
                    _udpClient.Close();
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion //Open and close functions.

        #region Callback methods - Send and Receive asynchronously.

        // Callback used for Receive Data
        #region C# 5.0 Comments for Doc Sandcastle generation
        /// <summary>
        /// Method used when trying to receive data.  Raises the OnReceivePacket event which is handled
        /// by the client application
        /// </summary>
        /// <param name="ar"></param>
        #endregion
        public void ReceiveCallback(IAsyncResult ar)
        {
            
            try
            {
                //Stores the Bytes received from the remote host
                Byte[] ReceiveBytes = _udpClient.EndReceive(ar, ref ipEndPoint);

                if (OnReceivePacket != null)
                {
                    // This runs on a thread-pool thread. Any exception a handler throws is
                    // swallowed by the catch below, and the receive loop continues.
                    OnReceivePacket(this, ReceiveBytes);
                }
            }
            catch (Exception)
            {               
            }

            #region UPDATE to have Loop Communication

            // The loop re-arms outside the try, so a failed EndReceive or a throwing handler still
            // keeps receiving. Only bClosing, or a client already closed by Close, stops it.
            if (bClosing == false)
            {
                try
                {
                    _udpClient.BeginReceive(ReceiveCallback, null);
                }
                catch (ObjectDisposedException)
                {
                }
            }

            #endregion
        }

        #endregion //Callback Methods

        #region Write methods

        #region C# 5.0 Comments for Doc Sandcastle generation
        /// <summary>
        /// Sends a byte array to the agreed upon end point.
        /// </summary>
        /// <param name="byMessage">The actual packet after which the 
        /// Communications (header, etc.) are ripped from</param>
        #endregion
        public void Write(byte[] byMessage)
        { 
            try
            {
                // With DontFragment set on every send, a datagram larger than the path MTU is not
                // fragmented. The send failure is swallowed by the catch, so Write gives no sign
                // that nothing was sent.
                _udpClient.DontFragment = true;
                // This relies on the default endpoint set by Connect, so Write only works after
                // Open in send mode.
                _udpClient.Send(byMessage, byMessage.Length);
            }
            catch (Exception)
            {
            }
        }

        #endregion //Write Methods

        #region Additional functionality

        //Set broadcast option.
        public void EnableBroadcast()
        {
            // This dereferences _udpClient, so Open must be called first.
            _udpClient.EnableBroadcast = true;
        }
        #endregion //Additional functionality

    }//End of Class
}
