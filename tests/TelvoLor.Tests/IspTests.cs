/*
 * Drives the ISP monitor control through its own protected mouse handlers and checks the values it
 * steps, shows and reports to its host. Each monitor is built in one order: the ISP is
 * initialized, then the display settings, then both are handed to InitializeSettings. The last
 * test goes through the main window instead. It writes loopback settings to the default
 * configuration path, opens the monitor from the Monitors menu and reads the saved file back to
 * see that a button's change was written.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using TelvoLor.Controls;
using TelvoLor.Forms;
using TelvoLor.Objects;
using Xunit;
using static TelvoLor.Tests.FormsHelpers;

namespace TelvoLor.Tests
{
	public class IspTests
	{
		/// <summary>
		/// Both settings objects are initialized before InitializeSettings receives them, and the
		/// caller owns and disposes the returned monitor.
		/// </summary>
		private static ISP_Monitor NewMonitor(ISP_DisplaySettings display)
		{
			ISP isp = new ISP();
			isp.Initialize();
			display.Initialize();
			ISP_Monitor monitor = new ISP_Monitor();
			monitor.InitializeSettings(isp, display);
			return monitor;
		}

		[Fact]
		public void MonitorButtonStepsTheValueShowsItAndNotifiesTheHost()
		{
			ISP_DisplaySettings display = new ISP_DisplaySettings();
			using (ISP_Monitor monitor = NewMonitor(display))
			{
				List<object> notified = new List<object>();
				// Records each sender passed to the host callback, so the test can check that
				// exactly one notification, for TVG, follows the click.
				monitor.notifyISPSettingsWithArgs_fromISPMonitorChanges = (s, e) => notified.Add(s);
				float before = display.TVG.Value;

				ButtonEx btnTVG = Find<ButtonEx>(monitor, "btnTVG");
				// A right-button press followed by a release makes one click, which the assertions
				// below expect to raise TVG by 1.
				Raise(btnTVG, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
				Raise(btnTVG, "OnMouseUp", new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));

				Assert.Equal(before + 1, display.TVG.Value);
				Assert.Equal(display.TVG.DisplayText, Find<Label>(monitor, "lblTVG").Text);
				Assert.Equal(new object[] { display.TVG }, notified.ToArray());
			}
		}

		[Fact]
		public void StoredFractionalPulseWidthIsShownUnderACommaDecimalCulture()
		{
			CultureInfo culture = Thread.CurrentThread.CurrentCulture;
			// The German culture reads a comma as the decimal separator, yet the stored text "2.5"
			// must still give 2.5. The thread's culture is restored in finally so it does not
			// carry over to later code on this thread.
			Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
			try
			{
				ISP isp = new ISP();
				isp.Initialize();
				isp.PulseTypeEnum = enumISP_PulseType.ISP_pt_CW;
				isp.PulseWidth_forCW = "2.5";
				ISP_DisplaySettings display = new ISP_DisplaySettings();
				display.Initialize();
				using (ISP_Monitor monitor = new ISP_Monitor())
				{
					monitor.InitializeSettings(isp, display);
					Assert.Equal(2.5f, isp.PulseWidth.Value);
				}
			}
			finally
			{
				Thread.CurrentThread.CurrentCulture = culture;
			}
		}

		[Fact]
		public void EchoPlotHoverShowsTheDepthAtTheCursor()
		{
			ISP_DisplaySettings display = new ISP_DisplaySettings();
			using (Form form = new Form())
			using (ISP_Monitor monitor = NewMonitor(display))
			{
				// With depths from 0 to 40 m, the pointer a quarter of the way down stands for 10
				// m when the height divides by 4. With a height of 301, the pointer row is 75 and
				// the depth is 40 × 75 / 301 ≈ 9.97.
				display.Depth_Max.Set(40);
				display.Depth_Min.Set(0);
				monitor.Dock = DockStyle.Fill;
				form.ClientSize = monitor.Size;
				form.Controls.Add(monitor);
				form.Show();
				Application.DoEvents();

				// The GL control inside the echo plot gets the pointer; a quarter of the height
				// down is a quarter of the depth range.
				ISP_EchoPlot plot = Find<ISP_EchoPlot>(monitor, "glControl_ISP_EchoPlot");
				Control gl = plot.Controls[0];
				ToolStripItem depth = Find<StatusStrip>(monitor, "statusStrip_Depth").Items["toolStripStatusLabel_Depth"];
				Raise(gl, "OnMouseEnter", EventArgs.Empty);
				Raise(gl, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 30, plot.Height / 4, 0));
				monitor.DoRedraws();
				Assert.Equal(((float)Math.Round(40f * (plot.Height / 4) / plot.Height, 2)).ToString() + " m", depth.Text);

				Raise(gl, "OnMouseLeave", EventArgs.Empty);
				monitor.DoRedraws();
				Assert.Equal("off the plot", depth.Text);
			}
		}

		[Fact]
		public void MainWindowOpensTheMonitorWhenTheIspIsOnAndSavesWhatItsButtonsChange()
		{
			// The saved window location is the one the opened monitor is expected to take, so the
			// main window has to read this file when it is constructed.
			Settings settings = LoopbackSettings(48100);
			settings.ScreenSettings.WindowLocation_ISP_Monitor = new Point(40, 50);
			settings.Save(settings.DefaultConfigPath, false);

			try
			{
				using (FrmMain main = new FrmMain())
				{
					main.Show();
					Application.DoEvents();
					ToolStripMenuItem monitors = (ToolStripMenuItem)main.MainMenuStrip.Items["menuMonitors"];
					ToolStripItem item = monitors.DropDownItems["menuISP_Monitor"];

					// The Debug window's ISP switch still off: not offered.
					Globals.DebugSettings_ISP_IsPresent = false;
					monitors.ShowDropDown();
					Assert.False(item.Available);
					monitors.HideDropDown();

					Globals.DebugSettings_ISP_IsPresent = true;
					monitors.ShowDropDown();
					Assert.True(item.Available);
					item.PerformClick();
					Application.DoEvents();

					ISP_Monitor monitor = Application.OpenForms.OfType<Form>().SelectMany(f => f.Controls.OfType<ISP_Monitor>()).Single();
					Assert.Equal(new Point(40, 50), monitor.FindForm().Location);
					float before = main.Settings.ISP_DisplaySettings.Depth_Max.Value;
					ButtonEx btnDepthMax = Find<ButtonEx>(monitor, "btnDepthMax");
					Raise(btnDepthMax, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
					Raise(btnDepthMax, "OnMouseUp", new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
					// The click on the monitor's button must reach the main window's settings
					// while the monitor is still open.
					Assert.Equal(before + 1, main.Settings.ISP_DisplaySettings.Depth_Max.Value);

					using (Stream file = File.OpenRead(main.Settings.DefaultConfigPath))
					{
						// Reading the file back rather than the settings in memory shows the
						// change was saved at the click, before either window closes.
						Settings saved = (Settings)new XmlSerializer(typeof(Settings)).Deserialize(file);
						Assert.Equal(before + 1, saved.ISP_DisplaySettings.Depth_Max.SettingsOnly_Value);
					}
					monitor.FindForm().Close();
					main.Close();
				}
			}
			finally
			{
				// The flag is static, so it is reset even after a failed assertion, leaving later
				// tests with the ISP switch off.
				Globals.DebugSettings_ISP_IsPresent = false;
			}
		}
	}
}
