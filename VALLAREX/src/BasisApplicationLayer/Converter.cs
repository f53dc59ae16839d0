using System;
using System.Collections;
using System.Globalization;
using System.Text;
using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

namespace VALLAREX.BasisApplicationLayer.Converter
{
    /// <summary>
    /// Byte order of a hex string: big = first byte is the most significant, little = first byte is the least significant.
    /// </summary>
    public enum Endian
    {
        big,
        little
    }

    /// <summary>
    /// Conversions of the hex text of ECU files (two hex characters per byte) and of GPS sentences.
    /// A string that is no valid hex number throws; the callers catch it and mark their data invalid.
    /// </summary>
    public static class Converter
    {
        /// <summary>
        /// Hex string to int, read in the given byte order (unsigned, up to 4 bytes).
        /// </summary>
        public static int strHex2Int32(string hex, Endian endian)
        {
            return strHex2Int32(hex, endian, false);
        }

        /// <summary>
        /// Hex string to int, read in the given byte order. With bSigned the top bit of the
        /// string's width is the sign (e.g. "FF" gives -1); otherwise the value is unsigned.
        /// </summary>
        public static int strHex2Int32(string hex, Endian endian, bool bSigned)
        {
            string value = OrderBytes(hex, endian);
            uint result = Convert.ToUInt32(value, 16);
            int bits = value.Length * 4;
            if (bSigned && bits < 32 && (result & (1u << (bits - 1))) != 0)
            {
                return (int)(result | (uint.MaxValue << bits));
            }
            return unchecked((int)result);
        }

        /// <summary>
        /// Hex string to uint, read in the given byte order.
        /// </summary>
        public static uint sHex2UINT32(string hex, Endian endian)
        {
            return Convert.ToUInt32(OrderBytes(hex, endian), 16);
        }

        /// <summary>
        /// Hex string to uint, read in the given byte order; bSigned as in strHex2Int32.
        /// </summary>
        public static uint sHex2UINT32(string hex, Endian endian, bool bSigned)
        {
            return unchecked((uint)strHex2Int32(hex, endian, bSigned));
        }

        /// <summary>
        /// Adaption value: a signed 16-bit little-endian word (4 hex characters) as double.
        /// </summary>
        public static double strAdaption2Double(string hex)
        {
            return strSS2Int32(hex);
        }

        /// <summary>
        /// Signed char: one byte (2 hex characters) as -128..127.
        /// </summary>
        public static int strSC2Int32(string hex)
        {
            return (sbyte)Convert.ToByte(hex.Trim(), 16);
        }

        /// <summary>
        /// Signed short: a little-endian word (4 hex characters) as -32768..32767.
        /// </summary>
        public static int strSS2Int32(string hex)
        {
            return unchecked((short)Convert.ToUInt16(OrderBytes(hex, Endian.little), 16));
        }

        /// <summary>
        /// "1", "true" (any case) give true; "0", "false" give false; anything else throws.
        /// </summary>
        public static bool strBool2Bool(string value)
        {
            string v = value.Trim();
            if (v == "1") return true;
            if (v == "0") return false;
            return bool.Parse(v);
        }

        /// <summary>
        /// Byte codes given as hex pairs ("5465" = 0x54 0x65) to their ASCII characters ("Te").
        /// </summary>
        public static string strDezASCII2strChar(string hex)
        {
            string v = hex.Replace(" ", "");
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i + 1 < v.Length; i += 2)
            {
                sb.Append((char)Convert.ToByte(v.Substring(i, 2), 16));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Hex string to its binary digits, most significant bit first, 4 digits per hex character ("3F" gives "00111111").
        /// </summary>
        public static string strHex2Bin(string hex)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in hex.Trim())
            {
                sb.Append(Convert.ToString(Convert.ToInt32(c.ToString(), 16), 2).PadLeft(4, '0'));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Type name of a VDD file (UC, SC, US, SS, UL, SL) to CVariables; any other gives Unknown.
        /// </summary>
        public static CVariables strVarTyp2VarTyp(string value)
        {
            switch (value.Trim().ToUpperInvariant())
            {
                case "UC": return CVariables.UC;
                case "SC": return CVariables.SC;
                case "US": return CVariables.US;
                case "SS": return CVariables.SS;
                case "UL": return CVariables.UL;
                case "SL": return CVariables.SL;
                default: return CVariables.Unknown;
            }
        }

        /// <summary>
        /// The 32 bits of an int, index 0 being the least significant bit.
        /// </summary>
        public static BitArray IntToBitArray(int value)
        {
            return new BitArray(new int[] { value });
        }

        /// <summary>
        /// Bits (index 0 = least significant, at most 32) to an int.
        /// </summary>
        public static int BitArrayToInt(BitArray bits)
        {
            int[] result = new int[1];
            bits.CopyTo(result, 0);
            return result[0];
        }

        /// <summary>
        /// NMEA $GPGGA sentence to coordinates: fields 2-5 hold latitude, N/S, longitude, E/W;
        /// field 6 (fix quality) other than 0 makes the position valid.
        /// </summary>
        public static GPScoordinates strGGA2GPS(string sentence)
        {
            string[] f = sentence.Split(',');
            return ToGPS(f[2], f[3], f[4], f[5], f[6].Trim() != "0");
        }

        /// <summary>
        /// NMEA $GPRMC sentence to coordinates: fields 3-6 hold latitude, N/S, longitude, E/W;
        /// status A (field 2) makes the position valid.
        /// </summary>
        public static GPScoordinates strRMC2GPS(string sentence)
        {
            string[] f = sentence.Split(',');
            return ToGPS(f[3], f[4], f[5], f[6], f[2].Trim() == "A");
        }

        private static GPScoordinates ToGPS(string lat, string latDir, string lon, string lonDir, bool valid)
        {
            GPScoordinates gps = new GPScoordinates();
            // NMEA gives ddmm.mmmm (latitude) and dddmm.mmmm (longitude)
            double latValue = double.Parse(lat, CultureInfo.InvariantCulture);
            double lonValue = double.Parse(lon, CultureInfo.InvariantCulture);
            gps.DegreeOfLatitude = (int)(latValue / 100);
            double latMinutes = latValue - gps.DegreeOfLatitude * 100;
            gps.MinutesOfLatitude = Math.Floor(latMinutes);
            gps.SecondsOfLatitude = (latMinutes - gps.MinutesOfLatitude) * 60;
            gps.DirectionOfLatitude = latDir.Trim() == "S" ? GPSLatitudeDirection.S : GPSLatitudeDirection.N;
            gps.DegreeOfLongitude = (int)(lonValue / 100);
            double lonMinutes = lonValue - gps.DegreeOfLongitude * 100;
            gps.MinutesOfLongitude = Math.Floor(lonMinutes);
            gps.SecondsOfLongitude = (lonMinutes - gps.MinutesOfLongitude) * 60;
            gps.DirectionOfLongitude = lonDir.Trim() == "W" ? GPSLongitudeDirection.W : GPSLongitudeDirection.E;
            gps.Latitude = (gps.DegreeOfLatitude + latMinutes / 60) * (gps.DirectionOfLatitude == GPSLatitudeDirection.S ? -1 : 1);
            gps.Longitude = (gps.DegreeOfLongitude + lonMinutes / 60) * (gps.DirectionOfLongitude == GPSLongitudeDirection.W ? -1 : 1);
            gps.GoogleMapsLink = string.Format(CultureInfo.InvariantCulture, "http://maps.google.com/maps?q={0:0.000000},{1:0.000000}", gps.Latitude, gps.Longitude);
            gps.DataIsValid = valid;
            return gps;
        }

        /// <summary>
        /// Time given in 100 ms slices (the time base of the runtime data) as hours, minutes and
        /// seconds, "h:mm:ss" (36000 gives "1:00:00"); the hours are not wrapped at a day.
        /// </summary>
        public static string GetTimeString(double timeSlices)
        {
            long seconds = (long)(timeSlices / 10);
            string sign = seconds < 0 ? "-" : "";
            seconds = Math.Abs(seconds);
            return string.Format(CultureInfo.InvariantCulture, "{0}{1}:{2:00}:{3:00}", sign, seconds / 3600, (seconds / 60) % 60, seconds % 60);
        }

        /// <summary>
        /// SI to US units of the key figures. A result that is no number or lies outside the
        /// range of an int (the figures are shown as whole or tenth numbers) gives back the
        /// overrun value that the caller passes.
        /// </summary>
        public static class UnitTransformations
        {
            /// <summary>Kilometres to miles.</summary>
            public static double MileageSI2US(double value, double overrun)
            {
                return Checked(value / 1.609344, overrun);
            }

            /// <summary>Kilometres per hour to miles per hour.</summary>
            public static double SpeedSI2US(double value, double overrun)
            {
                return Checked(value / 1.609344, overrun);
            }

            /// <summary>Litres to US quarts.</summary>
            public static double LitreSI2US(double value, double overrun)
            {
                return Checked(value / 0.946352946, overrun);
            }

            /// <summary>
            /// Tenths of a degree Celsius to tenths of a degree Fahrenheit: every temperature key
            /// figure is kept in tenths (DeziDot) and scaled after the conversion.
            /// </summary>
            public static double TemperatureSI2US(double value, double overrun)
            {
                return Checked(value * 9 / 5 + 320, overrun);
            }

            private static double Checked(double result, double overrun)
            {
                if (double.IsNaN(result) || result > int.MaxValue || result < int.MinValue)
                {
                    return overrun;
                }
                return result;
            }
        }

        /// <summary>
        /// Removes blanks and returns the hex digits with the most significant byte first.
        /// </summary>
        private static string OrderBytes(string hex, Endian endian)
        {
            string v = hex.Replace(" ", "").Trim();
            if (endian == Endian.big || v.Length <= 2)
            {
                return v;
            }
            if (v.Length % 2 != 0)
            {
                v = "0" + v;
            }
            StringBuilder sb = new StringBuilder();
            for (int i = v.Length - 2; i >= 0; i -= 2)
            {
                sb.Append(v, i, 2);
            }
            return sb.ToString();
        }
    }
}
