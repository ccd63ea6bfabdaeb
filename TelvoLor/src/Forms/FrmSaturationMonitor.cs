/*
 * Draws a per-point saturation bar chart for one sonar head in an OpenGL control and edits the
 * shared absorption and spreading settings. A parent form pushes packets in through UpdateSatmon,
 * which stores the packet and redraws. For each point, Render turns gain, spreading, absorption
 * and range into a clamped loss in dB, then divides the echo level by a limit derived from it.
 * Instance 1 subscribes to Sonar1's setting changes and forwards them as commands to both sonars;
 * instance 2 hides those controls. Closing only hides the form, so the parent can show the same
 * instance again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TelvoLor.Controls.GLControl;
using TelvoLor.Objects;
using System.Globalization;

namespace TelvoLor.Forms
{
  public partial class FrmSaturationMonitor : Form
  {
    FrmMain _Parent;
    bool _isLoaded;
    bool _glLoaded;
    simpleBathy simpleBathyPkt;

    /// <summary>
    /// Parsing uses en-US formatting, so incoming strings are read with a '.' decimal separator
    /// whatever the machine's culture.
    /// </summary>
    NumberFormatInfo _nfi_en = new System.Globalization.CultureInfo("en-US").NumberFormat;
    NumberStyles _ns_en_float = NumberStyles.Float;

    /// <summary>
    /// Head number, 1 or 2; it picks which saved window location is used and whether the setting
    /// controls are active.
    /// </summary>
    int numInstance;
    
    /// <summary>
    /// Starting values only; the form's Load replaces all five with the SaturationCalc values
    /// before any packet is drawn.
    /// </summary>
    double maxGainDb = 90;
    double minGainDb = 4;
    double satParam1 = 0.44;
    double satParam2 = 40.5;
    double satParam3 = 96;

    public FrmSaturationMonitor(FrmMain parent, int instance)
    {
      _Parent = parent;
      numInstance = instance;
      InitializeComponent();
    }

    /// <summary>
    /// The saved location is restored only when both X and Y are positive, so a stored (0,0) or
    /// off-screen negative position leaves the default placement.
    /// </summary>
    private void FrmSaturationMonitor_Load(object sender, EventArgs e)
    {
      if (numInstance == 1)
      {
        if (_Parent.Settings.ScreenSettings.WindowLocation_SaturationMonitor.X > 0 &&
             _Parent.Settings.ScreenSettings.WindowLocation_SaturationMonitor.Y > 0)
        {
          Location = _Parent.Settings.ScreenSettings.WindowLocation_SaturationMonitor;
        }

        LoadSettings();
      }
      else if (numInstance == 2)
      {
        if (_Parent.Settings.ScreenSettings.WindowLocation_SaturationMonitor2.X > 0 &&
             _Parent.Settings.ScreenSettings.WindowLocation_SaturationMonitor2.Y > 0)
        {
          Location = _Parent.Settings.ScreenSettings.WindowLocation_SaturationMonitor2;
        }

        // HACK -- these operations are usually handled by the receiving BathyCmd2 packet but it keeps overriding head #2 settings
        // by turning these off and not using them, we allow the master FrmMain to provide the values in the receive method
        btnAbsorption.Visible = false;
        btnSpreading.Visible = false;
        lblAbsorption.Visible = false;
        lblSpreading.Visible = false;
      }
      // Appends to the designer caption, giving e.g. "Saturation Level (%), Head #2".
      Text += "Head #" + numInstance.ToString();

      maxGainDb = SaturationCalc.MaxGainDb;
      minGainDb = SaturationCalc.MinGainDb;
      satParam1 = SaturationCalc.Param1;
      satParam2 = SaturationCalc.Param2;
      satParam3 = SaturationCalc.Param3;

      // Set last so LocationChanged ignores the moves made while loading.
      _isLoaded = true;

    }

    #region === Calculation Helper Methods ===
    /// <summary>
    /// A string that fails to parse leaves val at 0, so both sonars are set to 0; the cast
    /// truncates, so "12.7" becomes 12.
    /// </summary>
    public void UpdateAbsorptionValue(string newValue)
    {
      double val;

      double.TryParse(newValue, _ns_en_float, _nfi_en, out val);

      // Each sonar's settings are changed under its own lock, one after the other, never both at
      // once.
      lock (Settings.lock_Sonar1_Settings)
      {
        _Parent.Settings.Sonar1.Absorption.Set((int)val);
      }
      lock (Settings.lock_Sonar2_Settings)
      {
        _Parent.Settings.Sonar2.Absorption.Set((int)val);
      }
    }

    public void UpdateSpreadingValue(string newValue)
    {
      double val;

      double.TryParse(newValue, _ns_en_float, _nfi_en, out val);

      lock (Settings.lock_Sonar1_Settings)
      {
        _Parent.Settings.Sonar1.Spreading.Set((int)val);
      }
      lock (Settings.lock_Sonar2_Settings)
      {
        _Parent.Settings.Sonar2.Spreading.Set((int)val);
      }
    }

    #endregion

    #region === Saturation Monitor Form Methods ===
    
    /// <summary>
    /// Keeps only the latest packet; a later resize redraws from this stored packet.
    /// </summary>
    public void UpdateSatmon(simpleBathy satmonBathyPkt)
    {
      simpleBathyPkt = satmonBathyPkt;

      Render();
    }

    /// <summary>
    /// Cancelling the close and hiding keeps the form and its event subscriptions alive; the parent
    /// is told which head was closed.
    /// </summary>
    private void FrmSaturationMonitor_FormClosing(object sender, FormClosingEventArgs e)
    {
      _Parent.FormSaturationMonitor_BeforeClose(numInstance);
      this.Hide();
      e.Cancel = true;
    }


    private void FrmSaturationMonitor_LocationChanged(object sender, EventArgs e)
    {
      // Positions are saved only in the Normal state and after Load, so minimized or maximized
      // positions are never stored.
      if (WindowState == FormWindowState.Normal && _isLoaded)
      {
        if (numInstance == 1)
        {
          _Parent.Settings.ScreenSettings.WindowLocation_SaturationMonitor = this.Location;
        }
        else if (numInstance == 2)
        {
          _Parent.Settings.ScreenSettings.WindowLocation_SaturationMonitor2 = this.Location;
        }
      }
    }

    int heightLowerPanel;
    int heightForm;
    int formExtra;
    /// <summary>
    /// Records the lower panel's height and the form's non-panel overhead at the start of a drag,
    /// for Resize to keep the button strip fixed.
    /// </summary>
    private void FrmSaturationMonitor_ResizeBegin(object sender, EventArgs e)
    {
      heightLowerPanel = splitContainer1.Panel2.Height;
      heightForm = this.Size.Height;
      formExtra = heightForm - (splitContainer1.SplitterDistance + heightLowerPanel);
    }

    private void FrmSaturationMonitor_Resize(object sender, EventArgs e)
    {
      try
      {
        // Gives all height change to the GL panel; e.g. overhead 43 and lower panel 36, dragging
        // the form to 500 tall sets the splitter to 500-36-43=421. Any exception from an
        // out-of-range distance is ignored, leaving the splitter as it was.
        splitContainer1.SplitterDistance = Math.Max(0, this.Size.Height - heightLowerPanel - formExtra);
      }
      catch
      {
      }
    }

    public System.Windows.Forms.Label lblSpreading;
    public Controls.ButtonEx btnSpreading;
    public System.Windows.Forms.Label lblAbsorption;
    public Controls.ButtonEx btnAbsorption;

    /// <summary>
    /// Called only for instance 1; only Sonar1's events are attached here.
    /// </summary>
    private void LoadSettings()
    {
      #region make sure events are detached before re-assignment to avoid doubling up event handlers those controls.
      // Removing first means a repeated Load leaves exactly one subscription of each handler.
      _Parent.Settings.Sonar1.Absorption.OnChange -= new SonarControlBase<int>.OnChangeDelegate(_Absorption_OnAbsorptionChange);
      _Parent.Settings.Sonar1.Spreading.OnChange -= new SonarControlBase<int>.OnChangeDelegate(_Spreading_OnSpreadingChange);
      #endregion

      #region attach this form's events to the controls we want to monitor for changes.
      _Parent.Settings.Sonar1.Absorption.OnChange += new SonarControlBase<int>.OnChangeDelegate(_Absorption_OnAbsorptionChange);
      _Parent.Settings.Sonar1.Spreading.OnChange += new SonarControlBase<int>.OnChangeDelegate(_Spreading_OnSpreadingChange);
      #endregion

      lock (Settings.lock_Sonar1_Settings)
      {
        // Re-applies each stored settings value through Set while holding the Sonar1 lock.
        _Parent.Settings.Sonar1.Absorption.Set(_Parent.Settings.Sonar1.Absorption.SettingsOnly_Value);
        _Parent.Settings.Sonar1.Spreading.Set(_Parent.Settings.Sonar1.Spreading.SettingsOnly_Value);
      }
    }

    /// <summary>
    /// Forwards keys so the main form's shortcuts also work while this window has focus.
    /// </summary>
    private void FrmSaturationMonitor_KeyDown(object sender, KeyEventArgs e)
    {
      _Parent.FrmMain_KeyDown(sender, e);
    }

    private void _Absorption_OnAbsorptionChange(object sender, SonarControlEventArgs<int> e)
    {
      // The label shows the event's display text, and that same text is what the parent receives.
      lblAbsorption.Text = e.DisplayText;

      _Parent.UpdateOceanSettingsAbsorptionValue(this.lblAbsorption.Text);

      if (e.SendCommand)
      {
        // One command is built from current settings and its packet is sent to both sonars, so
        // both heads get the same absorption.
        BinaryCommand Command;
        //For First Connected Sonar
        Command = _Parent.Settings.CreateBinaryCommand(enumBinaryCommand.OceanSettingsAbsorption, enumCommandParamSource.CurrentSettings);
        _Parent.Settings.Sonar1.Send(Command.GetCmdPacket(), "Sonar 1 Command - Absorption");
        //For Second Connected Sonar
        _Parent.Settings.Sonar2.Send(Command.GetCmdPacket(), "Sonar 2 Command - Absorption");
      }
    }

    private void _Spreading_OnSpreadingChange(object sender, SonarControlEventArgs<int> e)
    {
      // Same flow as the absorption handler, for spreading.
      lblSpreading.Text = e.DisplayText;

      _Parent.UpdateOceanSettingsSpreadingValue(this.lblSpreading.Text);

      if (e.SendCommand)
      {
        BinaryCommand Command;
        //For First Connected Sonar
        Command = _Parent.Settings.CreateBinaryCommand(enumBinaryCommand.OceanSettingsSpreading, enumCommandParamSource.CurrentSettings);
        _Parent.Settings.Sonar1.Send(Command.GetCmdPacket(), "Sonar 1 Command - Spreading");
        //For Second Connected Sonar
        _Parent.Settings.Sonar2.Send(Command.GetCmdPacket(), "Sonar 2 Command - Spreading");
      }
    }

    /// <summary>
    /// Left button steps down and right steps up on Sonar1; Sonar2 is then set to Sonar1's new
    /// value so both heads stay equal.
    /// </summary>
    private void btnAbsorption_AutoRepeat(object sender, Controls.AutoRepeatEventArgs e)
    {
      if (e.MouseButton == MouseButtons.Left)
      {
        lock (Settings.lock_Sonar1_Settings)
        {
          _Parent.Settings.Sonar1.Absorption.Down();
        }
        lock (Settings.lock_Sonar2_Settings)
        {
          _Parent.Settings.Sonar2.Absorption.Set(_Parent.Settings.Sonar1.Absorption.Value);
        }
      }
      else if (e.MouseButton == MouseButtons.Right)
      {
        lock (Settings.lock_Sonar1_Settings)
        {
          _Parent.Settings.Sonar1.Absorption.Up();
        }
        lock (Settings.lock_Sonar2_Settings)
        {
          _Parent.Settings.Sonar2.Absorption.Set(_Parent.Settings.Sonar1.Absorption.Value);
        }
      }
    }

    /// <summary>
    /// Same left-down, right-up stepping as absorption, with Sonar2 copying Sonar1's result.
    /// </summary>
    private void btnSpreading_AutoRepeat(object sender, Controls.AutoRepeatEventArgs e)
    {
      if (e.MouseButton == MouseButtons.Left)
      {
        lock (Settings.lock_Sonar1_Settings)
        {
          _Parent.Settings.Sonar1.Spreading.Down();
        }
        lock (Settings.lock_Sonar2_Settings)
        {
          _Parent.Settings.Sonar2.Spreading.Set(_Parent.Settings.Sonar1.Spreading.Value);
        }
      }
      else if (e.MouseButton == MouseButtons.Right)
      {
        lock (Settings.lock_Sonar1_Settings)
        {
          _Parent.Settings.Sonar1.Spreading.Up();
        }
        lock (Settings.lock_Sonar2_Settings)
        {
          _Parent.Settings.Sonar2.Spreading.Set(_Parent.Settings.Sonar1.Spreading.Value);
        }
      }
    }

    #endregion

    #region === OpenGL related methods to setup the viewport and to draw the glControlSaturationMonitor ===
    /// <summary>
    /// Render calls this itself if the control has not loaded yet, so the viewport is set before
    /// the first frame.
    /// </summary>
    private void glControlSaturationMonitor_Load(object sender, EventArgs e)
    {
      _glLoaded = true;
      
      SetupViewport();
    }

    private void glControlSaturationMonitor_Resize(object sender, EventArgs e)
    {
      SetupViewport();

      Render();
    }

    /// <summary>
    /// Leaves Projection as the current matrix mode; Render's LoadIdentity and Ortho then act on
    /// the projection matrix of this control's context.
    /// </summary>
    private void SetupViewport()
    {
      glControlSaturationMonitor.MakeCurrent();
      OpenTK.Graphics.OpenGL.GL.ClearColor(Color.SkyBlue);

      int w = glControlSaturationMonitor.Width;
      int h = glControlSaturationMonitor.Height;

      OpenTK.Graphics.OpenGL.GL.MatrixMode(OpenTK.Graphics.OpenGL.MatrixMode.Projection);
      OpenTK.Graphics.OpenGL.GL.LoadIdentity();
      OpenTK.Graphics.OpenGL.GL.Viewport(0, 0, w, h); //this seems to care about the width and height
    }


    /// <summary>
    /// Redraws the whole frame: background, bars, grid, percent labels and the red 100% line, then
    /// swaps buffers.
    /// </summary>
    private void Render()
    {
      if (!_glLoaded)
        glControlSaturationMonitor_Load(null, null);

      glControlSaturationMonitor.MakeCurrent();
      OpenTK.Graphics.OpenGL.GL.ClearColor(Color.LightGray);
      OpenTK.Graphics.OpenGL.GL.Clear(OpenTK.Graphics.OpenGL.ClearBufferMask.ColorBufferBit | OpenTK.Graphics.OpenGL.ClearBufferMask.DepthBufferBit);
      OpenTK.Graphics.OpenGL.GL.LoadIdentity();

      // X runs -0.15 to 1.1 and Y -0.1 to 1.2, leaving room left of the chart for labels and above
      // for bars capped at 1.1.
      OpenTK.Graphics.OpenGL.GL.Ortho(-0.15, 1.1, -0.1, 1.2, -1, 1);

      if (simpleBathyPkt != null && simpleBathyPkt.points > 0)
      {
        OpenTK.Graphics.OpenGL.GL.PushMatrix();
        OpenTK.Graphics.OpenGL.GL.Color3(Color.DarkGray);

        int numPoints = simpleBathyPkt.points;
        double velocity = simpleBathyPkt.velocity;
        double gain = simpleBathyPkt.gain;
        double spreading = simpleBathyPkt.spreading;
        double absorption = simpleBathyPkt.absorption;
        double h = 1.0 / this.glControlSaturationMonitor.Width;
        double w = 1.0 / this.glControlSaturationMonitor.Height;
        // Each point gets an equal share of the unit-wide chart, regardless of the control's pixel
        // size.
        double width = 1.0 / numPoints;

        OpenTK.Graphics.OpenGL.GL.Begin(OpenTK.Graphics.OpenGL.BeginMode.Quads);
        for (int i = 0; i < numPoints; i++)
        {
          double range = simpleBathyPkt.detect_range[i];
          double det_int = simpleBathyPkt.detect_intensity[i];

          // E.g. gain 10, spreading 20, absorption 40, range 100 gives 20+40+8=68 dB. Range 0
          // makes log10 negative infinity, and the clamp below lifts it to minGainDb.
          double TL = 2 * gain + spreading * Math.Log10(range) + 2 * absorption * range / 1000;// dB
          TL = TL < minGainDb ? minGainDb : TL;
          TL = TL > maxGainDb ? maxGainDb : TL;

          double y = 20 * Math.Log10(det_int);// dB
          // With the field starting values and TL 68, 0.44*68+40.5=70.42, under the 96 cap, so
          // 70.42 is used.
          double denom = Math.Min(satParam1 * TL + satParam2, satParam3); // dB

          // Points whose limit is exactly zero draw no bar.
          if (denom != 0)
          {
            // Echo level as a fraction of the limit; intensity 1000 gives 60 dB, and 60/70.42
            // draws a bar 0.852 high, i.e. 85%.
            double y100 = y * 100 / denom;
            double denom99 = y100 / 100;
            double x = i * width;
            // Bars are capped at 1.1, the top of the grid, so strong echoes stay inside the chart.
            denom99 = denom99 > 1.1 ? (1.1) : denom99;

            OpenTK.Graphics.OpenGL.GL.Vertex2(x, 0);
            OpenTK.Graphics.OpenGL.GL.Vertex2(x, denom99);
            OpenTK.Graphics.OpenGL.GL.Vertex2(x + width, denom99);
            OpenTK.Graphics.OpenGL.GL.Vertex2(x + width, 0);
          }
        }
        OpenTK.Graphics.OpenGL.GL.End();
        OpenTK.Graphics.OpenGL.GL.PopMatrix();
      }


      #region ruler x-axis
      OpenTK.Graphics.OpenGL.GL.LineWidth(0.5f);
      OpenTK.Graphics.OpenGL.GL.Color3(Color.Black);
      OpenTK.Graphics.OpenGL.GL.Begin(OpenTK.Graphics.OpenGL.BeginMode.Lines);
      double y_tick = 0;
      // Twelve horizontal lines from 0 to 1.1 in steps of 0.1, one per percent label.
      for (int i = 0; i <= 11; i++)
      {
        OpenTK.Graphics.OpenGL.GL.Vertex2(-.01, y_tick);
        OpenTK.Graphics.OpenGL.GL.Vertex2(1, y_tick);
        y_tick += 0.10;
      }


      double x_tick = 0;
      double xinc = 1 / 13.0;
      // Fourteen vertical lines split the unit width into 13 columns; they do not follow the
      // number of points.
      for (int i = 0; i < 14; i++)
      {
        OpenTK.Graphics.OpenGL.GL.Vertex2(x_tick, -.015);
        OpenTK.Graphics.OpenGL.GL.Vertex2(x_tick, 1.1);
        x_tick += xinc;
      }
      OpenTK.Graphics.OpenGL.GL.End();

      y_tick = 0;
      // StrokePrint(StrPrt,x0,y0,Size,Color)
      for (int i = 0; i <= 11; i++)
      {
        // The "0.##" format hides floating error from the repeated 0.1 steps, e.g.
        // 0.30000000000000004*100 prints as "30".
        string num = string.Format("{0:0.##}", y_tick * 100);
        StrokePrint.PrintStrokes(num, -.06, y_tick - 0.01, .02, Color.Black, true, true);
        y_tick += 0.10;
      }
      #endregion

      // Thick red line at 1.0 marks 100% saturation.
      OpenTK.Graphics.OpenGL.GL.LineWidth(3);
      OpenTK.Graphics.OpenGL.GL.Color3(Color.Red);
      OpenTK.Graphics.OpenGL.GL.Begin(OpenTK.Graphics.OpenGL.BeginMode.Lines);
      OpenTK.Graphics.OpenGL.GL.Vertex2(0, 1);
      OpenTK.Graphics.OpenGL.GL.Vertex2(1, 1);
      OpenTK.Graphics.OpenGL.GL.End();

      glControlSaturationMonitor.SwapBuffers();
    }
    #endregion
  }
}
