/*
 * Holds a depth setting whose value is clamped between limits recomputed on every Set. The limits
 * come from the base class's max and min delegates when present and from the ISP_DisplaySettings
 * depth defaults otherwise, and they are scaled by Globals.fMeters2Feet whenever the units are not
 * Meters. SetUnits converts the stored value along with the unit label, while SettingsOnly_Units
 * changes only the units and label.
 */
using System;

namespace TelvoLor.Objects
{
	[Serializable]
	public class DepthISP : SonarControlBase<Single>
	{
		private enumDisplayUnits    _enumUnits;
		public DepthISP()
		{
			_DefaultStepDelta		= 1.0f;
		}

        public enumDisplayUnits SettingsOnly_Units
        {
            get
            {
                return _enumUnits;
            }
            set
            {
                _enumUnits = value;
                _Units = Globals.UnitsToString(_enumUnits);
            }
        }
		public string DisplayTextInt()
		{
			// Rounds half away from zero before the truncating int cast: 2.5 gives 3, -2.5 gives
			// -3, 2.4 gives 2.
			float fRounding = _Value < 0 ? -0.5f : 0.5f;
			return ((int)(_Value + fRounding)).ToString() + " " + _Units;
		}	

		public override string GetCommand()
		{
			return "";
		}

		
		public  enumDisplayUnits GetUnits()
		{
			return _enumUnits;
		}
		
		public void SetUnits(enumDisplayUnits enumUnits)
		{
			if(_enumUnits != enumUnits)
			{
				float fValue = 0f;
				_enumUnits = enumUnits;
				_Units     = Globals.UnitsToString(enumUnits);
				// A unit value other than Meters or SurveyFeet leaves fValue at 0, which Set then
				// clamps into range.
				switch(enumUnits)
				{
					case enumDisplayUnits.Meters:
						fValue = _Value * Globals.fFeet2Meters;
						break;
					case enumDisplayUnits.SurveyFeet:
						fValue = _Value * Globals.fMeters2Feet;
						break;
				}
				SetMinMaxDefaults();
				Set(fValue);
			}
		}

		public void SetMinMaxDefaults()
		{
			if(GetMaxDelegate() != null)
			{
				_DefaultMax = GetMaxDelegate()();
			}
			else
			{
				_DefaultMax = ISP_DisplaySettings.ISP_ControlDefaultMax_Depth;
			}
			if(GetMinDelegate() != null)
			{
				_DefaultMin = GetMinDelegate()();
			}
			else
			{
				_DefaultMin = ISP_DisplaySettings.ISP_ControlDefaultMin_Depth;
			}

            if (_enumUnits != enumDisplayUnits.Meters)  // if not in meters, make sure it is SurveyFeet
            {
				_DefaultMax *= Globals.fMeters2Feet;
				_DefaultMin *= Globals.fMeters2Feet;
			}
		}

		public override void Up ()
		{
			Set(Value + _DefaultStepDelta);
		}

		public override void Down ()
		{
			Set(Value - _DefaultStepDelta);
		}

		public override void Set (float value)
		{
			SetMinMaxDefaults();
			if(value < _DefaultMin)
			{
				value = _DefaultMin;
			}

			if(value > _DefaultMax)
			{
				value = _DefaultMax;
			}
			base.Set (value);
		}
	}
}
