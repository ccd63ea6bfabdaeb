/*
 * Models adjustable sonar settings as controls that hold a value, step it up or down, keep it in
 * range and announce each change through OnChange. SonarControlBase<type> keeps the value, an
 * optional table of allowed values with a position, default limits and step, and optional caller
 * delegates that override units, limits and step. Its Set stores the value, lets a subclass resync
 * the table position, then raises OnChange. Subclasses either drop or clamp out-of-range input.
 * SaturationCalc turns simpleBathy range and intensity data into saturation percentages and gain
 * offsets, and ObjectCopier clones objects through a binary serialization round trip.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
//------------------------------------------------------------
namespace TelvoLor.Objects
{
	#region SonarControlBase<type>
	/// <summary>
	/// Subclasses supply stepping and command text, and their Set overrides apply the range rule
	/// before calling base.Set, which stores and notifies.
	/// </summary>
	[Serializable]
	public abstract class SonarControlBase<type>
	{
		#region Delegates
		//OnChangeDelegate - Any changes to any value cause this event to fire
		//A subscriber may use this event is subscribed to this event and any value is changed then the subscriber is notified
		//Should be used primarily for UI notifications.  Avoid heavy operations in subscribers because events are fired for
		//every value change.  OnChange is not used if a control range is changed.
		public delegate void OnChangeDelegate(object sender, SonarControlEventArgs<type> e);
		//Delegate types to be used when a client component adds delegate functions
		public delegate type ControlValueMax();
		public delegate type ControlValueMin();
		public delegate type ControlValueStepDelta(SonarControlBase<type> caller);
		public delegate string ControlValueUnits();
		#endregion

		#region Events
		private OnChangeDelegate _onChange;
		/// <summary>
		/// Add and remove are Synchronized, so subscription changes lock on this instance. Raising
		/// the event reads _onChange without that lock.
		/// </summary>
		public event OnChangeDelegate OnChange
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add { _onChange += value; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove { _onChange -= value; }
		}
		#endregion

		#region Data
		/// <summary>
		/// Filled only by table-driven controls such as Power and null otherwise. ArrayPosition
		/// reads its Length, so it may only be read on controls that fill the table.
		/// </summary>
		protected type[] _ValueArray;	//Optional: Array used to hold certain control values
		protected int _ArrayPosition;	//Current position within the array
		protected type _Value;			//Current value of the control
		protected string _Units;			//Units to append to the DisplayText - Example: "in" or "m" or "dB" etc
		protected type _DefaultMax;		//Default Max Value.  Will be used unless a MaxDelegate is supplied
		protected type _DefaultMin;		//Default Min Value.  Will be used unless a MinDelegate is supplied
		protected type _DefaultStepDelta;	//Default Delta Value, indicates how much the value should increase or decrease per step.  Will be used unless a StepDeltaDelegate is supplied

		//Delegate types that supply caller implementation of these functions
		protected ControlValueUnits _delegateControlValueUnits = null;
		protected ControlValueMax _delegateControlValueMax = null;
		protected ControlValueMin _delegateControlValueMin = null;
		protected ControlValueStepDelta _delegateControlValueStepDelta = null;
		#endregion

		#region Class Functions
		public abstract void Up();

		public abstract void Down();

		public abstract string GetCommand();

		public type Value
		{
			get { return _Value; }
		}

		public type DefaultMin
		{
			get { return _DefaultMin; }
		}

		public type DefaultMax
		{
			get { return _DefaultMax; }
		}

		public int ArrayPosition
		{
			// Clamps the stored position into the table and writes it back. With 12 entries, a
			// stored 15 becomes 11 and -1 becomes 0.
			get
			{
				if(_ArrayPosition >= _ValueArray.Length)
				{
					_ArrayPosition = _ValueArray.Length - 1;
				}
				if(_ArrayPosition < 0)
				{
					_ArrayPosition = 0;
				}
				return _ArrayPosition;
			}
		}

		//Gets the current value of the control
		public type NewValue
		{
			get { return _Value; }
		}

		//Retrieves callback functions that are used to get the new data values when needed.
		protected ControlValueUnits GetUnitsDelegate()
		{
			return _delegateControlValueUnits;
		}

		protected ControlValueMax GetMaxDelegate()
		{
			return _delegateControlValueMax;
		}

		protected ControlValueMin GetMinDelegate()
		{
			return _delegateControlValueMin;
		}

		protected ControlValueStepDelta GetStepDeltaDelegate()
		{
			return _delegateControlValueStepDelta;
		}

		//Sets the callback functions that are used to get the new data values when needed.
		public void SetUnitsDelegate(ControlValueUnits unitsDelegate)
		{
			// Once a delegate is stored, subclasses call it on every use in preference to the
			// matching _Default field or _Units, so limits and step follow the caller's current
			// state.
			this._delegateControlValueUnits = new ControlValueUnits(unitsDelegate);
		}

		public void SetMaxDelegate(ControlValueMax maxDelegate)
		{
			this._delegateControlValueMax = new ControlValueMax(maxDelegate);
		}

		public void SetMinDelegate(ControlValueMin minDelegate)
		{
			this._delegateControlValueMin = new ControlValueMin(minDelegate);
		}

		public void SetStepDeltaDelegate(ControlValueStepDelta stepDeltaDelegate)
		{
			this._delegateControlValueStepDelta = new ControlValueStepDelta(stepDeltaDelegate);
		}


		//Gets the display text for this value including the value and the units, example: 45.6 in or 10.2 m
		public virtual string DisplayText
		{
			get
			{
				// A units delegate, when set, replaces _Units. For example, Power at 209 shows
				// "209 dB", and empty units still leave a trailing space.
				if(this._delegateControlValueUnits != null)
				{
					return this._Value.ToString() + " " + this._delegateControlValueUnits();	
				}
				else
				{
					return this._Value.ToString() + " " + this._Units;	
				}
			}
		}

		//Direct way to set the value
		public virtual void Set(type value)
		{
			// The position is resynced before notifying, so OnChange subscribers see a table
			// position that matches the new value. The three setters differ only in what they pass
			// to SonarControlEventArgs: true here, false in SetNoCommand, and an added
			// suppressNotifications flag in the two-argument overload.
			_Value = value;
			SetClosestArrayIdx(_Value);
			if(_onChange != null)
			{
				_onChange(this, new SonarControlEventArgs<type>(this.Value, this.DisplayText, true));
			}
		}

		//suppressNotifications - This is passed to the OnChange event to disable / enable notifications
		public virtual void Set(type value, bool suppressNotifications)
		{
                _Value = value;
                SetClosestArrayIdx(_Value);
                if (_onChange != null)
                {
                    _onChange(this, new SonarControlEventArgs<type>(this.Value, this.DisplayText, true, suppressNotifications));
                }
		}

        //Direct way to set the value
        public virtual void SetNoCommand(type value)
        {
            _Value = value;
            SetClosestArrayIdx(_Value);
            if (_onChange != null)
            {
                _onChange(this, new SonarControlEventArgs<type>(this.Value, this.DisplayText, false));
            }
        }

		public virtual void SetArray(int ArrayPosition)
		{
			// The position is stored before the null check. On a control without a table, only the
			// position changes and no event fires. An index outside the table throws here unless
			// an override filters it first, as Power's does.
			_ArrayPosition = ArrayPosition;
			if(_ValueArray != null)
			{
				_Value = _ValueArray[_ArrayPosition];
				if(_onChange != null)
				{
					_onChange(this, new SonarControlEventArgs<type>(_ValueArray[_ArrayPosition], this.DisplayText, true));
				}
			}
		}

		protected virtual void SetClosestArrayIdx(type value)
		{
			//set desired array position, this will allow the next Up() or Down() call to select
			//the right value next time, after changing ranges
		}
		#endregion

		#region Settings Only
		/// <summary>
		/// These accessors bypass Set, so there is no range check, no position resync and no
		/// OnChange. Value and position are restored independently.
		/// </summary>
		public type SettingsOnly_Value
		{
			get { return _Value; }
			set { _Value = value; }
		}
		public int SettingsOnly_Position
		{
			get { return _ArrayPosition; }
			set { _ArrayPosition = value; }
		}
		#endregion
	}
	#endregion

	#region ContrastISP
	[Serializable]
	public class ContrastISP : SonarControlBase<float>
	{
	#region Class Functions
		/// <summary>
		/// Limits and step are fixed from Globals. Set drops out-of-range values, so the initial 6
		/// only sticks if it lies inside the limits; otherwise Value stays 0.
		/// </summary>
		public ContrastISP()
		{
			_DefaultMax = Globals.SonarControlDefaultMax_Contrast;
			_DefaultMin = Globals.SonarControlDefaultMin_Contrast;
			_DefaultStepDelta = Globals.SonarControlDefaultStep_Contrast;
			_Units = "";

			this.Set(6);
		}

		public override void Up()
		{
			// A step that would pass a limit is dropped by Set, so Value stays put instead of
			// moving to the limit.
			Set(Value + this._DefaultStepDelta);
		}

		public override void Down()
		{
			Set(Value - this._DefaultStepDelta);
		}

		public override void Set(float value)
		{
			if (value >= this._DefaultMin && value <= this._DefaultMax)
			{
				base.Set(value);
			}
		}

		public override string GetCommand()
		{
			return "";
		}
		#endregion
	}
	#endregion

	#region Zoom
	[Serializable]
	public class Zoom : SonarControlBase<int>
	{
		#region Class Functions
		public Zoom()
		{
			_Units = "x";
			this.Set(2);
		}

        public override void Up()
        {
            Set(Value + 1);
        }

        public override void Down()
        {
            Set(Value - 1);
        }

        public override void Set(int value)
        {
            // Whole values from 2 to 8 are accepted and anything else is dropped, so Up at 8 and
            // Down at 2 do nothing.
            if (value >= 2 && value <= 8)
            {
                base.Set(value);
            }
        }

        public override string GetCommand()
        {
            throw new NotSupportedException("Zoom has no sonar command.");
        }
		#endregion
	}
	#endregion

	#region PulseWidthISP
	[Serializable]
	public class PulseWidthISP : SonarControlBase<float>
	{
		public PulseWidthISP()
		{
			// No defaults are assigned, so min, max and step are all 0. Until delegates are set,
			// every Set clamps to 0 and Up and Down step by 0.
			_Units = "µs";
			this.Set(this._DefaultMin);
		}

		public override void Up()
		{
			float delta = 0;
			// The step delegate receives this control, so the caller can size the step from the
			// current value.
			if(this.GetStepDeltaDelegate() != null)
			{
				delta = GetStepDeltaDelegate()(this);
			}
			else
			{
				delta = this._DefaultStepDelta;
			}

			Set(Value + delta);
		}
		
		public override void Down()
		{
			float delta = 0;
			if(this.GetStepDeltaDelegate() != null)
			{
				delta = GetStepDeltaDelegate()(this);
			}
			else
			{
				delta = this._DefaultStepDelta;
			}
			
			Set(Value - delta);
		}

		public override void Set(float value)
		{
			float min = 0;
			float max = 0;
			// Limits are fetched on every call. Input is clamped rather than dropped: with limits
			// 1 to 10, Set(12) stores 10 and Set(-3) stores 1. Max is applied last, so it wins if
			// min exceeds max.
			if(this.GetMaxDelegate() != null)
			{
				max = GetMaxDelegate()();
			}
			else
			{
				max = this._DefaultMax;
			}
			
			if(this.GetMinDelegate() != null)
			{
				min = GetMinDelegate()();
			}
			else
			{
				min = this._DefaultMin;
			}

			if (value < min)
			{
				value = min;
			}

			if (value > max)
			{
				value = max;
			}
			
			base.Set(value);
		}

		public override string GetCommand()
		{
			// Produces, for example, "*PWID,10". float.ToString follows the current culture's
			// decimal separator.
			return "*PWID"    //Command STart
					   + ","			   //Seperator
					   + NewValue.ToString(); //NewValue already converted
		}
	}
	#endregion

    #region SaturationCalc
	public static class SaturationCalc
	{
        /// <summary>
        /// These are shared, mutable tuning values read by every calculation below, and
        /// ParseFromCmdLineParameter can replace all five.
        /// </summary>
        public static double MaxGainDb = 90;
        public static double MinGainDb = 4;
        public static double Param1 = 0.44;
        public static double Param2 = 40.5;
        public static double Param3 = 96;

        
        public static bool ParseFromCmdLineParameter(string param)
        {
            bool parseFailed = true;
            // Expects a case-insensitive /saturation prefix and five numbers separated by "=" or
            // ",". For "/saturation=90,4,0.44,40.5,96" the split gives six parts; part 0 is the
            // switch, so parsing starts at 1. The first two numbers may come in either order,
            // since max and min are taken from them. A wrong part count or a bad number changes
            // nothing and returns false.
            if (param.StartsWith("/saturation", true, System.Globalization.CultureInfo.CurrentCulture))
            {
                string[] delim = {"=", ","};
                string[] args = param.Split(delim, StringSplitOptions.None);
                if (args.Length == 6)
                {
                    double[] value = new double[args.Length];
                    parseFailed = false;
                    for(int i=1; i<args.Length; i++)
                    {
                        if(!double.TryParse(args[i], out value[i]))
                        {
                            parseFailed = true;
                            break;
                        }
                    }
                    if (! parseFailed)
                    {
                        MaxGainDb = Math.Max(value[1], value[2]);
                        MinGainDb = Math.Min(value[1], value[2]);
                        Param1 = value[3];
                        Param2 = value[4];
                        Param3 = value[5];
                        return true;
                    }
                }
            }
            return false;
        }

        public static int CalculateMeanSaturation(simpleBathy simpleBathyPkt, out double MeanSaturation, out double MeanIntensitydB)
        {
            int points = simpleBathyPkt.points;
            double saturation = 0;
            double saturationCurr;
            double mean_intensity = 0;
            int pointsUsed = 0;
            // Beams whose saturation is NaN, because of zero intensity or a zero threshold, are
            // left out of both sums.
            for (int bi = 0; bi < points; bi++)
            {
                saturationCurr = CalculateSaturationForBeam(simpleBathyPkt, bi);
                if (! double.IsNaN(saturationCurr))
                {
                    saturation += saturationCurr; 
                    mean_intensity += simpleBathyPkt.detect_intensity[bi];
                    pointsUsed++;
                }
            }
            if (pointsUsed == 0)
                {
                    MeanSaturation = 0;
                    MeanIntensitydB = 0;
                    }
            else
                {
                    // Intensity is averaged in linear units before conversion to dB. For example,
                    // 10 and 1000 average 505, which is about 54.1 dB, not the 40 dB mean of their
                    // dB values. With no usable beams, both outputs are 0.
                    MeanSaturation = saturation / pointsUsed;
                    MeanIntensitydB = 20 * Math.Log10(mean_intensity / pointsUsed); ;
                }
            return pointsUsed;
        }

        public static double CalculateSaturationForBeam(simpleBathy simpleBathyPkt, int nBeamIndex)
        {
            const double thousand = 1000;
            double r = simpleBathyPkt.detect_range[nBeamIndex];
            double intensity = simpleBathyPkt.detect_intensity[nBeamIndex];

            // A gain figure is derived from the packet's gain, spreading and absorption at this
            // range, then clamped to MinGainDb..MaxGainDb. A range of 0 makes Log10 negative
            // infinity, so gd clamps to MinGainDb.
            double gd = 2 * simpleBathyPkt.gain
                       + simpleBathyPkt.spreading*Math.Log10(r)
                       + 2 * simpleBathyPkt.absorption * r / thousand;

            if (gd < MinGainDb) gd = MinGainDb;
            if (gd > MaxGainDb) gd = MaxGainDb;

            if (intensity == 0) return double.NaN;
            double shb = 20 * Math.Log10(intensity);

            // Saturation is intensity in dB as a percent of a threshold that rises with gd and is
            // capped at Param3. With the defaults, gain 20, spreading 20, range 100 and absorption
            // 0 give gd = 80 and a threshold of min(75.7, 96) = 75.7. Intensity 1000 (60 dB) then
            // gives about 79.3.
            double a1 = Param1 * gd + Param2;
            double thresh = Math.Min(a1, Param3);

            if (thresh != 0)
                return 100.0 * shb / thresh;
            else
                return double.NaN;
        }

        public static int CalcGainOffset(double TargetSaturation, double CurrentSaturation, double MeanIntensity)
        {
            if (MeanIntensity == 0) return 0;
            double currentIntensitydB = 20 * Math.Log10(MeanIntensity);

            // ThreshLevel100 is the dB level that would read 100%. For example, 60 dB at 80% gives
            // 75; a 60% target then wants 45 dB, so the suggestion is -15, halved to -7.5 and
            // rounded to even, giving -8.
            double ThreshLevel100 = 100.0 * currentIntensitydB / CurrentSaturation;
            double DesiredIntensitydB = ThreshLevel100 * TargetSaturation / 100.0;
            double gainSuggestion = DesiredIntensitydB - currentIntensitydB;

            return (int)Math.Round(0.5 * gainSuggestion);  // this 0.5 is empirical
        }

        public static int CalcGainOffset(double TargetSaturation, double Range, double Intensity, double Gain, double Spreading, double Absorption)
        {
            const double thousand = 1000;
            // Uses the same gd and threshold as CalculateSaturationForBeam, but takes target dB
            // minus current dB directly. With threshold 75.7, 60 dB and a 60% target: 45.42 - 60 =
            // -14.58, which is halved and rounded to -7.
            double gd = 2 * Gain + Spreading * Math.Log10(Range) + 2 * Absorption*Range/thousand;

            if (gd < MinGainDb) gd = MinGainDb;
            if (gd > MaxGainDb) gd = MaxGainDb;

            if (Intensity == 0) return 0;
            double shb = 20 * Math.Log10(Intensity);

            double a1 = Param1 * gd + Param2;
            double thresh = Math.Min(a1, Param3);
            double gainSuggestion = thresh * TargetSaturation / 100.0 - shb;

            return (int)Math.Round(0.5*gainSuggestion);  // this 0.5 is empirical
        }
	}
    #endregion

    #region ObjectCopier
    public static class ObjectCopier
    {
        /// <summary>Perform a deep Copy of the object.</summary>
        /// <typeparam name="T">The type of object being copied.</typeparam>
        /// <param name="source">The object instance to copy.</param>
        /// <returns>The copied object.</returns>
        public static T Clone<T>(T source)
        {
            // The check uses the static type T, not the runtime type of source.
            if (!typeof(T).IsSerializable)
            {
                throw new ArgumentException("The type must be serializable.", "source");
            }

            // Don't serialize a null object, simply return the default for that object
            if (Object.ReferenceEquals(source, null))
            {
                return default(T);
            }

            // Everything reachable through serialized fields is copied, including targets of
            // delegate fields such as OnChange subscribers, and each must be serializable or
            // Serialize throws. The stream is rewound because Serialize leaves its position at the
            // end.
            IFormatter formatter = new BinaryFormatter();
            Stream stream = new MemoryStream();
			using (stream)
			{
				formatter.Serialize(stream, source);
				stream.Seek(0, SeekOrigin.Begin);
				return (T)formatter.Deserialize(stream);
			}
        }
    }
    #endregion

    #region Spreading
	[Serializable]
	public class Spreading : SonarControlBase<int>
	{
	#region Class Functions
		/// <summary>
		/// Like ContrastISP, this control drops values outside its fixed Globals limits, so the
		/// initial 0 applies only if it lies within them.
		/// </summary>
		public Spreading()
		{
			_DefaultMax = Globals.SonarControlDefaultMax_Spreading;
			_DefaultMin = Globals.SonarControlDefaultMin_Spreading;
			_DefaultStepDelta = Globals.SonarControlDefaultStep_Spreading;
			_Units = "";

			this.Set(0);
		}

		public override void Up()
		{
			Set(Value + this._DefaultStepDelta);
		}

		public override void Down()
		{
			Set(Value - this._DefaultStepDelta);
		}

		public override void Set(int value)
		{
			if (value >= this._DefaultMin && value <= this._DefaultMax)
			{
				base.Set(value);
			}
		}

		public override string GetCommand()
		{
			return "";
		}
#endregion
	}
    #endregion

    #region Power
    [Serializable]
	public class Power : SonarControlBase<float>
	{
        /// <summary>
        /// Parallel to _ValueArray: each position holds the figure DisplayTextInt shows for
        /// head2020.
        /// </summary>
        private float[] _DisplayValueArray_2020 = null;
#region Class Functions
		public Power()
		{
			_Units = "dB";

            //Setup predefined array of possible values
            float[] valuesArr = {  0,191,194,197,200,203,206,209,212,215,218,221};
            // Up and Down move one table position, and the control starts at position 7, which
            // holds 209.
            this._ValueArray = valuesArr;
            SetArray(7);				//Array start value location

            //Setup display values which are different for 2020
            float[] displayArr_2020 = {  0,177,180,183,186,189,192,195,198,201,204,207};
            _DisplayValueArray_2020 = displayArr_2020;
		}

		public override void Up()
		{
			//Increment the positon in the array, then SetArray()
			SetArray(this.ArrayPosition + 1);
		}

		public override void Down()
		{
            //Decrement the positon in the array, then SetArray()
			SetArray(this.ArrayPosition - 1);
		}

        public void DownWithBrake(bool bBrakeBeforeZero)
        {
            // With the brake on, Down runs only if the next lower entry is positive, so stepping
            // stops at position 1 (191) and never reaches 0.
            if (bBrakeBeforeZero)
            {
                // stop on last position before turning to zero power
                if ((ArrayPosition - 1 >= 0) && (ArrayPosition - 1 < this._ValueArray.Length) && (this._ValueArray[ArrayPosition - 1] > 0))
                {
                    Down();
                }
            }
            else
            {
                // allow to reach 0 power
                Down();
            }
        }

		public override void SetArray(int ArrayPosition)
		{
			//Make sure the array position is within boundaries of the valuesArr[]
			if(ArrayPosition >= 0 && ArrayPosition < this._ValueArray.Length)
            {
				//Forward the call to the base class to do it's thing
                base.SetArray(ArrayPosition);
            }
			else
			{
				//Do nothing, keep the oold array position.
			}
		}

		protected override void SetClosestArrayIdx(float value)
		{
			//find next lesser or equal in array
			if (this._ValueArray != null)
			{
				// Power keeps base Set, so any value is stored without a range check. This search
				// then picks the highest entry not above the value rounded half away from zero,
				// with index 0 as the fallback. Set(205) gives position 5 (203) while Value stays
				// 205, Set(205.6) rounds to 206 and gives position 6, and Set(100) gives position
				// 0.
				for (int i = Math.Max(0, this._ValueArray.Length - 1); i > 0; i--)
				{
                    float pad = this._ValueArray[i] < 0 ? -0.5f : 0.5f;
                    if (this._ValueArray[i] <= (int)(value + pad))
					{
						this._ArrayPosition = i;
						return;
					}
				}
				this._ArrayPosition = 0;
			}
		}

        public string DisplayTextInt(string strSonarModel)
        {
            // For head2020 the number comes from the display table at the current position; for
            // other models it comes from Value. Either way it is rounded half away from zero, so
            // position 7 shows "195 dB" on head2020 and "209 dB" on other models.
            float num = this._Value;
            enumSonarModel model = Sonar.GetModelEnumFromString(strSonarModel);
            switch (model)
            {
                case enumSonarModel.head2020:
                    if (this.ArrayPosition >= 0 && this.ArrayPosition < _DisplayValueArray_2020.Length)
                        num = _DisplayValueArray_2020[this.ArrayPosition];
                    break;
            }
            float val = (num < 0 ? -0.5f : 0.5f);
            return ((int)(num + val)).ToString() + " " + this._Units;
        }

		public override string GetCommand()
		{
			return "*POWR"  //Command Start
				+ ","						//Seperator
                + NewValue.ToString();	//New Value
		}
        #endregion
	}
    #endregion

    #region Intensity
	[Serializable]
	public class Intensity : SonarControlBase<int>
	{
		#region Class Functions
		public Intensity()
		{
			_Units = "";
			this.Set(1);
		}

        public override void Up()
        {
            Set(Value + 1);
        }

        public override void Down()
        {
            Set(Value - 1);
        }

        public override void Set(int value)
        {
            // Values from 1 to 10 are accepted, and others are dropped with the value unchanged.
            if (value >= 1 && value <= 10)
            {
                base.Set(value);
            }
        }

        public override string GetCommand()
        {
            throw new NotSupportedException("Intensity has no sonar command.");
        }
		#endregion
	}
    #endregion

    #region GateMax
	[Serializable]
    public class GateMax : SonarControlBase<double>
	{
		#region Class Functions
		public GateMax()
		{
			// No delegates exist yet, so the limits come from Globals, and Set then clamps the
			// initial 38 into them.
			SetMinMaxDefaults();
			_DefaultStepDelta = Globals.SonarControlDefaultStep_GateMax;
			_Units = "m";
			this.Set(38);
		}

		public double GetIncrement()
		{
			if(this.GetStepDeltaDelegate() != null)
			{
				return GetStepDeltaDelegate()(this);
			}
			else
			{
				return this._DefaultStepDelta;
			}
		}

		public override void Up()
		{
			double delta = 0;
			if(this.GetStepDeltaDelegate() != null)
			{
				delta = GetStepDeltaDelegate()(this);
			}
			else
			{
				delta = this._DefaultStepDelta;
			}
			
			Set(Value + delta);
		}
		
		public override void Down()
		{
			double delta = 0;
			if(this.GetStepDeltaDelegate() != null)
			{
				delta = GetStepDeltaDelegate()(this);
			}
			else
			{
				delta = this._DefaultStepDelta;
			}
			
			Set(Value - delta);			
		}

		public override void Set(double value)
		{
			double min = 0;
			double max = 0;
			// Clamps like PulseWidthISP. Without delegates it uses _DefaultMin and _DefaultMax,
			// which SetMinMax and SetMinMaxDefaults can change at run time.
			if(this.GetMaxDelegate() != null)
			{
				max = GetMaxDelegate()();
			}
			else
			{
				max = this._DefaultMax;
			}
			
			if(this.GetMinDelegate() != null)
			{
				min = GetMinDelegate()();
			}
			else
			{
				min = this._DefaultMin;
			}

			if (value < min)
			{
				value = min;
			}

			if (value > max)
			{
				value = max;
			}
			
			base.Set(value);
		}

		public void SetMinMax(double value)
		{
			// Sets the floor one step above value and pushes the current value up to it if it
			// falls below. For example, with step 0.5 and value 10 the floor becomes 10.5, so a
			// current 8 becomes 10.5. Max is untouched, and while a min delegate is set, Set
			// clamps to the delegate instead of this floor.
			double delta = 0;
			if(this.GetStepDeltaDelegate() != null)
			{
				delta = GetStepDeltaDelegate()(this);
			}
			else
			{
				delta = this._DefaultStepDelta;
			}

			_DefaultMin = value + delta;
			
			if (this.Value < this._DefaultMin)
			{
				this.Set(this._DefaultMin);	
			}
		}

		public void SetMinMaxDefaults()
		{
			// Takes the limits once, from the delegates or else from Globals. Call it again after
			// changing the delegates; it also overwrites any floor set by SetMinMax.
			if(this.GetMaxDelegate() != null)
			{
				_DefaultMax = GetMaxDelegate()();
			}
			else
			{
				_DefaultMax = Globals.SonarControlDefaultMax_GateMax;
			}
			
			if(this.GetMinDelegate() != null)
			{
				_DefaultMin = GetMinDelegate()();
			}
			else
			{
				_DefaultMin = Globals.SonarControlDefaultMin_GateMax;
			}
		}

        public override string GetCommand()
        {
            return "*DMAX"  //CMD-Start
                       + ","                //Seperator
                       + NewValue.ToString();    //New Value already converted
        }
		#endregion
	}
    #endregion

}
