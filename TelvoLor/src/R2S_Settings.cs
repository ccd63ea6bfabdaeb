/*
 * Holds per-slot settings for up to five slots (indices 0 to 4) as flat numbered properties,
 * together with static tables that give preset values for a preset, a slot and a head number. The
 * static Get...Preset methods have explicit entries for slots 0 to 2, send every other slot to the
 * Defaults values, and treat a head number of 2 differently from all other head numbers. The
 * instance Get/Set...Setting methods map an integer slot onto the numbered properties so callers
 * can work with slots by index, and they redirect any index outside 0 to 4 to slot 0. Copy builds
 * a separate instance field by field. A second, serializable class holds imagery file locations,
 * data format codes and video options.
 */
using System;

namespace TelvoLor
{
    /// <summary>
    /// Stores one value of each kind per slot in separate numbered properties rather than in
    /// arrays, so any code that adds a sixth slot must extend every property group, every switch in
    /// the instance accessors, and Copy together.
    /// </summary>
    public class MatrixSettings
    {
        /// <summary>
        /// Number of slots in use; the preset table in GetNumSlotsPreset only ever yields 2 or 3,
        /// even though five slots of storage exist.
        /// </summary>
        public int NumberSlots { get; set; }
        /// <summary>
        /// Absorption values for slots 0 to 4, read and written by index through
        /// GetAbsorptionSetting and SetAbsorptionSetting.
        /// </summary>
        public int Absorption0 { get; set; }
        public int Absorption1 { get; set; }
        public int Absorption2 { get; set; }
        public int Absorption3 { get; set; }
        public int Absorption4 { get; set; }
        /// <summary>
        /// Per-slot display flags; like every other group here, these default to false until set.
        /// </summary>
        public bool DisplaySlot0 { get; set; }
        public bool DisplaySlot1 { get; set; }
        public bool DisplaySlot2 { get; set; }
        public bool DisplaySlot3 { get; set; }
        public bool DisplaySlot4 { get; set; }
        /// <summary>
        /// Frequency is kept as a string per slot, and the preset table supplies digit strings such
        /// as "400"; these start as null until assigned.
        /// </summary>
        public string Frequency0 { get; set; }
        public string Frequency1 { get; set; }
        public string Frequency2 { get; set; }
        public string Frequency3 { get; set; }
        public string Frequency4 { get; set; }
        /// <summary>
        /// Integer gain per slot; the presets supply 13 or 26.
        /// </summary>
        public int Gain0 { get; set; }
        public int Gain1 { get; set; }
        public int Gain2 { get; set; }
        public int Gain3 { get; set; }
        public int Gain4 { get; set; }
        /// <summary>
        /// Sector coverage is stored as a string per slot, unlike the integer absorption, gain and
        /// spreading groups.
        /// </summary>
        public string SectorCoverage0 { get; set; }
        public string SectorCoverage1 { get; set; }
        public string SectorCoverage2 { get; set; }
        public string SectorCoverage3 { get; set; }
        public string SectorCoverage4 { get; set; }
        /// <summary>
        /// Sector rotation strings per slot; every preset entry for these is "0".
        /// </summary>
        public string SectorRotate0 { get; set; }
        public string SectorRotate1 { get; set; }
        public string SectorRotate2 { get; set; }
        public string SectorRotate3 { get; set; }
        public string SectorRotate4 { get; set; }
        /// <summary>
        /// Integer spreading per slot; every preset entry for these is 20.
        /// </summary>
        public int Spreading0 { get; set; }
        public int Spreading1 { get; set; }
        public int Spreading2 { get; set; }
        public int Spreading3 { get; set; }
        public int Spreading4 { get; set; }

        /// <summary>
        /// Returns the slot count for a preset: 3 for the four MultiSpectral presets, and 2 for
        /// Defaults, Pipeline, None and any enum value not listed.
        /// </summary>
        public static int GetNumSlotsPreset(presetMultiMode enumPreset)
        {
            switch (enumPreset)
            {
                case presetMultiMode.Defaults: return 2;
                case presetMultiMode.MultiSpectral_400_100: return 3;
                case presetMultiMode.MultiSpectral_450_170: return 3;
                case presetMultiMode.MultiSpectral_400_200: return 3;
                case presetMultiMode.MultiSpectral_700_200: return 3;
                case presetMultiMode.Pipeline: return 2;
                case presetMultiMode.None: return 2;
            }
            // Reached only by a value the switch does not name, such as an integer cast to the
            // enum, and it matches the two-slot default.
            return 2;
        }

        /// <summary>
        /// Looks up the preset absorption for one slot and head. In the MultiSpectral presets, the
        /// head-2 column is the other column shifted by one slot. For example,
        /// MultiSpectral_400_100 gives 111, 67, 37 for slots 0 to 2 on any other head, and 67, 37,
        /// 111 on head 2. So GetAbsorptionPreset(MultiSpectral_400_100, 1, 2) returns 37, and with
        /// head 1 it returns 67.
        /// </summary>
        public static int GetAbsorptionPreset(presetMultiMode enumPreset, int slotNum, int headNum)
        {
            switch (enumPreset)
            {
                // The Defaults branch covers slots 0 to 2 only; any other slot breaks out to the
                // final return, which yields the same 99 or 111. This makes the Defaults recursion
                // below end after a single call.
                case presetMultiMode.Defaults:
                    switch (slotNum)
                    {
                        case 0:
                        case 1:
                        case 2:
                            // Only headNum equal to 2 selects the first value; head 0, 1, 3 or a
                            // negative number all get the second value.
                            return (headNum == 2 ? 99 : 111);
                    }
                    break;
                case presetMultiMode.MultiSpectral_400_100:
                    switch (slotNum)
                    {
                        case 0: return (headNum == 2 ? 67 : 111);
                        case 1: return (headNum == 2 ? 37 : 67);
                        case 2: return (headNum == 2 ? 111 : 37);
                        // Slots beyond 2, and negative slots, recurse once into Defaults. For
                        // example, slot 4 on head 2 returns 99.
                        default: return GetAbsorptionPreset(presetMultiMode.Defaults, slotNum, headNum);
                    }
                case presetMultiMode.MultiSpectral_450_170:
                    switch (slotNum)
                    {
                        case 0: return (headNum == 2 ? 90 : 123);
                        case 1: return (headNum == 2 ? 60 : 90);
                        case 2: return (headNum == 2 ? 123 : 60);
                        default: return GetAbsorptionPreset(presetMultiMode.Defaults, slotNum, headNum);
                    }
                case presetMultiMode.MultiSpectral_400_200:
                    switch (slotNum)
                    {
                        case 0: return (headNum == 2 ? 88 : 111);
                        case 1: return (headNum == 2 ? 67 : 88);
                        case 2: return (headNum == 2 ? 111 : 67);
                        default: return GetAbsorptionPreset(presetMultiMode.Defaults, slotNum, headNum);
                    }
                case presetMultiMode.MultiSpectral_700_200:
                    switch (slotNum)
                    {
                        case 0: return (headNum == 2 ? 67 : 111);
                        case 1: return (headNum == 2 ? 200 : 67);
                        case 2: return (headNum == 2 ? 111 : 200);
                        default: return GetAbsorptionPreset(presetMultiMode.Defaults, slotNum, headNum);
                    }
                case presetMultiMode.Pipeline:
                    switch (slotNum)
                    {
                        // Pipeline does not follow the rotation seen in the MultiSpectral presets:
                        // slot 2 on head 2 gives 99 here, not the 111 of slot 0 on the other head.
                        case 0: return (headNum == 2 ? 200 : 111);
                        case 1: return (headNum == 2 ? 111 : 200);
                        case 2: return (headNum == 2 ? 99 : 111);
                        default: return GetAbsorptionPreset(presetMultiMode.Defaults, slotNum, headNum);
                    }
            }
            // Fallback for Defaults slots outside 0 to 2, for None, and for unnamed enum values;
            // it repeats the Defaults pair so that every path gives a value.
            return (headNum == 2 ? 99 : 111);
        }

        /// <summary>
        /// Same layout as GetAbsorptionPreset but returns strings. In the MultiSpectral presets,
        /// the head-2 column is again the other column shifted by one slot. For example,
        /// MultiSpectral_450_170 gives "450", "310", "170" for slots 0 to 2 on other heads and
        /// "310", "170", "450" on head 2, so slot 2 on head 2 returns "450".
        /// </summary>
        public static string GetFrequencyPreset(presetMultiMode enumPreset, int slotNum, int headNum)
        {
            switch (enumPreset)
            {
                case presetMultiMode.Defaults:
                    switch (slotNum)
                    {
                        case 0:
                        case 1:
                        case 2:
                            // Defaults returns "350" for head 2 and "400" otherwise, for slots 0
                            // to 2; other slots reach the same pair through the final return.
                            return (headNum == 2 ? "350" : "400");
                    }
                    break;
                case presetMultiMode.MultiSpectral_400_100:
                    switch (slotNum)
                    {
                        case 0: return (headNum == 2 ? "200" : "400");
                        case 1: return (headNum == 2 ? "100" : "200");
                        case 2: return (headNum == 2 ? "400" : "100");
                        // Slots outside 0 to 2 resolve through Defaults, so slot 3 on head 1
                        // returns "400".
                        default: return GetFrequencyPreset(presetMultiMode.Defaults, slotNum, headNum);
                    }
                case presetMultiMode.MultiSpectral_450_170:
                    switch (slotNum)
                    {
                        case 0: return (headNum == 2 ? "310" : "450");
                        case 1: return (headNum == 2 ? "170" : "310");
                        case 2: return (headNum == 2 ? "450" : "170");
                        default: return GetFrequencyPreset(presetMultiMode.Defaults, slotNum, headNum);
                    }
                case presetMultiMode.MultiSpectral_400_200:
                    switch (slotNum)
                    {
                        case 0: return (headNum == 2 ? "300" : "400");
                        case 1: return (headNum == 2 ? "200" : "300");
                        case 2: return (headNum == 2 ? "400" : "200");
                        default: return GetFrequencyPreset(presetMultiMode.Defaults, slotNum, headNum);
                    }
                case presetMultiMode.MultiSpectral_700_200:
                    switch (slotNum)
                    {
                        case 0: return (headNum == 2 ? "200" : "400");
                        case 1: return (headNum == 2 ? "700" : "200");
                        case 2: return (headNum == 2 ? "400" : "700");
                        default: return GetFrequencyPreset(presetMultiMode.Defaults, slotNum, headNum);
                    }
                case presetMultiMode.Pipeline:
                    switch (slotNum)
                    {
                        // Pipeline pairs "700" and "400" across the two heads for slots 0 and 1,
                        // and its slot 2 uses the Defaults pair "350"/"400".
                        case 0: return (headNum == 2 ? "700" : "400");
                        case 1: return (headNum == 2 ? "400" : "700");
                        case 2: return (headNum == 2 ? "350" : "400");
                        default: return GetFrequencyPreset(presetMultiMode.Defaults, slotNum, headNum);
                    }
            }
            // Every unmatched preset or slot ends here with the Defaults strings, so the method
            // never returns null.
            return (headNum == 2 ? "350" : "400");
        }

        /// <summary>
        /// Returns the preset gain. Nearly every entry is 13; the only 26 values are slot 2 of
        /// MultiSpectral_700_200 on heads other than 2, and Pipeline slot 0 on head 2 and slot 1 on
        /// other heads.
        /// </summary>
        public static int GetGainPreset(presetMultiMode enumPreset, int slotNum, int headNum)
        {
            switch (enumPreset)
            {
                case presetMultiMode.Defaults:
                    switch (slotNum)
                    {
                        case 0:
                        case 1:
                        case 2:
                            // Both branches of this conditional give 13, so the head number does
                            // not affect the Defaults gain.
                            return (headNum == 2 ? 13 : 13);
                    }
                    break;
                case presetMultiMode.MultiSpectral_400_100:
                    switch (slotNum)
                    {
                        case 0: return (headNum == 2 ? 13 : 13);
                        case 1: return (headNum == 2 ? 13 : 13);
                        case 2: return (headNum == 2 ? 13 : 13);
                        default: return GetGainPreset(presetMultiMode.Defaults, slotNum, headNum);
                    }
                case presetMultiMode.MultiSpectral_450_170:
                    switch (slotNum)
                    {
                        case 0: return (headNum == 2 ? 13 : 13);
                        case 1: return (headNum == 2 ? 13 : 13);
                        case 2: return (headNum == 2 ? 13 : 13);
                        default: return GetGainPreset(presetMultiMode.Defaults, slotNum, headNum);
                    }
                case presetMultiMode.MultiSpectral_400_200:
                    switch (slotNum)
                    {
                        case 0: return (headNum == 2 ? 13 : 13);
                        case 1: return (headNum == 2 ? 13 : 13);
                        case 2: return (headNum == 2 ? 13 : 13);
                        default: return GetGainPreset(presetMultiMode.Defaults, slotNum, headNum);
                    }
                case presetMultiMode.MultiSpectral_700_200:
                    switch (slotNum)
                    {
                        case 0: return (headNum == 2 ? 13 : 13);
                        case 1: return (headNum == 2 ? 13 : 13);
                        // Here head 1 gets 26 and head 2 gets 13, so
                        // GetGainPreset(MultiSpectral_700_200, 2, 1) returns 26.
                        case 2: return (headNum == 2 ? 13 : 26);
                        default: return GetGainPreset(presetMultiMode.Defaults, slotNum, headNum);
                    }
                case presetMultiMode.Pipeline:
                    switch (slotNum)
                    {
                        // Pipeline swaps the 26 between heads: slot 0 on head 2 and slot 1 on any
                        // other head both return 26.
                        case 0: return (headNum == 2 ? 26 : 13);
                        case 1: return (headNum == 2 ? 13 : 26);
                        case 2: return (headNum == 2 ? 13 : 13);
                        default: return GetGainPreset(presetMultiMode.Defaults, slotNum, headNum);
                    }
            }
            // Returns 13 directly rather than a head conditional, matching the Defaults value for
            // either head.
            return 13;
        }

        /// <summary>
        /// Returns the preset sector coverage as a string; "120" is the usual value, with "70" only
        /// in MultiSpectral_700_200 and Pipeline.
        /// </summary>
        public static string GetSectorCoveragePreset(presetMultiMode enumPreset, int slotNum, int headNum)
        {
            switch (enumPreset)
            {
                case presetMultiMode.Defaults:
                    switch (slotNum)
                    {
                        case 0:
                        case 1:
                        case 2:
                            return (headNum == 2 ? "120" : "120");
                    }
                    break;
                case presetMultiMode.MultiSpectral_400_100:
                    switch (slotNum)
                    {
                        case 0: return (headNum == 2 ? "120" : "120");
                        case 1: return (headNum == 2 ? "120" : "120");
                        case 2: return (headNum == 2 ? "120" : "120");
                        default: return GetSectorCoveragePreset(presetMultiMode.Defaults, slotNum, headNum);
                    }
                case presetMultiMode.MultiSpectral_450_170:
                    switch (slotNum)
                    {
                        case 0: return (headNum == 2 ? "120" : "120");
                        case 1: return (headNum == 2 ? "120" : "120");
                        case 2: return (headNum == 2 ? "120" : "120");
                        default: return GetSectorCoveragePreset(presetMultiMode.Defaults, slotNum, headNum);
                    }
                case presetMultiMode.MultiSpectral_400_200:
                    switch (slotNum)
                    {
                        case 0: return (headNum == 2 ? "120" : "120");
                        case 1: return (headNum == 2 ? "120" : "120");
                        case 2: return (headNum == 2 ? "120" : "120");
                        default: return GetSectorCoveragePreset(presetMultiMode.Defaults, slotNum, headNum);
                    }
                case presetMultiMode.MultiSpectral_700_200:
                    switch (slotNum)
                    {
                        // For MultiSpectral_700_200, heads other than 2 get "70" on all three
                        // slots while head 2 keeps "120".
                        case 0: return (headNum == 2 ? "120" : "70");
                        case 1: return (headNum == 2 ? "120" : "70");
                        case 2: return (headNum == 2 ? "120" : "70");
                        default: return GetSectorCoveragePreset(presetMultiMode.Defaults, slotNum, headNum);
                    }
                case presetMultiMode.Pipeline:
                    switch (slotNum)
                    {
                        // Pipeline gives "70" only to slot 0 on head 2 and slot 1 on other heads;
                        // slot 2 is "120" for both.
                        case 0: return (headNum == 2 ? "70" : "120");
                        case 1: return (headNum == 2 ? "120" : "70");
                        case 2: return (headNum == 2 ? "120" : "120");
                        default: return GetSectorCoveragePreset(presetMultiMode.Defaults, slotNum, headNum);
                    }
            }
            // Fallback for unmatched presets and for slots outside 0 to 2, returning "120" for any
            // head.
            return (headNum == 2 ? "120" : "120");
        }

        /// <summary>
        /// Returns the preset sector rotation; every branch, including the fallback, yields "0", so
        /// the result never depends on preset, slot or head.
        /// </summary>
        public static string GetSectorRotatePreset(presetMultiMode enumPreset, int slotNum, int headNum)
        {
            switch (enumPreset)
            {
                case presetMultiMode.Defaults:
                    switch (slotNum)
                    {
                        case 0:
                        case 1:
                        case 2:
                            return (headNum == 2 ? "0" : "0");
                    }
                    break;
                case presetMultiMode.MultiSpectral_400_100:
                    switch (slotNum)
                    {
                        case 0: return (headNum == 2 ? "0" : "0");
                        case 1: return (headNum == 2 ? "0" : "0");
                        case 2: return (headNum == 2 ? "0" : "0");
                        default: return GetSectorRotatePreset(presetMultiMode.Defaults, slotNum, headNum);
                    }
                case presetMultiMode.MultiSpectral_450_170:
                    switch (slotNum)
                    {
                        case 0: return (headNum == 2 ? "0" : "0");
                        case 1: return (headNum == 2 ? "0" : "0");
                        case 2: return (headNum == 2 ? "0" : "0");
                        default: return GetSectorRotatePreset(presetMultiMode.Defaults, slotNum, headNum);
                    }
                case presetMultiMode.MultiSpectral_400_200:
                    switch (slotNum)
                    {
                        case 0: return (headNum == 2 ? "0" : "0");
                        case 1: return (headNum == 2 ? "0" : "0");
                        case 2: return (headNum == 2 ? "0" : "0");
                        default: return GetSectorRotatePreset(presetMultiMode.Defaults, slotNum, headNum);
                    }
                case presetMultiMode.MultiSpectral_700_200:
                    switch (slotNum)
                    {
                        case 0: return (headNum == 2 ? "0" : "0");
                        case 1: return (headNum == 2 ? "0" : "0");
                        case 2: return (headNum == 2 ? "0" : "0");
                        default: return GetSectorRotatePreset(presetMultiMode.Defaults, slotNum, headNum);
                    }
                case presetMultiMode.Pipeline:
                    switch (slotNum)
                    {
                        case 0: return (headNum == 2 ? "0" : "0");
                        case 1: return (headNum == 2 ? "0" : "0");
                        case 2: return (headNum == 2 ? "0" : "0");
                        default: return GetSectorRotatePreset(presetMultiMode.Defaults, slotNum, headNum);
                    }
            }
            // Reached for Defaults slots outside 0 to 2 and for unnamed presets; it also returns
            // "0".
            return (headNum == 2 ? "0" : "0");
        }

        /// <summary>
        /// Returns the preset spreading; every explicit entry and the fallback are 20, whatever the
        /// preset, slot or head.
        /// </summary>
        public static int GetSpreadingPreset(presetMultiMode enumPreset, int slotNum, int headNum)
        {
            switch (enumPreset)
            {
                case presetMultiMode.Defaults:
                    switch (slotNum)
                    {
                        case 0:
                        case 1:
                        case 2:
                            return (headNum == 2 ? 20 : 20);
                    }
                    break;
                case presetMultiMode.MultiSpectral_400_100:
                    switch (slotNum)
                    {
                        case 0: return (headNum == 2 ? 20 : 20);
                        case 1: return (headNum == 2 ? 20 : 20);
                        case 2: return (headNum == 2 ? 20 : 20);
                        default: return GetSpreadingPreset(presetMultiMode.Defaults, slotNum, headNum);
                    }
                case presetMultiMode.MultiSpectral_450_170:
                    switch (slotNum)
                    {
                        case 0: return (headNum == 2 ? 20 : 20);
                        case 1: return (headNum == 2 ? 20 : 20);
                        case 2: return (headNum == 2 ? 20 : 20);
                        default: return GetSpreadingPreset(presetMultiMode.Defaults, slotNum, headNum);
                    }
                case presetMultiMode.MultiSpectral_400_200:
                    switch (slotNum)
                    {
                        case 0: return (headNum == 2 ? 20 : 20);
                        case 1: return (headNum == 2 ? 20 : 20);
                        case 2: return (headNum == 2 ? 20 : 20);
                        default: return GetSpreadingPreset(presetMultiMode.Defaults, slotNum, headNum);
                    }
                case presetMultiMode.MultiSpectral_700_200:
                    switch (slotNum)
                    {
                        case 0: return (headNum == 2 ? 20 : 20);
                        case 1: return (headNum == 2 ? 20 : 20);
                        case 2: return (headNum == 2 ? 20 : 20);
                        default: return GetSpreadingPreset(presetMultiMode.Defaults, slotNum, headNum);
                    }
                case presetMultiMode.Pipeline:
                    switch (slotNum)
                    {
                        case 0: return (headNum == 2 ? 20 : 20);
                        case 1: return (headNum == 2 ? 20 : 20);
                        case 2: return (headNum == 2 ? 20 : 20);
                        default: return GetSpreadingPreset(presetMultiMode.Defaults, slotNum, headNum);
                    }
            }
            // Fallback for unmatched presets and out-of-range Defaults slots, equal to every table
            // entry.
            return 20;
        }

        /// <summary>
        /// Builds a new MatrixSettings holding every value of this one. Value-type properties are
        /// assigned directly, and each string goes through string.Copy. string.Copy throws
        /// ArgumentNullException for a null argument, so all fifteen string properties must be
        /// non-null before Copy is called.
        /// </summary>
        public MatrixSettings Copy()
        {
            // The object initializer lists every property; a property added to the class but left
            // out here would come back as its default value in the copy.
            return new MatrixSettings()
            {
                NumberSlots = this.NumberSlots,
                Absorption0 = this.Absorption0,
                Absorption1 = this.Absorption1,
                Absorption2 = this.Absorption2,
                Absorption3 = this.Absorption3,
                Absorption4 = this.Absorption4,
                DisplaySlot0 = this.DisplaySlot0,
                DisplaySlot1 = this.DisplaySlot1,
                DisplaySlot2 = this.DisplaySlot2,
                DisplaySlot3 = this.DisplaySlot3,
                DisplaySlot4 = this.DisplaySlot4,
                Frequency0 = string.Copy(Frequency0),
                Frequency1 = string.Copy(Frequency1),
                Frequency2 = string.Copy(Frequency2),
                Frequency3 = string.Copy(Frequency3),
                Frequency4 = string.Copy(Frequency4),
                Gain0 = this.Gain0,
                Gain1 = this.Gain1,
                Gain2 = this.Gain2,
                Gain3 = this.Gain3,
                Gain4 = this.Gain4,
                SectorCoverage0 = string.Copy(SectorCoverage0),
                SectorCoverage1 = string.Copy(SectorCoverage1),
                SectorCoverage2 = string.Copy(SectorCoverage2),
                SectorCoverage3 = string.Copy(SectorCoverage3),
                SectorCoverage4 = string.Copy(SectorCoverage4),
                SectorRotate0 = string.Copy(SectorRotate0),
                SectorRotate1 = string.Copy(SectorRotate1),
                SectorRotate2 = string.Copy(SectorRotate2),
                SectorRotate3 = string.Copy(SectorRotate3),
                SectorRotate4 = string.Copy(SectorRotate4),
                Spreading0 = this.Spreading0,
                Spreading1 = this.Spreading1,
                Spreading2 = this.Spreading2,
                Spreading3 = this.Spreading3,
                Spreading4 = this.Spreading4,
            };
        }

        /// <summary>
        /// Maps a slot index to its Absorption property. GetAbsorptionSetting(3) returns
        /// Absorption3, and any index outside 0 to 4, such as 5 or -1, returns Absorption0.
        /// </summary>
        public int GetAbsorptionSetting(int slot)
        {
            switch (slot)
            {
                case 0: return this.Absorption0;
                case 1: return this.Absorption1;
                case 2: return this.Absorption2;
                case 3: return this.Absorption3;
                case 4: return this.Absorption4;
            }
            // Out-of-range slots read slot 0 instead of throwing, matching the setters, which also
            // write slot 0 in that case.
            return this.Absorption0;
        }
        /// <summary>
        /// Same index mapping for the display flags; indices outside 0 to 4 read DisplaySlot0.
        /// </summary>
        public bool GetDisplaySlotSetting(int slot)
        {
            switch (slot)
            {
                case 0: return this.DisplaySlot0;
                case 1: return this.DisplaySlot1;
                case 2: return this.DisplaySlot2;
                case 3: return this.DisplaySlot3;
                case 4: return this.DisplaySlot4;
            }
            return this.DisplaySlot0;
        }
        /// <summary>
        /// Reads the frequency string for a slot, with indices outside 0 to 4 reading Frequency0
        /// through the default branch.
        /// </summary>
        public string GetFrequencySetting(int slot)
        {
            string returnstring;
            switch (slot)
            {
                case 0: returnstring = this.Frequency0; break;
                case 1: returnstring = this.Frequency1; break;
                case 2: returnstring = this.Frequency2; break;
                case 3: returnstring = this.Frequency3; break;
                case 4: returnstring = this.Frequency4; break;
                default: returnstring = this.Frequency0; break;
            }
            // Turns a never-assigned (null) property into an empty string, so callers get ""
            // rather than null for an unset slot.
            if (returnstring is null)
                returnstring = "";
            return returnstring;
        }
        /// <summary>
        /// Maps a slot to its Gain property, with indices outside 0 to 4 returning Gain0.
        /// </summary>
        public int GetGainSetting(int slot)
        {
            switch (slot)
            {
                case 0: return this.Gain0;
                case 1: return this.Gain1;
                case 2: return this.Gain2;
                case 3: return this.Gain3;
                case 4: return this.Gain4;
            }
            return this.Gain0;
        }
        /// <summary>
        /// Reads the sector coverage string for a slot; the initial "" is always overwritten by the
        /// switch, so the null check below is what makes an unset slot come back as "".
        /// </summary>
        public string GetSectorCoverageSetting(int slot)
        {
            string returnstring = "";
            switch (slot)
            {
                case 0: returnstring = this.SectorCoverage0; break;
                case 1: returnstring = this.SectorCoverage1; break;
                case 2: returnstring = this.SectorCoverage2; break;
                case 3: returnstring = this.SectorCoverage3; break;
                case 4: returnstring = this.SectorCoverage4; break;
                default: returnstring = this.SectorCoverage0; break;
            }
            // Same null-to-empty rule as GetFrequencySetting; without it an unset slot would
            // return null.
            if (returnstring is null)
                returnstring = "";
            return returnstring;
        }
        /// <summary>
        /// Reads the sector rotation string for a slot, with the same out-of-range redirect to slot
        /// 0 and the same null-to-empty rule.
        /// </summary>
        public string GetSectorRotateSetting(int slot)
        {
            string returnstring = "";
            switch (slot)
            {
                case 0: returnstring = this.SectorRotate0; break;
                case 1: returnstring = this.SectorRotate1; break;
                case 2: returnstring = this.SectorRotate2; break;
                case 3: returnstring = this.SectorRotate3; break;
                case 4: returnstring = this.SectorRotate4; break;
                default: returnstring = this.SectorRotate0; break;
            }
            if (returnstring is null)
                returnstring = "";
            return returnstring;
        }
        /// <summary>
        /// Maps a slot to its Spreading property, with indices outside 0 to 4 returning Spreading0.
        /// </summary>
        public int GetSpreadingSetting(int slot)
        {
            switch (slot)
            {
                case 0: return this.Spreading0;
                case 1: return this.Spreading1;
                case 2: return this.Spreading2;
                case 3: return this.Spreading3;
                case 4: return this.Spreading4;
            }
            return this.Spreading0;
        }
        /// <summary>
        /// Writes the absorption for one slot. An index outside 0 to 4 overwrites Absorption0, so a
        /// wrong index silently changes slot 0 rather than failing.
        /// </summary>
        public void SetAbsorptionSetting(int slot, int absorption)
        {
            switch (slot)
            {
                case 0: this.Absorption0 = absorption; break;
                case 1: this.Absorption1 = absorption;  break;
                case 2: this.Absorption2 = absorption;  break;
                case 3: this.Absorption3 = absorption;  break;
                case 4: this.Absorption4 = absorption; break;
                // This default branch is what sends bad indices to slot 0; the matching getter
                // reads slot 0 too, so a write and read with the same bad index round-trip through
                // Absorption0.
                default: this.Absorption0 = absorption; break;
            }
        }
        /// <summary>
        /// Sets the display flag for a slot; out-of-range indices set DisplaySlot0.
        /// </summary>
        public void SetDisplaySlotSetting(int slot, bool displayIt)
        {
            switch (slot)
            {
                case 0: this.DisplaySlot0 = displayIt; break;
                case 1: this.DisplaySlot1 = displayIt; break;
                case 2: this.DisplaySlot2 = displayIt; break;
                case 3: this.DisplaySlot3 = displayIt; break;
                case 4: this.DisplaySlot4 = displayIt; break;
                default: this.DisplaySlot0 = displayIt; break;
            }
        }
        /// <summary>
        /// Stores the frequency string as given, null included; the getter later turns a stored
        /// null into "", but Copy fails on it.
        /// </summary>
        public void SetFrequencySetting(int slot, string frequency)
        {
            switch (slot)
            {
                case 0: this.Frequency0 = frequency; break;
                case 1: this.Frequency1 = frequency; break;
                case 2: this.Frequency2 = frequency; break;
                case 3: this.Frequency3 = frequency; break;
                case 4: this.Frequency4 = frequency; break;
                default: this.Frequency0 = frequency; break;
            }
        }
        /// <summary>
        /// Sets the gain for a slot; out-of-range indices overwrite Gain0.
        /// </summary>
        public void SetGainSetting(int slot, int gain)
        {
            switch (slot)
            {
                case 0: this.Gain0 = gain; break;
                case 1: this.Gain1 = gain; break;
                case 2: this.Gain2 = gain; break;
                case 3: this.Gain3 = gain; break;
                case 4: this.Gain4 = gain; break;
                default: this.Gain0 = gain; break;
            }
        }
        /// <summary>
        /// Stores the sector coverage string as given; a null stored here reads back as "" through
        /// the getter but makes Copy throw.
        /// </summary>
        public void SetSectorCoverageSetting(int slot, string sectorcoverage)
        {
            switch (slot)
            {
                case 0: this.SectorCoverage0 = sectorcoverage; break;
                case 1: this.SectorCoverage1 = sectorcoverage; break;
                case 2: this.SectorCoverage2 = sectorcoverage; break;
                case 3: this.SectorCoverage3 = sectorcoverage; break;
                case 4: this.SectorCoverage4 = sectorcoverage; break;
                default: this.SectorCoverage0 = sectorcoverage; break;
            }
        }
        /// <summary>
        /// Stores the sector rotation string, with the same out-of-range redirect to slot 0 and the
        /// same null handling as the other string setters.
        /// </summary>
        public void SetSectorRotateSetting(int slot, string sectorrotate)
        {
            switch (slot)
            {
                case 0: this.SectorRotate0 = sectorrotate; break;
                case 1: this.SectorRotate1 = sectorrotate; break;
                case 2: this.SectorRotate2 = sectorrotate; break;
                case 3: this.SectorRotate3 = sectorrotate; break;
                case 4: this.SectorRotate4 = sectorrotate; break;
                default: this.SectorRotate0 = sectorrotate; break;
            }
        }
        /// <summary>
        /// Sets the spreading for a slot; out-of-range indices overwrite Spreading0.
        /// </summary>
        public void SetSpreadingSetting(int slot, int spreading)
        {
            switch (slot)
            {
                case 0: this.Spreading0 = spreading; break;
                case 1: this.Spreading1 = spreading; break;
                case 2: this.Spreading2 = spreading; break;
                case 3: this.Spreading3 = spreading; break;
                case 4: this.Spreading4 = spreading; break;
                default: this.Spreading0 = spreading; break;
            }
        }
    }

    /// <summary>
    /// Marked serializable so that instances can go through serializers that require this
    /// attribute; it holds file locations plus format, gating and video settings.
    /// </summary>
    [SerializableAttribute()]
    public class ImageryDataSettings
    {
        /// <summary>
        /// Folder or path strings for saved output; nothing here checks them, and they stay null
        /// until assigned.
        /// </summary>
        public string FileSaveLocFLS { get; set; }
        public string FileSaveLocSnapshot { get; set; }
        /// <summary>
        /// Data format and gating choices are stored as plain integers, so any value can be
        /// assigned; what each number selects is decided by the code that reads them.
        /// </summary>
        public int WCDataFormat { get; set; }
        public int TPDataFormat { get; set; }
        public int TPGating { get; set; }

        /// <summary>
        /// Video output location, kept alongside the frame-rate choice and a free-form options
        /// string.
        /// </summary>
        public string FileSaveLocVideo { get; set; }
        /// <summary>
        /// Frame rate is stored as an enum value, so its allowed choices come from
        /// enumImageryVideoFrameRate.
        /// </summary>
        public enumImageryVideoFrameRate VideoFrameRate { get; set; }
        /// <summary>
        /// Free text holding custom ffmpeg options, stored exactly as entered with no parsing or
        /// checking.
        /// </summary>
        public string VideoCustomFfmpegOptions { get; set; }
    }
}
