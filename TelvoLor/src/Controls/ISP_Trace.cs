using System;
using System.Drawing;
using System.Windows.Forms;
using OpenTK.Graphics.OpenGL;

namespace TelvoLor.Controls {
    /// <summary>
    /// GL panel beside the echo plot in ISP_Monitor. Nothing feeds it data yet, so it only keeps
    /// its area cleared to the background colour.
    /// </summary>
    public partial class ISP_Trace : UserControl {

        #region private and protected methods and fields

        private Color _colorBackground = Color.Black;

        //constructor
        public ISP_Trace() {
            InitializeComponent();
        }

        #region events

        private void glControl_Paint(object sender, PaintEventArgs e) {
            Render();
        }

        private void glControl_Resize(object sender, EventArgs e) {
            glControl.Invalidate();
        }

        #endregion

        private void Render() {
            glControl.MakeCurrent();
            GL.Viewport(0, 0, glControl.Width, glControl.Height);
            GL.ClearColor(_colorBackground);
            GL.Clear(ClearBufferMask.DepthBufferBit | ClearBufferMask.ColorBufferBit);
            glControl.SwapBuffers();
        }

        #endregion
    }
}
