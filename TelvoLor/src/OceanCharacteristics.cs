using System;

namespace TelvoLor
{
  /// <summary>
  /// Serializable object defining the ocean characteristics sent to the heads
  /// </summary>
  [Serializable]
  public class OceanCharacteristics
  {
    /// <summary>
    /// Constructor
    /// </summary>
    public OceanCharacteristics()
    {
      SoundVelocity = "1500";
    }

    /// <summary>
    /// Sound velocity in m/s, written in en-US
    /// </summary>
    public String SoundVelocity { get; set; }

    /// <summary>
    /// If the heads use SoundVelocity instead of their own
    /// </summary>
    public Boolean UseCustomVelocity { get; set; }
  }
}
