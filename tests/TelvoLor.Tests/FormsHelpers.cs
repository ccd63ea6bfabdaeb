using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TelvoLor.Forms;

namespace TelvoLor.Tests
{
	/// <summary>
	/// What the Windows Forms tests share: running the message loop, finding windows and controls,
	/// and a settings file whose every endpoint is on loopback.
	/// </summary>
	static class FormsHelpers
	{
		// Runs the message loop, so timers tick and posted work runs.
		public static void Pump(int ms)
		{
			Stopwatch sw = Stopwatch.StartNew();
			while (sw.ElapsedMilliseconds < ms)
			{
				Application.DoEvents();
				Thread.Sleep(10);
			}
		}

		// Runs the message loop until done, for at most 5 s; whether it is done.
		public static bool PumpUntil(Func<bool> done)
		{
			Stopwatch sw = Stopwatch.StartNew();
			while (!done() && sw.ElapsedMilliseconds < 5000)
			{
				Application.DoEvents();
				Thread.Sleep(10);
			}
			return done();
		}

		public static void ClickMenu(FrmMain main, string name)
		{
			main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.OfType<ToolStripItem>())
				.Single(i => i.Name == name).PerformClick();
			Pump(200);
		}

		public static T Shown<T>() where T : Form
		{
			return Application.OpenForms.OfType<T>().Single(f => f.Visible);
		}

		// Raises a control's own event through its protected handler, as Windows Forms does for the
		// keyboard or the pointer.
		public static void Raise(Control control, string onEvent, EventArgs e)
		{
			typeof(Control).GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
		}

		public static T Find<T>(Control parent, string name) where T : Control
		{
			return (T)parent.Controls.Find(name, true).Single();
		}

		// Settings with every endpoint on loopback, on ports from basePort to basePort + 19, so each
		// test's receivers are its own.
		public static Settings LoopbackSettings(int basePort)
		{
			Settings settings = new Settings();
			NetworkSettings net = new NetworkSettings();
			net.Gui1_Port = basePort;
			net.Gui2_Port = basePort + 10;
			net.Snippets1_Port = basePort + 4;
			net.Snippets2_Port = basePort + 14;
			net.Bathy1_Port = basePort + 8;
			net.Bathy2_Port = basePort + 9;
			net.WC1_Port = basePort + 18;
			net.WC2_Port = basePort + 19;
			net.Sonar1_Port = net.Sim1_Port = net.Sonar2_Port = net.Sim2_Port = basePort + 16;
			settings.NetworkSettings = net;
			return settings;
		}
	}
}
