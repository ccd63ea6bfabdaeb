/*
 * Defines three adjustable control values built on SonarControlBase, each with its own range and
 * step handling. GateMin takes its bounds and step from delegates when the base provides them,
 * falls back to stored defaults otherwise, and clamps every value. Absorption rejects out-of-range
 * values instead of clamping them. TVG_ISP clamps to fixed display-setting limits. Up and Down
 * step by the current increment and go through Set, so each range rule also applies to steps.
 */
using System;

namespace TelvoLor.Objects
{

	//============================  GateMin ============================  
	[Serializable()]
	public class GateMin : SonarControlBase<double>
	{
		/// <summary>
		/// Defaults must be loaded before Set(4), which clamps against them.
		/// </summary>
		public GateMin() : base()
		{
			SetMinMaxDefaults();
			_DefaultStepDelta	= Globals.SonarControlDefaultStep_GateMin;
			_Units				= "m";			
			Set(4);
		}

		/// <summary>
		/// The step delegate, when present, takes priority over _DefaultStepDelta; Up, Down and
		/// SetMinMax use the same rule.
		/// </summary>
		public double GetIncrement()
		{
			if (GetStepDeltaDelegate() != null)
			{
				return GetStepDeltaDelegate().Invoke(this);
			}
			else
			{ 
				return _DefaultStepDelta;
			}
		}

		public override void Up() 
		{
			double StepDelta=0;

			if (GetStepDeltaDelegate() != null)
			{
				StepDelta = GetStepDeltaDelegate().Invoke(this);
			}
			else
			{ 
				StepDelta = _DefaultStepDelta;
			}
			
			Set(Value + StepDelta); 
		}

		public override void Down() 
		{
			double StepDelta=0;

			if (GetStepDeltaDelegate() != null)
			{
				StepDelta = GetStepDeltaDelegate().Invoke(this);
			}
			else
			{ 
				StepDelta = _DefaultStepDelta;
			}
			Set(Value - StepDelta);			
		}

		public override void Set(double value) 
		{ 
			double GateMinRangeMin = 0;
			double GateMinRangeMax = 0;

			if ( GetMaxDelegate() != null )
			{ 
				GateMinRangeMax = GetMaxDelegate().Invoke();
			}
			else
			{ 
				GateMinRangeMax = _DefaultMax;
			}
			if ( GetMinDelegate() != null)
			{ 
				GateMinRangeMin = GetMinDelegate().Invoke();
			}
			else
			{ 
				GateMinRangeMin = _DefaultMin;
			}

			if (value< GateMinRangeMin)
			{ 
				value = GateMinRangeMin;
			} 
			if (value> GateMinRangeMax) 
			{ 
				value = GateMinRangeMax;
			}
			
			base.Set (value); 
		}

		/// <summary>
		/// Lowers the stored maximum to one step below value and pulls the current value down if it
		/// now exceeds that maximum. Example: value 20 with step 0.5 gives a maximum of 19.5, and a
		/// current 25 becomes 19.5. When a max delegate is present, Set clamps against the delegate
		/// instead of this stored maximum.
		/// </summary>
		public void SetMinMax(double value)
		{
			double StepDelta=0;
			
			if (GetStepDeltaDelegate() != null)
			{
				StepDelta = GetStepDeltaDelegate().Invoke(this);
			}
			else
			{ 
				StepDelta = _DefaultStepDelta;
			}
			
			_DefaultMax = value - StepDelta;

			if (Value > _DefaultMax)
			{ 
				Set(_DefaultMax);
			}
		}

		public void SetMinMaxDefaults()
		{ 
			if ( GetMaxDelegate() != null )
			{ 
				_DefaultMax	= GetMaxDelegate().Invoke();
			}
			else
			{ 
				_DefaultMax	= Globals.SonarControlDefaultMax_GateMin;
			}
			if ( GetMinDelegate() != null)
			{ 
				_DefaultMin	= GetMinDelegate().Invoke();
			}
			else
			{ 
				_DefaultMin	= Globals.SonarControlDefaultMin_GateMin;
			}
		}

		/// <summary>
		/// The command is built from NewValue, not Value.
		/// </summary>
		public override string GetCommand()
		{
			// this won't know the sonar head that it belongs to
			return "*DMIN," + NewValue.ToString() ;
		}
	}

	//============================  Absorption ============================  
	[Serializable()]
	public class Absorption : SonarControlBase<int>
	{
		public Absorption() : base()
		{
			_DefaultMax			= Globals.SonarControlDefaultMax_Absorption;
			_DefaultMin			= Globals.SonarControlDefaultMin_Absorption;
			_DefaultStepDelta	= Globals.SonarControlDefaultStep_Absorption;
			_Units				= "";			
			Set(0);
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
		/// Out-of-range values are ignored rather than clamped, so Up at the maximum leaves the
		/// value unchanged; e.g. with a maximum of 10, Set(11) does nothing.
		/// </summary>
		public override void Set(int value) 
		{ 
			if (value>=_DefaultMin && value<=_DefaultMax)
			{ 
				base.Set (value); 
			}
		}

		public override string GetCommand()
		{ 
			// this won't know the sonar head that it belongs to
			return "";
		}
	}
	//==========  TimeVar Default Main Transducer In Water Processor  =======
	[Serializable()]
	public class TVG_ISP : SonarControlBase<float>
	{
		public TVG_ISP() : base()
		{
			_DefaultMax			= ISP_DisplaySettings.ISP_ControlDefaultMax_TVG;
			_DefaultMin			= ISP_DisplaySettings.ISP_ControlDefaultMin_TVG;
			_DefaultStepDelta	= ISP_DisplaySettings.ISP_ControlDefaultStep_TVG;
			_Units				= "";			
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
		/// Clamps to the ISP display-setting limits, so the initial 6 set by the constructor ends
		/// inside them.
		/// </summary>
		public override void Set(float value) 
		{ 
			if (value<_DefaultMin)
			{ 
				value = _DefaultMin;
			} 
			if (value>_DefaultMax) 
			{ 
				value = _DefaultMax;
			}
			base.Set (value); 
		}

		public override string GetCommand()
		{ 
			// this won't know the sonar head that it belongs to
			return "";
		}
	}
}
