/*
 * One row of a range-keyed settings table: a half-open range with the power, pulse length and gain
 * that apply inside it.
 */
namespace TelvoLor.Objects
{
    public class RoboEntry
    {
        public RoboEntry()
        {
        }

        public RoboEntry(int startRange, int endRange, int power, int pulseLength, int gain)
        {
            RangeStart = startRange;
            RangeEnd = endRange;
            Power = power;
            PulseLength = pulseLength;
            Gain = gain;
        }

        /// <summary>
        /// The copy is independent of the original, since every property is a plain int.
        /// </summary>
        public RoboEntry Copy()
        {
            RoboEntry ret = (RoboEntry)this.MemberwiseClone();
            return ret;
        }

        /// <summary>
        /// Leaves RangeEnd at 0 for the table to fill in afterward; until then IsValid is false
        /// only when RangeStart is also 0.
        /// </summary>
        public RoboEntry(int startRange, int power, int pulseLength, int gain)
        {
            RangeStart = startRange;
            RangeEnd = 0;
            Power = power;
            PulseLength = pulseLength;
            Gain = gain;
        }

        public bool IsInside(double range)
        {
            // Half-open: an entry from 5 to 10 contains 5 and 9.99 but not 10, so adjacent entries
            // never overlap.
            return (range >= RangeStart) && (range < RangeEnd);
        }

        public void LimitGain(int MinGain, int MaxGain)
        {
            if (Gain < MinGain)
            {
                Gain = MinGain;
            }
            if (Gain > MaxGain)
            {
                Gain = MaxGain;
            }
        }

        public bool IsValid
        {
            get { return RangeStart != RangeEnd; }
        }

        public int RangeStart { get; set; }
        /// <summary>
        /// RangeEnd is left out of XML serialization, as is the derived seconds value below.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public int RangeEnd { get; set; }
        public int Power { get; set; }
        public int PulseLength { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public double PulseLengthSeconds
        {
            // Scales by 1e-6; a PulseLength of 20 gives 0.00002.
            get { return (double)PulseLength * 0.000001; }
        }
        public int Gain { get; set; }
    }
}
