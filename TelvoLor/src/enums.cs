/*
 * Enumerations used across the program. Most take implicit values counting up from 0;
 * cmdDestination pins each member to an explicit number from 0 to 6, and enumPulseWidthState adds
 * two aliases for existing values.
 */
namespace TelvoLor
{
    public enum enumProjectorType
    {
        ProjNone,
        ProjFLS,
        ProjUHR,
        Proj2020,
        Proj2026
    }

    public enum enumDisplayDotColorIdx
    {
        MonoColor,
        MagPhase,
        NotUsed,
        Intensity
    };

    public enum enumPulseWidthState
    {
        pwNormal,
        pwMMoff_ELFon,
        pwMMon_ELFoff,
        /// <summary>
        /// pwMMon_ELFon is 3, the same value as MultiModeActive, while Multimode equals
        /// pwMMon_ELFoff at 2, so each alias compares equal to its pw member.
        /// </summary>
        pwMMon_ELFon,
        // Names the multi-mode settings use
        Multimode = pwMMon_ELFoff,
        MultiModeActive = pwMMon_ELFon
    };

    public enum enumImageryVideoFrameRate
    {
        framerate2Hz,
        framerate10Hz,
        framerate24Hz,
        framerate30Hz
    };

    public enum cmdDestination {
        AllHeads = 0,
        Head1 = 1,
        Head2 = 2,
        AllSims = 3,
        Sim1 = 4,
        Sim2 = 5,
        Blank = 6,
    };

    public enum mmRows {
        idxFrequency = 0,
        idxSectorCoverage,
        idxSectorRotate,
        idxGain,
        idxPulseWidth,
        idxAbsorption,
        idxSpreading,
    };

    public enum mmModeSelect {
        idxCustom_1 = 0,
        idxCustom_2,
        idxCustom_3,
        idxCustom_4,
        idxCustom_5,
        /// <summary>
        /// None follows the five custom entries and so equals 5.
        /// </summary>
        None
    };

    public enum modeSonarSettings
    {
        sonarOldIni = 0,
        sonarUHR_FirstTime,
        sonarUHR_Initialized,
        sonarUHR_Version2,
    }

    public enum presetMultiMode {
        Defaults = 0,
        MultiSpectral_400_100,
        MultiSpectral_450_170,
        MultiSpectral_400_200,
        MultiSpectral_700_200,
        Pipeline,
        /// <summary>
        /// None follows six presets and so equals 6.
        /// </summary>
        None
    };



}
