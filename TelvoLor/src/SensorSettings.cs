using System;
using TelvoLor.Objects;

namespace TelvoLor
{
  /// <summary>
  /// Serializable object defining Sensor settings
  /// </summary>
  [Serializable]
  public class SensorSettings
  {
    /// <summary>
    /// GPS Baud
    /// </summary>
    public String GPS_Baud { get; set; }

    /// <summary>
    /// GPS Data Bits
    /// </summary>
    public String GPS_DataBits { get; set; }

    /// <summary>
    /// GPS Interface
    /// </summary>
    public enumInterfaceIdx GPS_Interface { get; set; }

    /// <summary>
    /// GPS IP Address
    /// </summary>
    public String GPS_IP { get; set; }

    /// <summary>
    /// GPS Parity
    /// </summary>
    public Int32 GPS_Parity { get; set; }

    /// <summary>
    /// GPS Port
    /// </summary>
    public String GPS_Port { get; set; }

    /// <summary>
    /// GPS PPS Edge
    /// </summary>
    public Int32 GPS_PPS_Edge { get; set; }

    /// <summary>
    /// GPS Stop Bits
    /// </summary>
    public String GPS_StopBits { get; set; }

    /// <summary>
    /// GPS Sync In
    /// </summary>
    public Int32 GPS_SyncIn { get; set; }

    /// <summary>
    /// GPS Sync out
    /// </summary>
    public Int32 GPS_SyncOut { get; set; }

    /// <summary>
    /// Heading baud
    /// </summary>
    public String Heading_Baud { get; set; }

    /// <summary>
    /// Heading bits
    /// </summary>
    public String Heading_DataBits { get; set; }

    /// <summary>
    /// Heading Interface
    /// </summary>
    public enumInterfaceIdx Heading_Interface { get; set; }

    /// <summary>
    /// Heading IP
    /// </summary>
    public String Heading_IP { get; set; }

    /// <summary>
    /// Heading Parity
    /// </summary>
    public Int32 Heading_Parity { get; set; }

    /// <summary>
    /// Heading Port
    /// </summary>
    public String Heading_Port { get; set; }

    /// <summary>
    /// Heading stop bits
    /// </summary>
    public String Heading_StopBits { get; set; }

    /// <summary>
    /// Motion Baud
    /// </summary>
    public String Motion_Baud { get; set; }

    /// <summary>
    /// Motion Bits
    /// </summary>
    public String Motion_DataBits { get; set; }

    /// <summary>
    /// Motion Interface
    /// </summary>
    public enumInterfaceIdx Motion_Interface { get; set; }

    /// <summary>
    /// Motion IP
    /// </summary>
    public String Motion_IP { get; set; }

    /// <summary>
    /// Motion Parity
    /// </summary>
    public Int32 Motion_Parity { get; set; }

    /// <summary>
    /// Motion Port
    /// </summary>
    public String Motion_Port { get; set; }

    /// <summary>
    /// Motion stop bits
    /// </summary>
    public String Motion_StopBits { get; set; }

    /// <summary>
    /// SVP Baud
    /// </summary>
    public String SVP_Baud { get; set; }

    /// <summary>
    /// SVP Bits
    /// </summary>
    public String SVP_DataBits { get; set; }

    /// <summary>
    /// SVP Interface
    /// </summary>
    public enumInterfaceIdx SVP_Interface { get; set; }

    /// <summary>
    /// SVP IP
    /// </summary>
    public String SVP_IP { get; set; }

    /// <summary>
    /// SVP Parity
    /// </summary>
    public Int32 SVP_Parity { get; set; }

    /// <summary>
    /// SVP Port
    /// </summary>
    public String SVP_Port { get; set; }

    /// <summary>
    /// SVP stop bits
    /// </summary>
    public String SVP_StopBits { get; set; }
  }

  /// <summary>
  /// Serializable object defining multimode settings
  /// </summary>
  [Serializable]
  public class MultiModeSettings
  {
    /// <summary>
    /// Every slot starts with its own instance, so the getters return non-null until a caller
    /// assigns null through a setter.
    /// </summary>
    private MatrixSettings _Custom1 = new MatrixSettings();
    private MatrixSettings _Custom1_Sonar2 = new MatrixSettings();
    private MatrixSettings _Custom2 = new MatrixSettings();
    private MatrixSettings _Custom2_Sonar2 = new MatrixSettings();
    private MatrixSettings _Custom3 = new MatrixSettings();
    private MatrixSettings _Custom3_Sonar2 = new MatrixSettings();
    private MatrixSettings _Custom4 = new MatrixSettings();
    private MatrixSettings _Custom4_Sonar2 = new MatrixSettings();
    private MatrixSettings _Custom5 = new MatrixSettings();
    private MatrixSettings _Custom5_Sonar2 = new MatrixSettings();

    /// <summary>
    /// Constructor
    /// </summary>
    public MultiModeSettings()
    {
      // Default names for the five modes. Each ModeNameN belongs with the CustomN / CustomN_Sonar2
      // pair of the same number.
      ModeName1 = "Mode 1";
      ModeName2 = "Mode 2";
      ModeName3 = "Mode 3";
      ModeName4 = "Mode 4";
      ModeName5 = "Mode 5";

      // Every mode starts from the default preset, so its slots hold values that can be sent.
      foreach (MatrixSettings matrixSettings in new[] { _Custom1, _Custom2, _Custom3, _Custom4, _Custom5 })
        LoadPresetMatrixSettings(matrixSettings, presetMultiMode.Defaults, 1);
      foreach (MatrixSettings matrixSettings in new[] { _Custom1_Sonar2, _Custom2_Sonar2, _Custom3_Sonar2, _Custom4_Sonar2, _Custom5_Sonar2 })
        LoadPresetMatrixSettings(matrixSettings, presetMultiMode.Defaults, 2);
    }

    /// <summary>
    /// If multimode is enabled (transmit channels controlled separately)
    /// </summary>
    public Boolean EnableMultiMode { get; set; }

    /// <summary>
    /// Active pulse width for ELF head (Tx1-Tx0, StarBoard)
    /// </summary>
    public Int32 PulseWidth_forELF { get; set; }

    /// <summary>
    /// Active pulse width for non ELF head (PortSide)
    /// </summary>
    public Int32 PulseWidth_nonELF { get; set; }

    /// <summary>
    /// Are we modifying parameters for the Low Frequency pings ? Or the High Frequency pings ?
    /// </summary>
    public Boolean IsActiveLowFreqSettings { get; set; }

    /// <summary>
    /// Currently selected mode
    /// </summary>
    public mmModeSelect MissionModeEnum { get; set; }

    /// <summary>
    /// Mode name, as displayed in the dropdown Mission edit box in the Operator Station
    /// </summary>
    public String ModeName1 { get; set; }

    /// <summary>
    /// Mode name
    /// </summary>
    public String ModeName2 { get; set; }

    /// <summary>
    /// Mode name
    /// </summary>
    public String ModeName3 { get; set; }

    /// <summary>
    /// Mode name
    /// </summary>
    public String ModeName4 { get; set; }

    /// <summary>
    /// Mode name
    /// </summary>
    public String ModeName5 { get; set; }

    /// <summary>
    /// Multimode settings for 'custom 1'
    /// </summary>
    public MatrixSettings Custom1
    {
      // The setter accepts null. GetMatrixSettings and GetDisplaySlotEnabled then hand out or
      // dereference that null.
      get { return _Custom1; }
      set { _Custom1 = value; }
    }

    /// <summary>
    /// Multimode settings for 'custom 1'
    /// </summary>
    public MatrixSettings Custom1_Sonar2
    {
      // This is the head-2 counterpart of Custom1. It is returned by GetMatrixSettings when
      // numHead is 2.
      get { return _Custom1_Sonar2; }
      set { _Custom1_Sonar2 = value; }
    }

    /// <summary>
    /// Multimode settings for 'custom 2'
    /// </summary>
    public MatrixSettings Custom2
    {
      get { return _Custom2; }
      set { _Custom2 = value; }
    }

    /// <summary>
    /// Multimode settings for 'custom 2'
    /// </summary>
    public MatrixSettings Custom2_Sonar2
    {
      get { return _Custom2_Sonar2; }
      set { _Custom2_Sonar2 = value; }
    }

    /// <summary>
    /// Multimode settings for 'custom 3'
    /// </summary>
    public MatrixSettings Custom3
    {
      get { return _Custom3; }
      set { _Custom3 = value; }
    }

    /// <summary>
    /// Multimode settings for 'custom 3'
    /// </summary>
    public MatrixSettings Custom3_Sonar2
    {
      get { return _Custom3_Sonar2; }
      set { _Custom3_Sonar2 = value; }
    }

    /// <summary>
    /// Multimode settings for 'custom 4'
    /// </summary>
    public MatrixSettings Custom4
    {
      get { return _Custom4; }
      set { _Custom4 = value; }
    }

    /// <summary>
    /// Multimode settings for 'custom 4'
    /// </summary>
    public MatrixSettings Custom4_Sonar2
    {
      get { return _Custom4_Sonar2; }
      set { _Custom4_Sonar2 = value; }
    }

    /// <summary>
    /// Multimode settings for 'custom 5'
    /// </summary>
    public MatrixSettings Custom5
    {
      get { return _Custom5; }
      set { _Custom5 = value; }
    }

    /// <summary>
    /// Multimode settings for 'custom 5'
    /// </summary>
    public MatrixSettings Custom5_Sonar2
    {
      get { return _Custom5_Sonar2; }
      set { _Custom5_Sonar2 = value; }
    }

    /// <summary>
    /// Get if the display slot is enbaled in the current Multimode setting
    /// </summary>
    public Boolean GetDisplaySlotEnabled(Int32 numSlot, Int32 numHead)
    {
      // The false default is always overwritten by the lookup below. It is never the value
      // actually returned.
      Boolean ret = false;

      // MissionModeEnum is read at call time, so the answer follows whichever mode is currently
      // selected, not the mode in effect when the slot was configured.
      MatrixSettings selectedMatrix = GetMatrixSettings(MissionModeEnum, numHead);
      // If a Custom property was set to null, selectedMatrix is null and this line throws a
      // NullReferenceException.
      ret = selectedMatrix.GetDisplaySlotSetting(numSlot);

      // Slot numbering and range checks are left to GetDisplaySlotSetting. This method does no
      // validation of numSlot.
      return ret;
    }

    /// <summary>
    /// Get MutliMode settings for selected mode and head
    /// </summary>
    public MatrixSettings GetMatrixSettings(mmModeSelect modeSelect, Int32 numHead)
    {
      // Head numbers are 1-based: 1 selects the first head's set and 2 selects the _Sonar2 set.
      switch (numHead)
      {
        case 1:
          {
            switch (modeSelect)
            {
              // The stored instance is returned, not a copy, so changes made by the caller are
              // written straight into these settings.
              case mmModeSelect.idxCustom_1: return _Custom1;
              case mmModeSelect.idxCustom_2: return _Custom2;
              case mmModeSelect.idxCustom_3: return _Custom3;
              case mmModeSelect.idxCustom_4: return _Custom4;
              case mmModeSelect.idxCustom_5: return _Custom5;
              // A mode outside idxCustom_1..idxCustom_5 falls back to Custom1 for this head.
              default: return _Custom1;
            }
          }
        case 2:
          {
            switch (modeSelect)
            {
              case mmModeSelect.idxCustom_1: return _Custom1_Sonar2;
              case mmModeSelect.idxCustom_2: return _Custom2_Sonar2;
              case mmModeSelect.idxCustom_3: return _Custom3_Sonar2;
              case mmModeSelect.idxCustom_4: return _Custom4_Sonar2;
              case mmModeSelect.idxCustom_5: return _Custom5_Sonar2;
              // A mode outside idxCustom_1..idxCustom_5 falls back to Custom1_Sonar2, keeping the
              // lookup on head 2.
              default: return _Custom1_Sonar2;
            }
          }
        // Any head number other than 1 or 2, including 0, falls back to head 1's Custom1 rather
        // than throwing. Callers cannot tell this fallback from a real hit.
        default: return _Custom1;
      }
    }

    /// <summary>
    /// Maximum # of slots
    /// </summary>
    public static Int32 maxSlots = 5;

    /// <summary>
    /// Minimum number of slots
    /// </summary>
    public static Int32 minSlots = 2;

    /// <summary>
    /// Helper from presetting matrix settings 
    /// </summary>
    public static void LoadPresetMatrixSettings(MatrixSettings matrixSettings, presetMultiMode enumPreset, Int32 headNum)
    {
      // A null target is ignored silently rather than throwing, so callers get no signal that
      // nothing was loaded.
      if (matrixSettings == null) return;

      // Number of slots
      matrixSettings.NumberSlots = MatrixSettings.GetNumSlotsPreset(enumPreset);

      // Init Absorption
      InitMatrixSettings_Absorption
      (
        matrixSettings,
        new[] {
          MatrixSettings.GetAbsorptionPreset(enumPreset, 0, headNum),
          MatrixSettings.GetAbsorptionPreset(enumPreset, 1, headNum),
          MatrixSettings.GetAbsorptionPreset(enumPreset, 2, headNum),
          MatrixSettings.GetAbsorptionPreset(enumPreset, 3, headNum),
          MatrixSettings.GetAbsorptionPreset(enumPreset, 4, headNum)}
      );

      // Init Display slot
      InitMatrixSettings_DisplaySlot(matrixSettings, new[] { true, true, true, true, true });

      // Init Frequency
      InitMatrixSettings_Frequency
      (
        matrixSettings,
        new[] {
          MatrixSettings.GetFrequencyPreset(enumPreset, 0, headNum),
          MatrixSettings.GetFrequencyPreset(enumPreset, 1, headNum),
          MatrixSettings.GetFrequencyPreset(enumPreset, 2, headNum),
          MatrixSettings.GetFrequencyPreset(enumPreset, 3, headNum),
          MatrixSettings.GetFrequencyPreset(enumPreset, 4, headNum)
        }
      );

      // Init Gain
      InitMatrixSettings_Gain
      (
        matrixSettings,
        new[] {
          MatrixSettings.GetGainPreset(enumPreset, 0, headNum),
          MatrixSettings.GetGainPreset(enumPreset, 1, headNum),
          MatrixSettings.GetGainPreset(enumPreset, 2, headNum),
          MatrixSettings.GetGainPreset(enumPreset, 3, headNum),
          MatrixSettings.GetGainPreset(enumPreset, 4, headNum)
        }
      );

      // Sector Coverage
      InitMatrixSettings_SectorCoverage
      (
        matrixSettings,
        new[] { 
          MatrixSettings.GetSectorCoveragePreset(enumPreset,0, headNum),
          MatrixSettings.GetSectorCoveragePreset(enumPreset,1, headNum),
          MatrixSettings.GetSectorCoveragePreset(enumPreset,2, headNum),
          MatrixSettings.GetSectorCoveragePreset(enumPreset,3, headNum),
          MatrixSettings.GetSectorCoveragePreset(enumPreset,4, headNum)
      }
      );

      // Sector Rotate
      InitMatrixSettings_SectorRotate
      (
        matrixSettings,
        new[] { 
          MatrixSettings.GetSectorRotatePreset(enumPreset,0, headNum),
          MatrixSettings.GetSectorRotatePreset(enumPreset,1, headNum),
          MatrixSettings.GetSectorRotatePreset(enumPreset,2, headNum),
          MatrixSettings.GetSectorRotatePreset(enumPreset,3, headNum),
          MatrixSettings.GetSectorRotatePreset(enumPreset,4, headNum)
        }
      );

      // Spreading
      InitMatrixSettings_Spreading
      (
        matrixSettings,
        new[] { 
          MatrixSettings.GetSpreadingPreset(enumPreset,0, headNum),
          MatrixSettings.GetSpreadingPreset(enumPreset,1, headNum),
          MatrixSettings.GetSpreadingPreset(enumPreset,2, headNum),
          MatrixSettings.GetSpreadingPreset(enumPreset,3, headNum),
          MatrixSettings.GetSpreadingPreset(enumPreset,4, headNum)
      });
    }

    /// <summary>
    /// Initialize matrix settings' absorption
    /// </summary>
    private static void InitMatrixSettings_Absorption(MatrixSettings matrixSettings, Int32[] arrAbsorption)
    {
      // The array must hold at least five entries, or an IndexOutOfRangeException stops the preset
      // part-way. Fields already assigned keep their new values.
      matrixSettings.Absorption0 = arrAbsorption[0];
      matrixSettings.Absorption1 = arrAbsorption[1];
      matrixSettings.Absorption2 = arrAbsorption[2];
      matrixSettings.Absorption3 = arrAbsorption[3];
      // With Absorption4 assigned, every absorption slot has been overwritten. No earlier value
      // survives a preset load.
      matrixSettings.Absorption4 = arrAbsorption[4];
    }

    /// <summary>
    /// Initialize matrix settings' API display slot
    /// </summary>
    private static void InitMatrixSettings_DisplaySlot(MatrixSettings matrixSettings, Boolean[] arrDisplaySlot)
    {
      // All five slot flags are written whatever NumberSlots says, so slots past NumberSlots end
      // up enabled as well.
      matrixSettings.DisplaySlot0 = arrDisplaySlot[0];
      matrixSettings.DisplaySlot1 = arrDisplaySlot[1];
      matrixSettings.DisplaySlot2 = arrDisplaySlot[2];
      matrixSettings.DisplaySlot3 = arrDisplaySlot[3];
      matrixSettings.DisplaySlot4 = arrDisplaySlot[4];
    }

    /// <summary>
    /// Initialize matrix settings' frequency
    /// </summary>
    private static void InitMatrixSettings_Frequency(MatrixSettings matrixSettings, String[] arrFrequency)
    {
      // The array must hold at least five entries. Indices 0..4 map one-to-one onto
      // Frequency0..Frequency4.
      matrixSettings.Frequency0 = arrFrequency[0];
      matrixSettings.Frequency1 = arrFrequency[1];
      matrixSettings.Frequency2 = arrFrequency[2];
      matrixSettings.Frequency3 = arrFrequency[3];
      matrixSettings.Frequency4 = arrFrequency[4];
    }

    /// <summary>
    /// Initialize matrix settings' gain
    /// </summary>
    private static void InitMatrixSettings_Gain(MatrixSettings matrixSettings, Int32[] arrGain)
    {
      // The array must hold at least five entries. Indices 0..4 map onto Gain0..Gain4.
      matrixSettings.Gain0 = arrGain[0];
      matrixSettings.Gain1 = arrGain[1];
      matrixSettings.Gain2 = arrGain[2];
      matrixSettings.Gain3 = arrGain[3];
      matrixSettings.Gain4 = arrGain[4];
    }

    /// <summary>
    /// Initialize matrix settings' sector coverage
    /// </summary>
    private static void InitMatrixSettings_SectorCoverage(MatrixSettings matrixSettings, String[] arrSectorCoverage)
    {
      // The array must hold at least five entries. Indices 0..4 map onto
      // SectorCoverage0..SectorCoverage4.
      matrixSettings.SectorCoverage0 = arrSectorCoverage[0];
      matrixSettings.SectorCoverage1 = arrSectorCoverage[1];
      matrixSettings.SectorCoverage2 = arrSectorCoverage[2];
      matrixSettings.SectorCoverage3 = arrSectorCoverage[3];
      matrixSettings.SectorCoverage4 = arrSectorCoverage[4];
    }

    /// <summary>
    /// Initialize matrix settings' sector rotate
    /// </summary>
    private static void InitMatrixSettings_SectorRotate(MatrixSettings matrixSettings, String[] arrSectorRotate)
    {
      // The array must hold at least five entries. Indices 0..4 map onto
      // SectorRotate0..SectorRotate4.
      matrixSettings.SectorRotate0 = arrSectorRotate[0];
      matrixSettings.SectorRotate1 = arrSectorRotate[1];
      matrixSettings.SectorRotate2 = arrSectorRotate[2];
      matrixSettings.SectorRotate3 = arrSectorRotate[3];
      matrixSettings.SectorRotate4 = arrSectorRotate[4];
    }

    /// <summary>
    /// Initialize matrix settings' spreading
    /// </summary>
    private static void InitMatrixSettings_Spreading(MatrixSettings matrixSettings, Int32[] arrSpreading)
    {
      // The array must hold at least five entries. Indices 0..4 map onto Spreading0..Spreading4.
      matrixSettings.Spreading0 = arrSpreading[0];
      matrixSettings.Spreading1 = arrSpreading[1];
      matrixSettings.Spreading2 = arrSpreading[2];
      matrixSettings.Spreading3 = arrSpreading[3];
      matrixSettings.Spreading4 = arrSpreading[4];
    }
  }
}
