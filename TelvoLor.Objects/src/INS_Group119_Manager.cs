/*
 * Listens for INS Group 119 packets on a given port and keeps the most recently parsed one for
 * callers to poll. EnableReceive opens or closes the listener. The receive handler replaces the
 * stored packet under a lock, and GetLatestPacket reads it under the same lock.
 */
using System.Net;
using System.Net.Sockets;
using TelvoLor.Communications;

namespace TelvoLor.Objects
{
	public class INS_Group119_Manager
	{
		private int portReceive;
		protected CommunicationManager _ReceiveManager_Group119 = new CommunicationManager();
		private INS_Group119_Packet packetGroup119;
		private readonly object _lockLatestPacket = new object();

		public INS_Group119_Manager(int udpPort)
		{
			portReceive = udpPort;
		}

		public void EnableReceive(bool enable)
		{
			if(enable)
			{
				_ReceiveManager_Group119.Close();
				_ReceiveManager_Group119.Open(IPAddress.Any, portReceive, true);
				_ReceiveManager_Group119.OnReceive -= new OnReceiveDelegate(_ReceiveManager_Group119_OnReceive);
				_ReceiveManager_Group119.OnReceive += new OnReceiveDelegate(_ReceiveManager_Group119_OnReceive);
			}
			else
			{
				_ReceiveManager_Group119.Close();
				_ReceiveManager_Group119.OnReceive -= new OnReceiveDelegate(_ReceiveManager_Group119_OnReceive);
			}
		}

		/// <summary>
		/// Returns the shared instance, not a copy; it is null before the first packet, and every
		/// datagram replaces it, so callers should check Group119_Packet_IsValid.
		/// </summary>
		public INS_Group119_Packet GetLatestPacket()
		{
			INS_Group119_Packet latestPacket;

			lock (_lockLatestPacket)
			{
				latestPacket = packetGroup119;
			}

			return latestPacket;
		}

		private void _ReceiveManager_Group119_OnReceive(object sender, PacketEventArgs e)
		{
			lock (_lockLatestPacket)
			{
				packetGroup119 = new INS_Group119_Packet(e.Bytes);
			}
		}	   
	}
}
