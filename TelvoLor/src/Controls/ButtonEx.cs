using System;
using System.Windows.Forms;

namespace TelvoLor.Controls
{
    public delegate void AutoRepeatDelegate(object sender, AutoRepeatEventArgs e);

    public class AutoRepeatEventArgs : EventArgs
    {
        /// <summary>
        /// The button held down, or for the mouse wheel the one it stands for: Left lowers a
        /// setting and Right raises it.
        /// </summary>
        public MouseButtons MouseButton { get; private set; }

        public AutoRepeatEventArgs(MouseButtons mouseButton)
        {
            MouseButton = mouseButton;
        }
    }

    /// <summary>
    /// A button that raises AutoRepeat once when a mouse button goes down on it and then
    /// repeatedly while the button is held, until it is released.
    /// </summary>
    public class ButtonEx : Button
    {
        public event AutoRepeatDelegate AutoRepeat;

        /// <summary>
        /// The wheel turned while the pointer is over the button raises AutoRepeat once a notch.
        /// </summary>
        public bool MouseWheelOnHover { get; set; }

        /// <summary>
        /// Turning the wheel away from the user counts as Left (lower); else as Right (raise).
        /// </summary>
        public bool MouseWheelAwayDecreases { get; set; }

        private const int _firstDelay = 400;    // ms from the press to the first repeat
        private const int _repeatDelay = 100;   // ms between repeats after that

        private Timer _timerRepeat = new Timer();
        private MouseButtons _buttonHeld = MouseButtons.None;
        private bool _bHover = false;

        public ButtonEx()
        {
            _timerRepeat.Tick += new EventHandler(_timerRepeat_Tick);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _timerRepeat.Dispose();
            base.Dispose(disposing);
        }

        private void RaiseAutoRepeat(MouseButtons button)
        {
            AutoRepeat?.Invoke(this, new AutoRepeatEventArgs(button));
        }

        private void StopRepeat()
        {
            _timerRepeat.Stop();
            _buttonHeld = MouseButtons.None;
        }

        private void _timerRepeat_Tick(object sender, EventArgs e)
        {
            _timerRepeat.Interval = _repeatDelay;
            RaiseAutoRepeat(_buttonHeld);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            _buttonHeld = e.Button;
            RaiseAutoRepeat(e.Button);
            _timerRepeat.Interval = _firstDelay;
            _timerRepeat.Start();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            StopRepeat();
            base.OnMouseUp(e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            // A disabled button gets no MouseUp, so a repeat running then would never end.
            StopRepeat();
            base.OnEnabledChanged(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            _bHover = true;
            // The wheel goes to the focused control, so the button takes focus while hovered.
            if (MouseWheelOnHover)
                Focus();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            _bHover = false;
            base.OnMouseLeave(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (!MouseWheelOnHover || !_bHover)
                return;
            bool bAway = e.Delta > 0;
            MouseButtons button = (bAway == MouseWheelAwayDecreases) ? MouseButtons.Left : MouseButtons.Right;
            // One event a notch of 120; a smaller delta from a fine-grained wheel still counts once.
            for (int n = Math.Max(1, Math.Abs(e.Delta) / 120); n > 0; n--)
                RaiseAutoRepeat(button);
        }
    }
}
