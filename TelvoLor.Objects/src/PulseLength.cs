/*
 * Pulse-length control in µs. Its bounds and step come from the base class delegates when they are
 * set, and fall back to the Globals defaults otherwise. Set clamps into range and GetCommand
 * formats the pending value.
 */
using System;

namespace TelvoLor.Objects
{
    [Serializable()]
    public class PulseLength : SonarControlBase<int>
    {
        public PulseLength() :
            base()
        {
            _DefaultMax = Globals.SonarControlDefaultMax_PulseLength;
            _DefaultMin = Globals.SonarControlDefaultMin_PulseLength;
            _DefaultStepDelta = Globals.SonarControlDefaultStep_PulseLength;
            _Units = "µs";
            Set(_DefaultMin);
        }

        /// <summary>
        /// The step delegate is handed this control itself; Down uses the same delta with the
        /// opposite sign.
        /// </summary>
        public override void Up()
        {
            int delta = 0;
            if (GetStepDeltaDelegate() != null)
            {
                delta = GetStepDeltaDelegate()(this);
            }
            else
            {
                delta = _DefaultStepDelta;
            }

            Set(Value + delta);
        }

        public override void Down()
        {
            int delta = 0;
            if (GetStepDeltaDelegate() != null)
            {
                delta = GetStepDeltaDelegate()(this);
            }
            else
            {
                delta = _DefaultStepDelta;
            }

            Set(Value - delta);
        }

        /// <summary>
        /// Clamps rather than rejects. With min 10 and max 100, Set(150) stores 100 and Set(5)
        /// stores 10. Min is applied first, so if min exceeds max, max wins.
        /// </summary>
        public override void Set(int value)
        {
            int minVal = 0;
            int maxVal = 0;

            if (GetMaxDelegate() != null)
            {
                maxVal = GetMaxDelegate()();
            }
            else
            {
                maxVal = _DefaultMax;
            }

            if (GetMinDelegate() != null)
            {
                minVal = GetMinDelegate()();
            }
            else
            {
                minVal = _DefaultMin;
            }


            if (value < minVal)
            {
                value = minVal;
            }
            if (value > maxVal)
            {
                value = maxVal;
            }

            base.Set(value);
        }

        /// <summary>
        /// Example: a NewValue of 50 produces "*PWID,50".
        /// </summary>
        public override string GetCommand()
        {
            return "*PWID," + NewValue.ToString();
        }
    }
}
