/*
 * Draws a vertical ruler of six evenly spaced value labels into an OpenTK GL control that fills
 * this user control. Each public property setter stores its value and redraws at once. The GL
 * control's Load, Paint and Resize events set up the viewport and redraw. Render runs the load
 * step itself if GL is not yet marked loaded, then clears, maps the control to a 0 to 1 square and
 * prints the labels with StrokePrint before swapping buffers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using OpenTK;
using OpenTK.Graphics.OpenGL;
using TelvoLor.Controls.GLControl;

namespace TelvoLor.Controls {
    public partial class ISP_Ruler : UserControl {

        #region public methods and properties

        /// <summary>
        /// Every setter below redraws immediately, so changing several properties redraws once per
        /// change.
        /// </summary>
        public Color BackgroundColor {
            get {
                return _colorBackground;
            }
            set {
                _colorBackground = value;
                Render();
            }
        }

        public Color TextColor {
            get {
                return _colorText;
            }
            set {
                _colorText = value;
                Render();
            }
        }

        public bool TicsOnRight {
            get {
                return _ticOnRight;
            }
            set {
                _ticOnRight = value;
                Render();
            }
        }

        public string Units {
            get {
                return _strUnits;
            }
            set {
                _strUnits = value;
                Render();
            }
        }

        public float ValueBottom {
            get {
                return _valueBot;
            }
            set {
                _valueBot = value;
                Render();
            }
        }

        public float ValueTop {
            get {
                return _valueTop;
            }
            set {
                _valueTop = value;
                Render();
            }
        }
        
        #endregion

        #region private and protected methods and fields

        private bool _bDirty = true; 
        private Color _colorBackground = Color.LightGray;
        private Color _colorText = Color.Black;
        private string _strUnits = "m";
        private bool _ticOnRight = true;
        private bool _glLoaded = false;
        /// <summary>
        /// Both start at 0, so until they are set every label reads "0" followed by Units.
        /// </summary>
        private float _valueTop, _valueBot;

        //constructor
        public ISP_Ruler() {
            InitializeComponent();
        }

        //clean up any resources being used
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region events

        /// <summary>
        /// Render also calls this while the flag is still false, so the viewport is set up before
        /// the first draw.
        /// </summary>
        private void glControl_ISP_Ruler_Load(object sender, EventArgs e) {
            _glLoaded = true;
            SetupViewport();
        }

        private void glControl_ISP_Ruler_Paint(object sender, PaintEventArgs e) {
            // A GL window keeps no picture of its own, so it is drawn again when shown or uncovered.
            Render();
        }

        private void glControl_ISP_Ruler_Resize(object sender, EventArgs e) {
            SetupViewport();
            Render();
        }

        #endregion 

        /// <summary>
        /// This leaves the matrix mode as Projection, so the LoadIdentity and Ortho calls in Render
        /// act on the projection matrix.
        /// </summary>
        private void SetupViewport() {
            glControl_ISP_Ruler.MakeCurrent();
            GL.MatrixMode(MatrixMode.Projection);
            GL.LoadIdentity();
            int w = glControl_ISP_Ruler.Width;
            int h = glControl_ISP_Ruler.Height;
            GL.Viewport(0, 0, w, h);
            GL.ClearColor(_colorBackground);
        }

        private void Render() {
            // A property setter can call Render before the Load event fires, so the load step runs
            // here first.
            if (!_glLoaded) glControl_ISP_Ruler_Load(null, null);
            glControl_ISP_Ruler.MakeCurrent();
            GL.ClearColor(_colorBackground);
            GL.Clear(ClearBufferMask.DepthBufferBit | ClearBufferMask.ColorBufferBit);
            GL.LoadIdentity();
            // Coordinate system range is 0...1 for both directions.
            GL.Ortho(0, 1, 0, 1, -1, 1);

            GL.PushMatrix();

            GL.PopMatrix();

            // Size a single character glyph to a fraction
            double stepX = 6.0 / this.Size.Width;
            double stepY = 6.0 / this.Size.Height;

            double stepV = 0;
            double labelStep = 0.2; // Currently 5 intervals
            // Six passes, steps 0 to 5, label the fractions 0, 0.2 and so on up to 1.0 of the
            // range.
            for (int steps = 0; steps <= 5; steps++) {
                // With bottom 0 and top 100, the third pass has stepV 0.4 and gives "40m".
                string value = string.Format("{0:0}", ValueBottom + (ValueTop-ValueBottom) * stepV) + Units;
                string text = (TicsOnRight) ? value + " -" : "- " + value;
                // This right-aligns the text. "40m -" is 5 characters, so 5 × 0.0125 = 0.0625 and
                // x = 0.9375, which puts the tic at the right edge.
                double x = (TicsOnRight) ? 1.0 - text.Length * stepX : 0;
                // The baseline sits 0.01 below the label's fraction of the height.
                StrokePrint.PrintStrokes(text, x, stepV - 0.01, stepX, stepY, TextColor, true, true);
                stepV += labelStep;
            }

            // The control is double-buffered, so nothing drawn appears until the buffers swap.
            glControl_ISP_Ruler.SwapBuffers();
        }

        #endregion
    }
}
