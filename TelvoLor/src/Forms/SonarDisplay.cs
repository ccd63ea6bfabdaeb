using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using OpenTK.Graphics.OpenGL;
using TelvoLor.Communications;
using TelvoLor.Controls.GLControl;
using TelvoLor.Objects;

namespace TelvoLor.Forms {
	/// <summary>
	/// The OpenGL view of one sonar head: its soundings, depth gates and acoustic image in a fan
	/// below the head, with the mouse readout and the measurement line. Two instances share the
	/// form's one GLControl; each draws into its own sub-viewport between the form's Clear and
	/// SwapBuffers. World coordinates are metres: x across (starboard positive), y up, head at 0.
	/// </summary>
	public class SonarDisplay {

		#region Members
		private FrmSonarDisplay _Parent;
		private OpenTK.GLControl _glControl;
		private Sonar _Sonar;
		private Settings _Settings;
		private bool _bControl1;		//head 1's display; it is the master when it asks for the measurement line
		private bool _bEnabled;
		private bool _glLoaded;

		private Point _clientLoc;
		private Size _clientSize = new Size(1, 1);
		private Rectangle _viewRect = new Rectangle(0, 0, 1, 1);	//sub-viewport last drawn, control pixels
		private double _left, _right, _bottom, _top;	//its world extents, metres

		private readonly object _lockPkt = new object();
		private BinaryBathyPacket _pktReceived;		//newest ping, not yet drawn
		private BinaryBathyPacket _pktDraw;			//ping on screen
		private List<simpleBathy> _pingsToLog = new List<simpleBathy>();
		private bool _bRedraw;
		private bool _bFrozen;

		public ColorPalette AI_Palette = new ColorPalette();
		public bool AI_ImageColored;	//false: the texture is (re)coloured from the image at the next Render
		private int _aiTexture;
		private byte[] _aiImage;
		private byte[] _aiRGB;
		private int _aiBins, _aiBeams, _aiTexW, _aiTexH;
		private AI_secH0 _aiH0;
		private AI_secA1 _aiA1;
		private uint _aiPing;

		public bool leftMouseDown;
		public bool riteMouseDown;
		private bool _bCtrlDown;		//Ctrl held: cursor snaps to the nearest sounding
		private bool _bMouseIn;
		private Point _mouseLast;

		private bool _bMeasureMaster;
		private bool _bMeasureLine;
		private double _measX0, _measY0, _measX1, _measY1;

		private Label _lblWidth, _lblRotation, _lblDepth, _lblPingRate, _lblSoundVelocity, _lblFreq, _lblBottomSamplingMode;
		private static readonly string[] _BottomSamplingCodes = { "ea1", "ea2", "ea4", "ed1", "ed2", "ed4", "uhd" };

		NumberFormatInfo _nfi_cc = CultureInfo.CurrentCulture.NumberFormat;
		NumberFormatInfo _nfi_en = new CultureInfo("en-US").NumberFormat;
		#endregion

		#region Setup
		/// <summary>
		/// Binds the display to its form, GL control, head and settings. A single display and the
		/// display of head 2 fill the right-hand set of per-ping labels, head 1 in dual mode the left.
		/// </summary>
		public void Initialize(FrmSonarDisplay parent, OpenTK.GLControl glControl, bool bControl1, bool bSingle, Sonar sonar, Settings settings, bool bEnabled) {
			_glControl = glControl;
			_bControl1 = bControl1;
			_Sonar = sonar;
			_Settings = settings;
			_bEnabled = bEnabled;
			_nfi_cc = CultureInfo.CurrentCulture.NumberFormat;

			AI_Palette.SelectPalette(sonar.AcousticImagingColorPaletteEnum);
			AI_ImageColored = false;

			bool bRight = bSingle || !bControl1;
			_lblWidth				= bRight ? parent.lblWidth2 : parent.lblWidth;
			_lblRotation			= bRight ? parent.lblRotation2 : parent.lblRotation;
			_lblDepth				= bRight ? parent.lblDepth2 : parent.lblDepth;
			_lblPingRate			= bRight ? parent.lblPingRate2 : parent.lblPingRate;
			_lblSoundVelocity		= bRight ? parent.lblSoundVelocity2 : parent.lblSoundVelocity;
			_lblFreq				= bRight ? parent.lblFreq2 : parent.lblFreq;
			_lblBottomSamplingMode	= bRight ? parent.lblBottomSamplingMode2 : parent.lblBottomSamplingMode;

			_Parent = parent;
			SetRedrawFlag(true);
		}

		public void glControl_Load(object sender, EventArgs e) {
			if(_glControl == null || _glLoaded)
				return;
			_glControl.MakeCurrent();
			GL.Disable(EnableCap.DepthTest);
			_aiTexture = GL.GenTexture();
			GL.BindTexture(TextureTarget.Texture2D, _aiTexture);
			GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMinFilter, (int)TextureMinFilter.Linear);
			GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMagFilter, (int)TextureMagFilter.Linear);
			GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureWrapS, (int)TextureWrapMode.ClampToEdge);
			GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureWrapT, (int)TextureWrapMode.ClampToEdge);
			_glLoaded = true;
		}

		/// <summary>
		/// Location and size of this display's part of the GL control, in control pixels.
		/// </summary>
		public void SetupClientArea(Point location, Size size) {
			_clientLoc = location;
			_clientSize = new Size(Math.Max(size.Width, 1), Math.Max(size.Height, 1));
			SetRedrawFlag(true);
		}

		public bool TestAndSetRedrawFlag(bool bValue) {
			lock(_lockPkt) {
				bool bOld = _bRedraw;
				_bRedraw = bValue;
				return bOld;
			}
		}

		public void SetRedrawFlag(bool bValue) {
			lock(_lockPkt)
				_bRedraw = bValue;
		}

		public void FreezeDisplay(bool bFreezeIt) {
			lock(_lockPkt)
				_bFrozen = bFreezeIt;
			SetRedrawFlag(true);
		}
		#endregion

		#region Pings
		/// <summary>
		/// Bathy datagram from the head (pool thread). Every valid ping of head 1 is queued for the
		/// /L log; it is drawn unless the display is frozen or its multi-mode slot is not displayed.
		/// </summary>
		public void OnReceive(object sender, PacketEventArgs e) {
			if(_Parent == null)
				return;
			byte[] bytes = e.Bytes;
			BinaryBathyPacket pkt = new BinaryBathyPacket();
			if(!pkt.Initialize(bytes, 0, bytes.Length))
				return;

			bool bShow = !_Settings.MultiModeSettings.EnableMultiMode
				|| _Settings.MultiModeSettings.GetDisplaySlotEnabled((int)BinaryBathyPacket.PeekAtSlotNumber(bytes), _bControl1 ? 1 : 2);
			lock(_lockPkt) {
				if(_bControl1 && _Parent._loggingAutoCmds)
					_pingsToLog.Add(pkt.pktBinaryBathy);
				if(bShow && !_bFrozen) {
					_pktReceived = pkt;
					_bRedraw = true;
				}
			}
		}

		public BinaryBathyPacket GetCurrentBathyDrawPktPtr() {
			return _pktDraw;
		}

		private void UpdatePingLabels(simpleBathy ping) {
			string units = Globals.UnitsToString(_Settings.DisplaySettings.Units);
			_lblWidth.Text = "W: " + (Globals.Rad2Deg * (ping.max_stbd_angle - ping.min_port_angle)).ToString("0", _nfi_cc) + " deg";
			_lblRotation.Text = "T: " + (-Globals.Rad2Deg * (ping.max_stbd_angle + ping.min_port_angle) / 2.0).ToString("0.0", _nfi_cc) + " deg";
			_lblDepth.Text = "D: " + ToDisplayUnits(ping.computedDepth).ToString("0.0", _nfi_cc) + " " + units;
			_lblPingRate.Text = "PR: " + ping.pingrate.ToString("0.#", _nfi_cc) + " Hz";
			_lblSoundVelocity.Text = "c: " + ToDisplayUnits(ping.velocity).ToString("0", _nfi_cc) + " " + units + "/s";
			_lblFreq.Text = "f: " + (ping.frequency / 1000.0).ToString("0", _nfi_cc) + " kHz";
			_lblBottomSamplingMode.Text = "BSM: " + _BottomSamplingCodes[(int)_Sonar.BottomSamplingEnum];

			if(_bControl1) {
				DateTime dt = new DateTime(1970, 1, 1, 0, 0, 0).AddSeconds(ping.seconds).AddTicks(ping.nanoseconds / 100);
				_Parent.Parent.toolStripStatusLabel_Time.Text = dt.ToString("HH:mm:ss.fff");
			}
		}

		/// <summary>
		/// Sector coverage from a remote command (radians on the wire), kept in the head's settings
		/// in degrees and sent to the head.
		/// </summary>
		public void _SectorCoverage_OnChange(float value) {
			lock(_bControl1 ? Settings.lock_Sonar1_Settings : Settings.lock_Sonar2_Settings)
				_Sonar.SectorCoverage = _Settings.BracketSectorCoverage((value * Globals.Rad2Deg).ToString(_nfi_en), _Sonar.SectorRotate, _Sonar.UHRModeIsOn, _Sonar.GetModel());
			SendSectorCommand(enumBinaryCommand.sectorCoverage, "SectorCoverage");
		}

		public void _SectorRotate_OnChange(float value) {
			lock(_bControl1 ? Settings.lock_Sonar1_Settings : Settings.lock_Sonar2_Settings)
				_Sonar.SectorRotate = _Settings.BracketSectorRotate((value * Globals.Rad2Deg).ToString(_nfi_en), _Sonar.SectorCoverage, _Sonar.UHRModeIsOn);
			SendSectorCommand(enumBinaryCommand.sectorRotate, "SectorRotate");
		}

		private void SendSectorCommand(enumBinaryCommand cmd, string subject) {
			if(_Parent._SendingCommands) {
				BinaryCommand BC = _Settings.CreateBinaryCommand(cmd, _bControl1 ? enumCommandParamSource.SonarhHead1 : enumCommandParamSource.SonarhHead2);
				_Sonar.Send(BC.GetCmdPacket(), "Sonar " + (_bControl1 ? "1" : "2") + " Command Binary - " + subject);
			}
			SetRedrawFlag(true);
		}
		#endregion

		#region Acoustic image
		public void ClearAcousticImage() {
			_aiImage = null;
			_aiPing = 0;
			SetRedrawFlag(true);
		}

		/// <summary>
		/// Takes the image of the ping on screen, or of the one before while the newest is still
		/// arriving, once all its samples are in; then (re)colours the texture: beams across, bins
		/// (range) down, packed at the texture's origin.
		/// </summary>
		private void UpdateAcousticImage(simpleBathy ping) {
			if(!_Sonar.AcousticImagingOn)
				return;
			AcousticImage ai = _Sonar.AcousticImage;
			double dCoverage, dRotate;
			foreach(uint numPing in ping == null ? new uint[0] : new uint[] { ping.pingnumber, ping.pingnumber - 1 }) {
				if(numPing == _aiPing)
					break;
				byte[] image = null;
				AI_secH0 secH0;
				AI_secA1 secA1;
				int numBins, numBeams;
				if(ai.GetPingSectorParams(numPing, out dCoverage, out dRotate) && ai.IsPingImageReady(numPing)
					&& ai.GetPingImage(numPing, ref image, out secH0, out numBins, out numBeams, out secA1) && image != null) {
					if(numBins != _aiBins || numBeams != _aiBeams)
						_aiRGB = null;		//new texture size
					_aiImage = image;
					_aiH0 = secH0;
					_aiA1 = secA1;
					_aiBins = numBins;
					_aiBeams = numBeams;
					_aiPing = numPing;
					AI_ImageColored = false;
					break;
				}
			}
			if(_aiImage == null || AI_ImageColored)
				return;

			ColorPalette.TransformImageForOpenGL(ref _aiImage, _aiBins, _aiBeams, true, AI_Palette, ref _aiRGB, ref _aiTexH, ref _aiTexW);
			GL.BindTexture(TextureTarget.Texture2D, _aiTexture);
			GL.PixelStore(PixelStoreParameter.UnpackAlignment, 1);
			GL.TexImage2D(TextureTarget.Texture2D, 0, PixelInternalFormat.Rgb, _aiTexW, _aiTexH, 0, PixelFormat.Rgb, PixelType.UnsignedByte, IntPtr.Zero);
			GL.TexSubImage2D(TextureTarget.Texture2D, 0, 0, 0, _aiBeams, _aiBins, PixelFormat.Rgb, PixelType.UnsignedByte, _aiRGB);
			AI_ImageColored = true;
		}

		/// <summary>
		/// One triangle per beam from the head out to the image's range, between the beam's edges.
		/// </summary>
		private void DrawAcousticImage() {
			if(_aiImage == null || !_Sonar.AcousticImagingOn)
				return;
			double range = _aiH0.H0_RxRange;
			double tMax = (double)_aiBins / _aiTexH;
			GL.Enable(EnableCap.Texture2D);
			GL.BindTexture(TextureTarget.Texture2D, _aiTexture);
			GL.Color3(Color.White);
			GL.Begin(BeginMode.Triangles);
			for(int b = 0; b < _aiBeams; b++) {
				double a0 = _aiA1.SideAngle[b] - _aiH0.H0_RxMountTilt;
				double a1 = _aiA1.SideAngle[b + 1] - _aiH0.H0_RxMountTilt;
				GL.TexCoord2((b + 0.5) / _aiTexW, 0.0);
				GL.Vertex2(0.0, 0.0);
				GL.TexCoord2((double)b / _aiTexW, tMax);
				GL.Vertex2(range * Math.Sin(a0), -range * Math.Cos(a0));
				GL.TexCoord2((b + 1.0) / _aiTexW, tMax);
				GL.Vertex2(range * Math.Sin(a1), -range * Math.Cos(a1));
			}
			GL.End();
			GL.Disable(EnableCap.Texture2D);
		}
		#endregion

		#region Render
		/// <summary>
		/// Draws this display's part of the GL control; the form has made the context current and
		/// cleared it, and swaps after. redraw: something changed, so labels are refreshed too.
		/// </summary>
		public void Render(bool redraw) {
			if(!_bEnabled || _Parent == null)
				return;
			if(!_glLoaded)
				glControl_Load(null, null);

			List<simpleBathy> pingsToLog = null;
			lock(_lockPkt) {
				if(_pktReceived != null) {
					_pktDraw = _pktReceived;
					_pktReceived = null;
				}
				if(_pingsToLog.Count > 0) {
					pingsToLog = _pingsToLog;
					_pingsToLog = new List<simpleBathy>();
				}
			}
			if(pingsToLog != null)
				foreach(simpleBathy p in pingsToLog)
					_Parent.WriteToAutoCmdsLogFile(p.seconds, p.nanoseconds, (int)p.pingnumber, p.range, p.power, p.gain, p.depthgatemin, p.depthgatemax, p.depthgateslope);

			simpleBathy ping = _pktDraw == null ? null : _pktDraw.pktBinaryBathy;
			if(redraw) {
				if(ping != null)
					UpdatePingLabels(ping);
				UpdateStatusLabels();
			}
			UpdateAcousticImage(ping);

			double range = DisplayRangeMeters(ping);
			SetupViewport(range);
			DrawAcousticImage();
			DrawGrid(ping, range);
			DrawGates(ping);
			DrawSoundings(ping);
			if(_bMeasureLine) {
				GL.LineWidth(2);
				GL.Color3(RealColor(_Settings.DisplaySettings.Ruler));
				GL.Begin(BeginMode.Lines);
				GL.Vertex2(_measX0, _measY0);
				GL.Vertex2(_measX1, _measY1);
				GL.End();
				GL.LineWidth(1);
			}
		}

		/// <summary>
		/// The set range, or the head's own in auto range, fits below the head with 5 % margins;
		/// the other axis grows with the sub-viewport's aspect ratio.
		/// </summary>
		private void SetupViewport(double range) {
			_viewRect = new Rectangle(_clientLoc, _clientSize);
			GL.Viewport(_viewRect.X, _glControl.ClientSize.Height - _viewRect.Bottom, _viewRect.Width, _viewRect.Height);
			double aspect = (double)_viewRect.Width / _viewRect.Height;
			_top = 0.05 * range;
			if(aspect > 2.1 / 1.1) {
				_bottom = -1.05 * range;
				_right = 0.55 * range * aspect;
			} else {
				_right = 1.05 * range;
				_bottom = _top - 2.1 * range / aspect;
			}
			_left = -_right;

			GL.MatrixMode(MatrixMode.Projection);
			GL.LoadIdentity();
			GL.Ortho(_left, _right, _bottom, _top, -1, 1);
			GL.MatrixMode(MatrixMode.Modelview);
			GL.LoadIdentity();

			GL.Color3(RealColor(_Settings.DisplaySettings.Background));
			GL.Rect(_left, _bottom, _right, _top);
		}

		private double DisplayRangeMeters(simpleBathy ping) {
			if(_Sonar.AutoRange && ping != null && ping.range > 0)
				return ping.range;
			double range = UnitsMeters() ? _Sonar.Range.Value : _Sonar.Range.Value * Globals.fFeet2Meters;
			return range > 0 ? range : 1;
		}

		/// <summary>
		/// Range rings in the sector, labelled in display units, optional horizontal/vertical grid
		/// lines and axis labels, and the sector outline: the ping's angles or the set sector.
		/// </summary>
		private void DrawGrid(simpleBathy ping, double range) {
			DisplaySettings ds = _Settings.DisplaySettings;
			double a0, a1;
			if(ping != null && ping.max_stbd_angle > ping.min_port_angle) {
				a0 = ping.min_port_angle - ping.headtilt;
				a1 = ping.max_stbd_angle - ping.headtilt;
			} else {
				double coverage = _Settings.ParseFloat(_Sonar.SectorCoverage) * Globals.Deg2Rad;
				double mid = -_Settings.ParseFloat(_Sonar.SectorRotate) * Globals.Deg2Rad;
				a0 = mid - coverage / 2;
				a1 = mid + coverage / 2;
			}
			double step = GridStep(ToDisplayUnits(range) / 5);
			double stepMeters = UnitsMeters() ? step : step * Globals.fFeet2Meters;
			double textSize = 10.0 * (_right - _left) / _viewRect.Width;
			Color grid = RealColor(ds.Grid);

			GL.Color3(grid);
			for(double r = stepMeters; r < range * 1.0001; r += stepMeters)
				DrawArc(r, a0, a1);
			GL.Begin(BeginMode.Lines);
			for(double d = stepMeters; ds.Horz_GridLines && d < -_bottom; d += stepMeters) {
				GL.Vertex2(_left, -d);
				GL.Vertex2(_right, -d);
			}
			for(double x = stepMeters; ds.Vert_GridLines && x < _right; x += stepMeters) {
				GL.Vertex2(x, _top);
				GL.Vertex2(x, _bottom);
				GL.Vertex2(-x, _top);
				GL.Vertex2(-x, _bottom);
			}
			GL.End();

			for(double r = stepMeters; r < range * 1.0001; r += stepMeters)
				StrokePrint.PrintStrokes(FormatUnits(r, "0.##"), r * Math.Sin(a1) + textSize, -r * Math.Cos(a1), textSize, grid, true, true);
			for(double d = stepMeters; ds.Horz_ShowAxis && d < -_bottom; d += stepMeters)
				StrokePrint.PrintStrokes(FormatUnits(d, "0.##"), _left + textSize, -d + textSize / 2, textSize, grid, true, true);
			for(double x = -Math.Floor(_right / stepMeters) * stepMeters; ds.Vert_ShowAxis && x < _right; x += stepMeters)
				StrokePrint.PrintStrokes(FormatUnits(x, "0.##"), x, _top - 1.5 * textSize, textSize, grid, true, true);

			GL.Color3(RealColor(ds.Outline));
			DrawArc(range, a0, a1);
			GL.Begin(BeginMode.Lines);
			GL.Vertex2(0.0, 0.0);
			GL.Vertex2(range * Math.Sin(a0), -range * Math.Cos(a0));
			GL.Vertex2(0.0, 0.0);
			GL.Vertex2(range * Math.Sin(a1), -range * Math.Cos(a1));
			GL.End();
		}

		private static void DrawArc(double r, double a0, double a1) {
			GL.Begin(BeginMode.LineStrip);
			for(int i = 0; i <= 48; i++) {
				double a = a0 + (a1 - a0) * i / 48;
				GL.Vertex2(r * Math.Sin(a), -r * Math.Cos(a));
			}
			GL.End();
		}

		/// <summary>1, 2 or 5 times a power of ten, at least the given value.</summary>
		private static double GridStep(double minStep) {
			double p = Math.Pow(10, Math.Floor(Math.Log10(Math.Max(minStep, 1e-3))));
			return minStep <= p ? p : minStep <= 2 * p ? 2 * p : minStep <= 5 * p ? 5 * p : 10 * p;
		}

		/// <summary>
		/// The ping's depth gates (G0), sloping by the gate slope multiplier across the swath.
		/// </summary>
		private void DrawGates(simpleBathy ping) {
			if(ping == null || !ping.depthgate_enable)
				return;
			GL.Color3(RealColor(_Settings.DisplaySettings.Outline));
			GL.Begin(BeginMode.Lines);
			foreach(double d in new double[] { ping.depthgatemin, ping.depthgatemax }) {
				GL.Vertex2(_left, -(d + _left * ping.depthgateslope));
				GL.Vertex2(_right, -(d + _right * ping.depthgateslope));
			}
			GL.End();
		}

		/// <summary>
		/// Each detection (range &gt; 0, quality bits 0-1 set) at its beam angle less the head tilt,
		/// coloured by the dot colour setting (mono: the all-dots colour, the UHD one in UHD sampling).
		/// </summary>
		private void DrawSoundings(simpleBathy ping) {
			if(ping == null)
				return;
			DisplaySettings ds = _Settings.DisplaySettings;
			GL.PointSize(ds.GetBathyDotSize());
			GL.Begin(BeginMode.Points);
			for(int i = 0; i < ping.points; i++) {
				double x, y;
				if(!SoundingPoint(ping, i, out x, out y))
					continue;
				int quality = ping.detect_quality[i] & 0x03;
				switch(ds.DotColorEnum) {
					case enumDisplayDotColorIdx.MagPhase:
						GL.Color3(RealColor(quality == 1 ? ds.Magnitude : quality == 2 ? ds.Phase : ds.DetectionTypeBoth));
						break;
					case enumDisplayDotColorIdx.Intensity:
						int idx = ping.intensity_enable ? (int)Math.Max(0, Math.Min(255, ping.detect_intensity[i] * 2.55)) : 255;
						GL.Color3(AI_Palette.GetPaletteColorComponent(idx, 0), AI_Palette.GetPaletteColorComponent(idx, 1), AI_Palette.GetPaletteColorComponent(idx, 2));
						break;
					default:
						GL.Color3(RealColor(_Sonar.BottomSamplingEnum == enumBottomSamplingIdx.BS_UltraHighDensity ? ds.DotsUHD : ds.DotsAll));
						break;
				}
				GL.Vertex2(x, y);
			}
			GL.End();
		}

		/// <summary>
		/// Sounding i in world metres, at its beam angle less the head tilt; false when it is no
		/// detection (range 0 or quality bits 0-1 clear).
		/// </summary>
		private static bool SoundingPoint(simpleBathy ping, int i, out double x, out double y) {
			double r = ping.detect_range[i];
			double a = ping.detect_angle[i] - ping.headtilt;
			x = r * Math.Sin(a);
			y = -r * Math.Cos(a);
			return r > 0 && (ping.detect_quality[i] & 0x03) != 0;
		}
		#endregion

		#region Mouse, keys and measurement
		public void glControl_MouseDown(object sender, MouseEventArgs e) {
			if(e.Button == MouseButtons.Right)
				riteMouseDown = true;
			if(e.Button != MouseButtons.Left)
				return;
			leftMouseDown = true;
			if(_Parent.RequestMeasurementState(_bControl1, false)) {
				CursorToWorld(e.Location, out _measX0, out _measY0);
				_measX1 = _measX0;
				_measY1 = _measY0;
				_bMeasureLine = true;
				ComputeMeasurementInfo();
			}
		}

		/// <summary>
		/// Updates the cursor readout (x across, depth, slant range, angle in display units) and,
		/// while dragging, the end of the measurement line. e == null repeats the last position,
		/// e.g. after a units change.
		/// </summary>
		public void glControl_MouseMove(object sender, MouseEventArgs e) {
			if(e != null) {
				_mouseLast = e.Location;
				_bMouseIn = true;
			}
			if(!_bMouseIn || _Parent == null)
				return;
			double x, y;
			CursorToWorld(_mouseLast, out x, out y);
			if(leftMouseDown && _bMeasureLine) {
				_measX1 = x;
				_measY1 = y;
				ComputeMeasurementInfo();
			}
			_Parent.CursorMousePositionInfo = String.Format(_nfi_cc, "X: {0}  Z: {1}  R: {2}  A: {3:0.0}°",
				FormatUnits(x), FormatUnits(-y), FormatUnits(Math.Sqrt(x * x + y * y)), Globals.Rad2Deg * Math.Atan2(x, -y));
			UpdateStatusLabels();
			SetRedrawFlag(true);
		}

		public void glControl_MouseUp(object sender, MouseEventArgs e) {
			leftMouseDown = false;
			riteMouseDown = false;
		}

		/// <summary>A double click removes the measurement line.</summary>
		public void glControl_MouseDoubleClick(object sender, MouseEventArgs e) {
			_Parent.RequestMeasurementState(_bControl1, true);
			UpdateStatusLabels();
			SetRedrawFlag(true);
		}

		public void glControl_MouseLeave(object sender, EventArgs e) {
			_bMouseIn = false;
			ClearMouseMoveValues();
		}

		public void ClearMouseMoveValues() {
			leftMouseDown = false;
			riteMouseDown = false;
			if(_Parent == null)
				return;
			_Parent.CursorMousePositionInfo = "";
			UpdateStatusLabels();
		}

		public void glControl1_KeyDown(object sender, KeyEventArgs e) {
			_bCtrlDown = true;
			glControl_MouseMove(sender, null);
		}

		public void glControl1_KeyUp(object sender, KeyEventArgs e) {
			_bCtrlDown = false;
			glControl_MouseMove(sender, null);
		}

		/// <summary>
		/// The master display keeps its line; the other one drops its own.
		/// </summary>
		public void AssignMeasurementStatus(bool isMaster) {
			_bMeasureMaster = isMaster;
			if(!isMaster)
				_bMeasureLine = false;
			SetRedrawFlag(true);
		}

		/// <summary>
		/// Length, across and depth differences of the measurement line and the slant range of its
		/// end, in display units.
		/// </summary>
		public void ComputeMeasurementInfo() {
			if(!_bMeasureMaster || !_bMeasureLine || _Parent == null)
				return;
			double dx = _measX1 - _measX0;
			double dz = _measY0 - _measY1;
			_Parent.MeasurementInfo = "L: " + FormatUnits(Math.Sqrt(dx * dx + dz * dz)) + "  dX: " + FormatUnits(dx) + "  dZ: " + FormatUnits(dz)
				+ "  R: " + FormatUnits(Math.Sqrt(_measX1 * _measX1 + _measY1 * _measY1));
			UpdateStatusLabels();
		}

		private void UpdateStatusLabels() {
			_Parent.Parent.toolStripStatusLabel_MousePosition.Text = _Parent.CursorMousePositionInfo;
			_Parent.Parent.toolStripStatusLabel_Ruler.Text = _Parent.MeasurementInfo;
		}

		/// <summary>
		/// Control pixel to world metres as last drawn; with Ctrl held, the nearest sounding.
		/// </summary>
		private void CursorToWorld(Point p, out double x, out double y) {
			x = _left + (_right - _left) * (p.X - _viewRect.X) / _viewRect.Width;
			y = _top - (_top - _bottom) * (p.Y - _viewRect.Y) / _viewRect.Height;
			simpleBathy ping = _pktDraw == null ? null : _pktDraw.pktBinaryBathy;
			if(!_bCtrlDown || ping == null)
				return;
			double best = double.MaxValue, bx = x, by = y;
			for(int i = 0; i < ping.points; i++) {
				double sx, sy;
				if(!SoundingPoint(ping, i, out sx, out sy))
					continue;
				double d = (sx - x) * (sx - x) + (sy - y) * (sy - y);
				if(d < best) {
					best = d;
					bx = sx;
					by = sy;
				}
			}
			x = bx;
			y = by;
		}
		#endregion

		#region Units and colours
		private bool UnitsMeters() {
			return _Settings.DisplaySettings.Units == enumDisplayUnits.DisplayMeters;
		}

		private double ToDisplayUnits(double meters) {
			return UnitsMeters() ? meters : meters * Globals.fMeters2Feet;
		}

		private string FormatUnits(double meters, string format = "0.00") {
			return ToDisplayUnits(meters).ToString(format, _nfi_cc) + " " + Globals.UnitsToString(_Settings.DisplaySettings.Units);
		}

		private static Color RealColor(SerializableColor c) {
			return c == null ? Color.Gray : c.RealColor;
		}
		#endregion
	}
}
