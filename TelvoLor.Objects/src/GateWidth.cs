/*
 * A percent gate width control that steps through a table of 5 to 90 in steps of 5 and shows its
 * value with a ± sign.
 */
using System;

namespace TelvoLor.Objects
{
	[Serializable()]
	public class GateWidth : SonarControlBase<int>
	{
		public GateWidth()
		{
			this._Units		= "%";
			int[] tArray	= new int[] {   5,  10,  15,  20,
											25,  30,  35,  40,
											45,  50,  55,  60,
											65,  70,  75,  80,
											85,  90 };
			this._ValueArray = tArray;
			// Index 11 of the table is 60, so a new instance starts at ±60%.
			this.SetArray(11);
		}

		public override void Up()
		{
			this.SetArray(this.ArrayPosition + 1);
		}

		public override void Down()
		{
			this.SetArray(this.ArrayPosition - 1);
		}

		public override void SetArray(int ArrayPosition)
		{
			// Positions outside 0 to 17 are ignored, so Up at 90 or Down at 5 leaves the setting
			// as it was.
			if ((ArrayPosition >= 0) && (ArrayPosition < this._ValueArray.Length))
				base.SetArray(ArrayPosition);
		}

		public override string DisplayText
		{
			get { return "±" + this._Value.ToString() + this._Units; }
		}
		public override string GetCommand()
		{
			return "";
		}
	}
}
