using System;

namespace TelvoLor
{
  /// <summary>
  /// Serializable object defining the firmware update settings
  /// </summary>
  [Serializable]
  public class FirmwareSettings
  {
    /// <summary>
    /// Folder and file last chosen for a firmware update
    /// </summary>
    public String InitialDirectory { get; set; }
    public String InitialFilename { get; set; }
  }
}
