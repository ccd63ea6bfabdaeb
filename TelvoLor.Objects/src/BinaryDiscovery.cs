/*
 * Tracks discovered devices and DAQ systems, sends each device a discovery configuration packet,
 * and listens for replies and status packets. SetConnectionsInfo, SetDeviceInfo and SetDaqInfo
 * fill the per-device and per-DAQ tables. SendConfigPacket reads those tables to build the
 * outgoing packet, then gives the device a new config ID and restarts its stopwatch. The receive
 * handler, wired by OpenConfigurationConnections_Receive, checks R2DS replies against that ID and
 * stopwatch to set the response and timeout flags. The same handler stores head and simulator
 * status packets, which the locked getters hand out as clones.
 */
using System.Net;
using System.Net.Sockets;
using System;
using System.Runtime.InteropServices;
using TelvoLor.Communications;
using System.Diagnostics;

namespace TelvoLor.Objects
{
	public class BinaryDiscovery
	{
		protected CommunicationManager _ConfigurationSendManager                    = new CommunicationManager();
		/// <summary>
		/// One receiver per device slot, indexed like _devStatus; each listens on that device's GUI
		/// port plus 2.
		/// </summary>
		protected CommunicationManager[] _ConfigurationReceiveManager;
		/// <summary>
		/// Per-device table indexed by Globals.DeviceOrder values; holds the serial, addresses,
		/// config ID, system group, and the stopwatch and flags that pace resends and record
		/// replies.
		/// </summary>
		private DeviceStatus[] _devStatus;
		/// <summary>
		/// DAQ table; SendConfigPacket copies the entries whose devSystem equals the target
		/// device's system into the packet.
		/// </summary>
		private DaqInfo[] _daqInfo;
		protected string _SubnetMask;
		protected string _GateWayIP;
		protected string _ControlSendIP;
		protected int _ControlSendPort;

        protected StatusSTH0 Head1_Status = new StatusSTH0();
        protected StatusSTH0 Head2_Status = new StatusSTH0();

        public string Head1_SerialNumber = "";
        public string Head2_SerialNumber = "";

        /// <summary>
        /// Separate locks let head 1 and head 2 status be read and replaced independently by
        /// callers and by the receive handler.
        /// </summary>
        readonly object _lock_Head1_Status = new object();
        readonly object _lock_Head2_Status = new object();

        public BinaryDiscovery()
		{
			// Every slot gets its own stopwatch and receiver here, so later code can Reset, Start
			// and Open them without null checks.
			_devStatus = new DeviceStatus[(int)Globals.MAX_NUM_DEVICES];

			_ConfigurationReceiveManager = new CommunicationManager[(int)Globals.MAX_NUM_DEVICES];
			for(int i = 0; i < Globals.MAX_NUM_DEVICES; i++)
			{
				_devStatus[i].devStopwatch = new Stopwatch();
				_ConfigurationReceiveManager[i] = new CommunicationManager();
				_devStatus[i].devResponseRcvd = false;
			}

			// DAQ entries start with no address and port 0 until SetDaqInfo fills them.
			_daqInfo = new DaqInfo[(int)Globals.MAX_NUM_DAQ_SYSTEMS];
			for(int i = 0; i < Globals.MAX_NUM_DAQ_SYSTEMS; i++)
			{
				_daqInfo[i].devIPaddr = null;
				_daqInfo[i].devPort = 0;
			}
		}

		/// <summary>
		/// The clone is taken under the lock, so the caller never holds the instance that
		/// SetHead1_Status or the receive handler publishes.
		/// </summary>
		public StatusSTH0 GetHead1_Status()
		{
			StatusSTH0 tempHead1_Status;

			lock (_lock_Head1_Status)
			{
				tempHead1_Status = Head1_Status.Clone();
			}

			return tempHead1_Status;
		}

		public StatusSTH0 GetHead2_Status()
		{
			StatusSTH0 tempHead2_Status;

			lock (_lock_Head2_Status)
			{
				tempHead2_Status = Head2_Status.Clone();
			}

			return tempHead2_Status;
		}

		/// <summary>
		/// Stores a clone, so later changes the caller makes to newStatus's own fields do not reach
		/// the shared status.
		/// </summary>
		public void SetHead1_Status(StatusSTH0 newStatus)
		{
			lock (_lock_Head1_Status)
			{
				Head1_Status = newStatus.Clone();
			}
		}

		public void SetHead2_Status(StatusSTH0 newStatus)
		{
			lock (_lock_Head2_Status)
			{
				Head2_Status = newStatus.Clone();
			}
		}

        /// <summary>
        /// Simulator status is written only by the receive handler for STS0 packets and is read
        /// through clones.
        /// </summary>
        protected StatusSTS0 Sim1_Status = new StatusSTS0();
        protected StatusSTS0 Sim2_Status = new StatusSTS0();

        public string Sim1_SerialNumber = "";
        public string Sim2_SerialNumber = "";

        readonly object _lock_Sim1_Status = new object();
        readonly object _lock_Sim2_Status = new object();

		#region Sim status getters

		public StatusSTS0 GetSim1_Status()
		{
			StatusSTS0 tempSim1_Status;

			lock (_lock_Sim1_Status)
			{
				tempSim1_Status = Sim1_Status.Clone();
			}

			return tempSim1_Status;
		}

		public StatusSTS0 GetSim2_Status()
		{
			StatusSTS0 tempSim2_Status;

			lock (_lock_Sim2_Status)
			{
				tempSim2_Status = Sim2_Status.Clone();
			}

			return tempSim2_Status;
		}

		#endregion

		/// <summary>
		/// True only when the slot index is below MAX_NUM_DEVICES, a non-empty serial is recorded,
		/// and an R2DS reply for it arrived after the last SendConfigPacket, which clears
		/// devResponseRcvd.
		/// </summary>
		public bool DeviceIsActive(int DeviceNum)
		{
			if(DeviceNum>=(int)Globals.MAX_NUM_DEVICES) return false;
			if(_devStatus == null || _devStatus[DeviceNum].devSerialNumber == null) return false; 
			if(_devStatus[DeviceNum].devSerialNumber.Length <= 0) return false;

			return _devStatus[DeviceNum].devResponseRcvd;
		}

		/// <summary>
		/// Returns true when a packet is sent. Without bForceSend it refuses unknown or
		/// empty-serial slots. It also holds off while the device is not timed out and fewer than
		/// 2000 ms have passed since the last send, on-time reply or SetDeviceInfo, returning false
		/// with newConfigID set to the current ID. Example: an on-time reply restarts the stopwatch
		/// at 0, a call at 1200 ms returns false, and a call at 2100 ms sends with a fresh ID.
		/// </summary>
		public bool SendConfigPacket(int DeviceNum, bool bForceSend, out int newConfigID)
		{
			newConfigID = 0;
			if(bForceSend == false)
			{
				if(DeviceNum>=(int)Globals.MAX_NUM_DEVICES) return false;
				if(_devStatus == null || _devStatus[DeviceNum].devSerialNumber == null) return false; 
				if(_devStatus[DeviceNum].devSerialNumber.Length <= 0) return false;
				if(_devStatus[DeviceNum].devTimeOut == false && (_devStatus[DeviceNum].devStopwatch.ElapsedMilliseconds < 2000))
				{
					newConfigID = _devStatus[DeviceNum].devConfigID;
					return false;
				}
			}

			// A new ID from the clock ticks is stored before sending, so the receive handler can
			// check the R2DS reply against it.
			newConfigID = (int)DateTime.Now.Ticks;
			_devStatus[DeviceNum].devConfigID = newConfigID;

			// Only the first two slots of the starboard and port arrays are filled below; the
			// remaining slots keep their default values.
			string[] lStarIP       = new string[4];
			string[] lPortIP       = new string[4];
			string[] lDaqIP        = new string[8];

			ushort[] lStarPort     = new ushort[4];
			ushort[] lPortPort     = new ushort[4];
			ushort[] lDaqPort      = new ushort[8];
			
			// starboard
			lStarIP[0]             = _devStatus[(int)Globals.DeviceOrder.Starboard].devIPaddr;
			lStarIP[1]             = _devStatus[(int)Globals.DeviceOrder.DualStarboard].devIPaddr;
			// port
			lPortIP[0]             = _devStatus[(int)Globals.DeviceOrder.Port].devIPaddr;
			lPortIP[1]             = _devStatus[(int)Globals.DeviceOrder.DualPort].devIPaddr;
			// starboard
			lStarPort[0]           = (ushort)_devStatus[(int)Globals.DeviceOrder.Starboard].devPort;
			lStarPort[1]           = (ushort)_devStatus[(int)Globals.DeviceOrder.DualStarboard].devPort;
			// port
			lPortPort[0]           = (ushort)_devStatus[(int)Globals.DeviceOrder.Port].devPort;
			lPortPort[1]           = (ushort)_devStatus[(int)Globals.DeviceOrder.DualPort].devPort;

			// zero out starboard head information
			if (DeviceNum == 3)
			{
				lStarIP[0]         = "0.0.0.0";
				lStarIP[1]         = "0.0.0.0";

				lStarPort[0]       = 0;
				lStarPort[1]       = 0;
			}
			
			// Packs each DAQ in the target device's system group into consecutive slots, in DAQ
			// table order; e.g. if DAQs 0 and 2 are in group 1 and the target is DualPort (group
			// 1), they land in slots 0 and 1.
			int daqIndex = 0;
			for(int i=0; i<(int)Globals.MAX_NUM_DAQ_SYSTEMS; i++)
			{
				if(_devStatus[DeviceNum].devSystem ==_daqInfo[i].devSystem)
				{
					lDaqIP[daqIndex]   = _daqInfo[i].devIPaddr;
					lDaqPort[daqIndex] = (ushort)_daqInfo[i].devPort;
					daqIndex++;
				}
			}

			// The sender is reopened before each packet and closed after it, so a control IP or
			// port changed through SetConnectionsInfo takes effect on the next send.
			OpenConfigurationConnections_Send();
			
			DiscoveryR2DC myR2DC = new DiscoveryR2DC(_devStatus[DeviceNum].devSerialNumber, 
													 _devStatus[DeviceNum].devConfigID,
													 _SubnetMask, _GateWayIP,
													 _devStatus[DeviceNum].devGuiIP,
													 (ushort)_devStatus[DeviceNum].devGuiPort,
													 (ushort)_devStatus[DeviceNum].devSystem,
													 lStarIP, lStarPort,
													 lPortIP, lPortPort,
													 lDaqIP, lDaqPort);

			_ConfigurationSendManager.Send(myR2DC.GetCmdPacket());
			// Clears the timeout and reply flags and restarts the stopwatch; the receive handler
			// measures reply time from here.
			_devStatus[DeviceNum].devTimeOut = false;
			_devStatus[DeviceNum].devResponseRcvd = false;
			_devStatus[DeviceNum].devStopwatch.Reset();
			_devStatus[DeviceNum].devStopwatch.Start();
			_ConfigurationSendManager.Close();

			return true;
		}

		/// <summary>
		/// Indexes at or above MAX_NUM_DAQ_SYSTEMS are ignored without notice.
		/// </summary>
		public void SetDaqInfo(int DeviceNum, string IpAddr, int Port, int System)
		{
			if(DeviceNum < (int)Globals.MAX_NUM_DAQ_SYSTEMS)
			{
				_daqInfo[DeviceNum].devIPaddr = IpAddr;
				_daqInfo[DeviceNum].devPort = Port;
				_daqInfo[DeviceNum].devSystem = System;
			}
		}

		public void SetDeviceInfo(int DeviceNum, int ConfigID, string SerialNumber,
                                  string IpAddr, int Port, string GuiIP, int GuiPort)
		{
			if(DeviceNum < (int)Globals.MAX_NUM_DEVICES)
			{
				_devStatus[DeviceNum].devConfigID = ConfigID;
				_devStatus[DeviceNum].devSerialNumber = SerialNumber;
				_devStatus[DeviceNum].devIPaddr = IpAddr;
				_devStatus[DeviceNum].devPort = Port;
				_devStatus[DeviceNum].devGuiIP = GuiIP;
				_devStatus[DeviceNum].devGuiPort = GuiPort;

				// The system group decides which DAQs SendConfigPacket includes: Port and
				// Starboard are group 0, the dual units group 1, and any other slot -1.
				switch(DeviceNum)
				{
					case (int)Globals.DeviceOrder.Port:
					case (int)Globals.DeviceOrder.Starboard:
						_devStatus[DeviceNum].devSystem = 0;
						break;

					case (int)Globals.DeviceOrder.DualPort:
					case (int)Globals.DeviceOrder.DualStarboard:
						_devStatus[DeviceNum].devSystem = 1;
						break;

					default:
						_devStatus[DeviceNum].devSystem = -1;
						break;
				}

				// Restarting the stopwatch here means a non-forced SendConfigPacket within 2000 ms
				// of this call returns false.
				_devStatus[DeviceNum].devTimeOut = false;
				_devStatus[DeviceNum].devStopwatch.Reset();
				_devStatus[DeviceNum].devStopwatch.Start();
			}
		}

		/// <summary>
		/// Must be called before OpenConfigurationConnections_Send, which parses _ControlSendIP
		/// with IPAddress.Parse and throws on a null or malformed address.
		/// </summary>
		public void SetConnectionsInfo(string SubnetMask, string GateWayIP, string ipControlSend, int portControlSend)
		{
			_SubnetMask = SubnetMask;
			_GateWayIP = GateWayIP;
			_ControlSendIP = ipControlSend;
			_ControlSendPort = portControlSend;
		}

		public void OpenConfigurationConnections_Send()
		{
			_ConfigurationSendManager.Close();
			_ConfigurationSendManager.Open(IPAddress.Parse(_ControlSendIP), _ControlSendPort, false);
			_ConfigurationSendManager.EnableBroadcast();
		}

		public void OpenConfigurationConnections_Receive()
		{
			int i;

			for(i=0; i<(int)Globals.MAX_NUM_DEVICES; i++)
			{
				// Slots with GUI port 0 get no receiver; e.g. GUI port 5000 means listening on any
				// local address at port 5002.
				if(_devStatus[i].devGuiPort != 0)
				{
					_ConfigurationReceiveManager[i].Close();
					_ConfigurationReceiveManager[i].Open(IPAddress.Any, _devStatus[i].devGuiPort + 2, true);
					// Detaching before attaching keeps repeated calls from registering the handler
					// twice.
					_ConfigurationReceiveManager[i].OnReceive -= new OnReceiveDelegate(_ConfigurationReceiveManager_OnReceive);
					_ConfigurationReceiveManager[i].OnReceive += new OnReceiveDelegate(_ConfigurationReceiveManager_OnReceive);
				}
			}
		}

		/// <summary>
		/// Dispatches on packet type. STH0 and STS0 status packets are parsed and stored by serial
		/// number; otherwise a long enough message whose first four characters are R2DS is handled
		/// as a discovery reply. Status packets with an invalid serial, or one matching neither
		/// configured serial, are dropped.
		/// </summary>
		private void _ConfigurationReceiveManager_OnReceive(object sender, PacketEventArgs e)
		{
			int i;

			#region Get STH0 Status Packet (sets Head1_Status & Head2_Status)
		
			if (BinaryStatus.IsPacketSTH0(e.Bytes, 0))
			{
				StatusSTH0 tempStatus = new StatusSTH0();
				tempStatus.Initialize(e.Bytes, 0);

				if (tempStatus.SER3_IsValid)
				{
					if (tempStatus.strSerialNumber.Equals(Head1_SerialNumber))
					{
						lock (_lock_Head1_Status)
						{
							// A freshly built instance, so it can be published by reference
							// without cloning.
							Head1_Status = tempStatus;
						}
					}
					else if (tempStatus.strSerialNumber.Equals(Head2_SerialNumber))
					{
						lock (_lock_Head2_Status)
						{
							Head2_Status = tempStatus;
						}
					}
				}

			}
			#endregion

			#region Get STS Status Packet (sets Sim1_Status & Sim2_Status)
		
			else if (BinaryStatus.IsPacketSTS0(e.Bytes, 0))
			{
				StatusSTS0 tempStatus = new StatusSTS0();
				tempStatus.Initialize(e.Bytes, 0);

				if (tempStatus.SER3_IsValid)
				{
					if (tempStatus.strSerialNumber.Equals(Sim1_SerialNumber))
					{
                        lock (_lock_Sim1_Status)
						{
							Sim1_Status = tempStatus;
						}
					}
					else if (tempStatus.strSerialNumber.Equals(Sim2_SerialNumber))
					{
                        lock (_lock_Sim2_Status)
						{
							Sim2_Status = tempStatus;
						}
					}
				}

			}
			#endregion			
							
			else if(e.Message.Length >= 3 * Marshal.SizeOf(typeof(unionType32)) + 12)			
			{
	
				switch(e.Message.Substring(0,4).ToString())
				{
						
					#region Get R2DS - Discovery Status Packet

					case "R2DS":
					{
						// The serial occupies characters 4-15 and the config ID the four bytes at
						// offset 16 in network order; padding NULs are removed before comparing.
						string retSerialNumber = e.Message.Substring(4, 12);
						int retConfigID = (int)BinaryCommand.ExtractNetworkToHostToUInt32(e.Bytes, 16);
						for(i=0; i<(int)Globals.MAX_NUM_DEVICES; i++)
						{
							retSerialNumber = retSerialNumber.Replace("\0", "");
							if(retSerialNumber.Equals(_devStatus[i].devSerialNumber))								
								break;
						}

						// Replies from serials not in the table are ignored.
						if(i>=(int)Globals.MAX_NUM_DEVICES) return;
                        
						_devStatus[i].devStopwatch.Stop();
						_devStatus[i].devResponseRcvd = true;

						// A reply counts as on time only if it echoes the last sent ID within 2000
						// ms; the stopwatch then restarts, so SendConfigPacket waits another 2000
						// ms. A stale ID or late reply sets devTimeOut, which lets the next
						// non-forced send go out at once.
						if(retConfigID == _devStatus[i].devConfigID && (_devStatus[i].devStopwatch.ElapsedMilliseconds < 2000))
						{
							_devStatus[i].devTimeOut = false;
							_devStatus[i].devStopwatch.Reset();
							_devStatus[i].devStopwatch.Start();
						}
						else
						{
							_devStatus[i].devTimeOut = true;
						}
						break;
					}

					#endregion
				}

			}

		}

	}

	public class DiscoveryR2DD
	{
		protected unionType32 PacketName;
		protected unionType32 gui_ip;
		protected ushort gui_baseport;
		protected ushort gui_spare;
		protected uint[] gui_spare1;

		public DiscoveryR2DD(string GuiIP, int GuiPort)
		{
			// The name bytes go through BitConverter here and back again in CreateBytes, so they
			// reach the packet in their original order.
			byte[] _PacketName              = BinaryUtils.TrimPadToX("R2DD", 4);
            PacketName.u32           		= BitConverter.ToUInt32(_PacketName, 0);
			gui_ip.u32           			= BinaryCommand.IPAddressToNumber(GuiIP);
			gui_baseport           			= (ushort)GuiPort;             
			gui_spare           			= 0;
			gui_spare1           			= new uint[(int)Globals.ARRAY_DIM8];
		}

		public byte[] GetCmdPacket()
		{
            return CreateBytes();
		}

        private byte[] CreateBytes()
        {
            // Layout in order: name, GUI IP, base port, spare, then the gui_spare1 words; each
            // CopyBytes below advances index past the bytes it wrote.
            int numberOfBytes = Marshal.SizeOf(PacketName) +
								Marshal.SizeOf(gui_ip) +
								Marshal.SizeOf(gui_baseport) +
								Marshal.SizeOf(gui_spare) +
                                (int)Globals.BYTE_COUNT * 4 * gui_spare1.Length; 

            byte[] data = new byte[numberOfBytes];
			byte[] tempData;
			int index = 0;
			
			tempData = BitConverter.GetBytes(PacketName.u32);
			index += BinaryUtils.CopyBytes(tempData, 0, ref data, index, (int)Globals.BYTE_COUNT * 4);

			// The IP and port are converted to network byte order; the name and spare fields are
			// not.
			int tempInt = IPAddress.HostToNetworkOrder(gui_ip.s32);
			tempData = BitConverter.GetBytes(tempInt);
			index += BinaryUtils.CopyBytes(tempData, 0, ref data, index, (int)Globals.BYTE_COUNT * 4);

            short temp = IPAddress.HostToNetworkOrder((short)gui_baseport);
            tempData = BitConverter.GetBytes(temp);
            index += BinaryUtils.CopyBytes(tempData, 0, ref data, index, (int)Globals.BYTE_COUNT * 2);

            tempData = BitConverter.GetBytes(gui_spare);
            index += BinaryUtils.CopyBytes(tempData, 0, ref data, index, (int)Globals.BYTE_COUNT * 2);

            // The spare words are all zero, as created by the constructor.
            for(int i=0; i<gui_spare1.Length; i++)
            {
				tempData = BitConverter.GetBytes(gui_spare1[i]);
				index += BinaryUtils.CopyBytes(tempData, 0, ref data, index, (int)Globals.BYTE_COUNT * 4);
            }
            return data;
        }
	}
}
