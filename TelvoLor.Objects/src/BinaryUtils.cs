/*
 * Byte helpers for fixed-layout packets. TrimPadToX turns a string into exactly length ASCII
 * bytes, and CopyBytes returns its count so callers can advance their write index.
 */
using System.Collections.Generic;
using System.Text;

namespace TelvoLor.Objects
{
    public class BinaryUtils
    {
        /// <summary>
        /// Example: ("R2", 4) gives "R2" plus two spaces; ("ABCDE", 3) gives "ABC".
        /// </summary>
        public static byte[] TrimPadToX(string chars, int length)
        {
            if (chars.Length > length)
            {
                chars = chars.Remove(length);
            }
            if (chars.Length < length)
            {
                chars = chars.PadRight(length, ' ');
            }

            byte[] ans;
            System.Text.ASCIIEncoding ae = new System.Text.ASCIIEncoding();
            ans = ae.GetBytes(chars);

            return ans;
        }
        // Copies block of bytes
        public static int CopyBytes(
        byte[] byteSource, int idxSource,
        ref byte[] byteDest, int idxDest, int byteCount)
        {
            int idx;

            for (idx = 0; idx < byteCount; idx++)
            {
                byteDest[idxDest++] = byteSource[idxSource++];
            }

            return byteCount;
        }
    }
}
