// Stand-in for OpenTK.GLControl (the OpenTK.GLControl package, which no registry here serves).
// A UserControl that owns an OpenGL context made with OpenTK 2.0's own platform API, with only the
// members the program calls: MakeCurrent, SwapBuffers and VSync. On X11 the window info is built
// from the display, screen and root window of Mono's Windows Forms driver.
using System;
using System.Reflection;
using System.Windows.Forms;
using OpenTK.Graphics;
using OpenTK.Platform;

namespace OpenTK
{
    public class GLControl : UserControl
    {
        private IGraphicsContext context;
        private IWindowInfo windowInfo;
        private bool vsync = true;
        private bool resizePending;

        public GLControl()
        {
            Toolkit.Init(new ToolkitOptions { Backend = PlatformBackend.PreferNative });
            SetStyle(ControlStyles.Opaque | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            DoubleBuffered = false;
        }

        /// <summary>
        /// Swap interval 1 when true; kept until the context exists, as designers set it first.
        /// </summary>
        public bool VSync
        {
            get { return vsync; }
            set
            {
                vsync = value;
                if (context != null)
                    context.SwapInterval = value ? 1 : 0;
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                if (Configuration.RunningOnWindows)
                    cp.ClassStyle |= 0x1 | 0x2 | 0x20; // CS_VREDRAW, CS_HREDRAW, CS_OWNDC
                return cp;
            }
        }

        /// <summary>
        /// Callers may draw before the control is parented or shown, so the handle (and with it
        /// the context) is made here when it is still missing.
        /// </summary>
        public void MakeCurrent()
        {
            EnsureContext();
            context.MakeCurrent(windowInfo);
        }

        public void SwapBuffers()
        {
            EnsureContext();
            context.SwapBuffers();
        }

        private void EnsureContext()
        {
            if (!IsHandleCreated)
                CreateControl();
            if (!IsHandleCreated)
                CreateHandle();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            if (Configuration.RunningOnWindows)
                windowInfo = Utilities.CreateWindowsWindowInfo(Handle);
            else if (Configuration.RunningOnMacOS)
                windowInfo = Utilities.CreateMacOSWindowInfo(Handle);
            else
            {
                Type xplat = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUIX11");
                BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Static;
                IntPtr display = (IntPtr)xplat.GetField("DisplayHandle", flags).GetValue(null);
                int screen = (int)xplat.GetField("ScreenNo", flags).GetValue(null);
                IntPtr root = (IntPtr)xplat.GetField("RootWindow", flags).GetValue(null);
                windowInfo = Utilities.CreateX11WindowInfo(display, screen, Handle, root, IntPtr.Zero);
            }

            // The X11 visual has 24 colour bits and no alpha; a mode asking for alpha fails at swap.
            GraphicsMode d = GraphicsMode.Default;
            GraphicsMode mode = new GraphicsMode(new ColorFormat(d.ColorFormat.Red, d.ColorFormat.Green, d.ColorFormat.Blue, 0),
                d.Depth, d.Stencil, d.Samples, d.AccumulatorFormat, d.Buffers, d.Stereo);
            context = new GraphicsContext(mode, windowInfo);
            context.MakeCurrent(windowInfo);
            ((IGraphicsContextInternal)context).LoadAll();
            context.SwapInterval = vsync ? 1 : 0;

            // A resize seen before the handle existed is applied to the new context.
            if (resizePending)
            {
                resizePending = false;
                context.Update(windowInfo);
            }
            base.OnHandleCreated(e);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (context != null)
            {
                context.Dispose();
                context = null;
            }
            if (windowInfo != null)
            {
                windowInfo.Dispose();
                windowInfo = null;
            }
            base.OnHandleDestroyed(e);
        }

        protected override void OnResize(EventArgs e)
        {
            if (context != null)
                context.Update(windowInfo);
            else
                resizePending = true;
            base.OnResize(e);
        }

        protected override void OnParentChanged(EventArgs e)
        {
            if (context != null)
                context.Update(windowInfo);
            base.OnParentChanged(e);
        }
    }
}
