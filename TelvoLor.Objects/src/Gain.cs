using System;

namespace TelvoLor.Objects
{
	#region Gain
	/// <summary>
	/// Receiver gain in dB. It moves in steps of SonarControlDefaultStep_Gain between
	/// SonarControlDefaultMin_Gain and SonarControlDefaultMax_Gain, the same limits that
	/// Settings.GetStrings_Gain lists and Robo reads through DefaultMin and DefaultMax.
	/// </summary>
	[Serializable]
	public class Gain : SonarControlBase<float>
	{
		#region Class Functions
		public Gain()
		{
			_DefaultMax = Globals.SonarControlDefaultMax_Gain;
			_DefaultMin = Globals.SonarControlDefaultMin_Gain;
			_DefaultStepDelta = Globals.SonarControlDefaultStep_Gain;
			_Units = "dB";

			this.Set(10);
		}

		public override void Up()
		{
			Set(Value + this._DefaultStepDelta);
		}

		public override void Down()
		{
			Set(Value - this._DefaultStepDelta);
		}

		/// <summary>
		/// Clamps into the limits, so a value from a remote command or a saved file beyond them
		/// becomes the nearest limit, and Up or Down at a limit stays there.
		/// </summary>
		public override void Set(float value)
		{
			if (value < this._DefaultMin)
			{
				value = this._DefaultMin;
			}
			if (value > this._DefaultMax)
			{
				value = this._DefaultMax;
			}
			base.Set(value);
		}

		/// <summary>
		/// The value rounded to a whole number, with the units: 12.6 gives "13 dB".
		/// </summary>
		public string DisplayTextInt()
		{
			float val = (this._Value < 0 ? -0.5f : 0.5f);
			return ((int)(this._Value + val)).ToString() + " " + this._Units;
		}

		public override string GetCommand()
		{
			return "";
		}
		#endregion
	}
	#endregion
}
