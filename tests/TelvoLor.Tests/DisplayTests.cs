using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using TelvoLor.Forms;
using TelvoLor.Objects;
using Xunit;
using static TelvoLor.Tests.FormsHelpers;

namespace TelvoLor.Tests
{
	public class DisplayTests
	{
		/// <summary>
		/// The main window with its sonar display, receiving bathy on loopback port guiPort (each
		/// test its own, from 47900 up). Disposed without closing, so the settings file is not written.
		/// </summary>
		private sealed class Display : IDisposable
		{
			public readonly FrmMain Main = new FrmMain();
			public readonly FrmSonarDisplay Form;
			private readonly UdpClient _udp = new UdpClient();
			private readonly int _port;

			public Display(int guiPort, string logFile)
			{
				_port = guiPort;
				NetworkSettings net = new NetworkSettings();
				net.Gui1_Port = guiPort;
				net.Gui2_Port = guiPort + 10;
				net.Sonar1_Port = net.Sonar2_Port = net.Sim1_Port = net.Sim2_Port = 47990;
				Main.Settings.NetworkSettings = net;
				Form = Main.Controls.OfType<FrmSonarDisplay>().Single();
				if (logFile != null)
				{
					// what the /L <file> start option sets
					typeof(FrmSonarDisplay).GetField("_filenameAutoCmds", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Form, logFile);
					Form._loggingAutoCmds = true;
				}
				Main.Show();
				Pump(1000);
			}

			public void Send(byte[] datagram)
			{
				_udp.Send(datagram, datagram.Length, "127.0.0.1", _port);
			}

			public void Dispose()
			{
				Form.RedrawTimer_Stop();
				Form.ResendTimer_Stop();
				Form.Closing();
				Main.Settings.Sonar1.CloseReceive();
				Main.Settings.Sonar1.AcousticImage.Stop();
				Main.Dispose();
				_udp.Close();
			}
		}

		/// <summary>The objects tests' bathy datagram with another ping number and sound speed.</summary>
		private static byte[] Ping(uint number, float velocity)
		{
			byte[] datagram = ObjectsTests.BathyDatagram(true, null);
			Put(datagram, 12 + 36, number);
			Put(datagram, 12 + 44, BitConverter.ToUInt32(BitConverter.GetBytes(velocity), 0));
			return datagram;
		}

		private static void Put(byte[] b, int offset, uint v)
		{
			b[offset] = (byte)(v >> 24);
			b[offset + 1] = (byte)(v >> 16);
			b[offset + 2] = (byte)(v >> 8);
			b[offset + 3] = (byte)v;
		}

		/// <summary>
		/// AID0 datagram: 12-byte header, then a section of the given name and length whose fields
		/// are given as (offset in the section, value, 2 or 4 bytes) triples.
		/// </summary>
		private static byte[] ImageDatagram(string section, int size, params int[] offsetValueWidth)
		{
			byte[] b = new byte[12 + size];
			System.Text.Encoding.ASCII.GetBytes("AID0", 0, 4, b, 0);
			System.Text.Encoding.ASCII.GetBytes(section, 0, 2, b, 12);
			b[14] = (byte)(size >> 8);
			b[15] = (byte)size;
			for (int i = 0; i < offsetValueWidth.Length; i += 3)
			{
				int at = 12 + offsetValueWidth[i], v = offsetValueWidth[i + 1];
				if (offsetValueWidth[i + 2] == 2)
				{
					b[at] = (byte)(v >> 8);
					b[at + 1] = (byte)v;
				}
				else
					Put(b, at, (uint)v);
			}
			return b;
		}

		private static string Depth(byte[] datagram)
		{
			BinaryBathyPacket packet = new BinaryBathyPacket();
			packet.Initialize(datagram, 0, datagram.Length);
			return "D: " + packet.pktBinaryBathy.computedDepth.ToString("0.0") + " m";
		}

		[Fact]
		public void PingFromTheHeadFillsTheSingleDisplaysLabels()
		{
			using (Display display = new Display(47900, null))
			{
				byte[] ping = Ping(7, 1500);
				display.Send(ping);

				Assert.True(PumpUntil(() => display.Form.lblDepth2.Text == Depth(ping)), display.Form.lblDepth2.Text);
				Assert.Equal("W: 115 deg", display.Form.lblWidth2.Text);
				Assert.Equal("PR: 10 Hz", display.Form.lblPingRate2.Text);
				Assert.Equal("c: 1500 m/s", display.Form.lblSoundVelocity2.Text);
				Assert.Equal("f: 400 kHz", display.Form.lblFreq2.Text);
			}
		}

		[Fact]
		public void FrozenDisplayKeepsItsPingUntilReleased()
		{
			using (Display display = new Display(47920, null))
			{
				display.Send(Ping(1, 1500));
				Assert.True(PumpUntil(() => display.Form.lblSoundVelocity2.Text == "c: 1500 m/s"));

				display.Form.FreezeDisplays(true);
				display.Send(Ping(2, 1000));
				Pump(500);
				Assert.Equal("c: 1500 m/s", display.Form.lblSoundVelocity2.Text);

				display.Form.FreezeDisplays(false);
				display.Send(Ping(3, 1000));
				Assert.True(PumpUntil(() => display.Form.lblSoundVelocity2.Text == "c: 1000 m/s"), display.Form.lblSoundVelocity2.Text);
			}
		}

		[Fact]
		public void LogOptionWritesOneCsvLinePerPing()
		{
			string log = Path.Combine(Path.GetTempPath(), "DisplayTests_" + Guid.NewGuid().ToString("N") + ".csv");
			try
			{
				using (Display display = new Display(47940, log))
				{
					for (uint n = 1; n <= 3; n++)
						display.Send(Ping(n, 1500 + n));
					// the third ping on screen: all three were queued for the log before it
					Assert.True(PumpUntil(() => display.Form.lblSoundVelocity2.Text == "c: 1503 m/s"), display.Form.lblSoundVelocity2.Text);
				}
				string[] lines = File.ReadAllLines(log);
				Assert.Equal(4, lines.Length);
				Assert.StartsWith("time(hh:mm:ss.sss), pingnum,", lines[0]);
				for (int i = 1; i <= 3; i++)
				{
					string[] fields = lines[i].Split(',');
					// time, ping, range, power, gain, gate min, gate max, gate slope of that ping
					Assert.Equal(new[] { i.ToString(), "50", "200", "10", "0", "0", "0.0" }, fields.Skip(1).ToArray());
				}
			}
			finally
			{
				File.Delete(log);
			}
		}

		[Fact]
		public void RoboAppliesTheRangesTableEntryAndRaisesGainOnAnUnsaturatedPing()
		{
			using (Display display = new Display(48300, null))
			{
				Sonar sonar = display.Main.Settings.Sonar1;
				RoboEntry entry = display.Main.Settings.Robo.Table.FindEntry(sonar.Range.Value);
				display.Main.Controls.OfType<ToolStrip>().SelectMany(s => s.Items.Find("toolStripChbRobo", true)).Single().PerformClick();
				Assert.Equal(entry.Power, sonar.Power.Value);
				Assert.Equal(entry.Gain, sonar.Gain.Value);
				Assert.False(display.Form.btnGain.Enabled);

				// its intensities are far below the target saturation
				display.Send(Ping(1, 1500));
				Assert.True(PumpUntil(() => sonar.Gain.Value == entry.Gain + 1), sonar.Gain.Value.ToString());

				// 3 m lies in the table's first band, which starts at range 0
				sonar.Range.SetArray(2);
				RoboEntry first = display.Main.Settings.Robo.Table.FindEntry(sonar.Range.Value);
				Assert.Equal(0, first.RangeStart);
				Assert.Equal(first.Gain, sonar.Gain.Value);
				display.Send(Ping(2, 1500));
				Assert.True(PumpUntil(() => sonar.Gain.Value == first.Gain + 1), sonar.Gain.Value.ToString());
			}
		}

		[Fact]
		public void SaturationMonitorDrawsHigherLevelsForAPingWithHigherIntensities()
		{
			using (Display display = new Display(48320, null))
			{
				ClickMenu(display.Main, "menuSaturationMonitor");
				FrmSaturationMonitor monitor = Shown<FrmSaturationMonitor>();
				Control plot = Find<Control>(monitor, "glControlSaturationMonitor");
				display.Send(Ping(1, 1500));
				Assert.True(PumpUntil(() => LastBeamsLevel(plot) > 0));
				int level = LastBeamsLevel(plot);

				// the same ping with its intensity scale 0.5 made 2
				byte[] louder = Ping(2, 1500);
				Put(louder, System.Text.Encoding.ASCII.GetString(louder).IndexOf("I1") + 4, BitConverter.ToUInt32(BitConverter.GetBytes(2f), 0));
				display.Send(louder);
				Assert.True(PumpUntil(() => LastBeamsLevel(plot) > level), level + " then " + LastBeamsLevel(plot));
				monitor.Close();
			}
		}

		// Height in pixels of the last beam's bar on the screen, in the middle of the five beams' last fifth.
		private static int LastBeamsLevel(Control plot)
		{
			using (Bitmap shot = new Bitmap(plot.Width, plot.Height))
			{
				using (Graphics g = Graphics.FromImage(shot))
					g.CopyFromScreen(plot.PointToScreen(Point.Empty), Point.Empty, plot.Size);
				// the plot's x runs from -0.15 to 1.1; the last bar spans 0.8 to 1
				int x = (int)(plot.Width * (0.9 + 0.15) / 1.25);
				return Enumerable.Range(0, plot.Height).Count(y => shot.GetPixel(x, y).ToArgb() == Color.DarkGray.ToArgb());
			}
		}

		[Fact]
		public void AcousticImageIsReadyOnlyOnceAllItsSamplesAreIn()
		{
			AcousticImage ai = new AcousticImage();
			using (UdpClient udp = new UdpClient())
			{
				Assert.True(ai.Start(47977));
				// H0 (116 bytes, 2 beams) and A1 (beam angles -0.5 and 0.5 rad) of ping 5
				byte[] header = ImageDatagram("H0", 116 + 16, 2, 116, 2, 36, 5, 4, 114, 2, 2);
				Put(header, 12 + 116, 0x41310010);	// "A1", 16 bytes
				Put(header, 12 + 116 + 8, BitConverter.ToUInt32(BitConverter.GetBytes(-0.5f), 0));
				Put(header, 12 + 116 + 12, BitConverter.ToUInt32(BitConverter.GetBytes(0.5f), 0));
				udp.Send(header, header.Length, "127.0.0.1", 47980);
				Thread.Sleep(300);
				Assert.False(ai.IsPingImageReady(5));

				// M0: 2 beams of 3 bins each, in two datagrams of one beam
				for (int beam = 0; beam < 2; beam++)
				{
					byte[] m0 = ImageDatagram("M0", 36 + 3, 4, 5, 4, 12, 6, 4, 16, 3, 4, 24, 3, 2, 26, 2, 2, 28, beam, 2, 30, 1, 2);
					for (int bin = 0; bin < 3; bin++)
						m0[12 + 36 + bin] = (byte)(10 * beam + bin);
					udp.Send(m0, m0.Length, "127.0.0.1", 47980);
					Thread.Sleep(300);
					Assert.Equal(beam == 1, ai.IsPingImageReady(5));
				}

				byte[] image = null;
				AI_secH0 secH0;
				AI_secA1 secA1;
				int bins, beams;
				Assert.True(ai.GetPingImage(5, ref image, out secH0, out bins, out beams, out secA1));
				Assert.Equal(new byte[] { 0, 1, 2, 10, 11, 12 }, image);
				Assert.Equal(3, bins);
				Assert.Equal(2, beams);
				Assert.Equal(-1.0, secA1.SideAngle[0], 5);
				ai.Stop();
			}
		}

		[Fact]
		public void DragDrawsAMeasurementOfTheDraggedDistance()
		{
			using (Display display = new Display(47960, null))
			{
				Control gl = display.Form.spltHorizontal.Panel1.Controls[0];
				Size area = gl.ClientSize;
				int x = area.Width / 2, y0 = area.Height / 4, y1 = area.Height * 3 / 4;

				Raise(gl, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, x, y0, 0));
				Raise(gl, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, x, y1, 0));
				Raise(gl, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, x, y1, 0));

				// the set range fills the height (1.1 ranges) or the width (2.1 ranges), whichever is tighter
				double range = display.Main.Settings.Sonar1.Range.Value;
				double metresPerPixel = Math.Max(1.1 * range / area.Height, 2.1 * range / area.Width);
				Match m = Regex.Match(display.Form.MeasurementInfo ?? "", @"^L: ([\d.,]+) m  dX: ([-\d.,]+) m  dZ: ([-\d.,]+) m");
				Assert.True(m.Success, display.Form.MeasurementInfo);
				Assert.Equal((y1 - y0) * metresPerPixel, double.Parse(m.Groups[1].Value), 1);
				Assert.Equal(0, double.Parse(m.Groups[2].Value), 2);
				Assert.Equal((y1 - y0) * metresPerPixel, double.Parse(m.Groups[3].Value), 1);
				Assert.True(display.Form.bMeasurementLineDrawn);
				Assert.Equal(display.Form.MeasurementInfo, display.Main.toolStripStatusLabel_Ruler.Text);
			}
		}
	}
}
