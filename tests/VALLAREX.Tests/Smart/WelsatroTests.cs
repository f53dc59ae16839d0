/*
 * Checks WELSATROManager in three areas. The first is reading readouts into RIOobject, either from
 * a path or from text plus a file name. The second is the E200 key figures that a BDS file yields
 * from the axle and tyre radius values. The third is CalculateDifferences between two readouts.
 * Generated DIWA.5 readouts come from Readout and samples from the test data folder. The
 * difference tests pair a 1000 km readout with a 3000 km one, then swap or mix them to show which
 * parts are dropped.
 */
using System.IO;
using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.WELSATRO;
using VALLAREX.WELSATRO.SubClasses;
using Xunit;

namespace VALLAREX.Tests.Smart
{
    [Collection("basis")]
    public class WelsatroTests : SmartTest
    {
        // 1 h total time, 1000 km
        private static readonly int[] Keys = { 11, 36000, 12, 1000 };

        [Fact]
        public void Ecu_file_gives_identification_key_data_runtime_fields_and_service_data()
        {
            // Readout.Write saves the generated text and returns its path, so both entry points
            // read the same readout.
            string file = Readout.Write(1, Keys);
            RIOobject fromPath = new WELSATROManager().GetDataFromFile(file);
            // GetData takes the text plus any name the caller chooses, and that name becomes
            // Filename.
            RIOobject fromContent = new WELSATROManager().GetData(File.ReadAllText(file), "bus12.ecu");
            // The file can be deleted before the asserts because both objects were already built
            // from it.
            File.Delete(file);
            Assert.Equal("bus12.ecu", fromContent.Filename);
            foreach (RIOobject rio in new[] { fromPath, fromContent })
            {
                Assert.True(rio.DataIsValid);
                Assert.Equal(FileTyp.ECUFile, rio.TypeOfFile);
                Assert.Equal(ProjectTyp.DIWA_5, rio.ProjectTyp);
                Assert.True(rio.IdentificationData.DataIsValid);
                Assert.Equal(Readout.Vin, rio.IdentificationData.VehicleIdentificationNumber);
                Assert.Equal("City Bus Ltd", rio.IdentificationData.Customer);
                Assert.Equal("DIWA.5", rio.IdentificationData.TransmissionGeneration);
                Assert.True(rio.Keydata.E300KeyData.DataIsValid);
                Assert.Equal(1000, rio.Keydata.E300KeyData.TotalMileage.ScaledValue);
                Assert.Equal("1:00:00", rio.Keydata.E300KeyData.TotalTime.FormatedValue);
                // Runtime fields are keyed by field number. Field 7 holds the 1000 km mileage in
                // its first cell.
                RuntimeField drive = rio.RuntimeData.DataFields[7];
                Assert.Equal(CumulationTyp.Times, drive.zTypes);
                Assert.Equal(1000, drive.Values[0, 0]);
            }
        }

        [Theory]
        [InlineData("DIWA5H_Format2.ecu", ProjectTyp.DIWA_5H)]
        [InlineData("DIWA3E310_Format2.ecu", ProjectTyp.DIWA_3)]
        public void Diwa5H_and_E310_files_give_their_record(string name, ProjectTyp project)
        {
            // Without extra arguments GetDataFromFile reads ECU files; only the BDS tests pass
            // axle and radius values.
            RIOobject rio = new WELSATROManager().GetDataFromFile(Data("ECUFile", name));
            Assert.True(rio.DataIsValid);
            Assert.Equal(project, rio.ProjectTyp);
            Assert.Equal(FileTyp.ECUFile, rio.TypeOfFile);
            Assert.Equal(name, rio.Filename);
            // these files hold no service data and no runtime data
            Assert.False(rio.IdentificationData.DataIsValid);
            Assert.False(rio.RuntimeData.DataIsValid);
        }

        [Fact]
        public void Bds_file_gives_E200_key_figures_from_axle_and_tyre_radius()
        {
            string file = Data("FileReaders", "E200.bds");
            // The axle correction value 5 and tyre radius 500 named in the test; the axle value
            // comes back unchanged as RawValue below.
            RIOobject fromPath = new WELSATROManager().GetDataFromFile(file, 5, 500);
            // Removing every line feed must not change the result, so the content reader cannot
            // rely on line breaks.
            RIOobject fromContent = new WELSATROManager().GetData(File.ReadAllText(file).Replace("\n", ""), 5, 500, "E200.bds");
            foreach (RIOobject rio in new[] { fromPath, fromContent })
            {
                Assert.True(rio.DataIsValid);
                Assert.Equal(FileTyp.BDSFile, rio.TypeOfFile);
                Assert.Equal(ProjectTyp.DIWA_3_E2, rio.ProjectTyp);
                Assert.Equal("E200.bds", rio.Filename);
                Assert.True(rio.Keydata.E200KeyData.DataIsValid);
                Assert.Equal(5, rio.Keydata.E200KeyData.HeaderParameterAxisCorrectionValue.RawValue);
                // 10000 × 10 × 100 ms is 10000 s, which formats as 2 h 46 min 40 s.
                Assert.Equal("2:46:40", rio.Keydata.E200KeyData.OperatingHours.FormatedValue); // 10000 x 10 slices of 100 ms
                // The expected value reduces to 2π × 500 ≈ 3141.59, compared to six decimal
                // places.
                Assert.Equal(2 * System.Math.PI * 5 * 500 / 5, rio.Keydata.E200KeyData.TotalMileage.RawValue, 6); // 5 revolutions
                Assert.Equal(8, rio.RuntimeData.DataFields.Count);
                Assert.Equal(6, rio.RuntimeData.DataFields[1027].xNum);
            }
        }

        [Fact]
        public void Differences_of_two_readouts_are_the_growth_of_each_counter()
        {
            WELSATROManager manager = new WELSATROManager();
            RIOobject older = manager.GetData(Readout.Content(1, Keys), "old.ecu");
            RIOobject newer = manager.GetData(Readout.Content(3, 11, 72000, 12, 3000), "new.ecu");

            // The first argument is the older readout. Each counter is newer minus older, so
            // mileage is 3000 − 1000 = 2000.
            RIOobject diff = manager.CalculateDifferences(older, newer);
            Assert.True(diff.DataIsValid);
            Assert.Equal(ProjectTyp.DIWA_5, diff.ProjectTyp);
            Assert.Equal(FileTyp.ECUFile, diff.TypeOfFile);
            // Identification is not carried into the difference object.
            Assert.False(diff.IdentificationData.DataIsValid);
            Assert.Equal(2000, diff.RuntimeData.DataFields[7].Values[0, 0]);
            Assert.Equal(200, diff.RuntimeData.DataFields[64].Values[0, 0]);
            Assert.True(diff.Keydata.E300KeyData.DataIsValid);
            Assert.Equal(2000, diff.Keydata.E300KeyData.TotalMileage.ScaledValue);
        }

        [Fact]
        public void Shrinking_counters_and_mixed_files_leave_their_parts_out()
        {
            WELSATROManager manager = new WELSATROManager();
            RIOobject older = manager.GetData(Readout.Content(1, Keys), "old.ecu");
            RIOobject newer = manager.GetData(Readout.Content(3, 11, 72000, 12, 3000), "new.ecu");

            // fields whose counts went down are dropped; the unchanged ones stay
            RIOobject backwards = manager.CalculateDifferences(newer, older);
            Assert.False(backwards.RuntimeData.DataFields.ContainsKey(7));
            Assert.Equal(0, backwards.RuntimeData.DataFields[80].Values[0, 0]);

            RIOobject bds = manager.GetDataFromFile(Data("FileReaders", "E200.bds"), 5, 500);
            // An ECU readout and a BDS readout cannot be compared. Project and file type fall back
            // to NONE and Unknown, and the runtime data is invalid.
            RIOobject mixed = manager.CalculateDifferences(older, bds);
            Assert.Equal(ProjectTyp.NONE, mixed.ProjectTyp);
            Assert.Equal(FileTyp.Unknown, mixed.TypeOfFile);
            Assert.False(mixed.RuntimeData.DataIsValid);

            // a file type WELSATRO does not read gives an empty object
            RIOobject e200 = manager.GetDataFromFile(Data("ECUFile", "DIWA3E200.ecu"));
            Assert.False(e200.DataIsValid);
            Assert.Equal(FileTyp.Unknown, e200.TypeOfFile);
        }
    }
}
