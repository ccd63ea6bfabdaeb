/*
 * Tests the Sonar settings object and its controls without a sonar head. It covers XML round trips
 * and copies of settings, UDP send and receive over loopback ports 47500 and 47501, and the Gain
 * and Range steppers with their limits and units. It also checks the gate increments, UHR mode and
 * the model strings. Each network test binds a real socket, so those ports must be free while it
 * runs.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml.Serialization;
using TelvoLor.Communications;
using TelvoLor.Objects;
using Xunit;

namespace TelvoLor.Tests
{
	public class SonarTests
	{
		static readonly IPAddress Loopback = IPAddress.Parse("127.0.0.1");

		[Fact]
		public void SettingsSurviveXmlRoundTrip()
		{
			Sonar sonar = new Sonar();
			sonar.Frequency = "300";
			sonar.AutoRange = true;
			sonar.MissionModeEnum = enumMissionModeIdx.MissionMode_Up_FLS_Wide;
			sonar.VerticalSteeringAngleDegrees = -2.5f;
			sonar.Gain.Set(25);
			sonar.Range.Up();
			sonar.TruePixSettings.TruePixColorPaletteEnum = enumColorPaletteSelect.Copper;

			XmlSerializer xmlserializer = new XmlSerializer(typeof(Sonar));
			MemoryStream stream = new MemoryStream();
			xmlserializer.Serialize(stream, sonar);
			// Serialize leaves the position at the end of the stream, where Deserialize would find
			// nothing to read.
			stream.Position = 0;
			Sonar loaded = (Sonar)xmlserializer.Deserialize(stream);

			Assert.Equal("300", loaded.Frequency);
			Assert.True(loaded.AutoRange);
			Assert.Equal(enumMissionModeIdx.MissionMode_Up_FLS_Wide, loaded.MissionModeEnum);
			Assert.Equal(-2.5f, loaded.VerticalSteeringAngleDegrees);
			Assert.Equal(25f, loaded.Gain.SettingsOnly_Value);
			Assert.Equal(sonar.Range.SettingsOnly_Position, loaded.Range.SettingsOnly_Position);
			Assert.Equal(enumColorPaletteSelect.Copper, loaded.TruePixSettings.TruePixColorPaletteEnum);
		}

		[Fact]
		public void CopySettingsFromGivesTheCopyItsOwnControls()
		{
			Sonar source = new Sonar();
			source.SonarHeadTilt = "4";
			source.Gain.Set(30);
			Sonar copy = new Sonar();
			copy.CopySettingsFrom(source, true);
			// Changing the source after the copy leaves the copy at 30, so the two do not share a
			// Gain.
			source.Gain.Set(5);
			Assert.Equal("4", copy.SonarHeadTilt);
			Assert.Equal(30f, copy.Gain.Value);
		}

		[Fact]
		public void SendDeliversTheCmd0DatagramWithBigEndianValues()
		{
			using (UdpClient receiver = new UdpClient(new IPEndPoint(Loopback, 47500)))
			{
				// With the timeout, Receive throws after 2 s instead of blocking the test if no
				// datagram comes.
				receiver.Client.ReceiveTimeout = 2000;
				Sonar sonar = new Sonar();
				Assert.True(sonar.InitializeSend(Loopback, 47500));
				BinaryCommand commands = new BinaryCommand(2);
				commands.AddCmd(enumBinaryCommand.Range, 50f);
				commands.AddCmd(enumBinaryCommand.AI_Height, 256u);
				sonar.Send(commands);

				IPEndPoint from = null;
				byte[] got = receiver.Receive(ref from);
				// The 20 bytes are the CMD0 tag plus a 4-byte id and a 4-byte value for each of
				// the two commands; 50f is 0x42480000 and 256 is 0x00000100.
				Assert.Equal(20, got.Length);
				Assert.Equal("CMD0RNG0", Encoding.ASCII.GetString(got, 0, 8));
				Assert.Equal(new byte[] { 0x42, 0x48, 0, 0 }, new ArraySegment<byte>(got, 8, 4));
				Assert.Equal("AIH0", Encoding.ASCII.GetString(got, 12, 4));
				Assert.Equal(new byte[] { 0, 0, 1, 0 }, new ArraySegment<byte>(got, 16, 4));
			}
		}

		[Fact]
		public void ReceivedDatagramIsRaisedWithTheSonarAsSender()
		{
			Sonar sonar = new Sonar();
			object sender = null;
			byte[] bytes = null;
			// The handler may run off the test thread, so the test waits on this event for up to 2
			// s.
			ManualResetEventSlim arrived = new ManualResetEventSlim();
			sonar.OnReceive += (s, e) => { sender = s; bytes = e.Bytes; arrived.Set(); };
			Assert.True(sonar.InitializeReceive(Loopback, 47501));
			using (UdpClient client = new UdpClient())
				client.Send(new byte[] { 7, 8, 9 }, 3, new IPEndPoint(Loopback, 47501));
			Assert.True(arrived.Wait(2000));
			Assert.Same(sonar, sender);
			Assert.Equal(new byte[] { 7, 8, 9 }, bytes);
			sonar.CloseReceive();
		}

		[Fact]
		public void GainStepsAndStaysInsideItsLimits()
		{
			Gain gain = new Gain();
			// From one step under the maximum, the first Up lands on the maximum and the second is
			// held there; Set clamps -100 to the minimum the same way.
			gain.Set(Globals.SonarControlDefaultMax_Gain - Globals.SonarControlDefaultStep_Gain);
			gain.Up();
			Assert.Equal(Globals.SonarControlDefaultMax_Gain, gain.Value);
			gain.Up();
			Assert.Equal(Globals.SonarControlDefaultMax_Gain, gain.Value);
			gain.Set(-100);
			Assert.Equal(Globals.SonarControlDefaultMin_Gain, gain.Value);
			gain.Set(12.6f);
			// The integer text rounds, so 12.6 dB is shown as 13.
			Assert.Equal("13 dB", gain.DisplayTextInt());
		}

		[Fact]
		public void RangeStepsThroughItsTableAndStopsAtTheEnds()
		{
			Range range = new Range();
			range.Set(12);
			Assert.Equal(12f, range.Value);
			range.Up();
			Assert.Equal(15f, range.Value);
			// Index 0 is the table's first entry, 1 m, and Down there stays put; 100 Ups end on
			// the last entry, 500 m.
			range.SetArray(0);
			range.Down();
			Assert.Equal(1f, range.Value);
			for (int i = 0; i < 100; i++)
				range.Up();
			Assert.Equal(500f, range.Value);
		}

		[Fact]
		public void RangeUnitsChangeKeepsThePosition()
		{
			Range range = new Range();
			range.Set(10);
			range.SetUnits(false);
			// 10 m in feet is 10 / 0.3048 ≈ 32.8, shown as 33. A second switch to feet does not
			// convert again, and switching back gives exactly 10 m.
			Assert.Equal("33 ft", range.DisplayTextInt(true));
			range.SetUnits(false);
			Assert.Equal("33", range.DisplayTextInt(false));
			range.SetUnits(true);
			Assert.Equal("10 m", range.DisplayTextInt(true));
		}

		[Fact]
		public void InitializedSonarStepsItsGatesByTwoPercentOfItsRange()
		{
			Sonar sonar = new Sonar();
			sonar.Initialize();
			sonar.Range.Set(50);
			// 2% of the 50 m range is 0.02 × 50 = 1 m, for both gates.
			Assert.Equal(1.0, sonar.GateMax.GetIncrement(), 6);
			Assert.Equal(1.0, sonar.GateMin.GetIncrement(), 6);
		}

		[Fact]
		public void UhrCopyIsInUhrMode()
		{
			Sonar sonar = new Sonar();
			Assert.False(sonar.UHRModeIsOn);
			sonar.UHR_InitializeValues();
			Assert.True(sonar.UHRModeIsOn);
		}

		[Fact]
		public void ModelStringsMapToModels()
		{
			Assert.Equal(enumSonarModel.head2020, Sonar.GetModelEnumFromString("2020"));
			Assert.Equal(enumSonarModel.head2026, Sonar.GetModelEnumFromString("2026"));
			Assert.Equal(enumSonarModel.head2024, Sonar.GetModelEnumFromString(""));
		}
	}
}
