using System;
using System.Collections.Generic;

namespace TelvoLor.Objects
{
    /// <summary>
    /// Range-to-settings table. Entries must be in ascending start order, because end ranges come
    /// from the next entry and nothing here sorts them.
    /// </summary>
    public class RoboSettingsTable
    {
        List<RoboEntry> _Entries = new List<RoboEntry>();

        // the highest end range to set. This represents infinity.
        const int MAX_RANGE = 999999;
        string _FileName;

        /// <summary>
        /// Returns the first entry whose range holds OperatingRange, or null when none does, such
        /// as below the first start or at MAX_RANGE and above.
        /// </summary>
        public RoboEntry FindEntry(double OperatingRange)
        {
            return _Entries.Find(apg => apg.IsInside(OperatingRange));
        }

        public int Count
        {
            get { return _Entries.Count; }
        }

        public string FileName
        {
            get { return _FileName; }
        }

        public RoboEntry GetEntry(int Index)
        {
            return _Entries[Index];
        }

        /// <summary>
        /// After SetEndRanges, for example, the 50 entry covers [50, 70) and the 100 entry covers
        /// [100, 999999).
        /// </summary>
        public void CreateDefaultValues2022_2024()
        {
            _Entries.Clear();
            _Entries.Add(new RoboEntry(0, 194, 20, 10));
            _Entries.Add(new RoboEntry(5, 194, 20, 10));
            _Entries.Add(new RoboEntry(10, 194, 20, 10));
            _Entries.Add(new RoboEntry(15, 194, 20, 10));
            _Entries.Add(new RoboEntry(20, 197, 20, 10));
            _Entries.Add(new RoboEntry(25, 197, 20, 10));
            _Entries.Add(new RoboEntry(30, 200, 25, 10));
            _Entries.Add(new RoboEntry(35, 200, 25, 10));
            _Entries.Add(new RoboEntry(40, 200, 25, 10));
            _Entries.Add(new RoboEntry(50, 206, 30, 10));
            _Entries.Add(new RoboEntry(70, 212, 35, 10));
            _Entries.Add(new RoboEntry(100, 215, 40, 10));

            SetEndRanges();
        }

        /// <summary>
        /// The end range of the current item is the same as the start range of the next item.
        /// The last item's end range is MAX_RANGE.
        /// </summary>
        private void SetEndRanges()
        {
            // last item's end range should be 999999
            // and everything in between should be set
            for (int i = 0; i < _Entries.Count; i++)
            {
                // for every item NOT the last
                if (i < (_Entries.Count - 1))
                {
                    // set each item's range end to the range start of the next item
                    _Entries[i].RangeEnd = _Entries[i + 1].RangeStart;
                }
                else
                {
                    // else this is the last item, set its range end to max range.
                    _Entries[i].RangeEnd = MAX_RANGE;
                }
            }
        }

        /// <summary>
        /// An empty table is not written and returns false. End ranges are not saved, since loading
        /// rebuilds them. Any exception returns false and may leave a partial file; FileName
        /// changes only on success.
        /// </summary>
        public bool SaveToFile(string FileName)
        {
            if (_Entries.Count == 0)
            {
                return false;
            }
            try
            {
                using (System.IO.StreamWriter writer = new System.IO.StreamWriter(FileName))
                {
                    string line1 = "#TelvoLor Robo Settings Table";

                    // write the header line
                    string line2 = "#StartRange[m],Power[dB],PulseLength[microSecond],GainValue";

                    writer.WriteLine(line1);
                    writer.WriteLine(line2);

                    foreach (RoboEntry re in _Entries)
                    {
                        string line3 = re.RangeStart.ToString() + "," +
                            re.Power.ToString() + "," +
                            re.PulseLength.ToString() + "," +
                            re.Gain.ToString();

                        writer.WriteLine(line3);
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }

            _FileName = FileName;

            return true;
        }

        public bool LoadFromFile(string FileName)
        {
            // The table and FileName are cleared before anything else, so a missing file or a
            // failed read leaves an empty table. An empty file returns true with no entries.
            _Entries.Clear();
            _FileName = string.Empty;
            if (!System.IO.File.Exists(FileName))
            {
                return false;
            }
            try
            {
                using (System.IO.StreamReader reader = new System.IO.StreamReader(FileName))
                {
                    while (!reader.EndOfStream)
                    {
                        string lineData = reader.ReadLine();
                        // get rid of blank lines and comments
                        if (lineData.Length > 0 && (lineData[0] != '#'))
                        {
                            //parse the lines delineated by ,
                            string[] lineIndividualEntries = lineData.Split(',');
                            // we expect there to be at least 4 entries, range, power, pulse, gain
                            if (lineIndividualEntries.Length >= 4)
                            {
                                // Lines with fewer than 4 fields, or a non-integer among the first
                                // 4, are skipped without error, and extra fields are ignored.
                                // TryParse accepts spaces around each number.
                                int rangeStart = 0;
                                int power = 0;
                                int pulse = 0;
                                int gain = 0;
                                // try to parse all the int's
                                if (Int32.TryParse(lineIndividualEntries[0], out rangeStart) &&
                                    Int32.TryParse(lineIndividualEntries[1], out power) &&
                                    Int32.TryParse(lineIndividualEntries[2], out pulse) &&
                                    Int32.TryParse(lineIndividualEntries[3], out gain))
                                {
                                    // Kept in file order, not sorted.
                                    _Entries.Add(new RoboEntry(rangeStart, power, pulse, gain));
                                }

                            }
                        }
                    }

                    // the end range of every entry, but the last one
                    // should be the start range of the next entry
                    SetEndRanges();
                }
            }
            catch (Exception)
            {
                // when in doubt, trash everything
                _Entries.Clear();
                return false;
            }
            // only set the filename when we have suceeded
            _FileName = FileName;
            return true;
        }
    }
}
