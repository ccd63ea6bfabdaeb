/*
 * Drives the main window and its settings dialogs end to end. Each test saves loopback settings,
 * opens FrmMain, opens a dialog through a menu item and changes its controls, then checks the
 * stored settings, a file written beside the assembly, or the datagrams received on a UDP socket
 * bound at a head's address. AnswerNextDialog clicks a button on a modal box that opens later, and
 * LastValue drains such a socket to read one command's float argument. Each test closes its
 * dialogs and the main window inside its using block.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using TelvoLor.Forms;
using TelvoLor.Objects;
using Xunit;
using static TelvoLor.Tests.FormsHelpers;

namespace TelvoLor.Tests
{
	public class DialogsTests
	{
		// Starts the main window from a settings file with every endpoint on loopback, ports from
		// 47800 up.
		private static FrmMain StartMain()
		{
			Settings settings = LoopbackSettings(47800);
			// The file has to be written before new FrmMain() so that the window starts from these
			// settings.
			settings.Save(settings.DefaultConfigPath, false);
			FrmMain main = new FrmMain();
			main.Show();
			// The shown window gets 200 ms of message processing before the test touches it.
			Pump(200);
			return main;
		}

		private static IEnumerable<Control> All(Control parent)
		{
			// Depth first: each child comes before its own descendants, and parent itself is not
			// in the result.
			return parent.Controls.OfType<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
		}

		// Clicks the button with this text on the next modal window that opens.
		private static void AnswerNextDialog(string buttonText)
		{
			// A Windows Forms timer is needed because its Tick is dispatched by the modal dialog's
			// own message loop while the caller's PerformClick is still blocked in that dialog.
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 100;
			timer.Tick += (s, e) =>
			{
				// Only modal forms are searched, and "&" is removed so a mnemonic label such as
				// "&Yes" matches "Yes"; the timer keeps ticking every 100 ms until a match is
				// found.
				Button button = Application.OpenForms.OfType<Form>().Where(f => f.Modal).SelectMany(All).OfType<Button>()
					.FirstOrDefault(b => b.Text.Replace("&", "") == buttonText);
				if (button != null)
				{
					timer.Stop();
					button.PerformClick();
				}
			};
			timer.Start();
		}

		// The value of the command in the last datagram that came in since the last call and names
		// it, NaN if none did.
		private static float LastValue(UdpClient head, string command)
		{
			float value = float.NaN;
			IPEndPoint from = null;
			// Available is checked first, so the loop never blocks; every queued datagram is
			// consumed and only the last one naming the command sets the value.
			while (head.Available > 0)
			{
				byte[] datagram = head.Receive(ref from);
				// ASCII decoding gives one char per byte, so the string index is also the byte
				// index; the float starts right after the four-letter name, e.g. at 4 when the
				// name is at 0.
				int at = Encoding.ASCII.GetString(datagram).IndexOf(command);
				if (at >= 0)
					value = BinaryCommand.ExtractNetworkToHostToFloat(datagram, at + 4);
			}
			return value;
		}

		private static bool Received(UdpClient head, string command)
		{
			return !float.IsNaN(LastValue(head, command));
		}

		[Fact]
		public void DiscoverFillsTheAnsweringHeadsSerialAndOkKeepsIt()
		{
			// where the stand-in head hears the program's broadcasts beside the program's own receiver
			using (UdpClient head = new UdpClient())
			using (FrmMain main = StartMain())
			{
				head.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
				head.Client.Bind(new IPEndPoint(IPAddress.Parse("127.255.255.255"), 53810));
				// With this timeout, Receive throws after two seconds instead of waiting forever
				// for the broadcast.
				head.Client.ReceiveTimeout = 2000;
				ClickMenu(main, "menuNetworkSettings");
				FormSettings_Comm comm = Shown<FormSettings_Comm>();
				Find<Button>(comm, "btnDiscover").PerformClick();

				IPEndPoint from = null;
				// Datagrams not starting with R2DD are skipped; from ends up holding the sender of
				// the first one that does.
				while (Encoding.ASCII.GetString(head.Receive(ref from), 0, 4) != "R2DD") { }
				// The reply is the four-letter name followed by three fields, each NUL-padded to
				// 12 bytes (40 bytes in all); the first field is the serial the dialog is expected
				// to show.
				byte[] r2di = Encoding.ASCII.GetBytes("R2DI" + "100077".PadRight(12, '\0') + "15000001".PadRight(12, '\0') + "2024".PadRight(12, '\0'));
				head.Send(r2di, r2di.Length, new IPEndPoint(from.Address, 53810));
				TextBox serial = Find<TextBox>(comm, "txtSonar1_SerialNumber");
				// PumpUntil keeps processing messages until the text changes; on failure the
				// current text is shown.
				Assert.True(PumpUntil(() => serial.Text == "100077"), serial.Text);

				Find<Button>(comm, "btnSave").PerformClick();
				Pump(100);
				// Only after Save does the serial appear in main.Settings.
				Assert.Equal("100077", main.Settings.NetworkSettings.Sonar1_SerialNumber);
				main.Close();
			}
		}

		[Fact]
		public void HeadTiltEnteredForSonar1ReachesHead1InRadians()
		{
			// head 1's control port: LoopbackSettings(47800) puts its base port at 47816, commands go to + 2
			using (UdpClient head = new UdpClient(new IPEndPoint(IPAddress.Parse("127.0.0.2"), 47818)))
			using (FrmMain main = StartMain())
			{
				ClickMenu(main, "menuInstallationSettings");
				FrmInstallation installation = Shown<FrmInstallation>();
				TextBox tilt = Find<TextBox>(installation, "txtSonar1_HeadTilt");
				// Draining first discards anything already queued, so the read below sees only
				// what the Return key caused.
				LastValue(head, "RET0");

				tilt.Text = "10";
				Raise(tilt, "OnPreviewKeyDown", new PreviewKeyDownEventArgs(Keys.Return));
				Pump(300);
				// 10° is 10·π/180 ≈ 0.174533 rad, compared to five decimal places.
				Assert.Equal(10 * Math.PI / 180, LastValue(head, "RET0"), 5);
				installation.Close();
				main.Close();
			}
		}

		[Fact]
		public void VSteeringStepOfASteerableHeadRaisesBothHeadsAngle()
		{
			using (FrmMain main = StartMain())
			{
				// The model number is set before the dialog opens; the next assert expects the
				// steering button to be enabled with it.
				main.Settings.Sonar1.StatusSTH0.strModelNumber = "2020";
				float before = main.Settings.Sonar1.VerticalSteeringAngleDegrees;
				ClickMenu(main, "menuFLS_Settings");
				FrmFLS_Settings fls = Shown<FrmFLS_Settings>();
				Button steering = Find<Button>(fls, "btnVSteering");
				Assert.True(steering.Enabled);

				Raise(steering, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
				Raise(steering, "OnMouseUp", new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
				// One right-button press and release must move both heads up by exactly one step.
				Assert.Equal(before + Globals.VerticalSteeringStepSize, main.Settings.Sonar1.VerticalSteeringAngleDegrees);
				Assert.Equal(before + Globals.VerticalSteeringStepSize, main.Settings.Sonar2.VerticalSteeringAngleDegrees);
				fls.Close();
				main.Close();
			}
		}

		[Fact]
		public void DebugSettingsAreWrittenToDebugIniOnCloseAndReadBackOnOpen()
		{
			string ini = Path.Combine(Path.GetDirectoryName(typeof(FrmDebug).Assembly.Location), "Debug.ini");
			// The file is deleted so the first open starts with the FLS option unchecked.
			File.Delete(ini);
			using (FrmMain main = StartMain())
			{
				ClickMenu(main, "menuDebugSettings");
				FrmDebug debug = Shown<FrmDebug>();
				Assert.False(debug.chkDebug_Option_FLS.Checked);
				debug.chkDebug_Option_FLS.Checked = true;
				debug.cmbDebug_ProjPartNum.Text = "15000013";
				debug.Close();
				Pump(200);
				// Closing the dialog writes the file; the 200 ms pump lets the close finish first.
				Assert.Contains("FLS=True", File.ReadAllLines(ini));

				// The global is reset so that the true value asserted below can only come from
				// reading the file on open.
				Globals.DebugSettings_Options_FLS = false;
				ClickMenu(main, "menuDebugSettings");
				debug = Shown<FrmDebug>();
				Assert.True(debug.chkDebug_Option_FLS.Checked);
				Assert.False(debug.chkDebug_Option_UHR.Checked);
				Assert.Equal("15000013", debug.cmbDebug_ProjPartNum.Text);
				Assert.True(Globals.DebugSettings_Options_FLS);
				debug.Close();
				main.Close();
			}
		}

		[Fact]
		public void RenameWindowRenamesTheSelectedModeAndClosesWithItsParent()
		{
			using (FrmMain main = StartMain())
			{
				ClickMenu(main, "menuMultiModeSettings");
				FrmMultiModeSettings multiMode = Shown<FrmMultiModeSettings>();
				ComboBox mode = Find<ComboBox>(multiMode, "cmbMultiMode_ModeSelect");
				// Index 2 is the mode whose name is ModeName3, as the assert below expects.
				mode.SelectedIndex = 2;
				Button rename = Find<Button>(multiMode, "btnRenameMode");

				rename.PerformClick();
				FrmMultiModeSettingsRename window = Shown<FrmMultiModeSettingsRename>();
				TextBox name = Find<TextBox>(window, "txtName");
				Assert.Equal(main.Settings.MultiModeSettings.ModeName3, name.Text);
				name.Text = "Pipeline survey";
				Find<Button>(window, "btnRename").PerformClick();
				Pump(100);
				Assert.Equal("Pipeline survey", main.Settings.MultiModeSettings.ModeName3);
				Assert.Equal("Pipeline survey", mode.Text);
				Assert.False(window.Visible);

				rename.PerformClick();
				window = Shown<FrmMultiModeSettingsRename>();
				// Closing the parent must also close the rename window that is still open.
				multiMode.Close();
				Pump(100);
				Assert.False(window.Visible);
				Assert.Empty(Application.OpenForms.OfType<FrmMultiModeSettingsRename>());
				main.Close();
			}
		}

		[Fact]
		public void SlotControlsChangeTheirOwnSlotOfTheSelectedMode()
		{
			using (FrmMain main = StartMain())
			{
				ClickMenu(main, "menuMultiModeSettings");
				FrmMultiModeSettings multiMode = Shown<FrmMultiModeSettings>();
				// Index 1 selects the Custom2 pair of settings read below.
				Find<ComboBox>(multiMode, "cmbMultiMode_ModeSelect").SelectedIndex = 1;
				MatrixSettings head1 = main.Settings.MultiModeSettings.Custom2;
				MatrixSettings head2 = main.Settings.MultiModeSettings.Custom2_Sonar2;
				bool[] before1 = Enumerable.Range(0, 5).Select(i => head1.GetDisplaySlotSetting(i)).ToArray();
				bool[] before2 = Enumerable.Range(0, 5).Select(i => head2.GetDisplaySlotSetting(i)).ToArray();

				// Head 2's row is hidden in single-head mode and not loaded: it is set to the stored value first.
				CheckBox slot3 = Find<CheckBox>(multiMode, "chkMultiMode_DisplaySlot3");
				CheckBox slot1Head2 = Find<CheckBox>(multiMode, "chkMultiMode2_DisplaySlot1");
				slot1Head2.Checked = before2[1];
				slot3.Checked = !before1[3];
				slot1Head2.Checked = !before2[1];
				for (int i = 0; i < 5; i++)
				{
					// before1[i] != (i == 3) flips only slot 3 for head 1, and the next line flips
					// only slot 1 for head 2; every other slot must keep its stored value.
					Assert.Equal(before1[i] != (i == 3), head1.GetDisplaySlotSetting(i));
					Assert.Equal(before2[i] != (i == 1), head2.GetDisplaySlotSetting(i));
				}

				// Index 1 sets three slots on both heads, so slot 2's gain stays enabled while
				// slot 3's gain and head 2's slot 4 spreading are disabled.
				Find<ComboBox>(multiMode, "cmbMultiMode_NumSlots").SelectedIndex = 1;
				Assert.Equal(3, head1.NumberSlots);
				Assert.Equal(3, head2.NumberSlots);
				Assert.True(Find<ComboBox>(multiMode, "cmbMultiMode_Gain2").Enabled);
				Assert.False(Find<ComboBox>(multiMode, "cmbMultiMode_Gain3").Enabled);
				Assert.False(Find<TextBox>(multiMode, "txtMultiMode2_Spreading4").Enabled);

				// a UHR frequency narrows a 160° slot to 90°, and its rotation is bracketed against the 90°
				head1.SetSectorCoverageSetting(0, "160");
				head1.SetSectorRotateSetting(0, "0");
				Find<ComboBox>(multiMode, "cmbMultiMode_SectorCoverage0").Text = "160";
				Find<ComboBox>(multiMode, "cmbMultiMode_SectorRotate0").Text = "0";
				ComboBox frequency = Find<ComboBox>(multiMode, "cmbMultiMode_Frequency0");
				frequency.Text = "800";
				// The frequency is committed on Leave, which narrows the coverage from 160 to 90
				// and keeps the rotation at 0.
				Raise(frequency, "OnLeave", EventArgs.Empty);
				Assert.Equal("800", head1.GetFrequencySetting(0));
				Assert.Equal("90", head1.GetSectorCoverageSetting(0));
				Assert.Equal("0", head1.GetSectorRotateSetting(0));
				multiMode.Close();
				main.Close();
			}
		}

		[Fact]
		public void ConfirmedPresetOverwritesTheSelectedMode()
		{
			using (FrmMain main = StartMain())
			{
				ClickMenu(main, "menuMultiModeSettings");
				FrmMultiModeSettings multiMode = Shown<FrmMultiModeSettings>();
				Find<ComboBox>(multiMode, "cmbMultiMode_ModeSelect").SelectedIndex = 0;
				MatrixSettings head1 = main.Settings.MultiModeSettings.Custom1;
				// This guard makes sure the preset really changes the slot count.
				Assert.NotEqual(3, head1.NumberSlots);

				Find<Button>(multiMode, "btnLoadPresets").PerformClick();
				FrmMultiModeSettingsLoad load = Shown<FrmMultiModeSettingsLoad>();
				ComboBox presets = Find<ComboBox>(load, "cmbPresets");
				presets.Focus();
				Pump(100);
				presets.SelectedIndex = presets.Items.IndexOf("MultiSpectral (400-200)");
				// The answer is set up before the click because PerformClick on Load does not
				// return while the confirmation box is open.
				AnswerNextDialog("Yes");
				Find<Button>(load, "btnLoad").PerformClick();
				Pump(100);

				Assert.False(load.Visible);
				Assert.Equal(3, head1.NumberSlots);
				Assert.Equal(MatrixSettings.GetGainPreset(presetMultiMode.MultiSpectral_400_200, 2, 1), head1.GetGainSetting(2));
				Assert.Equal("3", Find<ComboBox>(multiMode, "cmbMultiMode_NumSlots").Text);
				multiMode.Close();
				main.Close();
			}
		}

		[Fact]
		public void TruePixPaletteListNamesThePaletteThatIsStored()
		{
			using (FrmMain main = StartMain())
			{
				ClickMenu(main, "menuTruePixMonitor");
				FrmTruePixMonitor truePix = Shown<FrmTruePixMonitor>();
				ComboBox palette = Find<ComboBox>(truePix, "cmbTruePixPalette");
				string[] names = { "Blue-Yellow Dim", "Black-White", "Blue-Yellow", "Copper-Black", "White-Black" };
				enumColorPaletteSelect[] palettes = { enumColorPaletteSelect.BlueYellowDim, enumColorPaletteSelect.BlackWhite,
					enumColorPaletteSelect.BlueYellow, enumColorPaletteSelect.Copper, enumColorPaletteSelect.WhiteBlack };
				// Each selection must store a palette whose name, found through the two parallel
				// arrays, equals the text shown; a stored palette missing from palettes makes
				// IndexOf return -1 and the lookup throw.
				for (int i = palette.Items.Count - 1; i >= 0; i--)
				{
					palette.SelectedIndex = i;
					enumColorPaletteSelect stored = main.Settings.Sonar1.TruePixSettings.TruePixColorPaletteEnum;
					Assert.Equal(names[Array.IndexOf(palettes, stored)], palette.Text);
				}
				truePix.Close();
				main.Close();
			}
		}

		[Fact]
		public void TransmitterUpdateSendsOnlyAfterTheWarningsOK()
		{
			// head 1's control port: LoopbackSettings(47800) puts its base port at 47816, commands go to + 2
			using (UdpClient head = new UdpClient(new IPEndPoint(IPAddress.Parse("127.0.0.2"), 47818)))
			using (FrmMain main = StartMain())
			{
				ClickMenu(main, "menuFirmwareUpdate");
				FrmFirmwareUpdate firmware = Shown<FrmFirmwareUpdate>();
				Button update = Find<Button>(firmware, "btnXmitUpdate");
				// The button is enabled directly so the click is handled whatever the form itself
				// enables.
				update.Enabled = true;
				// Queued datagrams are drained so that only the clicks below count.
				Received(head, "DOIT");

				AnswerNextDialog("Cancel");
				update.PerformClick();
				Pump(300);
				// With Cancel on the warning, no DOIT may reach the head.
				Assert.False(Received(head, "DOIT"));

				AnswerNextDialog("OK");
				update.PerformClick();
				Pump(300);
				// With OK on the same warning, DOIT is sent.
				Assert.True(Received(head, "DOIT"));
				firmware.Close();
				main.Close();
			}
		}
	}
}
