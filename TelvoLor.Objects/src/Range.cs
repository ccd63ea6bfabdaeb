using System;

namespace TelvoLor.Objects
{
	#region Range
	/// <summary>
	/// Range of the display and of the head, stepped through a fixed table and held in the
	/// display units: metres, or feet after SetUnits(false). Settings converts feet back to
	/// metres before it sends the value.
	/// </summary>
	[Serializable]
	public class Range : SonarControlBase<float>
	{
		/// <summary>
		/// The feet table is the metre table converted and rounded to whole feet, entry for entry,
		/// so a change of units keeps the array position: 10 m becomes 33 ft and back again.
		/// </summary>
		private static readonly float[] _ValueArray_Meters = { 1, 2, 3, 4, 5, 7, 10, 15, 20, 25, 30, 35, 40, 50, 60, 70, 80, 100, 125, 150, 175, 200, 250, 300, 350, 400, 500 };
		private float[] _ValueArray_Feet;
		private bool _bMeters = true;

		#region Class Functions
		public Range()
		{
			_Units = "m";
			_ValueArray_Feet = new float[_ValueArray_Meters.Length];
			for (int i = 0; i < _ValueArray_Meters.Length; i++)
			{
				_ValueArray_Feet[i] = (float)Math.Round(_ValueArray_Meters[i] * Globals.fMeters2Feet);
			}
			this._ValueArray = _ValueArray_Meters;
			SetArray(13);				//Array start value location: 50 m
		}

		public override void Up()
		{
			SetArray(this.ArrayPosition + 1);
		}

		public override void Down()
		{
			SetArray(this.ArrayPosition - 1);
		}

		/// <summary>
		/// Positions outside the table are ignored, so Up at the top and Down at the bottom leave
		/// the range unchanged.
		/// </summary>
		public override void SetArray(int ArrayPosition)
		{
			if (ArrayPosition >= 0 && ArrayPosition < this._ValueArray.Length)
			{
				base.SetArray(ArrayPosition);
			}
		}

		/// <summary>
		/// A value set directly (remote command, head 2 following head 1) is kept as it is; the
		/// position becomes the last entry not above it, so the next Up or Down steps from there.
		/// </summary>
		protected override void SetClosestArrayIdx(float value)
		{
			this._ArrayPosition = 0;
			for (int i = this._ValueArray.Length - 1; i > 0; i--)
			{
				if (this._ValueArray[i] <= value)
				{
					this._ArrayPosition = i;
					return;
				}
			}
		}

		/// <summary>
		/// Switches to the metre or the feet table at the same position; the same units again
		/// change nothing. No OnChange is raised; the caller refreshes its readout.
		/// </summary>
		public void SetUnits(bool bMeters)
		{
			if (bMeters == _bMeters)
				return;
			_bMeters = bMeters;
			int position = this.ArrayPosition;
			this._ValueArray = bMeters ? _ValueArray_Meters : _ValueArray_Feet;
			this._Units = bMeters ? "m" : "ft";
			this._ArrayPosition = position;
			this._Value = this._ValueArray[position];
		}

		/// <summary>
		/// The value rounded to a whole number, with the units ("50 m") or without them ("50"),
		/// the plain form being parsed back as a number by Robo.
		/// </summary>
		public string DisplayTextInt(bool bWithUnits)
		{
			float val = (this._Value < 0 ? -0.5f : 0.5f);
			string text = ((int)(this._Value + val)).ToString();
			return bWithUnits ? text + " " + this._Units : text;
		}

		public override string GetCommand()
		{
			return "";
		}
		#endregion
	}
	#endregion
}
