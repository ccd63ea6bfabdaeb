/*
 * Contrast control held between the Globals contrast bounds, stepped by the default delta and
 * started at 6; its command text is empty.
 */
using System;

namespace TelvoLor.Objects
{
    [Serializable()]
    public class Contrast : SonarControlBase<int>
    {
        public Contrast()
            : base()
        {
            _DefaultMax = Globals.SonarControlDefaultMax_Contrast;
            _DefaultMin = Globals.SonarControlDefaultMin_Contrast;
            _DefaultStepDelta = Globals.SonarControlDefaultStep_Contrast;
            _Units = "";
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
        /// Out-of-range values are dropped rather than clamped, so Up at the maximum leaves Value
        /// unchanged.
        /// </summary>
        public override void Set(int value)
        {
            if (value >= _DefaultMin && value <= _DefaultMax)
            {
                base.Set(value);
            }
        }

        public override string GetCommand()
        {
            return "";
        }
    }
}
