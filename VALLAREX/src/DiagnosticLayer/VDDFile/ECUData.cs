/*
 * Cuts typed integers out of a hex string laid out like an ECU memory image. GetValues turns the
 * start address into a character position relative to offsetAddress, takes numberOfValues
 * fixed-width slices of one, two or four bytes, and converts each slice to an int. The slices are
 * also joined in reversed byte order through SwichtEndian to form a readable DataString. Both
 * results go back in a new ECUValue.
 */
using System;
using VALLAREX.BasisApplicationLayer.Defines;
using VALLAREX.BasisApplicationLayer.Converter;

using VALLAREX.BasisApplicationLayer.IO.Logging;
using VALLAREX.DiagnosticLayer.Defines;

namespace VALLAREX.DiagnosticLayer.VDDFile
{
    public static class ECUData
    {
        public static  ECUValue GetValues(int startAddress, int offsetAddress, int numberOfValues, CVariables variableTyp, string intelHexString)
        {
           
            ECUValue eV = new ECUValue();
            string newstring = "";

            // Each byte takes two hex characters, so the address difference is doubled: start
            // 0x1004 with offset 0x1000 gives character index 8.
            int strhexStartIndex = 2 * (startAddress - offsetAddress);
            int numberOfbytes = 0;

            switch (variableTyp)
            {
                case CVariables.SC:
                     numberOfbytes = 1;
                    break;
                case CVariables.UC:
                     numberOfbytes = 1;
                    break;
                case CVariables.SS:
                    numberOfbytes = 2;
                    break;
                case CVariables.US:
                    numberOfbytes = 2;
                    break;
                case CVariables.SL:
                    numberOfbytes = 4;
                    break;
                case CVariables.UL:
                    numberOfbytes = 4;
                    break;
                default:
                     numberOfbytes = Constants.i32NotAvailable;
                    break;
            }

            numberOfbytes = numberOfbytes * 2; //mal 2 wegen der Hexdarstellung 

            // Slices follow each other without gaps. For SS with two values from index 8, the code
            // reads characters 8 to 11, then 12 to 15. Substring throws if the string is too
            // short.
            for (int i = 0; i < numberOfValues; i++)
            {
                string tmpstring = intelHexString.Substring(strhexStartIndex, numberOfbytes);
                newstring = newstring + " " + SwichtEndian(tmpstring);
                strhexStartIndex = strhexStartIndex + numberOfbytes;

                var value = Converter.strHex2Int32(tmpstring, Endian.little);
                // The unchecked casts keep only the low 8 or 16 bits and read them as signed, so a
                // slice converted to 0xFF becomes -1 for SC and 0xFFFF becomes -1 for SS. The
                // unsigned types and SL keep the converter's result unchanged.
                if (variableTyp == CVariables.SC)
                    value = unchecked((sbyte)value);
                else if (variableTyp == CVariables.SS)
                    value = unchecked((short)value);
                eV.valueList.Add(value);
            }

            eV.DataString = newstring;
            return eV;
        }

        /// <summary>
        /// Reverses the order of the two-character byte pairs, for example "12345678" becomes
        /// "78563412". Input of odd length, and input shorter than two bytes, comes back trimmed
        /// but otherwise unchanged.
        /// </summary>
        private static string SwichtEndian(string Hexstr)
        {
            Hexstr = Hexstr.Trim();

            if (Hexstr.Length % 2 != 0)
                return Hexstr;

            int l = Hexstr.Length;
            int divl = l / 2;
            string NewHex = "";


            int subStrhexStartIndex = 0;
            int numberOfchars = 2;

            if (divl < 2)
            {
                return Hexstr;
            }

            for (int i = 0; i < divl; i++)
            {
                subStrhexStartIndex = 2 * (divl - (i + 1));
                NewHex += Hexstr.Substring(subStrhexStartIndex, numberOfchars);
            }
            return NewHex;
        }
    }
}
