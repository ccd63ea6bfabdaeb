/*
 * Two brightness controls in dB, an integer one and a float one for the ISP settings, both start
 * at 6. Both step by Globals.SonarControlDefaultStep_Brightness within the shared brightness
 * bounds. Up and Down go through Set, which drops any value outside the bounds, so a step past an
 * edge leaves the value unchanged.
 */
using System;
using System.Linq;
using PelviRo.communications;
using TelvoLor.Communications;

namespace TelvoLor.Objects
{
  [System.Serializable]
  public class Brightness : SonarControlBase<int>
  {
    public Brightness()
    {
      _DefaultMax = Globals.SonarControlDefaultMax_Brightness;
      _DefaultMin = Globals.SonarControlDefaultMin_Brightness;
      _DefaultStepDelta = Globals.SonarControlDefaultStep_Brightness;
      _Units = "dB";
      Set(6);
    }

    public override void Up()
    {
      Set(Value + _DefaultStepDelta);
    }
    public override void Down()
    {
      Set(Value - _DefaultStepDelta);
    }

    /// <summary>
    /// Out-of-range values are discarded, not clamped; with bounds 0..10 and a step of 3, Up from 9
    /// asks for 12, which is ignored, so the value stays 9.
    /// </summary>
    public override void Set(int value)
    {
      if (value >= _DefaultMin && value <= _DefaultMax)
        base.Set(value);
    }

    public override string GetCommand()
    {
      return "";
    }
  }


  /*from ISP-100_Interface_Specification_v0.18.pdf
   * The Brightness command sets the image sensitivity to signal. 
   */
  [System.Serializable]
  public class BrightnessISP : SonarControlBase<float>
  {
    public BrightnessISP()
    {
      _DefaultMax = Globals.SonarControlDefaultMax_Brightness;
      _DefaultMin = Globals.SonarControlDefaultMin_Brightness;
      _DefaultStepDelta = Globals.SonarControlDefaultStep_Brightness;
      _Units = "dB";
      Set(6.0f);
    }

    public override void Up()
    {
      Set(Value + _DefaultStepDelta);
    }
    public override void Down()
    {
      Set(Value - _DefaultStepDelta);
    }

    public override void Set(float value)
    {
      if (value >= _DefaultMin && value <= _DefaultMax)
        base.Set(value);
    }

    public override string GetCommand()
    {
      return "";
    }
  }
}
