using System;
using System.IO;
using System.Linq;
using System.Text;
using VALLAREX.Tests.Analysis;

namespace VALLAREX.Tests.Smart
{
    /// <summary>
    /// WELSATRO and SmartNET read the event texts, the EOL definition and the service data
    /// definition through the shared settings: these point at the file reader test data and the
    /// shipped EOL definition.
    /// </summary>
    public abstract class SmartTest : AnalysisTest
    {
        protected SmartTest()
        {
            AllSettings.PathsAndFilesSets.PathEOLDefinition = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "EOL");
            AllSettings.PathsAndFilesSets.PathEventINIFiles = Data("FileReaders", "EventINI");
            AllSettings.PathsAndFilesSets.PathServiceDataDefinition = AppDomain.CurrentDomain.BaseDirectory;
        }

        protected static string Data(params string[] parts)
        {
            return Path.Combine(new[] { AppDomain.CurrentDomain.BaseDirectory, "Data" }.Concat(parts).ToArray());
        }
    }

    /// <summary>
    /// A DIWA5 ECU file (Format1) of a readout: the runtime data of the analysis tests (key figures
    /// and fields, every count times scale), event 0x1234 of class 1 (error) in the columns the
    /// SmartNET reader takes it from (2 and 3), service data (VIN, customer) in [DataBlock4], the
    /// gear selector configuration (21 4B) in [SID] and the SmartBox section.
    /// </summary>
    internal static class Readout
    {
        public const string Vin = "WDB9634031L123456";

        public static string Content(int scale, params int[] keyFigures)
        {
            string service = "0A010D" + Hex(Vin) + "0A041F" + Hex("City Bus Ltd") + "FF";
            StringBuilder text = new StringBuilder(RuntimeFile.Content(RuntimeFile.KeyFigures(keyFigures), RuntimeFile.ReportFields(scale)).Replace("Event1=4660,0,0,0,", "Event1=4660,0,18,52,"));
            text.AppendLine("[DataBlock4]");
            for (int i = 0, line = 1; i < service.Length; i += 32, line++)
            {
                string data = service.Substring(i, Math.Min(32, service.Length - i));
                text.AppendFormat("{0:D5}=:{1:X2}{2:X4}00{3}00", line, data.Length / 2, i / 2, data).AppendLine();
            }
            text.AppendLine("[SID]").AppendLine("SID_21_4B=61 4B 3F 02 03 06 32 3C 46 01 00 01 00 01 00 01 00 00 00 01 00 01 00 00 00 00 01");
            text.AppendLine("[SmartBoxInfo]").AppendLine("Platform=2").AppendLine("VIN=" + Vin).AppendLine("Mileage=5000000");
            return text.ToString();
        }

        public static string Write(int scale, params int[] keyFigures)
        {
            string file = Path.Combine(Path.GetTempPath(), "readout_" + Guid.NewGuid().ToString("N") + ".ecu");
            File.WriteAllText(file, Content(scale, keyFigures));
            return file;
        }

        private static string Hex(string text)
        {
            return string.Concat(Encoding.ASCII.GetBytes(text).Select(b => b.ToString("X2")));
        }
    }
}
