using System;
using System.IO;
using System.Net;
using System.Text;

namespace TelvoLor
{
    class Utilities
    {
        /// <summary>
        /// Parses sMessage as a decimal Int32 and writes its four bytes in the machine's byte
        /// order, little-endian on x86 and x64, so "258" gives 02 01 00 00; non-numeric text throws
        /// FormatException, out-of-range text OverflowException, and iOffset+3 must lie inside the
        /// array.
        /// </summary>
        public static void FillInt(int iOffset, ref byte[] returnBytes, string sMessage)
        {
            byte[] newBytes = BitConverter.GetBytes(Convert.ToInt32(sMessage));

            returnBytes[iOffset] = newBytes[0];
            returnBytes[iOffset + 1] = newBytes[1];
            returnBytes[iOffset + 2] = newBytes[2];
            returnBytes[iOffset + 3] = newBytes[3]; 
        }

        public static void FillIPAddress(int iOffset, ref byte[] returnBytes, string sMessage)
        {
            string[] sBytes = sMessage.Split('.');

            returnBytes[iOffset] = Convert.ToByte(sBytes[0]);
            returnBytes[iOffset + 1] = Convert.ToByte(sBytes[1]);
            returnBytes[iOffset + 2] = Convert.ToByte(sBytes[2]);
            returnBytes[iOffset + 3] = Convert.ToByte(sBytes[3]); 
        }

        /// <summary>
        /// Writes the ASCII bytes of sMessage at iOffset and throws when they exceed iFullSize; a
        /// shorter string is not padded, so the rest of the field keeps its old bytes. Characters
        /// outside ASCII become '?'.
        /// </summary>
        public static void FillString(int iOffset, ref byte[] returnBytes, string sMessage, int iFullSize)
        {
            byte[] newBytes;
            ASCIIEncoding asciiEncoder = new ASCIIEncoding();
            
            newBytes = asciiEncoder.GetBytes(sMessage);
            if (newBytes.Length > iFullSize)
            {
                throw new Exception("String is to long to be encoded into the byte array");
            }
            int j = 0;
            for (int i = iOffset; i < (iOffset + newBytes.Length); i++)
            {
                returnBytes[i] = newBytes[j];
                j++;
            }
        }

        /// <summary>
        /// Copies iSize bytes starting at iOffset into a new array; a range past the end of
        /// currentBytes throws IndexOutOfRangeException.
        /// </summary>
        public static Byte[] GetBytePart(int iOffset, Byte[] currentBytes, int iSize)
        {
            Byte[] bArray = new Byte[iSize];
            int j = 0;
            for (int i = iOffset; i < (iOffset + iSize); i++)
            {
                bArray[j] = currentBytes[i];
                j++;
            }
            return bArray;
        }

        public static int GetInt(int iOffset, Byte[] currentBytes)
        {
            return BitConverter.ToInt32(GetBytePart(iOffset, currentBytes, 4),0);
        }

        public static int GetShort(int iOffset, Byte[] currentBytes)
        {
            // The 16-bit value is sign-extended into the int, so bytes FF FF give -1, not 65535.
            return BitConverter.ToInt16(GetBytePart(iOffset, currentBytes, 2), 0);
        }

        public static string GetString(int iOffset, Byte[] currentBytes, int iSize)
        {
            string rString = "";

            ASCIIEncoding asciiEncoder = new ASCIIEncoding();
            // Every NUL is removed, embedded ones as well as trailing padding, so "AB\0\0" comes
            // back as "AB".
            rString = asciiEncoder.GetString(GetBytePart(iOffset, currentBytes, iSize)).Replace("\0", ""); ;
            return rString;
        }


        public static IPAddress TryParse(string ipString)
        {
            IPAddress address;
            if (!IPAddress.TryParse(ipString, out address))
            {
                address = IPAddress.Parse("0.0.0.0");
            }
            return address;
        }

        /// <summary>
        /// Returns false when opening throws for any reason, such as a missing directory or no
        /// write access, and true otherwise, leaving the path existing or absent just as it was
        /// before the call.
        /// </summary>
        public static bool VerifyPathAndPermissions(string fullpathname)
        {
            bool fileExists = File.Exists(fullpathname);
            try
            {
                // Opened for writing without truncating, so an existing file keeps its contents; a new one is deleted below.
                File.Open(fullpathname, FileMode.OpenOrCreate, FileAccess.Write).Dispose();
            }
            catch
            {
                return false;
            }
            if (!fileExists)
            {
                File.Delete(fullpathname);
            }
            return true;
        }
    }
}
