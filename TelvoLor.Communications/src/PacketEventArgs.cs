using System.Text;
using System.Net;

#region C# 5.0 Comments for Doc Sandcastle generation
/// <summary>
/// Packet object class that marshals the events.
/// </summary>
#endregion
namespace TelvoLor.Communications
{
    #region C# 5.0 Comments for Doc Sandcastle generation
    /// <summary>
    /// Packet object that has the data to be used when receiving events.
    /// </summary>
    #endregion
    public class PacketEventArgs
    {
        #region Public Enumerations
        #region C# 5.0 Comments for Doc Sandcastle generation
        /// <summary>
        /// Enumeration that specifies the direction of the packet - Send, or Receive.
        /// </summary>
        #endregion
        public enum MessageType
        {
            Send, //Packet is Send
            Receive //Packet is Receive
        };

        #endregion //Public Enumerations

        #region Public Variables

        private byte[] _Bytes;

        public string Message //ASCII equivalent - GetASCIIMessage(_Bytes)
        {
            get
            {
                // The text is rebuilt on every read and is not cached, so it always reflects the
                // current contents of the array.
                return (GetASCIIMessage(_Bytes));
            }
        }
        public string HexMessage //Hexadecimal equivalent - GetHexMessage(_Bytes) 
        {
            get
            {
                return (GetHexMessage(_Bytes));
            }
        }

        #endregion Public Variables

        #region Public Accessors

        /// <summary>
        /// Returns the array passed to the constructor, not a copy. Changing its bytes changes
        /// Message and HexMessage.
        /// </summary>
        public byte[] Bytes
        {
            get { return _Bytes; }
        }

        #endregion //Public Accessors

        #region Constructors
        #region C# 5.0 Comments for Doc Sandcastle generation
        /// <summary>
        /// Constructor to create the packet with specific information to be used at time 
        /// of event.
        /// </summary>
        /// <param name="bytes">Contents of the packet.</param>
        /// <param name="ipAddress">IP Address of the remote entity</param>
        /// <param name="iPort">Port number being used to receive</param>
        #endregion
        public PacketEventArgs(byte[] bytes, IPAddress ipAddress, int iPort, MessageType type)
        {
            // The caller's array is stored as given. A null array is accepted here but makes
            // Message and HexMessage throw.
            _Bytes = bytes;
            IPAddress = ipAddress;
            Port = iPort;
            PacketType = type;
        }

        #region C# 5.0 Comments for Doc Sandcastle generation
        /// <summary>
        /// Constructor to create the packet with specific information to be used at time 
        /// of event used to notify UI that Protocol Communication is no longer receiving 
        /// responses from this module 
        /// </summary>
        /// <param name="bytes">Contents of the packet.</param>
        /// <param name="ipAddress">IP Address of the remote entity</param>
        /// <param name="iPort">Port number being used to receive</param>
        /// <param name="subject">Name of the subject module</param>
        #endregion
        public PacketEventArgs(byte[] bytes, IPAddress ipAddress, int iPort, MessageType type, string subject)
        {
            _Bytes = bytes;
            IPAddress = ipAddress;
            Port = iPort;
            PacketType = type;
            // Only this constructor sets MessageSource. Packets built with the other constructor
            // leave it null.
            MessageSource = subject;
        }
        #endregion //Constructors

        #region Accessors

        public IPAddress IPAddress
        {
            get;
            set;
        }

        public int Port
        {
            get;
            set;
        }

        public MessageType PacketType
        {
            get;
            set;
        }

        public string MessageSource
        {
            get;
            set;
        }

        #endregion //Accessors

        #region Helper Functions

        private string GetHexMessage(byte[] byMessage)
        {
            // An empty array returns an empty string. A null array throws when its Length is read.
            string sResult = "";

            // Display the whole reply string
            for (int i = 0; i < byMessage.Length; i++)
            {
                // Prefixing "00" and keeping the last two characters pads each byte to two hex
                // digits. For example, {0x0A, 0xFF} gives "0A FF " with a trailing space after
                // every byte.
                sResult = sResult + (("00" + byMessage[i].ToString("X")).Substring(("00" + byMessage[i].ToString(
                    "X")).Length - 2)) + " ";
            }
            return sResult;
        }

        private string GetASCIIMessage(byte[] byMessage)
        {
            string sResult;

            System.Text.ASCIIEncoding oBytes = new System.Text.ASCIIEncoding();
            // ASCIIEncoding replaces each byte above 0x7F with '?', so Message can lose
            // information that HexMessage keeps.
            sResult = oBytes.GetString(byMessage);

            return (sResult);
        }

        #endregion //Helper Functions

    }// End of class PacketEventArgs
}
