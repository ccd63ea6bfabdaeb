/*
 * Shows a scrolling two-sided sonar image for one head in an OpenGL control. Received packets go
 * to a packet assembler, which hands each finished ping to UpdateTruePix. UpdateTruePix only
 * queues the ping. A 50 ms WinForms timer drives Render, which draws the current texture, then
 * drains the queue and writes each ping as one coloured row at the next slot of a 1024-row ring
 * texture. Port samples fill the left half of a row and starboard samples the right half, after
 * brightness, contrast and the palette are applied. Changing those settings only sets a flag, and
 * the next Render rebuilds the whole texture from up to 1024 kept pings.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Net;
using System.Windows.Forms;

using OpenTK.Graphics.OpenGL;

using TelvoLor.Communications;
using TelvoLor.Objects;

using TruePixPing = TelvoLor.Objects.truepixPing;
using ColorPalette = TelvoLor.Objects.ColorPalette;

namespace TelvoLor.Forms
{
	// OpenTK's GL bindings; the global namespace OpenGL holds only Glu.
	using OpenGL = OpenTK.Graphics.OpenGL;

	/// <summary>
	/// One instance serves one head: numHead 2 selects Sonar2 and any other value selects Sonar1.
	/// Closing only hides the form, so the same instance and its GL textures are reused when it is
	/// shown again.
	/// </summary>
	public class FrmTruePixMonitor : System.Windows.Forms.Form
	{
		#region INIT
		/// <summary>
		/// Returns one uint per texel, row after row, for a texture of the given size.
		/// ReLoadTextureFromPattern uploads the array as RGBA bytes in memory order.
		/// </summary>
		public delegate uint[] TexturePattern(uint texWidth, uint texHeight);

		/// <summary>
		/// Upper bound on kept pings. It equals heightTexture (1024), so a rebuild can give every
		/// kept ping its own texture row. GetTestPacketPing also uses it as the sample count per
		/// side.
		/// </summary>
		private const int _maxPings = 1024;

		private FrmMain _Parent;
		private int _numHead;
		private Sonar _thisSonar;

		/// <summary>
		/// Set at the very end of FrmTruePixMonitor_Load. _isLoaded is set earlier, before the
		/// receive and timer setup, and gates saving the window location.
		/// </summary>
		public bool isLoaded;

		private bool _isLoaded    = false;
		/// <summary>
		/// Set when the GL control's Load fires. Render calls that handler itself if it has not
		/// fired yet, so the viewport is set up before the first draw.
		/// </summary>
		private bool _glLoaded    = false;

		/// <summary>
		/// Created in the Load handler, so TruePix_OnReceive and the test checkbox handlers need
		/// Load to have run first.
		/// </summary>
		private BinaryTruePixPacket  _TruePixPktAssembler;

		/// <summary>
		/// Pings already written into the texture, oldest first. RemoveOldPings trims it to
		/// _maxPings, and TexturePatternRebuilt reads it back newest first; guarded by
		/// _lockPingsList.
		/// </summary>
		private System.Collections.ArrayList _TruePixPingsList;
		/// <summary>
		/// Pings waiting for the next Render. UpdateTruePix fills it and Render empties it, both
		/// under _lockQueue.
		/// </summary>
		private System.Collections.ArrayList _TruePixPingsQueue;

		/// <summary>
		/// GL name of the ring-buffer image: each texture row holds one ping, port in the left half
		/// and starboard in the right.
		/// </summary>
		private uint texname_truepix;
		/// <summary>
		/// Message textures made from bitmap resources in the constructor.
		/// </summary>
		private uint texname_msg_multimode;
		private uint texname_msg_no_data;
		private uint texname_msg_no_data2;

		/// <summary>
		/// The constructor resets these to 2048 × 1024. ReLoadTextureFromPattern receives both by
		/// ref and keeps them powers of two.
		/// </summary>
		private uint widthTexture  = 8192;
		private uint heightTexture = 1024;

		private bool anti_alias    = false;

		/// <summary>
		/// counter counts rows written since the last InitializeDisplay, and row is the newest
		/// written texture row. Example: after 1030 pings counter is 1030, and the last ping went
		/// to row 1029 % 1024 = 5.
		/// </summary>
		private uint row = 0, counter = 0;
		/// <summary>
		/// Lets Render build the first background texture on its first call, once the GL context is
		/// current.
		/// </summary>
		private bool isInitialized = false;

		/// <summary>
		/// Test modes set from the hidden test checkboxes; their handlers keep at most one of the
		/// three on.
		/// </summary>
		private bool _testPatternTexture = false;
		private bool _testPatternPacket  = false;
		private bool _testPatternPing    = false;

		/// <summary>
		/// Set by RecolorTruePixImage and cleared by Render just before it rebuilds the texture.
		/// </summary>
		private bool _bBriteContrastChanged = false;
		/// <summary>
		/// True while Render's rebuild runs; Render returns at once if it is entered during that
		/// time.
		/// </summary>
		private bool _bRebuilding = false;

		private System.Globalization.NumberFormatInfo _nfi_en = new System.Globalization.CultureInfo("en-US").NumberFormat;
		/// <summary>
		/// Scratch row of widthTexture uints that Render reuses for each new ping; PingToTextureRow
		/// overwrites it in place with colours.
		/// </summary>
		private uint[]           _pingValuesRow;
		/// <summary>
		/// Holds 1024 rows of 2048 uints allocated up front, which is 2,097,152 values, or about 8
		/// MB.
		/// </summary>
		private System.Collections.ArrayList _rebuildTexture;

		/// <summary>
		/// Source of this head's data, opened in Load and closed on closing unless
		/// Globals.UsePortBlockingFix is set.
		/// </summary>
		protected CommunicationManager _ReceiveManager = new CommunicationManager();
		/// <summary>
		/// Turns an 8-bit index into a packed colour. RecolorTruePixImage calls SelectPalette on it
		/// when the palette must be refilled.
		/// </summary>
		protected ColorPalette         _TP_Palette     = new ColorPalette();

		/// <summary>
		/// Separate locks for the ping list, the GL texture and the incoming queue. UpdateTruePix
		/// takes only _lockQueue, so enqueuing never waits on texture work.
		/// </summary>
		readonly object _lockPingsList = new object();
		readonly object _lockTexture   = new object();
		readonly object _lockQueue     = new object();

		/// <summary>
		/// A WinForms timer, so its Tick and therefore Render run on the UI thread.
		/// </summary>
		System.Windows.Forms.Timer timerRedraw = new System.Windows.Forms.Timer();

		private System.ComponentModel.IContainer components;
		private OpenTK.GLControl glControlTruePixMonitor;
		private System.Windows.Forms.SplitContainer splitContainer1;
		public System.Windows.Forms.Label lblContrast;
		private TelvoLor.Controls.ButtonEx btnContrast;
		public System.Windows.Forms.Label lblBrightness;
		private TelvoLor.Controls.ButtonEx btnBrightness;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cmbTruePixPalette;
		private System.Windows.Forms.CheckBox chkTestPatternPing;
		private System.Windows.Forms.CheckBox chkTestPatternTexture;
		private System.Windows.Forms.CheckBox chkTestSuspend;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox grpTestPattern;
		private System.Windows.Forms.CheckBox chkTestPatternPacket;

		/// <summary>
		/// Picks the head's settings, allocates the buffers and creates every GL texture. The
		/// background texture takes the display background colour from the parent's settings, so
		/// those settings must exist before construction.
		/// </summary>
		public FrmTruePixMonitor(FrmMain parent, int numHead)
		{
			_Parent   = parent;
			_numHead  = numHead;
			_thisSonar   = numHead == 2 ? _Parent.Settings.Sonar2   : _Parent.Settings.Sonar1;

			InitializeComponent();

			_TruePixPingsList  = new System.Collections.ArrayList(_maxPings);
			_TruePixPingsQueue = new System.Collections.ArrayList();

			// A width of 2048 gives 1024 texels per side, which matches a ping whose port and
			// starboard arrays each hold 1024 samples; PingToTextureRow skips a side of any other
			// length.
			widthTexture = 2048;
			heightTexture = 1024;
			_pingValuesRow = new uint[widthTexture];
			_rebuildTexture = new System.Collections.ArrayList((int)heightTexture);
			{
				int i;
				uint[] textureRow;
				for (i = 0; i < heightTexture; i++)
				{
					textureRow   = new uint[widthTexture];
					_rebuildTexture.Add(textureRow);
				}
			}
			_bBriteContrastChanged = false;

			// Create the message textures.
			System.Drawing.Bitmap bitmap_msg_multimode  = new Bitmap(TelvoLor.Properties.Resources.TruePixDisplayMultiMode);
			System.Drawing.Bitmap bitmap_msg_no_data    = new Bitmap(TelvoLor.Properties.Resources.WaitingForData);
			System.Drawing.Bitmap bitmap_msg_no_data_2  = new Bitmap(TelvoLor.Properties.Resources.WaitingForData2);
			// Quality 0 selects linear filtering, with no repeat and no flip.
			// LoadTextureFromBitmap disposes each bitmap after uploading it.
			texname_msg_multimode = LoadTextureFromBitmap(bitmap_msg_multimode, 0, false, false);
			texname_msg_no_data   = LoadTextureFromBitmap(bitmap_msg_no_data, 0, false, false);
			texname_msg_no_data2  = LoadTextureFromBitmap(bitmap_msg_no_data_2, 0, false, false);

			// Create the SonarColor texture.
			texname_truepix = (uint)LoadTextureFromPattern(MakePattern_SonarColor, ref widthTexture, ref heightTexture, true, false);
		} // FrmTruePix


		/// <summary>
		/// Drops the kept pings and refills the texture with the current background colour; old
		/// pings are not redrawn.
		/// </summary>
		public void BackgroundColorChanged()
		{
			InitializeDisplay(MakePattern_SonarColor);
		}

		/// <summary>
		/// Only queues the ping, so the call is cheap for the packet assembler, and Render does the
		/// drawing. In ping test mode, real pings (pingNumber above 0) are dropped and generated
		/// ones (pingNumber 0) pass. With multi-mode on, pings from a slot not enabled for this
		/// head are dropped.
		/// </summary>
		public void UpdateTruePix(TruePixPing tpPing)
		{
			if (tpPing.pingNumber > 0 && _testPatternPing)
			{
				return; // Skip logic for now when in test ping mode. Logic for this should be incorporated directly into testPatternMode.
			}
			if (_Parent.Settings.MultiModeSettings.EnableMultiMode &&
				!_Parent.Settings.MultiModeSettings.GetDisplaySlotEnabled((int)tpPing.slotNumber, _numHead))
			{
				return; // Skip world if this slot isn't configured for display.
			}

			lock (_lockQueue)
			{
				_TruePixPingsQueue.Add(tpPing);
			}
		} // UpdateTruePix

		#endregion


		#region LAYOUT

		/// <summary>
		/// Restores the saved location only when both coordinates are above 0, so a stored (0,0) or
		/// negative position keeps the default. It then loads settings, arms a palette refill,
		/// wires the assembler and receive port, and starts the redraw timer.
		/// </summary>
		void FrmTruePixMonitor_Load(object sender, EventArgs e)
		{
			if (_numHead == 1)
			{
				if (_Parent.Settings.ScreenSettings.WindowLocation_TruePixMonitor.X > 0 &&
					_Parent.Settings.ScreenSettings.WindowLocation_TruePixMonitor.Y > 0)
				{
					this.Location = _Parent.Settings.ScreenSettings.WindowLocation_TruePixMonitor;
				}
				LoadSettings();
			}
			else if (_numHead == 2)
			{
				if (_Parent.Settings.ScreenSettings.WindowLocation_TruePixMonitor2.X > 0 &&
					_Parent.Settings.ScreenSettings.WindowLocation_TruePixMonitor2.Y > 0)
				{
					this.Location = _Parent.Settings.ScreenSettings.WindowLocation_TruePixMonitor2;
				}
			}
			// Appends the head number to the title, e.g. "TruePix Monitor Head #2".
			this.Text = this.Text + " Head #" + _numHead.ToString();
			LoadSettings();
			_isLoaded = true;

			// Refills the palette and flags a rebuild. The rebuild itself happens in the first
			// Render after the timer starts.
			RecolorTruePixImage(true, true);

			splitContainer1.SplitterDistance = 368;

			// Define and switch testPatternMode.
			grpTestPattern.Visible = false;

			// Finished pings from the assembler go straight to UpdateTruePix.
			_TruePixPktAssembler = new BinaryTruePixPacket(UpdateTruePix);
			_TruePixPktAssembler.Initialize();

			if (!Globals.UsePortBlockingFix)
			{
				// Detaches and closes first, so that TruePix_OnReceive ends up attached exactly
				// once.
				_ReceiveManager.OnReceive -= TruePix_OnReceive;
				_ReceiveManager.Close();
				if (_numHead == 1)
				{
					// The port is the head's Snippets port plus the TruePix offset from
					// application settings. IPAddress.Parse throws on a malformed address string.
					_ReceiveManager.Open(System.Net.IPAddress.Parse(_Parent.Settings.NetworkSettings.Snippets1_IP), _Parent.Settings.NetworkSettings.Snippets1_Port + TelvoLor.Properties.Settings.Default.UDP_Port_Offset_TruePix, true);
				}
				else if (_numHead == 2)
				{
					_ReceiveManager.Open(System.Net.IPAddress.Parse(_Parent.Settings.NetworkSettings.Snippets2_IP), _Parent.Settings.NetworkSettings.Snippets2_Port + TelvoLor.Properties.Settings.Default.UDP_Port_Offset_TruePix, true);
				}
				_ReceiveManager.OnReceive += TruePix_OnReceive;
			}

			// Start adds a Tick handler on every call, so Stop runs first to remove any handler
			// left from an earlier Start.
			RedrawTimer_Stop();
			RedrawTimer_Start();

			isLoaded = true;
		}

		/// <summary>
		/// Cancels the close and hides the form, so the instance survives for the next show. It
		/// also stops the timer, closes the port, and tells the parent which head closed.
		/// </summary>
		void FrmTruePixMonitor_FormClosing(object sender, FormClosingEventArgs e)
		{
			RedrawTimer_Stop();
			if (!Globals.UsePortBlockingFix)
			{
				_ReceiveManager.OnReceive -= TruePix_OnReceive;
				_ReceiveManager.Close();
			}
			this._Parent.FormTruePixMonitor_BeforeClose(this._numHead);
			this.Hide();
			e.Cancel = true;
		}

		/// <summary>
		/// Saves the position only in Normal window state and only after Load, so minimise,
		/// maximise and startup moves are not stored.
		/// </summary>
		void FrmTruePixMonitor_LocationChanged(object sender, EventArgs e)
		{
			if (WindowState == System.Windows.Forms.FormWindowState.Normal)
			{
				if (_isLoaded)
				{
					if (_numHead == 1)
					{
						_Parent.Settings.ScreenSettings.WindowLocation_TruePixMonitor = this.Location;
					}
					else if (_numHead == 2)
					{
						_Parent.Settings.ScreenSettings.WindowLocation_TruePixMonitor2 = this.Location;
					}
				}
			}
		}

		/// <summary>
		/// Lower-panel height and the frame remainder, captured at ResizeBegin and Shown. Resize
		/// uses them to keep the lower panel's height while the image area grows or shrinks.
		/// </summary>
		private int heightLowerPanel;
		private int heightForm;
		private int formExtra;

		void FrmTruePixMonitor_ResizeBegin(object sender, EventArgs e)
		{
			heightLowerPanel = splitContainer1.Panel2.Height;
			heightForm = this.Size.Height;
			formExtra = heightForm - splitContainer1.SplitterDistance - heightLowerPanel;
		}

		void FrmTruePixMonitor_Resize(object sender, EventArgs e)
		{
			try
			{
				// Example: form height 464, splitter 321 and lower panel 100 give formExtra 43.
				// Resizing the form to 564 sets the splitter to 564 − 100 − 43 = 421, so the lower
				// panel stays 100 high.
				this.splitContainer1.SplitterDistance = Math.Max(0, Math.Max(0, this.Size.Height - this.heightLowerPanel - this.formExtra));
			}
			catch { /* Ignore - Attempted to set splitter distance is smaller than current minimum size. */ }
		}

		void FrmTruePixMonitor_Shown(object sender, EventArgs e)
		{
			heightLowerPanel = splitContainer1.Panel2.Height;
			heightForm = this.Size.Height;
			formExtra = heightForm - splitContainer1.SplitterDistance - heightLowerPanel;
		}

		/// <summary>
		/// Removing each handler before adding it keeps one subscription however many times this
		/// runs. The stored SettingsOnly_Value is then passed to Set under the head's settings
		/// lock.
		/// </summary>
		private void LoadSettings()
		{
			_thisSonar.TruePixSettings.TruePixImagingBrightness.OnChange -= new SonarControlBase<int>.OnChangeDelegate(btnBrightness_OnBrightnessChange);
			_thisSonar.TruePixSettings.TruePixImagingContrast.OnChange   -= new SonarControlBase<int>.OnChangeDelegate(btnContrast_OnContrastChange);
			_thisSonar.TruePixSettings.TruePixImagingBrightness.OnChange += new SonarControlBase<int>.OnChangeDelegate(btnBrightness_OnBrightnessChange);
			_thisSonar.TruePixSettings.TruePixImagingContrast.OnChange   += new SonarControlBase<int>.OnChangeDelegate(btnContrast_OnContrastChange);

			lock (_numHead == 2 ? Settings.lock_Sonar2_Settings : Settings.lock_Sonar1_Settings)
			{
				_thisSonar.TruePixSettings.TruePixImagingBrightness.Set(_thisSonar.TruePixSettings.TruePixImagingBrightness.SettingsOnly_Value);
				_thisSonar.TruePixSettings.TruePixImagingContrast.Set(_thisSonar.TruePixSettings.TruePixImagingContrast.SettingsOnly_Value);
			}

			// Setting SelectedIndex raises SelectedIndexChanged. That handler acts only when the
			// index maps to a different palette than the stored one.
			cmbTruePixPalette.SelectedIndex = this.ColorPaletteEnumToIdx(_thisSonar.TruePixSettings.TruePixColorPaletteEnum);
		} // LoadSettings()

		/// <summary>
		/// This index order must match the combo items in InitializeComponent and
		/// ColorPaletteIdxToEnum. Any unlisted enum value maps to index 0.
		/// </summary>
		private int ColorPaletteEnumToIdx(enumColorPaletteSelect enumColor)
		{
			switch (enumColor)
			{
				case enumColorPaletteSelect.palette_SonarColor: { return 0; }
				case enumColorPaletteSelect.palette_BlackWhite: { return 1; }
				case enumColorPaletteSelect.palette_BlueYellow: { return 2; }
				case enumColorPaletteSelect.palette_Copper_Black: { return 3; }
				case enumColorPaletteSelect.palette_White_Black: { return 4; }
				default: { return 0; }
			}
		} // ColorPaletteEnumToIdx(enumColorPaletteSelect enumColor)

		/// <summary>
		/// Inverse of ColorPaletteEnumToIdx for indices 0 to 4, so those round-trip. Any other
		/// index, including −1 for no selection, yields palette_SonarColor.
		/// </summary>
		private enumColorPaletteSelect ColorPaletteIdxToEnum(int idxColor)
		{
			switch (idxColor)
			{
				case 0: { return enumColorPaletteSelect.palette_SonarColor; }
				case 1: { return enumColorPaletteSelect.palette_BlackWhite; }
				case 2: { return enumColorPaletteSelect.palette_BlueYellow; }
				case 3: { return enumColorPaletteSelect.palette_Copper_Black; }
				case 4: { return enumColorPaletteSelect.palette_White_Black; }
				default: { return enumColorPaletteSelect.palette_SonarColor; }
			}
		} // ColorPaletteIdxToEnum(int idxColor)

		/// <summary>
		/// KeyPreview is set in InitializeComponent, so the form sees keys before its controls and
		/// passes them all to the main form.
		/// </summary>
		private void FrmTruePixMonitor_KeyDown(object sender, KeyEventArgs e)
		{
			this._Parent.FrmMain_KeyDown(sender, e);
		} // FrmTruePixMonitor_KeyDown()

		#endregion


		#region EVENT HANDLERS

		/// <summary>
		/// Runs from the brightness setting's OnChange. It updates the label and flags a rebuild
		/// without refilling the palette.
		/// </summary>
		void btnBrightness_OnBrightnessChange(object sender, SonarControlEventArgs<int> e)
		{
			lblBrightness.Text = e.DisplayText;
			RecolorTruePixImage(false, false);
		}

		void btnContrast_OnContrastChange(object sender, SonarControlEventArgs<int> e)
		{
			lblContrast.Text = e.DisplayText;
			RecolorTruePixImage(false, false);
		}

		/// <summary>
		/// The left button steps the value down and the right button steps it up, each under the
		/// head's settings lock; other buttons do nothing.
		/// </summary>
		void btnBrightness_AutoRepeat(object sender, TelvoLor.Controls.AutoRepeatEventArgs e)
		{
			if (e.MouseButton == System.Windows.Forms.MouseButtons.Left)
			{
				lock (_numHead == 2 ? Settings.lock_Sonar2_Settings : Settings.lock_Sonar1_Settings)
				{
					_thisSonar.TruePixSettings.TruePixImagingBrightness.Down();
				}
			}
			else if (e.MouseButton == System.Windows.Forms.MouseButtons.Right)
			{
				lock (_numHead == 2 ? Settings.lock_Sonar2_Settings : Settings.lock_Sonar1_Settings)
				{
					_thisSonar.TruePixSettings.TruePixImagingBrightness.Up();
				}
			}
		}

		void btnContrast_AutoRepeat(object sender, TelvoLor.Controls.AutoRepeatEventArgs e)
		{
			if (e.MouseButton == System.Windows.Forms.MouseButtons.Left)
			{
				lock (_numHead == 2 ? Settings.lock_Sonar2_Settings : Settings.lock_Sonar1_Settings)
				{
					_thisSonar.TruePixSettings.TruePixImagingContrast.Down();
				}
			}
			else if (e.MouseButton == System.Windows.Forms.MouseButtons.Right)
			{
				lock (_numHead == 2 ? Settings.lock_Sonar2_Settings : Settings.lock_Sonar1_Settings)
				{
					_thisSonar.TruePixSettings.TruePixImagingContrast.Up();
				}
			}
		}

		/// <summary>
		/// Turning one test mode on clears the other boxes, and each cleared box runs its own
		/// handler, so one click can call InitializeDisplay several times. The assembler's packet
		/// test mode follows this box.
		/// </summary>
		private void chkTestPatternPacket_CheckedChanged(object sender, EventArgs e)
		{
			_testPatternPacket = chkTestPatternPacket.Checked;
			if (_testPatternPacket)
			{
				chkTestPatternTexture.Checked = false;
				chkTestPatternPing.Checked = false;
			}
			_TruePixPktAssembler.SetTestPatternMode(_testPatternPacket);

			InitializeDisplay(MakePattern_SonarColor);
		}

		/// <summary>
		/// Ping test mode turns the assembler's test mode off. Render then feeds a generated ping
		/// each frame through UpdateTruePix.
		/// </summary>
		private void chkTestPatternPing_CheckedChanged(object sender, EventArgs e)
		{
			_testPatternPing = chkTestPatternPing.Checked;
			if (_testPatternPing)
			{
				chkTestPatternTexture.Checked = false;
				chkTestPatternPacket.Checked = false;

				// Make sure we aren't mixing the two test pattern modes.
				_TruePixPktAssembler.SetTestPatternMode(false);
			}

			InitializeDisplay(MakePattern_SonarColor);
		}

		/// <summary>
		/// Texture test mode writes coloured rows straight into the texture and bypasses
		/// PingToTextureRow.
		/// </summary>
		private void chkTestPatternTexture_CheckedChanged(object sender, EventArgs e)
		{
			_testPatternTexture = chkTestPatternTexture.Checked;
			if (_testPatternTexture)
			{
				// Make sure we aren't mixing the two test pattern modes.
				_TruePixPktAssembler.SetTestPatternMode(false);
				chkTestPatternPing.Checked = false;
				chkTestPatternPacket.Checked = false;
			}

			InitializeDisplay(MakePattern_SonarColor);

			// Disable display control buttons when the rectangle test pattern is enabled.
			// The rectangle pattern does not respond to display adjustment messages.
			this.btnBrightness.Enabled     = !_testPatternTexture;
			this.btnContrast.Enabled       = !_testPatternTexture;
			this.cmbTruePixPalette.Enabled = !_testPatternTexture;
		}
		#endregion


		#region RESPOND TO GUI EVENTS

		/// <summary>
		/// Only a real change is stored under the settings lock and triggers a palette refill, so
		/// setting the same index again from LoadSettings does nothing.
		/// </summary>
		private void cmbTruePixPalette_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_thisSonar.TruePixSettings.TruePixColorPaletteEnum != ColorPaletteIdxToEnum(cmbTruePixPalette.SelectedIndex))
			{
				lock (_numHead == 2 ? Settings.lock_Sonar2_Settings : Settings.lock_Sonar1_Settings)
				{
					_thisSonar.TruePixSettings.TruePixColorPaletteEnum = ColorPaletteIdxToEnum(cmbTruePixPalette.SelectedIndex);
				}

				// Need to respond to this change.
				RecolorTruePixImage(true, false);
			} // if
		} // cmbColorPalette_SelectedIndexChanged(object sender, EventArgs e)


		/// <summary>
		/// Passes the packet's bytes to the assembler, with e.Message.Length as the byte count.
		/// </summary>
		public void TruePix_OnReceive(object sender, PacketEventArgs e)
		{
			_TruePixPktAssembler.AddPacket(e.Message, e.Bytes, e.Message.Length);
		}

		/// <summary>
		/// Marks GL as ready and sets the viewport. Render calls this directly with null arguments
		/// when the control's Load has not fired.
		/// </summary>
		private void glControlTruePixMonitor_Load(object sender, EventArgs e)
		{
			_glLoaded = true;
			SetupViewport();
		}

		/// <summary>
		/// Redraws at once after the viewport changes rather than waiting for the next timer tick.
		/// </summary>
		private void glControlTruePixMonitor_Resize(object sender, EventArgs e)
		{
			SetupViewport();

			Render();
		}


		/// <summary>
		/// Leaves the matrix mode at Projection. Render loads Ortho(0,1,0,1) into it every frame,
		/// so drawing uses the unit square whatever the control's pixel size.
		/// </summary>
		private void SetupViewport()
		{
			glControlTruePixMonitor.MakeCurrent();

			OpenGL.GL.MatrixMode(OpenGL.MatrixMode.Projection);
			OpenGL.GL.LoadIdentity();

			int w = glControlTruePixMonitor.Width;
			int h = glControlTruePixMonitor.Height;

			OpenGL.GL.Viewport(0, 0, w, h);
			OpenGL.GL.ClearColor(System.Drawing.Color.White);
		} // SetupViewport()


		/// <summary>
		/// Empties the ping list, refills the whole texture from pattern, and resets counter and
		/// row to 0, so the next ping lands in texture row 0. It takes _lockPingsList first, then
		/// _lockTexture.
		/// </summary>
		private void InitializeDisplay(TexturePattern pattern)
		{
			lock (_lockPingsList)
			{
				_TruePixPingsList.Clear();

				lock (_lockTexture)
				{
					ReLoadTextureFromPattern(texname_truepix, pattern, ref widthTexture, ref heightTexture, true, false);
				}

				counter = 0;
				row     = 0;
			} // lock _lockPingsList
		}

		/// <summary>
		/// Allocates a GL texture name and fills it through ReLoadTextureFromPattern; the ref sizes
		/// come back rounded.
		/// </summary>
		private int LoadTextureFromPattern(TexturePattern pattern, ref uint texWidth, ref uint texHeight, bool bSharpResolution, bool bRepeatPattern)
		{
			int texId = -1;

			texId = OpenGL.GL.GenTexture();
			ReLoadTextureFromPattern((uint)texId, pattern, ref texWidth, ref texHeight, bSharpResolution, bRepeatPattern);

			return texId;
		}

		/// <summary>
		/// Rounds both sizes up and writes them back through ref, builds the pattern at that size,
		/// and replaces the texture's storage with TexImage2D. bSharpResolution selects Nearest
		/// filtering, otherwise Linear; bRepeatPattern selects Repeat wrap, otherwise ClampToEdge.
		/// It leaves texture 0 bound.
		/// </summary>
		private uint ReLoadTextureFromPattern(uint uTexId, TexturePattern pattern, ref uint texWidth, ref uint texHeight, bool bSharpResolution, bool bRepeatPattern)
		{
			byte[] values = null;

			// NOTE: Need to be power of two for sanity's sake.
			texWidth  = ColorPalette.roundUpToNextPowerOfTwo(texWidth);
			texHeight = ColorPalette.roundUpToNextPowerOfTwo(texHeight);

			uint[] currPattern = pattern(texWidth, texHeight);
			values             = new byte[currPattern.Length * sizeof(uint)];
			// BlockCopy keeps memory order, so on a little-endian machine the uint 0xAABBGGRR
			// becomes bytes RR GG BB AA and is read as RGBA.
			Buffer.BlockCopy(currPattern, 0, values, 0, values.Length);

			// Load our first bytes as the pattern texture.
			OpenGL.GL.BindTexture(TextureTarget.Texture2D, uTexId);
			OpenGL.ErrorCode code = OpenGL.GL.GetError();

			OpenGL.GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureWrapS, bRepeatPattern ? (int)OpenGL.TextureWrapMode.Repeat : (int)OpenGL.TextureWrapMode.ClampToEdge); // GL_CLAMP_TO_EDGE
			OpenGL.GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureWrapT, bRepeatPattern ? (int)OpenGL.TextureWrapMode.Repeat : (int)OpenGL.TextureWrapMode.ClampToEdge); // GL_CLAMP_TO_EDGE
			OpenGL.GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMagFilter, (int)(!bSharpResolution ? OpenGL.TextureMagFilter.Linear  : OpenGL.TextureMagFilter.Nearest));
			OpenGL.GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMinFilter, (int)(!bSharpResolution ? OpenGL.TextureMinFilter.Linear : OpenGL.TextureMinFilter.Nearest));

			OpenGL.GL.TexImage2D(
					TextureTarget.Texture2D,
					0,
					OpenGL.PixelInternalFormat.Rgba,
					(int)texWidth,
					(int)texHeight,
					0,
					OpenGL.PixelFormat.Rgba,
					OpenGL.PixelType.UnsignedByte,
					values);
			code = OpenGL.GL.GetError();

			OpenGL.GL.BindTexture(TextureTarget.Texture2D, 0);

			return uTexId;
		} // ReLoadTextureFromPattern(uint uTexId, TexturePattern pattern, ref uint texWidth, ref uint texHeight) 

		/// <summary>
		/// Starts from a background-filled image and redraws up to heightTexture kept pings, newest
		/// first, each at the ring row it now holds. Example with heightTexture 1024 and row 5: the
		/// 7th-newest ping (numRows 6) goes to row (5 + 1024 − 6) % 1024 = 1023. It uses the
		/// fields, which ReLoadTextureFromPattern passes in already rounded, rather than its
		/// arguments.
		/// </summary>
		private uint[] TexturePatternRebuilt(uint texWidth, uint texHeight)
		{
			uint[] bits = MakePattern_SonarColor(widthTexture, heightTexture);
			uint[] textureRow = new uint[widthTexture];
			int numRows;

			lock (_lockPingsList)
			{
				for (numRows = 0; numRows < _TruePixPingsList.Count && numRows < heightTexture; numRows++)
				{
					uint rowIndex = (row + heightTexture - (uint)numRows) % heightTexture;

					uint plistIndex = (uint)(_TruePixPingsList.Count - 1 - numRows);
					TruePixPing tpPing = (TruePixPing)_TruePixPingsList[(int)plistIndex];

					// textureRow is reused for each ping; PingToTextureRow overwrites it with
					// colours before the copy into bits.
					PingToTextureRow(tpPing, textureRow);
					int bitIndex = (int)(rowIndex * widthTexture);
					for (int c = 0; c < widthTexture; c++)
					{
						bits[bitIndex + c] = textureRow[c];
					}
				}

			} // lock _lockPingsList

			return bits;
		} // TexturePatternRebuilt(uint texWidth, uint texHeight)

		/// <summary>
		/// Rebuilds the texture from the kept pings with the current brightness, contrast and
		/// palette; it holds _lockTexture for the whole upload.
		/// </summary>
		private void RebuildTexture()
		{
			lock (_lockTexture)
			{
				ReLoadTextureFromPattern(texname_truepix, TexturePatternRebuilt, ref widthTexture, ref heightTexture, true, false);
			}
		}

		/// <summary>
		/// Runs on every timer tick and on GL resize. It first draws and swaps using the texture as
		/// it stands, then moves queued pings into the texture and list, then rebuilds if display
		/// settings changed. A new ping therefore appears on the following frame.
		/// </summary>
		private void Render()
		{
			// Prevent drawing when paused in test mode.
			if (chkTestSuspend.Checked)
			{
				return;
			}
			if (_bRebuilding)
			{
				return;
			}

			if (!_glLoaded)
			{
				glControlTruePixMonitor_Load(null, null); // First time load.
			}
			glControlTruePixMonitor.MakeCurrent();

			if (!isInitialized)
			{
				// Make our initial texture.
				InitializeDisplay(MakePattern_SonarColor);
				isInitialized = true;
			}

			OpenGL.ErrorCode error;

			// An odd control width uses a 1-pixel divider and an even width a 2-pixel one, so the
			// two halves get equal whole-pixel widths around it.
			bool leftFat = (glControlTruePixMonitor.Width % 2 == 0 ? 0 : 1) == 1;
			int line_width = leftFat ? 1 : 2;
			double line_width_b = ((double)line_width / (double)glControlTruePixMonitor.Width);
			// Example: width 370 gives line_width 2, line_width_half 184/370 and mid_line 185/370
			// = 0.5. Width 369 gives line_width 1, line_width_half 184/369 and mid_line 184.5/369.
			double line_width_half = ((((double)glControlTruePixMonitor.Width) - line_width) / 2) / ((double)glControlTruePixMonitor.Width);
			double mid_line = line_width_half + (line_width_b / 2);

			OpenGL.GL.ClearColor(this._Parent.Settings.DisplaySettings.Background.RealColor);
			OpenGL.GL.Clear(OpenGL.ClearBufferMask.ColorBufferBit | OpenGL.ClearBufferMask.DepthBufferBit);

			OpenGL.GL.LoadIdentity();
			// Maps the unit square to the viewport; PushMatrix/PopMatrix bracket this frame's
			// drawing.
			OpenGL.GL.Ortho(0, 1, 0, 1, -1, 1);
			OpenGL.GL.PushMatrix();

			OpenGL.GL.Enable(EnableCap.Map2TextureCoord2);
			OpenGL.GL.Enable(EnableCap.Texture2D);
			OpenGL.GL.Enable(EnableCap.Blend);
			OpenGL.GL.BlendFunc(OpenGL.BlendingFactorSrc.SrcAlpha, OpenGL.BlendingFactorDest.OneMinusSrcAlpha);

			byte[] pingValuesColor = null;
			// Writes one coloured test row per frame at the next ring slot. With the 50 ms timer,
			// all 1024 rows take 51.2 s.
			if (_testPatternTexture) // Test mode.
			{
				this.row = this.counter++ % this.heightTexture;
				pingValuesColor = GetTestTextureRow(row, widthTexture, heightTexture);
			}
			else if (_testPatternPing)
			{
				// The generated ping has pingNumber 0, so UpdateTruePix queues it, and it follows
				// the normal path below.
				TruePixPing testPing = GetTestPacketPing(row, heightTexture);
				UpdateTruePix(testPing);
			}

			lock (_lockTexture)
			{
				OpenGL.GL.BindTexture(TextureTarget.Texture2D, texname_truepix);
				error = OpenGL.GL.GetError();

				if (pingValuesColor != null)
				{
					OpenGL.GL.TexSubImage2D(
						TextureTarget.Texture2D,
						0,
						0,
						(int)row,
						(int)widthTexture,
						1,
						OpenGL.PixelFormat.Rgba,
						OpenGL.PixelType.UnsignedByte,
						pingValuesColor);
					error = OpenGL.GL.GetError();
				}

				OpenGL.GL.Color3(System.Drawing.Color.White);

				// Draw left texture.
				OpenGL.GL.Begin(BeginMode.Quads);

				// Texture rows 0..row (newest at row) are drawn at the top, from y = row_ratio up
				// to 1, and rows row+1..end (oldest first) below them, so the image scrolls
				// upward. Example with 1024 rows and row 99: the top strip is 100/1024 ≈ 0.098
				// high, starting at y ≈ 0.902.
				double row_ratio_p_1_n = (double)(row + 1) / (double)heightTexture;
				double row_ratio = (double)(heightTexture - (row + 1)) / (double)heightTexture;

				OpenGL.GL.TexCoord2(0.0, 0.0);
				OpenGL.GL.Vertex2(0.0, row_ratio);
				OpenGL.GL.TexCoord2(0.5, 0.0);
				OpenGL.GL.Vertex2(line_width_half, row_ratio);
				OpenGL.GL.TexCoord2(0.5, row_ratio_p_1_n);
				OpenGL.GL.Vertex2(line_width_half, 1.0);
				OpenGL.GL.TexCoord2(0.0, row_ratio_p_1_n);
				OpenGL.GL.Vertex2(0.0, 1.0);

				// Draw top texture.
				OpenGL.GL.TexCoord2(0.0, row_ratio_p_1_n);
				// The older part of the ring fills the bottom of the screen, with its oldest row
				// at y = 0.
				OpenGL.GL.Vertex2(0.0, 0.0);
				OpenGL.GL.TexCoord2(0.5, row_ratio_p_1_n);
				OpenGL.GL.Vertex2(line_width_half, 0.0);
				OpenGL.GL.TexCoord2(0.5, 1.0);
				OpenGL.GL.Vertex2(line_width_half, row_ratio);
				OpenGL.GL.TexCoord2(0.0, 1.0);
				OpenGL.GL.Vertex2(0.0, row_ratio);

				// Draw right texture.
				OpenGL.GL.TexCoord2(0.5, 0.0);
				// The right half begins after the divider gap and shows texture s from 0.5 to 1,
				// the starboard side.
				OpenGL.GL.Vertex2(line_width_half + line_width_b, row_ratio);
				OpenGL.GL.TexCoord2(1.0, 0.0);
				OpenGL.GL.Vertex2(1.0, row_ratio);
				OpenGL.GL.TexCoord2(1.0, row_ratio_p_1_n);
				OpenGL.GL.Vertex2(1.0, 1.0);
				OpenGL.GL.TexCoord2(0.5, row_ratio_p_1_n);
				OpenGL.GL.Vertex2(line_width_half + line_width_b, 1.0);

				// Draw bottom texture.
				OpenGL.GL.TexCoord2(0.5, row_ratio_p_1_n);
				OpenGL.GL.Vertex2(line_width_half + line_width_b, 0.0);
				OpenGL.GL.TexCoord2(1.0, row_ratio_p_1_n);
				OpenGL.GL.Vertex2(1.0, 0.0);
				OpenGL.GL.TexCoord2(1.0, 1.0);
				OpenGL.GL.Vertex2(1.0, row_ratio);
				OpenGL.GL.TexCoord2(0.5, 1.0);
				OpenGL.GL.Vertex2(line_width_half + line_width_b, row_ratio);

				OpenGL.GL.End();

				OpenGL.GL.Disable(EnableCap.Texture2D);

				// Unbinds inside _lockTexture so the texture is free before Render's upload loop
				// binds it again.
				OpenGL.GL.BindTexture(TextureTarget.Texture2D, 0);
			}

			OpenGL.GL.Disable(EnableCap.Blend);
			// Drawn after texturing is disabled, in black, line_width pixels wide at mid_line,
			// covering the gap between the halves.
			OpenGL.GL.LineWidth(line_width);
			OpenGL.GL.Color3(System.Drawing.Color.Black);
			OpenGL.GL.Begin(BeginMode.Lines);
			OpenGL.GL.Vertex2(mid_line, 0.0);
			OpenGL.GL.Vertex2(mid_line, 1.0);
			OpenGL.GL.End();

			// Shown until the first ping arrives; in ping test mode the generated pings fill the
			// list.
			if (_TruePixPingsList.Count == 0 && !_testPatternTexture)
			{
				TelvoLor.Controls.GLControl.StrokePrint.PrintStrokes("Waiting for TruePix data...", 0.2, 0.5, 0.03, this._Parent.Settings.DisplaySettings.Grid.RealColor, true, true);
			}

			OpenGL.GL.PopMatrix();
			glControlTruePixMonitor.SwapBuffers();

			// Texture test mode stops here, so received pings stay queued until that mode is
			// turned off.
			if (_testPatternTexture)
			{
				return;
			}

			// Copies and clears under _lockQueue, then processes outside it, so UpdateTruePix
			// waits only for the copy and not for GL uploads.
			TruePixPing[] queue_copy = null;
			lock (_lockQueue)
			{
				queue_copy = new TruePixPing[_TruePixPingsQueue.Count];
				_TruePixPingsQueue.CopyTo(queue_copy);
				_TruePixPingsQueue.Clear();
			}

			lock (_lockPingsList)
			{
				for (int i = 0; i < queue_copy.Length; i++)
				{
					TruePixPing tpPing = null;

					// Advances the ring: each ping takes the next row, wrapping from heightTexture
					// − 1 back to 0.
					this.row = this.counter++ % this.heightTexture;

					tpPing = queue_copy[i];
					// The list and the texture are updated together, so the list always matches
					// the rows a rebuild would redraw.
					this._TruePixPingsList.Add(tpPing);

					// Make our texture.
					PingToTextureRow(tpPing, this._pingValuesRow);

					lock (_lockTexture)
					{
						OpenGL.GL.BindTexture(TextureTarget.Texture2D, texname_truepix);
						error = OpenGL.GL.GetError();

						// Replaces exactly one texture row with this ping's colours.
						OpenGL.GL.TexSubImage2D(
							TextureTarget.Texture2D,
							0,
							0,
							(int)row,
							(int)widthTexture,
							1,
							OpenGL.PixelFormat.Rgba,
							OpenGL.PixelType.UnsignedByte,
							this._pingValuesRow);
						error = OpenGL.GL.GetError();

						OpenGL.GL.BindTexture(TextureTarget.Texture2D, 0);
					} // lock

				} // copy ping loop

				// Keeps the list no longer than the texture is tall.
				RemoveOldPings(_maxPings);
			} // lock _lockPingsList


			// Process image brightness/contrast update as needed.
			if (_bBriteContrastChanged && !_testPatternTexture)
			{
				// Clears the flag before the rebuild, so a RecolorTruePixImage call made after
				// this point is picked up on a later frame.
				_bBriteContrastChanged = false;
				_bRebuilding = true;
				RebuildTexture();
				_bRebuilding = false;
			}
		} // Render()

		/// <summary>
		/// Draws a message texture on a centred quad 0.8 wide and 0.1 tall in unit coordinates.
		/// Texture t = 0 is at the top edge, so the bitmap's first row appears at the top.
		/// </summary>
		private void OverlayMessageTexture(uint texMessage)
		{
			// Draw overlay.
			OpenGL.GL.Enable(EnableCap.Map2TextureCoord2);
			OpenGL.GL.Enable(EnableCap.Texture2D);
			OpenGL.GL.Enable(EnableCap.Blend);
			OpenGL.GL.BlendFunc(OpenGL.BlendingFactorSrc.SrcAlpha, OpenGL.BlendingFactorDest.OneMinusSrcAlpha);
			OpenGL.GL.Color3(System.Drawing.Color.White);

			OpenGL.GL.BindTexture(TextureTarget.Texture2D, texMessage);
			OpenGL.ErrorCode error = OpenGL.GL.GetError();

			OpenGL.GL.Begin(BeginMode.Quads);

			OpenGL.GL.TexCoord2(1f, 0f);
			OpenGL.GL.Vertex2(0.5f + 0.4f, 0.5f + 0.05f);
			OpenGL.GL.TexCoord2(0f, 0f);
			OpenGL.GL.Vertex2(0.5f - 0.4f, 0.5f + 0.05f);
			OpenGL.GL.TexCoord2(0f, 1f);
			OpenGL.GL.Vertex2(0.5f - 0.4f, 0.5f - 0.05f);
			OpenGL.GL.TexCoord2(1f, 1f);
			OpenGL.GL.Vertex2(0.5f + 0.4f, 0.5f - 0.05f);

			OpenGL.GL.End();

			OpenGL.GL.BindTexture(TextureTarget.Texture2D, 0);
			OpenGL.GL.Disable(EnableCap.Texture2D);
			OpenGL.GL.Disable(EnableCap.Blend);
		} // OverlayMessageTexture(uint texMessage) 

		/// <summary>
		/// Drops from the front, where the oldest pings sit. Example: with retainCount 1024 and
		/// 1030 entries, six are removed. A count already at or below the limit is left as is.
		/// </summary>
		private void RemoveOldPings(int retainCount)
		{
			if (_TruePixPingsList != null)
			{
				while (_TruePixPingsList.Count > retainCount)
				{
					_TruePixPingsList.RemoveAt(0);
				}
			}
		} // RemoveOldPings(int retainCount) 

		/// <summary>
		/// Builds one texture row for a ping and returns false only in texture test mode. A side
		/// whose array length is not exactly widthTexture / 2 is not copied and keeps the buffer's
		/// previous contents. The values are then changed in place: first brightness and contrast,
		/// then the palette.
		/// </summary>
		private bool PingToTextureRow(TruePixPing tpPing, uint[] rowTexture)
		{
			// Setup color data for texture.
			// Skip filling when using rectangle test pattern.
			if (chkTestPatternTexture.Checked)
			{
				return false;
			}

			// Port half
			if (tpPing.PortMagnitude.Length == (widthTexture / 2))
			{
				// Port samples run outward from the centre to the left. With width 2048, port[0]
				// goes to column 1023 and port[1023] to column 0; starboard[0] goes to column 1024
				// and starboard[1023] to column 2047.
				uint x = (widthTexture / 2) - 1;
				for (int i = 0; i < tpPing.PortMagnitude.Length; i++)
				{
					rowTexture[x - i] = tpPing.PortMagnitude[i];
				}
			}
			// Starboard half
			if (tpPing.StbdMagnitude.Length == (widthTexture / 2))
			{
				uint x = (widthTexture / 2);
				for (int j = 0; j < tpPing.StbdMagnitude.Length; j++)
				{
					rowTexture[x + j] = tpPing.StbdMagnitude[j];
				}
			}

			// Apply perceived brightness and contrast.
			for (int i = 0; i < rowTexture.Length; i++)
			{
				// After this loop each entry is a value clamped to 16 bits; the next loop turns it
				// into a packed colour.
				rowTexture[i] = ApplyBrightnessContrast(rowTexture[i]);
			}

			// Apply color pallette.
			for (int i = 0; i < rowTexture.Length; i++)
			{
				rowTexture[i] = ApplyColorPalette(rowTexture[i]);
			}

			return true;
		} // PingToTextureRow(TruePixPing tpPing, uint[] rowTexture) 


		/// <summary>
		/// Contrast is a left shift of (contrast − 1) / 2 bits, using integer division. Brightness
		/// is a gain of 10^(brightness/20) in 8.8 fixed point. The result is capped at 65535 so the
		/// palette index stays within 0 to 255. Example: magnitude 1000, contrast 5 and brightness
		/// 6 give 1000 &lt;&lt; 2 = 4000, then (4000 × 510) &gt;&gt; 8 = 7968.
		/// </summary>
		private uint ApplyBrightnessContrast(uint magValue)
		{
			// Multiply for contrast.
			uint magValueNewContrast;
			int contrast = _thisSonar.TruePixSettings.TruePixImagingContrast.Value;
			// Contrast 1 or 2 gives shift 0, contrast 3 or 4 gives shift 1 (×2), and contrast 5
			// gives shift 2 (×4).
			magValueNewContrast = magValue << ((contrast - 1) / 2);

			// Apply our brightness as a log scale factor.
			double brightness = _thisSonar.TruePixSettings.TruePixImagingBrightness.Value;
			// Brightness 0 gives factor 1 (256/256), 6 gives 1.995 (510), and −6 gives 0.501
			// (128).
			double brightAdjust = Math.Pow(10.0, brightness / 20.0);
			uint brightAdjustTimes256 = (uint)((256.0 * brightAdjust));
			magValueNewContrast = (magValueNewContrast * brightAdjustTimes256) >> 8;

			// Limit to safe range.
			magValueNewContrast = Math.Min(magValueNewContrast, 65535);

			return magValueNewContrast;
		} // ApplyBrightnessContrast(uint magValue) 

		/// <summary>
		/// Uses the top 8 bits of the 16-bit value as the palette index: 7968 &gt;&gt; 8 = 31 and
		/// 65535 &gt;&gt; 8 = 255.
		/// </summary>
		private uint ApplyColorPalette(uint magValue)
		{
			uint pixelValue = _TP_Palette.GetFullColorSample((int)(magValue >> 8));
			return pixelValue;
		} // ApplyColorPalette(uint magValue) 

		/// <summary>
		/// Only schedules the work: the palette is refilled now if asked, and the next Render
		/// rebuilds the image. An enum whose numeric value is 10 or more falls back to
		/// palette_BlackWhite.
		/// </summary>
		public void RecolorTruePixImage(bool bRefillPalette, bool bClearImage)
		{
			if (bRefillPalette)
			{
				this._TP_Palette.SelectPalette((int)_thisSonar.TruePixSettings.TruePixColorPaletteEnum < 10 ? _thisSonar.TruePixSettings.TruePixColorPaletteEnum : enumColorPaletteSelect.palette_BlackWhite);
			} // if

			_bBriteContrastChanged = true;
		} // RecolorTruePixImage(bool bRefillPalette)


		/// <summary>
		/// Every texel has all four bytes at 0xFF.
		/// </summary>
		private uint[] MakePattern_AllWhite(uint texWidth, uint texHeight)
		{
			uint[] bits = new uint[texHeight * texWidth];
			int index = 0;
			for (int y = 0; y < texHeight; y++)
			{
				for (int x = 0; x < texWidth; x++)
				{
					bits[index] = 0xFFFFFFFF;
					index++;
				}
			}

			return bits;
		} // MakePattern_AllWhite(uint texWidth, uint texHeight)

		/// <summary>
		/// Fills the texture with the display background colour, converted from ARGB to the RGBA
		/// byte layout that ReLoadTextureFromPattern uploads.
		/// </summary>
		private uint[] MakePattern_SonarColor(uint texWidth, uint texHeight)
		{
			uint[] bits = new uint[texHeight * texWidth];
			int index = 0;
			Color nativeC = this._Parent.Settings.DisplaySettings.Background.RealColor;
			uint argbVal = (uint)nativeC.ToArgb();
			uint colorVal;
			// Swap red and blue for the texture's RGBA byte layout.
			colorVal = (argbVal & 0xFF00FFFF) | ((argbVal & 0x000000FF) << 16);
			// Example: background 0xFF102030 becomes 0xFF302030 after the first step and
			// 0xFF302010 after this one; those are bytes 10 20 30 FF in memory, i.e. R 0x10, G
			// 0x20, B 0x30, A 0xFF.
			colorVal = (colorVal & 0xFFFFFF00) | ((argbVal & 0x00FF0000) >> 16);
			for (int y = 0; y < texHeight; y++)
			{
				for (int x = 0; x < texWidth; x++)
				{
					bits[index] = colorVal;
					index++;
				}
			}
			return bits;
		} // MakePattern_SonarColor(uint texWidth, uint texHeight)

		/// <summary>
		/// Picks one of four fixed values depending on which half of the x range and of the y range
		/// the loop counters fall in; index advances once per inner step.
		/// </summary>
		private uint[] MakePattern_4_ColorBlocks(uint texWidth, uint texHeight)
		{
			uint[] bits = new uint[texHeight * texWidth];
			int index = 0;
			for (int x = 0; x < texWidth; x++)
			{
				for (int y = 0; y < texHeight; y++)
				{
					if (x < (texWidth / 2))
					{
						if (y < (texHeight / 2))
						{
							bits[index] = 0xFF00FF00;
						}
						else
						{
							bits[index] = 0xFF00FFFF;
						}
					}
					else
					{
						if (y < (texHeight / 2))
						{
							bits[index] = 0xFF0000FF;
						}
						else
						{
							bits[index] = 0xFFFF0000;
						}
					}
					index++;
				}
			}

			return bits;
		} // MakePattern_4_ColorBlocks(uint texWidth, uint texHeight)

		/// <summary>
		/// Picks one of four fixed values by which quarter of the x range the outer counter is in.
		/// </summary>
		private uint[] MakePattern_4_StripesVertical(uint texWidth, uint texHeight)
		{
			uint[] bits = new uint[texHeight * texWidth];
			int index = 0;
			for (int x = 0; x < texWidth; x++)
			{
				for (int y = 0; y < texHeight; y++)
				{
					if (x < (texWidth / 4))
					{
						bits[index] = 0xFF00FF00;
					}
					else if (x < (texWidth / 2))
					{
						bits[index] = 0xFF00FFFF;
					}
					else if (x < (3 * texWidth / 4))
					{
						bits[index] = 0xFF0000FF;
					}
					else
					{
						bits[index] = 0xFFFF0000;
					}
					index++;
				}
			}

			return bits;
		} // MakePattern_4_ColorBlocks(uint texWidth, uint texHeight)

		/// <summary>
		/// Picks one of four fixed values by which quarter of the y range the inner counter is in.
		/// </summary>
		private uint[] MakePattern_4_StripesHorizontal(uint texWidth, uint texHeight)
		{
			uint[] bits = new uint[texHeight * texWidth];
			int index = 0;
			for (int x = 0; x < texWidth; x++)
			{
				for (int y = 0; y < texHeight; y++)
				{
					if (y < (texHeight / 4))
					{
						bits[index] = 0xFF00FF00;
					}
					else if (y < (texHeight / 2))
					{
						bits[index] = 0xFF00FFFF;
					}
					else if (y < (3 * texHeight / 4))
					{
						bits[index] = 0xFF0000FF;
					}
					else
					{
						bits[index] = 0xFFFF0000;
					}
					index++;
				}
			}

			return bits;
		} // MakePattern_4_ColorBlocks(uint texWidth, uint texHeight) 

		/// <summary>
		/// Fills a whole row with one of eight fixed values chosen by the row's band: index = row /
		/// (texHeight / 8), so with 1024 rows, rows 0–127 are band 0 and rows 896–1023 band 7. The
		/// default case also covers band 0.
		/// </summary>
		private byte[] GetTestTextureRow(uint row, uint texWidth, uint texHeight)
		{
			uint[] currRow = new uint[texWidth];
			byte[] retVal  = new byte[currRow.Length * sizeof(uint)];
			uint testBucket;

			uint index = row / ((texHeight) / 8);
			switch (index)
			{
				default: testBucket = 0xFF00FF00; break;
				case 1: testBucket = 0xFF00FFFF; break;
				case 2: testBucket = 0xFF0000FF; break;
				case 3: testBucket = 0xFFFF0000; break;
				case 4: testBucket = 0xFFFFFFFF; break;
				case 5: testBucket = 0x00000000; break;
				case 6: testBucket = 0xFF0088FF; break;
				case 7: testBucket = 0xFFFF00FF; break;
			}

			for (int i = 0; i < currRow.Length; i++)
			{
				currRow[i] = testBucket;
			}

			Buffer.BlockCopy(currRow, 0, retVal, 0, retVal.Length);
			return retVal;
		} // GetTestTextureRow(uint row, uint texWidth, uint texHeight)

		/// <summary>
		/// Builds the left half in bands of (texWidth / 2) / 8 columns, shifted by the row's band
		/// so bands run diagonally, and mirrors each texel to texWidth − 1 − x. Each level passes
		/// through ApplyBrightnessContrast and the palette like real data. Example with 2048 ×
		/// 1024: row 130 and x 300 give mul 1, m2 2, mod 3, level 200.
		/// </summary>
		private byte[] GetTestPacketRow(uint row, uint texWidth, uint texHeight)
		{
			uint[] currRow = new uint[texWidth];
			byte[] retVal = new byte[currRow.Length * sizeof(uint)];
			uint mul = row / ((texHeight) / 8);
			for (int x = 0; x < (texWidth / 2); x++)
			{
				uint m2 = (uint)((x) / ((texWidth / 2) / 8));
				uint mod = (uint)((mul + m2) % 8);
				uint compVal;
				switch (mod)
				{
					case 0: compVal = 0; break;
					case 1: compVal = 128; break;
					case 2: compVal = 192; break;
					case 3: compVal = 200; break;
					case 4: compVal = 207; break;
					case 5: compVal = 240; break;
					case 6: compVal = 252; break;
					default: compVal = 255; break;
				}

				currRow[x] = ApplyBrightnessContrast(compVal);
				currRow[x] = _TP_Palette.GetFullColorSample((int)(currRow[x] >> 8));

				currRow[(texWidth - 1) - x] = currRow[x];
			}

			Buffer.BlockCopy(currRow, 0, retVal, 0, retVal.Length);
			return retVal;
		} // GetTestPacketRow(uint row, uint texWidth, uint texHeight)

		/// <summary>
		/// Makes a synthetic ping with 1024 samples per side, which matches half the 2048-wide
		/// texture, using the same diagonal bands as GetTestPacketRow. pingNumber 0 lets it pass
		/// the ping-test filter in UpdateTruePix. Example: row 130 and sample 300 give m1 1, m2 2,
		/// mod 3, level 200 on both sides.
		/// </summary>
		private TruePixPing GetTestPacketPing(uint row, uint texHeight)
		{
			TruePixPing returnVal = new TruePixPing(row, 0);
			ushort numSamples = _maxPings;
			returnVal.pingNumber    = 0;
			ushort m1          = (ushort)(row / ((texHeight) / 8));
			for (ushort s = 0; s < numSamples; s++)
			{
				ushort m2  = (ushort)((s) / ((numSamples) / 8));
				ushort mod = (ushort)((m1 + m2) % 8);
				ushort compVal;
				switch (mod)
				{
					case 0: compVal = 0; break;
					case 1: compVal = 128; break;
					case 2: compVal = 192; break;
					case 3: compVal = 200; break;
					case 4: compVal = 207; break;
					case 5: compVal = 240; break;
					case 6: compVal = 252; break;
					default: compVal = 255; break;
				}

				returnVal.SetBucket(truepixDataSeries.dataTruePixPort, s, compVal);
				returnVal.SetBucket(truepixDataSeries.dataTruePixStbd, s, compVal);
			} // for(uint s
			return returnVal;
		} // GetTestPacketPing(uint texWidth, uint texHeight)


		#endregion


		#region MISC UPDATE STUFF

		/// <summary>
		/// Each call adds another Tick handler, so calls must be paired with RedrawTimer_Stop to
		/// avoid rendering several times per tick.
		/// </summary>
		public void RedrawTimer_Start()
		{
		timerRedraw.Tick += new EventHandler(RedrawTimer_Ticked);
		timerRedraw.Interval = 50; // 50 ms.
		timerRedraw.Enabled = true;
		timerRedraw.Start();
		} // RedrawTimer_Start()

		/// <summary>
		/// Removes one Tick subscription; removing when none is attached does nothing.
		/// </summary>
		public void RedrawTimer_Stop()
		{
		timerRedraw.Stop();
		timerRedraw.Enabled = false;
		timerRedraw.Tick -= new EventHandler(RedrawTimer_Ticked);
		} // RedrawTimer_Stop()


		/// <summary>
		/// Makes the GL context current before Render touches any GL state.
		/// </summary>
		private void RedrawTimer_Ticked(Object Sender, EventArgs e)
		{
			glControlTruePixMonitor.MakeCurrent();
			Render();
		} // RedrawTimer_ticked(Object Sender, EventArgs e)

		/// <summary>
		/// Loads the image from disk and hands it to LoadTextureFromBitmap, which disposes it.
		/// </summary>
		private uint LoadTextureFromFile(string path, int quality, bool repeat, bool flip_y)
		{
		uint ret_val; // The returned texture.
		Bitmap bitmap = new Bitmap(path);
		ret_val = LoadTextureFromBitmap(bitmap, quality, repeat, flip_y);
		return ret_val;
		} // LoadTextureFromFile(string path)

		/// <summary>
		/// Creates a texture sized to the bitmap as it is, with no power-of-two rounding. It
		/// allocates storage with null data, then uploads the pixels locked as Format32bppArgb,
		/// whose memory order B, G, R, A matches the Bgra format given to GL. Quality 1 means
		/// Nearest filtering and any other value Linear. The bitmap is disposed, so the caller must
		/// not use it afterwards.
		/// </summary>
		private uint LoadTextureFromBitmap(Bitmap bitmap, int quality, bool repeat, bool flip_y)
		{
		// Generate texture
		if (flip_y)
		{
		// Rotating 180° and then mirroring on X equals a vertical flip.
		bitmap.RotateFlip(RotateFlipType.Rotate180FlipX);
		}
		OpenGL.ErrorCode error;
		uint id = (uint)OpenGL.GL.GenTexture();
		OpenGL.GL.BindTexture(TextureTarget.Texture2D, id);
		error = OpenGL.GL.GetError();
		switch (quality)
		{
		case 1:
		OpenGL.GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMagFilter, (int)TextureMagFilter.Nearest);
		OpenGL.GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMinFilter, (int)TextureMinFilter.Nearest);
		break;

		case 0:
		default:
		OpenGL.GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMagFilter, (int)TextureMagFilter.Linear);
		OpenGL.GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMinFilter, (int)TextureMinFilter.Linear);
		break;
		}

		if (repeat)
		{
				OpenGL.GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureWrapS, (int)OpenGL.TextureWrapMode.Repeat);
				OpenGL.GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureWrapT, (int)OpenGL.TextureWrapMode.Repeat);
			}
		else
		{
				OpenGL.GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureWrapS, (int)OpenGL.TextureWrapMode.ClampToEdge);
				OpenGL.GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureWrapT, (int)OpenGL.TextureWrapMode.ClampToEdge);
			}
		OpenGL.GL.TexImage2D(TextureTarget.Texture2D, 0,	OpenGL.PixelInternalFormat.Rgba, bitmap.Width, bitmap.Height,
			0, OpenGL.PixelFormat.Bgra, OpenGL.PixelType.UnsignedByte, (byte[])null);
		error = OpenGL.GL.GetError();

		BitmapData data = bitmap.LockBits(new System.Drawing.Rectangle(0, 0, bitmap.Width, bitmap.Height),
		ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);

		OpenGL.GL.TexSubImage2D(TextureTarget.Texture2D, 0, 0, 0, bitmap.Width, bitmap.Height, OpenGL.PixelFormat.Bgra, OpenGL.PixelType.UnsignedByte, data.Scan0);
		error = OpenGL.GL.GetError();
		bitmap.UnlockBits(data);

		bitmap.Dispose();

		OpenGL.GL.BindTexture(TextureTarget.Texture2D, 0);
		return id;
		} // LoadTextureFromBitmap(Bitmap bitmap)

		#endregion


		#region DESIGNER
		/// <summary>
		/// Disposes the designer-created components along with the form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. The palette combo items must stay in the order used by
		/// ColorPaletteEnumToIdx and ColorPaletteIdxToEnum, and the test-pattern group starts
		/// hidden.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTruePixMonitor));
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.glControlTruePixMonitor = new OpenTK.GLControl();
			this.grpTestPattern = new System.Windows.Forms.GroupBox();
			this.chkTestPatternPacket = new System.Windows.Forms.CheckBox();
			this.chkTestPatternTexture = new System.Windows.Forms.CheckBox();
			this.chkTestPatternPing = new System.Windows.Forms.CheckBox();
			this.chkTestSuspend = new System.Windows.Forms.CheckBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btnContrast = new TelvoLor.Controls.ButtonEx();
			this.btnBrightness = new TelvoLor.Controls.ButtonEx();
			this.lblBrightness = new System.Windows.Forms.Label();
			this.lblContrast = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.cmbTruePixPalette = new System.Windows.Forms.ComboBox();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.grpTestPattern.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitContainer1
			// 
			this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.glControlTruePixMonitor);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.grpTestPattern);
			this.splitContainer1.Panel2.Controls.Add(this.groupBox1);
			this.splitContainer1.Panel2MinSize = 0;
			this.splitContainer1.Size = new System.Drawing.Size(371, 425);
			this.splitContainer1.SplitterDistance = 321;
			this.splitContainer1.TabIndex = 1;
			// 
			// glControlTruePixMonitor
			// 
			this.glControlTruePixMonitor.AutoSize = true;
			this.glControlTruePixMonitor.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.glControlTruePixMonitor.BackColor = System.Drawing.Color.Black;
			this.glControlTruePixMonitor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.glControlTruePixMonitor.Location = new System.Drawing.Point(0, 0);
			this.glControlTruePixMonitor.Name = "glControlTruePixMonitor";
			this.glControlTruePixMonitor.Size = new System.Drawing.Size(369, 319);
			this.glControlTruePixMonitor.TabIndex = 0;
			this.glControlTruePixMonitor.VSync = false;
			this.glControlTruePixMonitor.Load += new System.EventHandler(this.glControlTruePixMonitor_Load);
			this.glControlTruePixMonitor.Resize += new System.EventHandler(this.glControlTruePixMonitor_Resize);
			// 
			// grpTestPattern
			// 
			this.grpTestPattern.Controls.Add(this.chkTestPatternPacket);
			this.grpTestPattern.Controls.Add(this.chkTestPatternTexture);
			this.grpTestPattern.Controls.Add(this.chkTestPatternPing);
			this.grpTestPattern.Controls.Add(this.chkTestSuspend);
			this.grpTestPattern.Location = new System.Drawing.Point(3, 3);
			this.grpTestPattern.Name = "grpTestPattern";
			this.grpTestPattern.Size = new System.Drawing.Size(354, 43);
			this.grpTestPattern.TabIndex = 87;
			this.grpTestPattern.TabStop = false;
			this.grpTestPattern.Text = "Test Pattern";
			this.grpTestPattern.Visible = false;
			// 
			// chkTestPatternPacket
			// 
			this.chkTestPatternPacket.AutoSize = true;
			this.chkTestPatternPacket.Location = new System.Drawing.Point(192, 19);
			this.chkTestPatternPacket.Name = "chkTestPatternPacket";
			this.chkTestPatternPacket.Size = new System.Drawing.Size(71, 17);
			this.chkTestPatternPacket.TabIndex = 86;
			this.chkTestPatternPacket.Text = "in Packet";
			this.chkTestPatternPacket.UseVisualStyleBackColor = true;
			this.chkTestPatternPacket.CheckedChanged += new System.EventHandler(this.chkTestPatternPacket_CheckedChanged);
			// 
			// chkTestPatternTexture
			// 
			this.chkTestPatternTexture.AutoSize = true;
			this.chkTestPatternTexture.Location = new System.Drawing.Point(19, 19);
			this.chkTestPatternTexture.Name = "chkTestPatternTexture";
			this.chkTestPatternTexture.Size = new System.Drawing.Size(73, 17);
			this.chkTestPatternTexture.TabIndex = 83;
			this.chkTestPatternTexture.Text = "in Texture";
			this.chkTestPatternTexture.UseVisualStyleBackColor = true;
			this.chkTestPatternTexture.CheckedChanged += new System.EventHandler(this.chkTestPatternTexture_CheckedChanged);
			// 
			// chkTestPatternPing
			// 
			this.chkTestPatternPing.AutoSize = true;
			this.chkTestPatternPing.Location = new System.Drawing.Point(111, 19);
			this.chkTestPatternPing.Name = "chkTestPatternPing";
			this.chkTestPatternPing.Size = new System.Drawing.Size(58, 17);
			this.chkTestPatternPing.TabIndex = 84;
			this.chkTestPatternPing.Text = "in Ping";
			this.chkTestPatternPing.UseVisualStyleBackColor = true;
			this.chkTestPatternPing.CheckedChanged += new System.EventHandler(this.chkTestPatternPing_CheckedChanged);
			// 
			// chkTestSuspend
			// 
			this.chkTestSuspend.AutoSize = true;
			this.chkTestSuspend.Location = new System.Drawing.Point(279, 19);
			this.chkTestSuspend.Name = "chkTestSuspend";
			this.chkTestSuspend.Size = new System.Drawing.Size(56, 17);
			this.chkTestSuspend.TabIndex = 85;
			this.chkTestSuspend.Text = "Pause";
			this.chkTestSuspend.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.groupBox1.Controls.Add(this.btnContrast);
			this.groupBox1.Controls.Add(this.btnBrightness);
			this.groupBox1.Controls.Add(this.lblBrightness);
			this.groupBox1.Controls.Add(this.lblContrast);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.cmbTruePixPalette);
			this.groupBox1.Location = new System.Drawing.Point(3, 50);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(354, 45);
			this.groupBox1.TabIndex = 86;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Display Settings";
			// 
			// btnContrast
			// 
			this.btnContrast.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnContrast.Location = new System.Drawing.Point(110, 16);
			this.btnContrast.MouseWheelAwayDecreases = true;
			this.btnContrast.MouseWheelOnHover = true;
			this.btnContrast.Name = "btnContrast";
			this.btnContrast.Size = new System.Drawing.Size(64, 23);
			this.btnContrast.TabIndex = 79;
			this.btnContrast.Text = "Contrast";
			this.btnContrast.UseVisualStyleBackColor = true;
			this.btnContrast.AutoRepeat += new TelvoLor.Controls.AutoRepeatDelegate(this.btnContrast_AutoRepeat);
			// 
			// btnBrightness
			// 
			this.btnBrightness.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnBrightness.Location = new System.Drawing.Point(9, 16);
			this.btnBrightness.MouseWheelAwayDecreases = true;
			this.btnBrightness.MouseWheelOnHover = true;
			this.btnBrightness.Name = "btnBrightness";
			this.btnBrightness.Size = new System.Drawing.Size(64, 23);
			this.btnBrightness.TabIndex = 75;
			this.btnBrightness.Text = "Brightness";
			this.btnBrightness.UseVisualStyleBackColor = true;
			this.btnBrightness.AutoRepeat += new TelvoLor.Controls.AutoRepeatDelegate(this.btnBrightness_AutoRepeat);
			// 
			// lblBrightness
			// 
			this.lblBrightness.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblBrightness.AutoSize = true;
			this.lblBrightness.Location = new System.Drawing.Point(74, 20);
			this.lblBrightness.Name = "lblBrightness";
			this.lblBrightness.Size = new System.Drawing.Size(13, 13);
			this.lblBrightness.TabIndex = 78;
			this.lblBrightness.Text = "0";
			// 
			// lblContrast
			// 
			this.lblContrast.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblContrast.AutoSize = true;
			this.lblContrast.Location = new System.Drawing.Point(176, 20);
			this.lblContrast.Name = "lblContrast";
			this.lblContrast.Size = new System.Drawing.Size(13, 13);
			this.lblContrast.TabIndex = 80;
			this.lblContrast.Text = "0";
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(198, 20);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(43, 13);
			this.label1.TabIndex = 82;
			this.label1.Text = "Palette:";
			// 
			// cmbTruePixPalette
			// 
			this.cmbTruePixPalette.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cmbTruePixPalette.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbTruePixPalette.FormattingEnabled = true;
			this.cmbTruePixPalette.Items.AddRange(new object[] {
            "Blue-Yellow Dim",
            "Black-White",
            "Blue-Yellow",
            "Copper-Black",
            "White-Black"});
			this.cmbTruePixPalette.Location = new System.Drawing.Point(243, 17);
			this.cmbTruePixPalette.MaxDropDownItems = 9;
			this.cmbTruePixPalette.Name = "cmbTruePixPalette";
			this.cmbTruePixPalette.Size = new System.Drawing.Size(103, 21);
			this.cmbTruePixPalette.TabIndex = 81;
			this.cmbTruePixPalette.SelectedIndexChanged += new System.EventHandler(this.cmbTruePixPalette_SelectedIndexChanged);
			// 
			// FrmTruePixMonitor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(371, 425);
			this.Controls.Add(this.splitContainer1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MinimumSize = new System.Drawing.Size(370, 370);
			this.Name = "FrmTruePixMonitor";
			this.Text = "TruePix Monitor";
			this.Load += new System.EventHandler(this.FrmTruePixMonitor_Load);
			this.ResizeBegin += new System.EventHandler(this.FrmTruePixMonitor_ResizeBegin);
			this.Shown += new System.EventHandler(this.FrmTruePixMonitor_Shown);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmTruePixMonitor_FormClosing);
			this.Resize += new System.EventHandler(this.FrmTruePixMonitor_Resize);
			this.LocationChanged += new System.EventHandler(this.FrmTruePixMonitor_LocationChanged);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmTruePixMonitor_KeyDown);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel1.PerformLayout();
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.grpTestPattern.ResumeLayout(false);
			this.grpTestPattern.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	} // class FrmTruePixMonitor
} // namespace TelvoLor
