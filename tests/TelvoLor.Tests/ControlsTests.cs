/*
 * Tests ButtonEx's AutoRepeat event. A held mouse button raises it at once and then again while
 * messages are pumped, and stops on release; with MouseWheelOnHover, wheel notches raise it only
 * after the pointer has entered. A nested subclass calls the protected mouse handlers directly in
 * place of real pointer input.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using TelvoLor.Controls;
using Xunit;
using static TelvoLor.Tests.FormsHelpers;

namespace TelvoLor.Tests
{
	public class ControlsTests
	{
		// Calls the button's own mouse handlers, as Windows Forms does for the pointer.
		private class MouseButtonEx : ButtonEx
		{
			public void Down(MouseButtons b) { OnMouseDown(new MouseEventArgs(b, 1, 5, 5, 0)); }
			public void Up(MouseButtons b) { OnMouseUp(new MouseEventArgs(b, 1, 5, 5, 0)); }
			public void Enter() { OnMouseEnter(System.EventArgs.Empty); }
			public void Wheel(int delta) { OnMouseWheel(new MouseEventArgs(MouseButtons.None, 0, 5, 5, delta)); }
		}

		[Fact]
		public void ButtonExRepeatsWhileHeldAndStopsOnRelease()
		{
			using (Form form = new Form())
			{
				MouseButtonEx button = new MouseButtonEx();
				form.Controls.Add(button);
				form.Show();
				List<MouseButtons> seen = new List<MouseButtons>();
				button.AutoRepeat += (s, e) => seen.Add(e.MouseButton);

				button.Down(MouseButtons.Right);
				Assert.Equal(new[] { MouseButtons.Right }, seen.ToArray());
				// The repeats only come while messages are pumped; after one second at least four
				// events, the first one included, are required.
				Pump(1000);
				int held = seen.Count;
				Assert.True(held >= 4, "repeats while held: " + held);
				Assert.All(seen, b => Assert.Equal(MouseButtons.Right, b));

				button.Up(MouseButtons.Right);
				// Another half second of pumping after release must add no event.
				Pump(500);
				Assert.Equal(held, seen.Count);
			}
		}

		[Fact]
		public void ButtonExWheelOnHoverStepsOncePerNotchInTheChosenDirection()
		{
			using (MouseButtonEx button = new MouseButtonEx { MouseWheelOnHover = true, MouseWheelAwayDecreases = true })
			{
				List<MouseButtons> seen = new List<MouseButtons>();
				button.AutoRepeat += (s, e) => seen.Add(e.MouseButton);

				// Before Enter the wheel is ignored.
				button.Wheel(120);
				Assert.Empty(seen);

				button.Enter();
				button.Wheel(120);
				// -240 is two notches of 120, so it gives two events; with MouseWheelAwayDecreases
				// set, a positive delta maps to Left and a negative one to Right.
				button.Wheel(-240);
				Assert.Equal(new[] { MouseButtons.Left, MouseButtons.Right, MouseButtons.Right }, seen.ToArray());
			}
		}
	}
}
