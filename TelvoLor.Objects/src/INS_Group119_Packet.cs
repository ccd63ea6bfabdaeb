/*
 * Decodes one INS Group 119 binary record into typed fields and two derived status strings. The
 * byte constructor checks the header, group ID and length, reads each field at a fixed offset,
 * then calls the two derive methods, which read the status words set just before.
 * Group119_Packet_IsValid is set only after all of that, so a short or foreign record leaves it
 * false with most fields at their defaults. The GAMS text also depends on a counter shared by all
 * instances.
 */
using System.Net.Sockets;
using System;
using TelvoLor.Communications;

namespace TelvoLor.Objects
{
	public class INS_Group119_Packet
	{
		public string Group_start;
		public ushort Group_ID;
		public ushort Byte_count;
		public double Time_1;
		public double Time_2;
		public double Distance_tag;
		public byte Time_types;
		public byte Distance_type;
		public byte User_ID;
		byte Reserved;
		public string PacketName;
		public ushort PacketSize;
		ushort Reserved0;
		public uint PpsTime;
		//Lat/Long Position  (GEODETIC WGS-84)
		public double VesselLatitude; //Degrees
		public double VesselLongitude; //Degrees
		public double VesselAltitude; //Meters
		public float North_position_RMS_error; //Meters
		public float East_position_RMS_error; //Meters
		public float Down_position_RMS_error; //Meters
		public float VesselPitch; //+Pitch= Nose Up, Degrees
		public float VesselRoll; //+Roll = Bank to starboard, Degrees
		public float VesselHeave; //+Heave = up, Meters
		public float VesselHeading; //Degrees
		public float RmsErrorPitch; //Degrees
		public float RmsErrorRoll; //Degrees
		public float VesselSpeed; //Meters per second
		public float RmsErrorHeading;//degrees
		public ushort GPS_WeekNumber;
		public ushort UTC_TimeOffset;//ms
		public UInt32 GeneralStatusB;
		public UInt32 GeneralStatusC;
		public UInt32 StatusExtended;
		public byte Satellites;
		byte Reserved1;
		ushort Reserved2;
		public ushort Checksum;
		public string Group_end;
		public string GNSS_FixStatus="";
		public string GamsStatus="";
		public bool Group119_Packet_IsValid = false;
		/// <summary>
		/// Static, so it is shared across every packet instance: counts packets reported as
		/// Complete, and is reset by the Forced, In progress, Requested and Failed cases.
		/// </summary>
		private static Int32 timerGamsStatus = 0;
		/// <summary>
		/// Bit indices into GeneralStatusB, used only by Derive_GamsStatus.
		/// </summary>
		private int GAMS_CAL_IN_PROGRESS = 4;
		private int GAMS_CAL_COMPLETE = 5;
		private int GAMS_CAL_FAILED = 6;
		private int GAMS_CAL_REQUESTED = 7;
		private int GAMS_INSTALLATION_VALID = 8;
		private int GAMS_SOLUTION_IN_USE = 9;
		private int GAMS_SOLUTION_OK = 10;
		private int GAMS_CAL_SUSPENDED = 11;
		private int GAMS_CAL_FORCED = 12;

		public INS_Group119_Packet()
		{
			Reserved = 0;
			Reserved0 = 0;
			Reserved1 = 0;
			Reserved2 = 0;
			Reserved = Reserved1;
			Reserved0 = Reserved2;
		}

		public INS_Group119_Packet(byte[] network_message_body)
		{
			Group119_Packet_IsValid = false;
			// Fewer than 8 bytes cannot hold the header and ID, so the packet stays invalid with
			// all fields unset.
			if(network_message_body.Length < 8)
			{
				return;
			}

			Group_start = BinaryCommand.ExtractBytesToString(network_message_body, 0, 4);
			// Group_ID and Byte_count are read with BitConverter in the machine's byte order, not
			// through the network-order helpers used for the body.
			Group_ID = (ushort)BitConverter.ToInt16(network_message_body, 4);
			Byte_count = (ushort)BitConverter.ToInt16(network_message_body, 6);
			
			// The body reads up to offset 139 (Group_end at 138-139), hence the 140-byte minimum;
			// Byte_count is not checked. Offsets 35, 42-43 and 133-135 are skipped.
			if(Group_start.Equals("$GRP") && Group_ID == 119 && network_message_body.Length >= 140)
			{
				Time_1 = BinaryCommand.ExtractNetworkToHostToDouble(network_message_body, 8);
				Time_2 = BinaryCommand.ExtractNetworkToHostToDouble(network_message_body, 16);
				Distance_tag = BinaryCommand.ExtractNetworkToHostToDouble(network_message_body, 24);
				Time_types = network_message_body[32];
				Distance_type =network_message_body[33];
				User_ID = network_message_body[34];
				PacketName = BinaryCommand.ExtractBytesToString(network_message_body, 36, 4);
				PacketSize = BinaryCommand.ExtractNetworkToHostToUInt16(network_message_body, 40);
				PpsTime = BinaryCommand.ExtractNetworkToHostToUInt32(network_message_body, 44);
				VesselLatitude = BinaryCommand.ExtractNetworkToHostToDouble(network_message_body, 48);
				VesselLongitude = BinaryCommand.ExtractNetworkToHostToDouble(network_message_body, 56);
				VesselAltitude = BinaryCommand.ExtractNetworkToHostToDouble(network_message_body, 64);
				North_position_RMS_error = BinaryCommand.ExtractNetworkToHostToFloat(network_message_body, 72);
				East_position_RMS_error = BinaryCommand.ExtractNetworkToHostToFloat(network_message_body, 76);
				Down_position_RMS_error = BinaryCommand.ExtractNetworkToHostToFloat(network_message_body, 80);
				VesselPitch = BinaryCommand.ExtractNetworkToHostToFloat(network_message_body, 84);
				VesselRoll = BinaryCommand.ExtractNetworkToHostToFloat(network_message_body, 88);
				VesselHeave = BinaryCommand.ExtractNetworkToHostToFloat(network_message_body, 92);
				VesselHeading = BinaryCommand.ExtractNetworkToHostToFloat(network_message_body, 96);
				RmsErrorPitch = BinaryCommand.ExtractNetworkToHostToFloat(network_message_body, 100);
				RmsErrorRoll = BinaryCommand.ExtractNetworkToHostToFloat(network_message_body, 104);
				VesselSpeed = BinaryCommand.ExtractNetworkToHostToFloat(network_message_body, 108);
				RmsErrorHeading = BinaryCommand.ExtractNetworkToHostToFloat(network_message_body, 112);
				GPS_WeekNumber = BinaryCommand.ExtractNetworkToHostToUInt16(network_message_body, 116);
				UTC_TimeOffset = BinaryCommand.ExtractNetworkToHostToUInt16(network_message_body, 118);
				GeneralStatusB = BinaryCommand.ExtractNetworkToHostToUInt32(network_message_body, 120);
				GeneralStatusC = BinaryCommand.ExtractNetworkToHostToUInt32(network_message_body, 124);
				StatusExtended = BinaryCommand.ExtractNetworkToHostToUInt32(network_message_body, 128);
				Satellites = network_message_body[132];
				Checksum = BinaryCommand.ExtractNetworkToHostToUInt16(network_message_body, 136);
				Group_end = BinaryCommand.ExtractBytesToString(network_message_body, 138, 2);
				// Must follow the status word reads above, since both derive methods read those
				// fields.
				GNSS_FixStatus = this.Derive_GNSS_FixStatus();
				GamsStatus = this.Derive_GamsStatus();
				Group119_Packet_IsValid = true;
			}
		}

		/// <summary>
		/// Three tiers by precedence. Index 25 of GeneralStatusB selects the aux modes (26-30);
		/// otherwise index 13 selects the primary modes (18-22), then StatusExtended indices 0-7
		/// and 12; otherwise GeneralStatusC indices 10-17 apply. Within a tier the first set bit
		/// wins. Example: B with 13 and 19 set gives "Pri. DGPS"; if 25 is also set and none of
		/// 26-30 is, the result is empty.
		/// </summary>
		private string Derive_GNSS_FixStatus()
		{
			string temp = "";

			if(BinaryCommand.IsBitSet(GeneralStatusB,25))
			{
				if(BinaryCommand.IsBitSet(GeneralStatusB,26))
				{
					temp = "Aux P-code";
				}
				else if(BinaryCommand.IsBitSet(GeneralStatusB,27))
				{
					temp = "Aux DGPS";
				}
				else if(BinaryCommand.IsBitSet(GeneralStatusB,28))
				{
					temp = "Aux Float RTK";
				}
				else if(BinaryCommand.IsBitSet(GeneralStatusB,29))
				{
					temp = "Aux WL RTK";
				}
				else if(BinaryCommand.IsBitSet(GeneralStatusB,30))
				{
					temp = "Aux NL RTK";
				}
			}
			else if(BinaryCommand.IsBitSet(GeneralStatusB,13))
			{
				if(BinaryCommand.IsBitSet(GeneralStatusB,18))
				{
					temp = "Pri. C/A";
				}
				else if(BinaryCommand.IsBitSet(GeneralStatusB,19))
				{
					temp = "Pri. DGPS";
				}
				else if(BinaryCommand.IsBitSet(GeneralStatusB,20))
				{
					temp = "Pri. Float RTK";
				}
				else if(BinaryCommand.IsBitSet(GeneralStatusB,21))
				{
					temp = "Pri. WL RTK";
				}
				else if(BinaryCommand.IsBitSet(GeneralStatusB,22))
				{
					temp = "Pri. NL RTK";
				}
				else if(BinaryCommand.IsBitSet(StatusExtended,0))
				{
					temp = "Marinestar HP";
				}
				else if(BinaryCommand.IsBitSet(StatusExtended,1))
				{
					temp = "Marinestar GPS";
				}
				else if(BinaryCommand.IsBitSet(StatusExtended,2))
				{
					temp = "Marinestar VBS";
				}
				else if(BinaryCommand.IsBitSet(StatusExtended,3))
				{
					temp = "N/A";
				}
				else if(BinaryCommand.IsBitSet(StatusExtended,4))
				{
					temp = "Aux Marinestar HP";
				}
				else if(BinaryCommand.IsBitSet(StatusExtended,5))
				{
					temp = "Aux Marinestar GPS";
				}
				else if(BinaryCommand.IsBitSet(StatusExtended,6))
				{
					temp = "Aux Marinestar VBS";
				}
				else if(BinaryCommand.IsBitSet(StatusExtended,7))
				{
					temp = "N/A";
				}
				else if (BinaryCommand.IsBitSet(StatusExtended, 12))
                {
                    temp = "Marinestar GNSS";
                }
			}
			else if(BinaryCommand.IsBitSet(GeneralStatusC,10))
			{
				temp = "DR";
			}
			else if(BinaryCommand.IsBitSet(GeneralStatusC,11))
			{
				temp = "N/A";
			}
			else if(BinaryCommand.IsBitSet(GeneralStatusC,12))
			{
				temp = "C/A";
			}
			else if(BinaryCommand.IsBitSet(GeneralStatusC,13))
			{
				temp = "RTCM DGPS";
			}
			else if(BinaryCommand.IsBitSet(GeneralStatusC,14))
			{
				temp = "Code DGPS";
			}
			else if(BinaryCommand.IsBitSet(GeneralStatusC,15))
			{
				temp = "Float RTK";
			}
			else if(BinaryCommand.IsBitSet(GeneralStatusC,16))
			{
				temp = "WL RTK";
			}
			else if(BinaryCommand.IsBitSet(GeneralStatusC,17))
			{
				temp = "NL RTK";
			}
			
			// Empty when no listed bit matched.
			return temp;
		}

		/// <summary>
		/// Checks in fixed precedence, first match wins: Suspended, Forced, In progress, Requested,
		/// Failed, Complete, then the solution bits. Example with bits 5, 8, 9 and 10 set and the
		/// counter at 0: five packets report Complete and the sixth reports Online; a Failed packet
		/// in between resets the count.
		/// </summary>
		private string Derive_GamsStatus()
		{
			string tempGamsStatus;
			
			if(BinaryCommand.IsBitSet(GeneralStatusB,GAMS_CAL_SUSPENDED))
			{
				tempGamsStatus = "Suspended";
			}
			else if(BinaryCommand.IsBitSet(GeneralStatusB,GAMS_CAL_FORCED))
			{
				tempGamsStatus = "Forced";
				timerGamsStatus = 0;
			}
			else if(BinaryCommand.IsBitSet(GeneralStatusB,GAMS_CAL_IN_PROGRESS))
			{
				tempGamsStatus = "In progress";
				timerGamsStatus = 0;
			}
			else if(BinaryCommand.IsBitSet(GeneralStatusB,GAMS_CAL_REQUESTED))
			{
				tempGamsStatus = "Requested";
				timerGamsStatus = 0;
			}
			else if(BinaryCommand.IsBitSet(GeneralStatusB,GAMS_CAL_FAILED))
			{
				tempGamsStatus = "Failed";
				timerGamsStatus = 0;
			}
			else if(BinaryCommand.IsBitSet(GeneralStatusB,GAMS_CAL_COMPLETE) && timerGamsStatus < 5)
			{
				tempGamsStatus = "Complete";
				timerGamsStatus++;
			}
			else if(BinaryCommand.IsBitSet(GeneralStatusB,GAMS_SOLUTION_OK))
			{
				if(BinaryCommand.IsBitSet(GeneralStatusB,GAMS_INSTALLATION_VALID))
				{
					if(BinaryCommand.IsBitSet(GeneralStatusB,GAMS_SOLUTION_IN_USE))
					{
						tempGamsStatus = "Online";
					}
					else
					{
						tempGamsStatus = "Ready On";
					}
				}
				else
				{
					tempGamsStatus = "Ready Off";
				}
			}
			else
			{
				tempGamsStatus = "Not ready";
			}

            return tempGamsStatus;

		}	   	
	}
}
