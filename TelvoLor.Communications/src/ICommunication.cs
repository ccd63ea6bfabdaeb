using System;
using System.Net;

#region C# 5.0 Comments for Doc Sandcastle generation
/// <summary>
/// Interface to define communication protocol object
/// A Class that implements the generic communication interface, allows the use of either TCP or UDP
/// to be used within the Protocol Communication.
/// </summary>
#endregion
namespace TelvoLor.Communications
{
    #region C# 5.0 Comments for Doc Sandcastle generation
    /// <summary>Delegate function variable used for event handling onData data</summary>
    /// <param name="sender">The data object its self</param>
    /// <param name="Bytes">The received bytes</param>
    #endregion
    public delegate void ICommunicationOnReceivePacket(object sender, byte[] Bytes); //Delegate to call client application. 


    #region C# 5.0 Comments for Doc Sandcastle generation
    /// <summary>Delegate function variable used for event handling onData data</summary>
    /// <param name="sender">The data object its self</param>
    /// <param name="e">Information on the Send packet</param>
    #endregion
    public delegate void OnSendDelegate(object sender, PacketEventArgs e); //Delegate to call client application for sending packets. 

    #region C# 5.0 Comments for Doc Sandcastle generation
    /// <summary>Delegate function variable used for event handling onData data</summary>
    /// <param name="sender">The data object its self</param>
    /// <param name="e">Information on the received packet</param>
    #endregion
    public delegate void OnReceiveDelegate(object sender, PacketEventArgs e); //Delegate to call client application for receiving packets. 

    #region C# 5.0 Comments for Doc Sandcastle generation
    /// <summary>
    /// Communications interface to be used to codify type of communication class.  This 
    /// allows the use of either TCP or UDP to be used within the Protocol Communication.
    /// </summary>
    #endregion
    public interface ICommunication
    {
        #region User Defined Events

        #region C# 5.0 Comments for Doc Sandcastle generation
        /// <summary>OnReceive that marshalls data from notifications</summary>
        /// <param name="sender">The data object its self</param>
        /// <param name="Bytes">The received bytes</param>
        #endregion
        event ICommunicationOnReceivePacket OnReceivePacket; /* The name of the delegate
        ICommunicationOnReceivePacket that will be used to call the client while receiving packets. */
        
        #endregion
        
        #region Open and Close functions

        #region C# 5.0 Comments for Doc Sandcastle generation
        /// <summary>
        /// Function to open TCP Connection.
        /// </summary>
        /// <param name="ipAddress">IP Address of the remote host.</param>
        /// <param name="iPortNumber">Port where communication will occur.</param>
        /// <param name="bReceive">Communication will just send, or receive.</param>
        #endregion
        void Open(IPAddress ipAddress, int iPortNumber, bool bReceive); /* Function to Open connection */

        #region C# 5.0 Comments for Doc Sandcastle generation
        /// <summary>
        /// Function to open TCP Connection.
        /// </summary>
        /// <param name="ipAddress">IP Address of the remote host.</param>
        /// <param name="iPortNumber">Port where communication will occur.</param>
        /// <param name="bReceive">Communication will just send, or receive.</param>
        /// <param name="iBufferSize">Size of the buffer used to Send</param>
        #endregion
        void Open(IPAddress ipAddress, int iPortNumber, bool bReceive, int iBufferSize); 

        #region C# 5.0 Comments for Doc Sandcastle generation
        /// <summary>
        /// Function to close TCP Connection.
        /// </summary>
        #endregion
        void Close(); /* Function to close connection */
        
        #endregion

        #region Write methods

        #region C# 5.0 Comments for Doc Sandcastle generation
        /// <summary>
        /// Sends Bytes to configured port and IP Address for receiving application.
        /// </summary>
        /// <param name="byMessage">Bytes to send.</param>
        #endregion
        void Write(byte[] byMessage);

        #endregion //Write Methods

        #region Additional functionality
        #region C# 5.0 Comments for Doc Sandcastle generation
        /// <summary>
        /// Function to enable communication descriptor to write to Broadcast address.
        /// </summary>
        #endregion
        void EnableBroadcast(); // Broadcast mode

        #endregion
    }
}
