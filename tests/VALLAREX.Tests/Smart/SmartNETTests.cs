/*
 * Checks that SmartNETManager.GetSmartData turns ECU readouts into SmartDIWAData. It covers
 * identification, key data, event memory, the vehicle state and mail flag derived from events,
 * configuration, GPS and partner system. Generated readouts go through Read, and sample files come
 * from the test data folder. The constructor restores the shipped settings file before every test,
 * so a test that edits or deletes it leaves no trace in the next one.
 */
using System;
using System.IO;
using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.DIWASmartNET;
using VALLAREX.Tests.Basis;
using Xunit;

namespace VALLAREX.Tests.Smart
{
    /// <summary>
    /// SmartNET reads the partner system's settings from SmartSettings.xml in the settings folder;
    /// each test starts from the file the library ships (the base class puts the folder back).
    /// </summary>
    [Collection("basis")]
    public class SmartNETTests : SmartTest
    {
        /// <summary>
        /// The settings path the library reads; the tests below overwrite, edit and delete this
        /// file.
        /// </summary>
        private static readonly string SmartSettingsFile = Path.Combine(BasisMachine.SettingsFolder, "SmartSettings.xml");

        public SmartNETTests()
        {
            // The third argument allows overwriting; without it File.Copy throws IOException when
            // the file already exists.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SmartSettings.xml"), SmartSettingsFile, true);
        }

        /// <summary>
        /// Writes the generated text to a GUID-named temporary file so repeated runs never collide.
        /// The finally block removes the file even when GetSmartData throws.
        /// </summary>
        private static SmartDIWAData Read(string content)
        {
            string file = Path.Combine(Path.GetTempPath(), "smart_" + Guid.NewGuid().ToString("N") + ".ecu");
            File.WriteAllText(file, content);
            try { return new SmartNETManager().GetSmartData(file); }
            finally { File.Delete(file); }
        }

        [Fact]
        public void Diwa5_file_gives_the_SmartNET_data()
        {
            // 1 h, 1000 km; the SmartBox reports 5000 km
            SmartDIWAData smart = Read(Readout.Content(1, 11, 36000, 12, 1000));
            Assert.True(smart.DataIsValid);
            Assert.Equal(ProjectTyp.DIWA_5, smart.ProjectTyp);

            Assert.True(smart.Identification.DataIsValid);
            Assert.Equal("SW-5.2", smart.Identification.Software);
            Assert.Equal("City Bus Ltd", smart.Identification.Operator);
            Assert.Equal(Readout.Vin, smart.Identification.VIN);

            Assert.True(smart.KeyData.DataIsValid);
            Assert.Equal(8, smart.KeyData.RuntimeVersion);
            // Gives 5000 rather than the 1000 km key value in the readout, because the mileage
            // comes from the SmartBox figure.
            Assert.Equal(5000, smart.KeyData.TotalMilage);

            // event 0x1234 of class 1: an error, described in English and in the partner's language
            Assert.True(smart.EventMemory.DataIsValid);
            // Assert.Single fails unless the list holds exactly one entry, and it returns that
            // entry.
            SmartEventMemEntrie entry = Assert.Single(smart.EventMemory.EventList);
            Assert.Equal("Output speed sensor", entry.EventLocationEN);
            Assert.Equal("Short to ground", entry.EventTypEN);
            Assert.Equal("Output speed sensor", entry.EventLocationOS);
            Assert.False(entry.EventIsActive);
            Assert.Equal(SmartState.Error, smart.EventMemory.EventState);
            Assert.Equal(SmartState.NotAvailable, smart.AdaptionState); // no adaption data in the file
            // A class 1 event makes the whole vehicle Error and raises the mail flag; the early
            // warning test shows that class 7 gives Warning instead.
            Assert.Equal(SmartState.Error, smart.VehicleState);
            Assert.True(smart.EmergencyMailFlag);

            Assert.True(smart.SPConfiguration.DataIsValid);
            Assert.Equal(6, smart.SPConfiguration.SPselectGND);
            Assert.Equal(3, smart.SPConfiguration.SPselectOpen);
            Assert.Equal(2, smart.SPConfiguration.SPselectV24);

            Assert.True(smart.GPS.DataIsValid);
            // The last argument compares to four decimal places.
            Assert.Equal(48.1173, smart.GPS.Latitude, 4);
            Assert.Equal(SmartPartnerSystem.Tornedor, smart.SmartDataExport.PartnerSystem);
            Assert.Equal(5000, smart.SmartBoxInfoData.Mileage);
        }

        [Theory]
        [InlineData("DIWA5H_Format2.ecu", ProjectTyp.DIWA_5H)]
        [InlineData("DIWA3E310_Format2.ecu", ProjectTyp.DIWA_3)]
        [InlineData("DIWA3E200.ecu", ProjectTyp.DIWA_3_E2)]
        public void Diwa5H_E310_and_E200_files_give_the_SmartNET_data(string name, ProjectTyp project)
        {
            // Sample files are read straight from the data folder, not through Read, so
            // FilenameECUFile can be checked: it holds the bare name, not the full path.
            SmartDIWAData smart = new SmartNETManager().GetSmartData(Data("ECUFile", name));
            Assert.True(smart.DataIsValid);
            Assert.Equal(project, smart.ProjectTyp);
            Assert.Equal(name, smart.FilenameECUFile);
            Assert.True(smart.Identification.DataIsValid);
            Assert.True(smart.EventMemory.DataIsValid);
            Assert.Single(smart.EventMemory.EventList);
            Assert.True(smart.GPS.DataIsValid);
            Assert.Equal(SmartPartnerSystem.Zenririx, smart.SmartDataExport.PartnerSystem);
        }

        [Fact]
        public void The_partner_language_comes_from_the_settings_file()
        {
            // Replace changes every occurrence of "english" in the copied settings, switching the
            // partner language to German.
            File.WriteAllText(SmartSettingsFile, File.ReadAllText(SmartSettingsFile).Replace("english", "german"));
            SmartEventMemEntrie entry = Read(Readout.Content(1, 11, 36000, 12, 1000)).EventMemory.EventList[0];
            Assert.Equal("Output speed sensor", entry.EventLocationEN);
            Assert.NotEqual("Output speed sensor", entry.EventLocationOS); // there are no German texts

            // without the file the defaults are used and written
            File.Delete(SmartSettingsFile);
            // With the settings file gone, the partner text falls back to the English description.
            Assert.Equal("Output speed sensor", Read(Readout.Content(1, 11, 36000, 12, 1000)).EventMemory.EventList[0].EventLocationOS);
            // Reading also writes a new settings file that holds the default partner entries.
            Assert.Contains("<PartnerThoreb>", File.ReadAllText(SmartSettingsFile));
        }

        [Fact]
        public void Early_warnings_raise_a_warning_with_mail_and_an_unreadable_file_gives_empty_data()
        {
            // class 7: early warning
            SmartDIWAData smart = Read(Readout.Content(1, 11, 36000, 12, 1000).Replace("Event1=4660,0,18,52,0,1,", "Event1=4660,0,18,52,0,7,"));
            Assert.Equal(SmartState.Warning, smart.EventMemory.EventState);
            Assert.Equal(SmartState.Warning, smart.VehicleState);
            Assert.True(smart.EmergencyMailFlag);

            // An unreadable file yields an object whose DataIsValid is false, not an exception.
            Assert.False(new SmartNETManager().GetSmartData(Data("ECUFile", "Unknown.ecu")).DataIsValid);
        }
    }
}
