using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using VALLAREX.BasisApplicationLayer.Settings;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using VALLAREX.Tests.Basis;

namespace VALLAREX.Tests.Analysis
{
    /// <summary>
    /// The analysis reads the shared settings, so its tests run in the "basis" collection: each
    /// starts from default settings and leaves the machine's settings files as they were found.
    /// </summary>
    public abstract class AnalysisTest : IDisposable
    {
        private readonly SettingsFiles machineFiles = new SettingsFiles();

        protected AnalysisTest()
        {
            Settings settings = new Settings();
            settings.AllSettings = new ZenririxDiagnosticToolsSetting();
        }

        protected static ZenririxDiagnosticToolsSetting AllSettings
        {
            get { return new Settings().AllSettings; }
        }

        public void Dispose()
        {
            machineFiles.Dispose();
        }
    }

    /// <summary>
    /// Builds DIWA5 ECU files with runtime data: the sample DIWA5_Format1.ecu of the ECU file tests
    /// plus a [DataBlock3] in the ECU's layout (4-byte little-endian words; a header word
    /// "columns rows ID 00" before each field, whose values follow column by column; the key
    /// figure field 0 comes first without an ID).
    /// </summary>
    internal static class RuntimeFile
    {
        /// <summary>
        /// Key figure field 0 of runtime version 8 (so no correction factors), axle and tyre
        /// parameters 500; figures are set by their position. The loader adds the average SORT
        /// speed (position 50) from the mileage (12) and the time of field 0x50.
        /// </summary>
        public static int[] KeyFigures(params int[] positionValue)
        {
            int[] keys = new int[50];
            keys[0] = 8 * 65535;
            keys[2] = 500;
            keys[3] = 500;
            keys[4] = 500;
            for (int i = 0; i + 1 < positionValue.Length; i += 2)
                keys[positionValue[i]] = positionValue[i + 1];
            return keys;
        }

        /// <summary>
        /// The fields the service report and the exports read, each count times scale: drive
        /// classes (7), gear range selector with 40 h in rows 0-3 (0x50), transmission oil
        /// classes 0-19 and 24 (64), retarder oil class 5 (65), braking start classes 10-14 (48),
        /// M2-n2 classes (49) and the speed profile (37).
        /// </summary>
        public static Dictionary<int, int[,]> ReportFields(int scale)
        {
            int[,] oil = new int[40, 1], retarder = new int[20, 1], braking = new int[16, 1], profile = new int[41, 4];
            for (int i = 0; i < 20; i++) oil[i, 0] = 100 * scale;
            oil[24, 0] = 100 * scale;
            retarder[5, 0] = 100 * scale;
            for (int i = 10; i <= 14; i++) braking[i, 0] = 10 * scale;
            for (int i = 0; i < 41; i++) profile[i, 1] = scale;
            return new Dictionary<int, int[,]>
            {
                { 7, Column(Enumerable.Repeat(1000 * scale, 24).ToArray()) },
                { 0x50, Column(360000, 360000, 360000, 360000, 0, 0) },
                { 64, oil }, { 65, retarder }, { 48, braking }, { 49, new int[16, 16] }, { 37, profile }
            };
        }

        public static int[,] Column(params int[] values)
        {
            int[,] field = new int[values.Length, 1];
            for (int i = 0; i < values.Length; i++) field[i, 0] = values[i];
            return field;
        }

        public static string Content(int[] keyFigures, Dictionary<int, int[,]> fields)
        {
            List<string> words = keyFigures.Take(2).Select(Word).ToList();
            words.Add(string.Format("{0:X2}010000", keyFigures.Length - 2));
            words.AddRange(keyFigures.Skip(2).Select(Word));
            foreach (KeyValuePair<int, int[,]> field in fields)
            {
                int rows = field.Value.GetLength(0), cols = field.Value.GetLength(1);
                words.Add(string.Format("{0:X2}{1:X2}{2:X2}00", cols, rows, field.Key));
                for (int c = 0; c < cols; c++)
                    for (int r = 0; r < rows; r++)
                        words.Add(Word(field.Value[r, c]));
            }
            words.Add("00000000");
            string hex = string.Concat(words);
            StringBuilder block = new StringBuilder(File.ReadAllText(Template)).AppendLine("[DataBlock3]");
            for (int i = 0, line = 1; i < hex.Length; i += 32, line++)
            {
                string data = hex.Substring(i, Math.Min(32, hex.Length - i));
                block.AppendFormat("{0:D5}=:{1:X2}{2:X4}00{3}00", line, data.Length / 2, i / 2, data).AppendLine();
            }
            return block.ToString();
        }

        public static KWP_DIWA5_ECUFile Load(int[] keyFigures, Dictionary<int, int[,]> fields)
        {
            return (KWP_DIWA5_ECUFile)new ECUfileManager(Content(keyFigures, fields), "runtime.ecu").GetECUData();
        }

        public static string Write(int[] keyFigures, Dictionary<int, int[,]> fields)
        {
            string file = BasisMachine.TempFile(".ecu");
            File.WriteAllText(file, Content(keyFigures, fields));
            return file;
        }

        private static string Template
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "ECUFile", "DIWA5_Format1.ecu"); }
        }

        private static string Word(int value)
        {
            byte[] b = BitConverter.GetBytes(value);
            return string.Concat(b.Select(x => x.ToString("X2")));
        }
    }
}
