/*
 * Wraps a System.Drawing.Color so XML serialization stores it as an HTML color string: the
 * serializer ignores RealColor, and ColorHtml converts to and from it.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;
using PelviRo.communications;
using TelvoLor.Communications;

namespace TelvoLor.Objects
{
  /// <summary>
  /// Work around the inability to XML-serialize a System.Drawing.Color
  /// </summary>
  [Serializable()]
  public class SerializableColor
  {
    private Color _realColor = System.Drawing.Color.Gray;

    [XmlIgnore]
    public Color RealColor
    {
      get { return _realColor; }
      set { _realColor = value; }
    }

    /// <summary>
    /// Property for XML Serialization
    /// </summary>
    [XmlElement(ElementName = "ColorHtml")]
    public string ColorHtml
    {
      get
      {
        return ColorTranslator.ToHtml(_realColor);
      }
      set
      {
        // A null or empty string yields White, not the Gray that a new instance starts with.
        if (string.IsNullOrEmpty(value))
          _realColor = Color.White;
        else
          _realColor = ColorTranslator.FromHtml(value);
      }
    }

   }
}
