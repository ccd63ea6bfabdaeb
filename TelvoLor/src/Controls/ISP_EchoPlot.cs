using System;
using System.Windows.Forms;

namespace TelvoLor.Controls {
    /// <summary>
    /// GL panel for the ISP echoes: drawn as ISP_Trace is, as nothing feeds it data yet, and
    /// reporting the mouse to its host.
    /// </summary>
    public class ISP_EchoPlot : ISP_Trace {

        #region public methods and properties

        /// <summary>
        /// Gets the mouse position in this control's coordinates; null when the mouse leaves.
        /// </summary>
        public delegate void MouseReportDelegate(MouseEventArgs e);

        public void SetMouseReportDelegate(MouseReportDelegate reportMouse) {
            _reportMouse = reportMouse;
        }

        #endregion

        #region private and protected methods and fields

        private MouseReportDelegate _reportMouse;

        //constructor
        public ISP_EchoPlot() {
            // The GL control fills this one and gets the mouse events, so they are raised again
            // here for the handlers subscribed on this control. It sits at 0,0, so positions
            // need no change.
            glControl.MouseEnter += new EventHandler(this.glControl_MouseEnter);
            glControl.MouseLeave += new EventHandler(this.glControl_MouseLeave);
            glControl.MouseMove += new MouseEventHandler(this.glControl_MouseMove);
        }

        #region events

        private void glControl_MouseEnter(object sender, EventArgs e) {
            OnMouseEnter(e);
        }

        private void glControl_MouseLeave(object sender, EventArgs e) {
            OnMouseLeave(e);
            if (_reportMouse != null) _reportMouse(null);
        }

        private void glControl_MouseMove(object sender, MouseEventArgs e) {
            OnMouseMove(e);
            if (_reportMouse != null) _reportMouse(e);
        }

        #endregion

        #endregion
    }
}
