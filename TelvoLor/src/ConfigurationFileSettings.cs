using System;

namespace TelvoLor
{
  /// <summary>
  /// Serializable object defining the configuration file settings; it holds no value yet
  /// </summary>
  [Serializable]
  public class ConfigurationFileSettings
  {
  }
}
