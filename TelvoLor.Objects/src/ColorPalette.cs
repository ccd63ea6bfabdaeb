/*
 * Builds a 256-entry RGBA lookup table from piecewise linear color ramps and uses it to turn an
 * image of 8-bit indices into a packed RGB buffer whose sides are padded up to powers of two.
 * SelectPalette fills the table by calling RampColor once per segment. TransformImageForOpenGL
 * then reads the table through GetPaletteColorComponent, so a palette must be selected first:
 * until then every entry is zero and images come out black. EnumToString gives display names for
 * the same selection values.
 */
using System;

namespace TelvoLor.Objects
{
	public class ColorPalette
	{
		/// <summary>
		/// Four bytes per entry in R, G, B, A order for 256 entries, so entry n starts at byte 4n;
		/// RampColor always writes alpha as 255.
		/// </summary>
		private byte[] bytesPalette = new byte[1024];
		private enumColorPaletteSelect paletteSelected = enumColorPaletteSelect.None;

        /// <summary>
        /// Spreads the highest set bit of x-1 into every lower bit, then adds one. For 5, 4 becomes
        /// 7 and the result is 8; for 8, 7 stays 7 and the result is 8, so an exact power comes
        /// back unchanged. In unchecked arithmetic both 0 and inputs above 2^31 give 0.
        /// </summary>
        public static uint roundUpToNextPowerOfTwo(uint x)
        {
            x--;
            x |= x >> 1;  // handle  2 bit numbers
            x |= x >> 2;  // handle  4 bit numbers
            x |= x >> 4;  // handle  8 bit numbers
            x |= x >> 8;  // handle 16 bit numbers
            x |= x >> 16; // handle 32 bit numbers
            x++;

            return x;
        }

        /// <summary>
        /// Each input byte is used as a palette index and expanded to red, green and blue bytes in
        /// outImageRGB. inImage must hold at least inWidth * inHeight bytes. For a 100 x 60 input
        /// the output is 128 x 64, or 3 * 128 * 64 = 24576 bytes, and the loops touch only the 100
        /// x 60 region. With bTranspose the input is read with height as the fastest-changing
        /// index.
        /// </summary>
        public static void TransformImageForOpenGL(ref byte[] inImage, int inHeight, int inWidth, bool bTranspose, ColorPalette palette, ref byte[] outImageRGB, ref int outHeightRGB, ref int outWidthRGB)
        {
            uint GLHeight = roundUpToNextPowerOfTwo((uint)inHeight);
            uint GLWidth  = roundUpToNextPowerOfTwo((uint)inWidth);

            // The buffer is reused when its size already matches and is reallocated otherwise. The
            // out dimensions are updated on every call.
            outWidthRGB = (int)(GLWidth);
            outHeightRGB = (int)(GLHeight);
            if (outImageRGB == null || outImageRGB.Length != 3 * GLWidth * GLHeight)
            {
                outImageRGB = new byte[3 * outHeightRGB * outWidthRGB];
            }
            // A reused buffer still holds the previous frame, so clearing it makes the padding
            // outside the image zero (black).
            Array.Clear(outImageRGB, 0, outImageRGB.Length);

            if (bTranspose)
            {
                for (int iWidth = 0; iWidth < inWidth; iWidth++)
                {
                    for (int iHeight = 0; iHeight < inHeight; iHeight++)
                    {
                        int     i = iHeight + inHeight * iWidth;
                        int     j = 3 * (iWidth + inWidth * iHeight);
                        byte    pix = inImage[i];
                        byte    byRed = palette.GetPaletteColorComponent(pix, 0);
                        byte    byGrn = palette.GetPaletteColorComponent(pix, 1);
                        byte    byBlu = palette.GetPaletteColorComponent(pix, 2);
                        outImageRGB[j + 0] = byRed;
                        outImageRGB[j + 1] = byGrn;
                        outImageRGB[j + 2] = byBlu;
                    }
                }
            }
            else
            {
                for (int iHeight = 0; iHeight < inHeight; iHeight++)
                {
                    for (int iWidth = 0; iWidth < inWidth; iWidth++)
                    {
                        int     i = iWidth + inWidth * iHeight;
                        // Output rows use the padded width as stride, so row iHeight starts at 3 *
                        // outWidthRGB * iHeight and the padding columns to its right stay cleared.
                        int     j = 3 * (iWidth + outWidthRGB * iHeight);
                        byte    pix = inImage[i];
                        byte    byRed = palette.GetPaletteColorComponent(pix, 0);
                        byte    byGrn = palette.GetPaletteColorComponent(pix, 1);
                        byte    byBlu = palette.GetPaletteColorComponent(pix, 2);
                        outImageRGB[j + 0] = byRed;
                        outImageRGB[j + 1] = byGrn;
                        outImageRGB[j + 2] = byBlu;
                    }
                }
            }
        }

		public ColorPalette()
		{
			// Constructor

		}

		/// <summary>
		/// BlueYellow, None and any value without a case fall through to "Blue-Yellow", matching
		/// the default ramp in SelectPalette.
		/// </summary>
		public static string	EnumToString(enumColorPaletteSelect select)
		{
			switch(select)
			{
				case enumColorPaletteSelect.BlueYellowDim:
					return "Blue-Yellow dim";
				case enumColorPaletteSelect.BlackWhite:
					return "Black-White";
				case enumColorPaletteSelect.WhiteBlack:
					return "White-Black";
				case enumColorPaletteSelect.Bone:
					return "Bone";
				case enumColorPaletteSelect.Copper:
					return "Copper";
				case enumColorPaletteSelect.Sepia:
					return "Sepia";
				case enumColorPaletteSelect.Hot:
					return "Hot";
				case enumColorPaletteSelect.Jet:
					return "Jet";
				case enumColorPaletteSelect.YellowBlue:
					return "Yellow-Blue";
			}
			return "Blue-Yellow";
		}
		/// <summary>
		/// Fills palette entries first through last inclusive by linear interpolation from (r1, g1,
		/// b1) to (r2, g2, b2), adding one fixed step per entry.
		/// </summary>
		private void RampColor(int first, int last, int r1, int g1, int b1, int r2, int g2, int b2)
		{
			// The half offset makes the truncating byte casts below round to nearest. For
			// BlackWhite, which ramps entries 0 to 255 from 4 to 255, the step is 251 / 255; entry
			// 0 is (byte)4.5 = 4 and entry 255 is (byte)255.5 = 255.
			double r         = r1 + 0.5;
			double g         = g1 + 0.5;
			double b         = b1 + 0.5;
			double stepR;
			double stepG;
			double stepB;
			int    i;
			if(first > last)
			{
				// Swap first with last and other dirty deed like that.
				i   = first;
				first = last;
				last  = i;
				i   = r1;
				r1  = r2;
				r2  = i;
				i   = g1;
				g1  = g2;
				g2  = i;
				i   = b1;
				b1  = b2;
				b2  = i;
			}
			// A single-entry range gets a zero step, avoiding division by zero, and the loop
			// writes just one entry.
			if(last != first)
			{
				stepR = (r2 - r1) / (double)(last - first);
				stepG = (g2 - g1) / (double)(last - first);
				stepB = (b2 - b1) / (double)(last - first);
			}
			else
			{
				stepB = stepG = stepR = 0;
			}

			// Indices must stay within 0 to 255, or the write runs past the 1024-byte table and
			// throws.
			for(i = first * 4 ; i <= last * 4 ; i += 4)
			{
				bytesPalette[i    ] = (Byte) r;
				bytesPalette[i + 1] = (Byte) g;
				bytesPalette[i + 2] = (Byte) b;
				bytesPalette[i + 3] = 255;
				r += stepR;
				g += stepG;
				b += stepB;
			}		
		}

		/// <summary>
		/// Packs the entry's four bytes into one value; BitConverter uses machine byte order, so on
		/// little-endian hosts red is the low byte.
		/// </summary>
		public uint GetFullColorSample(int idxSample)
		{
			int     idxMainColor = idxSample * 4;
			return BitConverter.ToUInt32(bytesPalette, idxMainColor);
		}

		/// <summary>
		/// idxRGBA picks 0 red, 1 green, 2 blue or 3 alpha; a combined index outside the 1024-byte
		/// table throws IndexOutOfRangeException.
		/// </summary>
		public byte	GetPaletteColorComponent(int idxMainColor, int idxRGBA)
		{
			int idxComponent = idxMainColor * 4 + idxRGBA;
			return bytesPalette[idxComponent];
		}

		/// <summary>
		/// In every case the ramps together cover entries 0 through 255, so the whole table is
		/// rewritten and no colors from an earlier selection remain. Neighbouring ramps share an
		/// endpoint entry, and the later call overwrites it.
		/// </summary>
		public void SelectPalette(enumColorPaletteSelect select)
		{
			paletteSelected = select;
			switch(select)
			{
				case enumColorPaletteSelect.BlueYellowDim:
					RampColor(   0,  32,   2,   2,  16,   2,  16,  32);
					RampColor(  32,  48,   2,  16,  32,   8,  24,  40);
					RampColor(  48, 208,   8,  24,  40,  88, 104,  40);
					RampColor( 208, 240,  88, 104,  40, 120, 120,  24);
					RampColor( 240, 255, 120, 120,  24, 128, 128,  24);
                    break;
                case enumColorPaletteSelect.BlackWhite:
                    RampColor(0, 255, 4, 4, 4, 255, 255, 255);
					break;
                case enumColorPaletteSelect.WhiteBlack:
                    RampColor(0, 255, 255, 255, 255, 4, 4, 4);
					break;
				case enumColorPaletteSelect.Bone:
					RampColor(   0,  96,   0,   0,   1,  81,  81, 113);
					RampColor(  96, 192,  81,  81, 113, 166, 198, 198);
					RampColor( 192, 255, 166, 198, 198, 255, 255, 255);
					break;
				case enumColorPaletteSelect.Copper:
					RampColor(   0, 208,   0,   0,   0, 255, 161, 103);
					RampColor( 208, 255, 255, 161, 103, 255, 199, 127);
					break;
				case enumColorPaletteSelect.Sepia:
					RampColor(   0,   1,  15,   0,   0,  25,  13,  13);
					RampColor(   1,   2,  25,  13,  13,  32,  18,  18);
					RampColor(   2,   4,  32,  18,  18,  43,  26,  26);
					RampColor(   4,   8,  43,  26,  26,  58,  37,  37);
					RampColor(   8,  16,  58,  37,  37,  81,  52,  52);
					RampColor(  16,  32,  81,  52,  52, 114,  74,  74);
					RampColor(  32,  64, 114,  74,  74, 160, 104, 104);
					RampColor(  64,  96, 160, 104, 104, 195, 129, 128);
					RampColor(  96, 144, 195, 129, 128, 215, 189, 156);
					RampColor( 144, 192, 215, 189, 156, 233, 233, 182);
					RampColor( 192, 224, 233, 233, 182, 244, 244, 222);
					RampColor( 224, 255, 244, 244, 222, 255, 255, 255);
					break;
				case enumColorPaletteSelect.Hot:
					RampColor(   0,  96,   0,   0,   0, 255,   0,   0);
					RampColor(  96, 192, 255,   0,   0, 255, 255,   0);
					RampColor( 192, 255, 255, 255,   0, 255, 255, 255);
					break;
				case enumColorPaletteSelect.Jet:
					RampColor(   0,  32,   0,   0, 128,   0,   0, 255);
					RampColor(  32,  96,   0,   0, 255,   0, 255, 255);
					RampColor(  96, 160,   0, 255, 255, 255, 255,   0);
					RampColor( 160, 224, 255, 255,   0, 255,   0,   0);
					RampColor( 224, 255, 255,   0,   0, 128,   0,   0);
					break;
				case enumColorPaletteSelect.YellowBlue:
					RampColor(   0,  32,   4,  32,  64,   4,   4,  32);
					RampColor(  32,  48,  16,  48,  80,   4,  32,  64);
					RampColor(  48, 208, 176, 208,  80,  16,  48,  80);
					RampColor( 208, 240, 240, 240,  48, 176, 208,  80);
					RampColor( 240, 255, 255, 255,  48, 240, 240,  48);
					break;
				// None and values without their own case get the Blue-Yellow ramps.
				case enumColorPaletteSelect.BlueYellow:
				default:
					RampColor(   0,  32,   4,   4,  32,   4,  32,  64);
					RampColor(  32,  48,   4,  32,  64,  16,  48,  80);
					RampColor(  48, 208,  16,  48,  80, 176, 208,  80);
					RampColor( 208, 240, 176, 208,  80, 240, 240,  48);
					RampColor( 240, 255, 240, 240,  48, 255, 255,  48);
					break;
			}
		}
    }
}
