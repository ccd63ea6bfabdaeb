/*
 * Sets sonar power, pulse length and gain from a range table, then steps gain up or down by one
 * per received packet to pull measured saturation toward a target. SubscribeOnSonarParent hooks
 * the range-change and receive events, and it must run before Enable(true), which reads the
 * parent's range. Range changes go through ChangeRange, which applies a table entry only when its
 * start range differs from the last applied one, and records that start in _LastStartRangeMeters.
 * Sonar_OnReceive uses that start to find the base gain, adds _CurrentGainOffset and clamps the
 * result to the gain limits.
 */
using System;
using TelvoLor.Communications;
using System.Runtime;

namespace TelvoLor.Objects
{
    /// <summary>
    /// Event arguments that carry the result of the given entry's Copy(), exposed through values.
    /// </summary>
    public class RoboSettingsArgs : EventArgs
    {
        private RoboEntry _Entry = new RoboEntry();

        public RoboSettingsArgs(RoboEntry apg)
        {
            _Entry = apg.Copy();
        }
        public RoboEntry values { get { return _Entry; } }
    }

    public class RoboSettings
    {
        // Class members
        private Sonar _ParentSonar;
        private bool _Enabled;
        private double _LastStartRangeMeters;
        private double _CurrentMeanSaturation;
        private int _CurrentGainOffset;
        /// <summary>
        /// A single parser reused for every received packet; its record keeps state from one packet
        /// to the next.
        /// </summary>
        private BinaryBathyPacket _BinaryBathyPacket;
        private RoboSettingsTable _Table = new RoboSettingsTable();
        private enumDisplayUnits _DisplayUnits = enumDisplayUnits.None;
        /// <summary>
        /// Clamp limits for the gain that Sonar_OnReceive sends; SetGainLimits replaces them.
        /// </summary>
        private int _GainMinValue = 1;
        private int _GainMaxValue = 45;
        private int _TargetSaturationPercentage = RoboDefaults.TARGET_SATURATION_PERCENTAGE;
        private int _TargetSaturationGate = RoboDefaults.TARGET_SATURATION_GATE;
        private int _MaxGainOffset = RoboDefaults.MAX_GAIN_OFFSET;

        /// <summary>
        /// Guards only the values behind the public properties; _Enabled, _LastStartRangeMeters and
        /// the gain limits are accessed without it.
        /// </summary>
        private readonly object _Lock;

        public RoboSettings()
        {
            _ParentSonar = null;
            _BinaryBathyPacket = new BinaryBathyPacket();
            _CurrentGainOffset = 0;
            _Lock = new object();
        }

        public RoboSettingsTable Table  // Lock free, since table object never changes (just contents)
        {
            get
            {
                return _Table;
            }
        }

        public int CurrentGainOffset
        {
            get
            {
                Int32 CurrentOffset = 0;
                lock (this._Lock)
                {
                    CurrentOffset = _CurrentGainOffset;
                }
                return CurrentOffset;
            }
            set
            {
                lock (this._Lock)
                {
                    _CurrentGainOffset = value;
                }
            }
        }

        public double CurrentSaturation
        {
            get
            {
                double Saturation = 0;
                lock (this._Lock)
                {
                    Saturation = _CurrentMeanSaturation;
                }
                return Saturation;
            }
            set
            {
                lock (this._Lock)
                {
                    _CurrentMeanSaturation = value;
                }
            }
        }

        public int TargetSaturationPercentage
        {
            get
            {
                Int32 TargetPct = 0;
                lock (this._Lock)
                {
                    TargetPct = _TargetSaturationPercentage;
                }
                return TargetPct;
            }
            set
            {
                lock (this._Lock)
                {
                    _TargetSaturationPercentage = value;
                    _CurrentGainOffset = 0; // Need to rest the gain reverting, otherwise we may
                    // revert to the pre-tweaked gain value, we need to go to current tweaked value.
                }
            }
        }

        public int TargetSaturationGate
        {
            get
            {
                Int32 TargetPct = 0;
                lock (this._Lock)
                {
                    TargetPct = _TargetSaturationGate;
                }
                return TargetPct;
            }
            set
            {
                lock (this._Lock)
                {
                    _TargetSaturationGate = value;
                    _CurrentGainOffset = 0; // Need to rest the gain reverting, otherwise we may
                    // revert to the pre-tweaked gain value, we need to go to current tweaked value.
                }
            }
        }

        public int MaxGainOffset
        {
            get
            {
                Int32 MaxGainOffset = 0;
                lock (this._Lock)
                {
                    MaxGainOffset = _MaxGainOffset;
                }
                return MaxGainOffset;
            }
            set
            {
                lock (this._Lock)
                {
                    _MaxGainOffset = value;
                    _CurrentGainOffset = 0; // Need to rest the gain reverting, otherwise we may
                    // revert to the pre-tweaked gain value, we need to go to current tweaked value.
                }
            }
        }
        /// <summary>
        /// Removing each handler before adding it keeps a repeated call on the same sonar from
        /// subscribing twice.
        /// </summary>
        public void SubscribeOnSonarParent(Sonar sonar)
        {
            _ParentSonar = sonar;
            sonar.OnReceive -= Sonar_OnReceive;
            sonar.OnReceive += Sonar_OnReceive;
            sonar.Range.OnChange -= Range_OnChange;
            sonar.Range.OnChange += Range_OnChange;
        }

        public void SetGainLimits(int Minimum, int Maximum)
        {
            _GainMinValue = Minimum;
            _GainMaxValue = Maximum;
        }

        public void SetDisplayUnits(enumDisplayUnits units)
        {
            _DisplayUnits = units;
        }

        /// <summary>
        /// Resetting _LastStartRangeMeters to NaN makes incoming packets be ignored until an entry
        /// is applied. When enabling, the parent's current range text is parsed as a number and
        /// applied with force; double.Parse throws if that text is not numeric.
        /// </summary>
        public void Enable(bool bEnable)
        {
            _Enabled = bEnable;
            _LastStartRangeMeters = double.NaN;
            if (bEnable)
            {
                string RangeValues = _ParentSonar.Range.DisplayTextInt(false);
                double dRange = double.Parse(RangeValues);
                ChangeRange(dRange, true);
            }
        }

        public bool IsEnabled()
        {
            return _Enabled;
        }

        void Range_OnChange(object sender, SonarControlEventArgs<float> e)
        {
            if (!_Enabled)
                return;

            ChangeRange(e.Value, e.SendCommand);
        }

        /// <summary>
        /// Only Meters and SurveyFeet are handled; any other display unit, including the default
        /// None, returns without applying anything.
        /// </summary>
        void ChangeRange(double dNewRange, bool bForced)
        {
            if (!_Enabled)
                return;

            double RangeMeters;

            switch (_DisplayUnits)
            {
                case enumDisplayUnits.Meters:
                    RangeMeters = dNewRange;
                    break;
                case enumDisplayUnits.SurveyFeet:
                    RangeMeters = dNewRange * Globals.fFeet2Meters;
                    break;
                default:
                    return;
            }

            RoboEntry apg = _Table.FindEntry(RangeMeters);
            if (apg == null)
                return;

            // Moving within one table band keeps the current gain tweak; entering an entry with
            // another RangeStart, or a forced call, applies the entry. NaN never compares equal,
            // so the first call after Enable always applies.
            bool ChangeState = bForced || (_LastStartRangeMeters != apg.RangeStart);
            if (ChangeState)
            {
                RoboSettingsArgs args = new RoboSettingsArgs(apg);
                // A newly applied entry restarts the offset from that entry's own gain.
                CurrentGainOffset = 0;
                _LastStartRangeMeters = apg.RangeStart;
                _ParentSonar.Power.Set((float) apg.Power);
                _ParentSonar.PulseLength.Set(apg.PulseLength);
                _ParentSonar.Gain.Set((float) apg.Gain);
            }
        }

        void Sonar_OnReceive(object sender, PacketEventArgs e)
        {
            if (!_Enabled)
                return;
            // Packets that fail to parse or miss a required section are ignored.
            if (!_BinaryBathyPacket.Initialize(e.Bytes, 0, e.Bytes.Length))
                return;
            // NaN means no table entry has been applied since enabling, so there is no base gain
            // to adjust from.
            if (double.IsNaN(_LastStartRangeMeters)) // No range increment has been performed yet
                return;

            simpleBathy pktBinaryBathy = _BinaryBathyPacket.pktBinaryBathy;

            double CalculatedPercentage = 0;
            double MeanIntensity = 0;

            SaturationCalc.CalculateMeanSaturation(pktBinaryBathy, out CalculatedPercentage, out MeanIntensity);
            CurrentSaturation = CalculatedPercentage;

            SaturationCalc.CalcGainOffset((double)TargetSaturationPercentage,
                                                    CalculatedPercentage,
                                                     MeanIntensity);

            // Gain moves only when the packet carried intensity data and IsGainChangeRequired
            // allows it.
            bool bShouldComputeNewGain = IsGainChangeRequired(CalculatedPercentage, CurrentGainOffset)
                    && pktBinaryBathy.intensity_enable;
            if (bShouldComputeNewGain)
            {
                // Looks up the last applied band, not the range in the packet, to get the base
                // gain.
                RoboEntry apg = _Table.FindEntry(_LastStartRangeMeters);
                if (apg == null)
                    return;

                // Set the new gain value
                CurrentGainOffset = CurrentGainOffset + (CalculatedPercentage > TargetSaturationPercentage ? -1 : 1);
                // Example: table gain 20, offset 2 and saturation above target give offset 1 and
                // gain 21, which is then clamped to the limits (1 to 45 by default).
                int NewGain = apg.Gain + CurrentGainOffset;
                if (NewGain < _GainMinValue)
                    NewGain = _GainMinValue;
                else if (NewGain > _GainMaxValue)
                    NewGain = _GainMaxValue;
                _ParentSonar.Gain.Set((float) NewGain);
            }
        }

        /// <summary>
        /// A change is needed when saturation misses the target by at least the gate, unless the
        /// offset already sits at the limit in the direction it would move. Example: target 50,
        /// gate 5, limit 3 and saturation 40 give false with offset 3 and true with offset 2.
        /// </summary>
        public bool IsGainChangeRequired(double saturation, Int32 CurrentOffset)
        {
            bool bGain = Math.Abs(saturation - TargetSaturationPercentage) >= TargetSaturationGate;

            bool SaturationTooLow = saturation < TargetSaturationPercentage;

            bool bOffset = SaturationTooLow ?
                    CurrentOffset == MaxGainOffset :    // Case 1)  gain is changed only if we havent yet revert the gain to fixed value
                    CurrentOffset == -MaxGainOffset;    // Case 2)  gain is changed only if we havent yet revert the gain to fixed value
            return (bGain && (false == bOffset));
        }

    }
}
