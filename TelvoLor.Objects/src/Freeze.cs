/*
 * Two-state Off/On freeze control that indexes into _ValueArray and starts at Off; Up and Down
 * move the index by one through SetArray.
 */
using System;
using PelviRo.communications;
using TelvoLor.Communications;

namespace TelvoLor.Objects
{
  [System.Serializable]
  public class Freeze : SonarControlBase<string>
  {
    public Freeze()
    {
      _Units = "";
      _ValueArray = new string[] { "Off", "On" };
      SetArray(0);
    }

    public override void Up()
    {
      SetArray(ArrayPosition + 1);
    }
    public override void Down()
    {
      SetArray(ArrayPosition - 1);
    }

    /// <summary>
    /// Indexes outside 0..1 are ignored, so Up at On or Down at Off leaves the state as it is.
    /// </summary>
    public override void SetArray(int ArrayPosition)
    {
      if (ArrayPosition >= 0 && ArrayPosition < _ValueArray.Length)
        base.SetArray(ArrayPosition);
    }

    /// <summary>
    /// Freezing only holds the display, so there is no sonar command.
    /// </summary>
    public override string GetCommand()
    {
      return "";
    }
  }
}
