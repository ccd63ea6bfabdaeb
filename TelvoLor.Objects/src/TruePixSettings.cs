/*
 * Holds TruePix image brightness, contrast and color palette; the palette starts at BlueYellow,
 * the enum's zero value.
 */
using System;

namespace TelvoLor.Objects
{
	[Serializable]
	public class TruePixSettings
	{
		public TruePixSettings()
		{
			// Both properties are still null here, so each instance gets its own new Brightness
			// and Contrast.
			if (this.TruePixImagingBrightness == null)
				this.TruePixImagingBrightness = new Brightness();

			if (this.TruePixImagingContrast == null)
				this.TruePixImagingContrast = new Contrast();
		}
		
		public Brightness TruePixImagingBrightness { get; set; }

		public Contrast TruePixImagingContrast { get; set; }

		public enumColorPaletteSelect TruePixColorPaletteEnum { get; set; }
	}
}
