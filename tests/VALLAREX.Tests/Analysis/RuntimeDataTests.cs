/*
 * Checks how RuntimeDataManager prepares runtime fields for the report: field names, layout sizes,
 * chart kinds and access for the current user level. It also checks the Excel XML export of single
 * fields, and RuntimeDataExportManager's export of a whole ECU file and of the difference of two
 * files. Exported and written files get temporary paths and are deleted in finally blocks, even
 * when an assertion fails.
 */
using System.Collections.Generic;
using System.IO;
using VALLAREX.BasisApplicationLayer.Settings;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using VALLAREX.DiagnosticLayer.RuntimeData;
using VALLAREX.Tests.Basis;
using Xunit;

namespace VALLAREX.Tests.Analysis
{
    /// <summary>
    /// No access code is stored here, so the user is a Customer.
    /// </summary>
    [Collection("basis")]
    public class RuntimeDataTests : AnalysisTest
    {
        /// <summary>
        /// These are the same figures as in the key figure tests: 1 h total time and 1000 km.
        /// </summary>
        private static readonly int[] Keys = RuntimeFile.KeyFigures(11, 36000, 12, 1000, 19, 25, 22, 700, 28, 853);

        [Fact]
        public void FieldsGetLayoutNamesChartsAndTheAccessOfTheUserLevel()
        {
            KWP_DIWA5_ECUFile ecu = RuntimeFile.Load(Keys, RuntimeFile.ReportFields(1));
            // The returned fields are keyed by field ID, so 0x50, 37 and 64 are looked up
            // directly.
            Dictionary<int, RuntimeDataField> fields = new RuntimeDataManager().RuntimeUpdateForReport(ecu.RuntimeData.DataFields);

            RuntimeDataField selector = fields[0x50];
            Assert.Equal("Time slices in a gear range selector position", selector.FieldName);
            // xNum 6 matches the six rows that ReportFields gives field 0x50.
            Assert.Equal(6, selector.xNum);
            Assert.Equal(RuntimeDataType.Times, selector.zTypes);
            Assert.True(selector.AccessPermitted);
            Assert.True(selector.Charting.Pie.IsPie);
            Assert.Equal("S-Button", selector.Charting.Pie.Pie[0].Name);

            Assert.True(fields[37].Charting.XY.IsXY);
            // transmission oil classes need the Service level
            Assert.False(fields[64].AccessPermitted);
        }

        [Fact]
        public void RuntimeFieldsAreExportedToAnExcelXmlFile()
        {
            KWP_DIWA5_ECUFile ecu = RuntimeFile.Load(Keys, RuntimeFile.ReportFields(1));
            string xls = BasisMachine.TempFile(".xls");
            try
            {
                // Only field 0x50 is exported, so the sheet name Id_50h and its field name must
                // appear in the text.
                Dictionary<int, RuntimeDataField> fields = new Dictionary<int, RuntimeDataField> { { 0x50, ecu.RuntimeData.DataFields[0x50] } };
                Assert.True(new RuntimeDataManager().ExportToExcel(xls, fields));
                string text = File.ReadAllText(xls);
                Assert.Contains("Id_50h", text);
                Assert.Contains("Time slices in a gear range selector position", text);
            }
            finally
            {
                File.Delete(xls);
            }
        }

        [Fact]
        public void EcuFilesAreExportedWithKeyDataFieldsOverviewAndDifference()
        {
            string a = RuntimeFile.Write(Keys, RuntimeFile.ReportFields(1));
            // The second file covers 3 h and 3000 km with doubled counts, so the difference export
            // has non-zero values to write.
            string b = RuntimeFile.Write(RuntimeFile.KeyFigures(11, 108000, 12, 3000, 19, 25, 22, 700, 28, 853), RuntimeFile.ReportFields(2));
            string xls = BasisMachine.TempFile(".xls"), diff = BasisMachine.TempFile(".xls");
            try
            {
                RuntimeDataExportManager manager = new RuntimeDataExportManager();
                Assert.True(manager.ExportRuntimeDataToExcel(a, xls));
                string text = File.ReadAllText(xls);
                // Besides Overview and Key data, each field gets its own sheet named by its hex
                // ID; transmission oil field 64 becomes ID_40h.
                foreach (string sheet in new[] { "Overview", "Key data", "ID_50h", "ID_40h" })
                    Assert.Contains("ss:Name=\"" + sheet + "\"", text);
                Assert.Contains("DIWA_5", text);
                // This is a hyperlink target to cell A1 of the ID_50h sheet.
                Assert.Contains("#'ID_50h'!A1", text);

                Assert.True(manager.ExportRuntimeDifferenceDataToExcel(a, b, diff));
                string difference = File.ReadAllText(diff);
                Assert.Contains("ss:Name=\"Key data\"", difference);
                Assert.Contains("ss:Name=\"ID_50h\"", difference);
            }
            finally
            {
                // File.Delete does not throw on a path that does not exist, so cleanup goes on
                // after an earlier failure.
                foreach (string file in new[] { a, b, xls, diff }) File.Delete(file);
            }
        }
    }
}
