/*
 * Defines the event arguments that carry a control's new value, its display text and whether a
 * command should be sent. It also defines two controls built on SonarControlBase: a bounded
 * integer gate slope and an Off/On gate list.
 */
using System;
using TelvoLor.Communications;

namespace TelvoLor.Objects
{
    public class SonarControlEventArgs<type> : EventArgs
    {
        public delegate type returnvalue();
        /// <summary>
        /// This overload leaves SuppressNotifications false.
        /// </summary>
        public SonarControlEventArgs(type value, string displayText, bool sendCommand)
        {
            Value = value;
            DisplayText = displayText;
            SendCommand = sendCommand;
            SuppressNotifications = false;
        }
        public SonarControlEventArgs(type value, string displayText, bool sendCommand, bool suppressNotifications)
        {
            Value = value;
            DisplayText = displayText;
            SendCommand = sendCommand;
            SuppressNotifications = suppressNotifications;
        }

        public type Value { get; set; }
        public string DisplayText { get; set; }
        /// <summary>
        /// RoboSettings passes this on as the force flag when it applies a range table entry.
        /// </summary>
        public bool SendCommand { get; set; }
        public bool SuppressNotifications { get; set; }

    }

    [Serializable]
    public class GateSlope : SonarControlBase<int>
    {
        public GateSlope()
        {
            _DefaultMax = Globals.SonarControlDefaultMax_GateSlope;
            _DefaultMin = Globals.SonarControlDefaultMin_GateSlope;
            _DefaultStepDelta = Globals.SonarControlDefaultStep_GateSlope;
            _Units = "°";
            // Starts at 6 only if that value lies within the default limits, since Set ignores
            // out-of-range values.
            Set(6);
        }
        public override void Up() { Set(this.Value + _DefaultStepDelta); }
        public override void Down() { Set(this.Value - _DefaultStepDelta); }
        /// <summary>
        /// Out-of-range values are dropped silently, so Up or Down at a limit leaves the value
        /// unchanged.
        /// </summary>
        public override void Set(int value)
        {
            if (value >= _DefaultMin && value <= _DefaultMax)
                base.Set(value);
        }

        public override string DisplayText
        {
            get
            {
                return _Value.ToString() + _Units;
            }
        }

        /// <summary>
        /// Sends no command and returns an empty string.
        /// </summary>
        public override string GetCommand()
        {
            return "";
        }
    }

    [Serializable]
    public class Gate : SonarControlBase<string>
    {
        public Gate()
        {
            _Units = "";
            string[] temp = new string[2];
            temp[0] = "Off";
            temp[1] = "On";
            _ValueArray = temp;
            // Position 1 starts the gate as "On".
            this.SetArray(1);
        }
        public override void Up() { SetArray(this.ArrayPosition + 1); }
        public override void Down() { SetArray(this.ArrayPosition - 1); }
        public override void SetArray(int ArrayPosition)
        {
            if ((ArrayPosition >= 0) && (ArrayPosition < _ValueArray.Length))
                base.SetArray(ArrayPosition);
        }

        public override string GetCommand()
        {
            // Builds the command from the text of NewValue: "On" selects 2, and anything else
            // selects 0.
            return "*FILT," + (NewValue.ToString().Equals("On") ? "2" : "0");
        }
    }
}
