/*
 * Float absorption control for the ISP settings, bounded by Globals.AbsorptionISP_Min and
 * Globals.AbsorptionISP_Max and starting at 0. Every change goes through Set, which clamps the
 * value instead of rejecting it.
 */
using System;
using System.Linq;
using PelviRo.communications;
using TelvoLor.Communications;

namespace TelvoLor.Objects
{
  /*from ISP-100_Interface_Specification_v0.18.pdf */
  [System.Serializable]
  public class AbsorptionISP : SonarControlBase<float>
  {
    public AbsorptionISP()
    {
      _DefaultMax = Globals.AbsorptionISP_Max;
      _DefaultMin = Globals.AbsorptionISP_Min;
      _DefaultStepDelta = Globals.SonarControlDefaultStep_Absorption;
      _Units = "";
      Set(0.0f);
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
    /// Because of the clamp, Up and Down stop at the bounds instead of being ignored there, unlike
    /// BrightnessISP.
    /// </summary>
    public override void Set(float value)
    {
      if (value < _DefaultMin) value = _DefaultMin;
      if (value > _DefaultMax) value = _DefaultMax;
      base.Set(value);
    }

    public override string GetCommand()
    {
      return "";
    }
  }
}
