using System.Collections.Generic;
using System.Drawing;
using OpenTK.Graphics.OpenGL;

namespace TelvoLor.Controls.GLControl
{
    /// <summary>
    /// Draws text as GL line strokes in the current model coordinates, so it scales with whatever
    /// projection the caller has set up. The matrices are left unchanged.
    /// </summary>
    public static class StrokePrint
    {
        /// <summary>
        /// Each glyph sits on a grid 4 wide and 6 high from the baseline (2 more below it for
        /// descenders) inside a cell 6 by 6, so the cell width is also the advance. A glyph is a
        /// list of polylines split by spaces; each point is two digits, x (0..4) then y + 2 (0..8).
        /// </summary>
        private static readonly Dictionary<char, string> _glyphs = new Dictionary<char, string>
        {
            { 'A', "0206284642 0444" }, { 'B', "02083847463505 3544433202" }, { 'C', "4738180703123243" },
            { 'D', "02083847433202" }, { 'E', "42020848 0535" }, { 'F', "020848 0535" },
            { 'G', "47381807031232434525" }, { 'H', "0208 4248 0545" }, { 'I', "1838 2822 1232" },
            { 'J', "4843321203" }, { 'K', "0208 4804 1542" }, { 'L', "080242" },
            { 'M', "0208254842" }, { 'N', "02084248" }, { 'O', "123243473818070312" },
            { 'P', "02083847463505" }, { 'Q', "123243473818070312 2442" }, { 'R', "02083847463505 2542" },
            { 'S', "473818070615354443321203" }, { 'T', "0848 2822" }, { 'U', "080312324348" },
            { 'V', "082248" }, { 'W', "0812253248" }, { 'X', "0842 0248" },
            { 'Y', "082548 2522" }, { 'Z', "08480242" },
            { 'a', "4642 4536160503123243" }, { 'b', "0802 0312324345361605" }, { 'c', "4536160503123243" },
            { 'd', "4842 4536160503123243" }, { 'e', "04444536160503123243" }, { 'f', "22273848 0636" },
            { 'g', "4536160504133344 4641301001" }, { 'h', "0802 0516364542" }, { 'i', "2622 2728" },
            { 'j', "36312010 3738" }, { 'k', "0802 4603 1442" }, { 'l', "182822 1232" },
            { 'm', "0206 051625364542 2522" }, { 'n', "0206 0516364542" }, { 'o', "123243453616050312" },
            { 'p', "0600 0516364543321203" }, { 'q', "4640 4536160503123243" }, { 'r', "0206 05163645" },
            { 's', "45361605143443321203" }, { 't', "18132232 0636" }, { 'u', "0603123243 4642" },
            { 'v', "062246" }, { 'w', "0612243246" }, { 'x', "0642 0246" },
            { 'y', "0603123243 4641301001" }, { 'z', "06460242" },
            { '0', "123243473818070312 1337" }, { '1', "172822 1232" }, { '2', "07183847460242" },
            { '3', "07183847463525 354443321203" }, { '4', "32380444" }, { '5', "480805354443321203" },
            { '6', "473818070312324344351504" }, { '7', "084822" }, { '8', "15060718384746351504031232434435" },
            { '9', "031232434738180706153546" },
            { '.', "2223" }, { ',', "232211" }, { '-', "0545" }, { '+', "0545 2327" }, { ':', "2223 2526" },
            { '/', "0248" }, { '%', "0248 1718 3233" }, { '(', "32232738" }, { ')', "12232718" },
            { '=', "0444 0646" }, { '!', "2824 2223" }, { '\'', "2827" }, { '"', "1817 3837" },
        };

        /// <summary>
        /// Square cells of the given size; see the other overload.
        /// </summary>
        public static void PrintStrokes(string text, double x0, double y0, double size, Color color, bool beginEnd, bool setColor)
        {
            PrintStrokes(text, x0, y0, size, size, color, beginEnd, setColor);
        }

        /// <summary>
        /// Draws text with its first baseline at (x0, y0), each character advancing sizeX, capitals
        /// sizeY high. With beginEnd the strokes get their own GL.Begin/End (else the caller has
        /// begun Lines); with setColor the GL colour is set to color first. Characters without a
        /// glyph leave a blank cell.
        /// </summary>
        public static void PrintStrokes(string text, double x0, double y0, double sizeX, double sizeY, Color color, bool beginEnd, bool setColor)
        {
            double sx = sizeX / 6, sy = sizeY / 6;
            if (setColor)
                GL.Color3(color);
            if (beginEnd)
                GL.Begin(PrimitiveType.Lines);
            for (int i = 0; i < text.Length; i++)
            {
                string glyph;
                if (!_glyphs.TryGetValue(text[i], out glyph))
                    continue;
                double x = x0 + i * sizeX;
                foreach (string line in glyph.Split(' '))
                {
                    for (int p = 2; p < line.Length; p += 2)
                    {
                        GL.Vertex2(x + (line[p - 2] - '0') * sx, y0 + (line[p - 1] - '2') * sy);
                        GL.Vertex2(x + (line[p] - '0') * sx, y0 + (line[p + 1] - '2') * sy);
                    }
                }
            }
            if (beginEnd)
                GL.End();
        }
    }
}
