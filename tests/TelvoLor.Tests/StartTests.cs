/*
 * Exercises the main window through the settings file it starts from. Each test writes loopback
 * settings on its own base port, then builds and shows a FrmMain and drives it by menu clicks, a
 * UDP command or direct settings changes. The checks cover settings saved on close, monitor
 * windows unhooking from the sonar display, a remote command reaching only the second head, and
 * the updater file's lifetime.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using TelvoLor.Forms;
using TelvoLor.Objects;
using Xunit;
using static TelvoLor.Tests.FormsHelpers;

namespace TelvoLor.Tests
{
	public class StartTests
	{
		// Writes the settings file the main window starts from, on ports from basePort up.
		private static void WriteLoopbackSettings(int basePort)
		{
			Settings settings = LoopbackSettings(basePort);
			settings.Save(settings.DefaultConfigPath, false);
		}

		[Fact]
		public void ClosingTheMainWindowSavesTheSettingsTheNextStartReads()
		{
			// Bases run 48000, 48020, 48040 and 48060, twenty apart, so each test's ports stay
			// apart.
			WriteLoopbackSettings(48000);
			FrmMain main = new FrmMain();
			main.Show();
			Pump(200);
			main.Size = new Size(900, 640);
			main.Settings.Sonar1.AutoRange = true;
			main.Close();

			// This window is never shown, so the checked values must come from what its
			// constructor loads.
			using (FrmMain next = new FrmMain())
			{
				Assert.Equal(new Size(900, 640), next.Settings.ScreenSettings.WindowSize);
				Assert.True(next.Settings.Sonar1.AutoRange);
				Assert.Equal(48000, next.Settings.NetworkSettings.Gui1_Port);
			}
		}

		[Fact]
		public void MonitorsClosedThroughTheirCallbackReopenLoadedAndUnhookedFromTheDisplay()
		{
			WriteLoopbackSettings(48020);
			using (FrmMain main = new FrmMain())
			{
				main.Show();
				Pump(200);
				FrmSonarDisplay display = main.Controls.OfType<FrmSonarDisplay>().Single();

				ClickMenu(main, "menuSaturationMonitor");
				FrmSaturationMonitor satmon = Shown<FrmSaturationMonitor>();
				Assert.NotNull(display.UpdateSaturationMonitor);
				satmon.Close();
				Pump(200);
				// Closing the monitor must clear the display's callback, or the display would keep
				// calling a closed form.
				Assert.Null(display.UpdateSaturationMonitor);

				ClickMenu(main, "menuTruePixMonitor");
				FrmTruePixMonitor truepix = Shown<FrmTruePixMonitor>();
				truepix.Close();
				Pump(200);
				ClickMenu(main, "menuTruePixMonitor");
				FrmTruePixMonitor again = Shown<FrmTruePixMonitor>();
				// A different instance proves the close discarded the old form instead of reusing
				// it.
				Assert.NotSame(truepix, again);
				Assert.True(again.isLoaded);
				again.Close();
				main.Close();
			}
		}

		[Fact]
		public void RemoteWaterColumnCommandSwitchesThatHeadsOutput()
		{
			WriteLoopbackSettings(48040);
			using (FrmMain main = new FrmMain())
			using (UdpClient remote = new UdpClient())
			{
				main.Show();
				Pump(200);
				Assert.False(main.Settings.Sonar2.WaterColumnOn);

				byte[] cmd = new BinaryCommand(enumBinaryCommand.WaterColumn2EnableCommand, 1u).GetCmdPacket();
				// The command goes to base port plus seven, 48047 here, on loopback.
				remote.Send(cmd, cmd.Length, new IPEndPoint(IPAddress.Loopback, 48040 + 7));
				Pump(300);
				Assert.True(main.Settings.Sonar2.WaterColumnOn);
				Assert.False(main.Settings.Sonar1.WaterColumnOn);
				main.Close();
			}
		}

		[Fact]
		public void FirmwareWindowExtractsTheFlasherAndDeletesItWhenClosed()
		{
			WriteLoopbackSettings(48060);
			using (FrmMain main = new FrmMain())
			{
				main.Show();
				Pump(200);
				ClickMenu(main, "menuFirmwareUpdate");
				Assert.True(new FileInfo("TelvoLor.Updater.exe").Length > 0);
				Shown<FrmFirmwareUpdate>().Close();
				Pump(200);
				// The file is looked up relative to the working directory, as when it was checked
				// above.
				Assert.False(File.Exists("TelvoLor.Updater.exe"));
				main.Close();
			}
		}
	}
}
