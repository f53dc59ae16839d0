/*
 * Tests of the diagnostic file readers, each fed small files under Data/FileReaders: BDS dumps,
 * GPS files, event description and event table files, VDD files, E200 event texts, service data,
 * the gear selector configuration and FRAM clones. The constructor points the shared settings at
 * those folders and at a fresh temporary clone folder. Dispose disposes the SettingsFiles and
 * deletes that folder. Each test builds a reader, calls its one get method and checks the typed
 * fields it returns, including the error record that bad or missing input gives.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using VALLAREX.BasisApplicationLayer;
using VALLAREX.BasisApplicationLayer.Defines;
using VALLAREX.BasisApplicationLayer.Settings;
using VALLAREX.DiagnosticLayer.BDSFile;
using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.DiagnosticLayer.E200;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using VALLAREX.DiagnosticLayer.EventINIFile;
using VALLAREX.DiagnosticLayer.EventTabFile;
using VALLAREX.DiagnosticLayer.GPSFile;
using VALLAREX.DiagnosticLayer.ServiceData;
using VALLAREX.DiagnosticLayer.SPconfiguration;
using VALLAREX.DiagnosticLayer.VDDFile;
using VALLAREX.Tests.Basis;
using Xunit;

namespace VALLAREX.Tests.FileReaders
{
    /// <summary>
    /// The readers take their folders from the shared settings, so these tests point the folders at
    /// Data/FileReaders and the shipped EOL definition (in memory only) and reload the machine's
    /// settings afterwards.
    /// </summary>
    [Collection("basis")]
    public class FileReaderTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own clone folder.
        /// </summary>
        private readonly string cloneFolder = Path.Combine(Path.GetTempPath(), "files_" + Guid.NewGuid().ToString("N"));
        private readonly SettingsFiles machineFiles = new SettingsFiles();

        public FileReaderTests()
        {
            Directory.CreateDirectory(cloneFolder);
            // The readers look their folders up in the shared settings, so values set on this new
            // Settings object reach them.
            ZenririxDiagnosticToolsSetting settings = new Settings().AllSettings;
            settings.PathsAndFilesSets.PathEventINIFiles = Data("EventINI");
            settings.PathsAndFilesSets.PathEventTabFiles = Data("EventTab");
            settings.PathsAndFilesSets.PathVDDFiles = Data("VDD");
            settings.PathsAndFilesSets.PathDatasetDescription = Data("DatasetDescription");
            settings.PathsAndFilesSets.PathDescFiles = Data("Description");
            // The EOL definition is the shipped one, not a test copy.
            settings.PathsAndFilesSets.PathEOLDefinition = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "EOL");   // the shipped definition
            // FRAM clones are written here, so the clone tests can find the file and Dispose can
            // remove it.
            settings.PathsAndFilesSets.PathECUClone = cloneFolder;
            // The service data definition is read from the output folder itself.
            settings.PathsAndFilesSets.PathServiceDataDefinition = AppDomain.CurrentDomain.BaseDirectory;
            settings.ApplicationSets.ActualControlLanguage = LanguageCodesControl.english;
            settings.ApplicationSets.ActualHelpDescLanguage = LanguageCodesHelpDesc.english;
        }

        public void Dispose()
        {
            machineFiles.Dispose();
            Directory.Delete(cloneFolder, true);
        }

        private static string Data(string name)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "FileReaders", name);
        }

        /// <summary>
        /// Builds one request/response pair for the SID lists of the gear selector tests; the
        /// response type defaults to positive.
        /// </summary>
        private static KWP_LIDDataValue Lid(string request, string response, KWPResponseTyp typ = KWPResponseTyp.PositiveResponse)
        {
            return new KWP_LIDDataValue { Request = request, Response = response, ResponseTyp = typ };
        }

        // ---- BDS ----

        [Fact]
        public void Bds_dump_gives_the_E200_runtime_fields()
        {
            KWP_DIWA3_E200_BDSFile fromPath = new BDSfileManager(Data("E200.bds")).GetBDSData();
            // The same dump, given as content without line breaks plus a file name, must read the
            // same as when given by path; the loop checks both.
            KWP_DIWA3_E200_BDSFile fromContent = new BDSfileManager(File.ReadAllText(Data("E200.bds")).Replace("\n", ""), "E200.bds").GetBDSData();
            foreach (KWP_DIWA3_E200_BDSFile bds in new[] { fromPath, fromContent })
            {
                Assert.True(bds.RuntimeData.DataIsValid);
                Assert.Equal(ProjectTyp.DIWA_3_E2, bds.ProjectTyp);
                Assert.Equal("E200.bds", bds.BasicFilename);
                Assert.Equal(10000, bds.RuntimeData.DataFields[1].Value);
                Assert.Equal(5, bds.RuntimeData.DataFields[4].Value);
                Assert.True(bds.RuntimeData.DataFields[4].DataIsValid);
            }
        }

        [Fact]
        public void Bds_entries_above_3_count_only_when_the_control_block_matches_and_a_short_dump_is_invalid()
        {
            string content = File.ReadAllText(Data("E200.bds")).Replace("\n", "");
            // Character 476 is byte 238 of the dump. The eight hex digits from there on are
            // replaced and the rest is cut off.
            KWP_DIWA3_E200_BDSFile mismatch = new BDSfileManager(content.Substring(0, 476) + "08000000", "x.bds").GetBDSData();
            // Field 3 is unaffected by the control block.
            Assert.True(mismatch.RuntimeData.DataFields[3].DataIsValid);
            Assert.False(mismatch.RuntimeData.DataFields[4].DataIsValid);

            string shortFile = Path.Combine(cloneFolder, "short.bds");
            // Dropping the first two hex digits makes the dump one byte short.
            File.WriteAllText(shortFile, content.Substring(2));
            Assert.False(new BDSfileManager(shortFile).GetBDSData().RuntimeData.DataIsValid);
        }

        // ---- GPS ----

        [Fact]
        public void Gps_file_gives_the_newest_RMC_position_and_the_SmartBox_info()
        {
            GPSDataField gps = new GPSfileManager(Data("GPS.txt")).GetGPSData();
            Assert.True(gps.DataIsValid);
            Assert.True(gps.GPS.DataIsValid);
            // The 4 asks xUnit to compare rounded to four decimal places.
            Assert.Equal(52.5, gps.GPS.Latitude, 4); // RMC2, as COUNT=2
            Assert.Equal(13.4, gps.GPS.Longitude, 4);
            Assert.True(gps.SmartBoxInfo.DataIsValid);
            Assert.Equal("Bus 12", gps.SmartBoxInfo.VehicleName);
            Assert.Equal("WDB9634031L123456", gps.SmartBoxInfo.VIN);
            Assert.Equal(123456, gps.SmartBoxInfo.Mileage);
        }

        [Fact]
        public void Raw_NMEA_lines_are_scanned_when_the_GPS_section_is_missing_and_RMC_wins()
        {
            GPSDataField gps = new GPSfileManager(Data("GPS_Raw.txt")).GetGPSData();
            // A southern latitude comes out negative.
            Assert.Equal(-48.1173, gps.GPS.Latitude, 4);
            Assert.Equal(GPSLongitudeDirection.W, gps.GPS.DirectionOfLongitude);
            // This file has no SmartBox section.
            Assert.False(gps.SmartBoxInfo.DataIsValid);
        }

        // ---- event description, event table, VDD ----

        [Fact]
        public void Event_INI_gives_the_texts_of_an_event_code()
        {
            EventINIManager manager = new EventINIManager();
            // The code 0x1234 is looked up for E300 hardware of a DIWA_5 project.
            EventINIDesciprtionData data = manager.GetEventINIData(0x1234, ECUHardwareTyp.E300, ProjectTyp.DIWA_5);
            Assert.True(data.DataIsValid);
            Assert.Equal("Output speed sensor", data.FaultLocation);
            Assert.Equal("Short to ground", data.FaultType);
            Assert.Equal("Limp home", data.SystemResponse);
            // 0x12 is the high byte of event code 0x1234.
            Assert.Equal(0x12, data.LocationCode);
            Assert.Equal(2, data.SystemDescription.Count);
            Assert.Equal("degC", data.SystemDescription[1].Unit);
            Assert.Equal("Oil temperature", data.SystemDescription[1].Description);

            // The list overload fills a code that is not in the file with the given text, here
            // "-", as 0x1299 shows.
            Dictionary<int, EventINIDesciprtionData> list = manager.GetEventINIData(new List<int> { 0x1234, 0x1299 }, ECUHardwareTyp.E300, ProjectTyp.DIWA_5, "-", null);
            Assert.Equal("Cable damaged", list[0x1234].PossibleCauses);
            Assert.Equal("-", list[0x1299].FaultType);
        }

        [Fact]
        public void Event_INI_of_another_language_or_project_is_looked_up_by_its_own_name()
        {
            // Another language or another hardware and project gives another file name, and
            // neither file is found.
            Assert.False(new EventINIManager(LanguageCodesControl.german).GetEventINIData(0x1234, ECUHardwareTyp.E300, ProjectTyp.DIWA_5).DataIsValid);
            Assert.False(new EventINIManager().GetEventINIData(0x1234, ECUHardwareTyp.E310, ProjectTyp.DIWA_3).DataIsValid);
        }

        [Fact]
        public void Event_table_gives_the_entries_of_a_software_version()
        {
            EventTabManager manager = new EventTabManager();
            // The version list is built from the event table files found, here only E300-1.2.
            Assert.Equal(new List<string> { "E300-1.2" }, manager.GetAvailableSoftwareVersions());

            EventTabData all = manager.GetEventTabData("E300-1.2");
            Assert.True(all.DataIsOK);
            Assert.Equal(ProjectTyp.DIWA_5, all.ProjectTyp);
            Assert.Equal(2, all.EventTabDataList.Count);
            EventTabEntrie first = all.EventTabDataList[0];
            Assert.Equal(0x1234, first.EventCode);
            // 0x1F4 is 500.
            Assert.Equal(0x1F4, first.SPNZenririx);
            Assert.True(first.IsTransmissionZenririx);
            Assert.True(all.EventTabDataList[1].IsLooked);

            // With a code list only the matching entries are kept; Assert.Single fails unless
            // exactly one remains.
            EventTabData filtered = manager.GetEventTabData("E300-1.2", new List<int> { 0x2345 });
            Assert.Equal(0x2345, Assert.Single(filtered.EventTabDataList).EventCode);
        }

        [Fact]
        public void Event_table_of_an_unknown_hardware_or_missing_version_is_the_error_record()
        {
            EventTabManager manager = new EventTabManager();
            // An unknown hardware prefix gives a record without a list.
            Assert.Null(manager.GetEventTabData("X999-1.0").EventTabDataList);
            // A known hardware with a missing version gives DataIsOK false and ProjectTyp NONE.
            EventTabData missing = manager.GetEventTabData("E310-9.9");
            Assert.False(missing.DataIsOK);
            Assert.Equal(ProjectTyp.NONE, missing.ProjectTyp);
        }

        [Fact]
        public void Vdd_file_gives_the_variables_with_arrays_folded()
        {
            VDDFileManager manager = new VDDFileManager();
            Assert.Equal(new List<string> { "E300-1.2" }, manager.GetAvailableSoftwareVersions());

            // The array variable is one entry with ArraySize 3, so two entries stand for all
            // variables.
            VDDFileData vdd = manager.GetVDDData("E300-1.2", true);
            Assert.True(vdd.DataIsOK);
            Assert.Equal(2, vdd.VDDDataList.Count);
            VDDFileEntrie speed = vdd.VDDDataList[0];
            Assert.Equal(3, speed.ArraySize);
            Assert.Equal(0x1A20, speed.VariableStartAdr);
            Assert.Equal(CVariables.US, speed.VariablenTyp);
            Assert.Equal(Path.Combine(Data("DatasetDescription"), "x_Speedgerman.DS"), speed.PathVariableDatasetDesciption);
            // The second variable has no dataset description file.
            Assert.Equal(Constants.strNotAvailable, vdd.VDDDataList[1].PathVariableDatasetDesciption);

            // A version without a VDD file reports that no file is available.
            Assert.False(manager.GetVDDData("E300-9.9", false).FileIsAvailable);
        }

        // ---- E200 event texts ----

        [Fact]
        public void E200_event_gets_its_texts_from_the_event_XML()
        {
            // Oil temperature 85 and engine speed 1500 come straight from ambient conditions 1 and
            // 2.
            E200_EcuEvent raw = new E200_EcuEvent { ErrorLocation = 1, ErrorTyp = 2, AmbientCondition1 = 85, AmbientCondition2 = 1500, AmbientCondition4 = 0x2A };
            E200_EventData data = new EventDataManager().GetEventData(raw);
            Assert.True(data.DataIsValid);
            Assert.Equal("Output speed sensor", data.Fehlerort);
            Assert.Equal("Open circuit", data.Fehlerart);
            Assert.Equal("Driving forward", data.Betriebszustand);
            Assert.Equal(85, data.Öltemperatur);
            Assert.Equal(1500, data.Motordrehzahl);
            Assert.Equal(Path.Combine(Data("Description"), "english", "EventHelp", "000017_english.htm"), data.EventHelpPage);

            // a location without a text shows its number; an oil temperature of 0 is rejected
            E200_EventData unknown = new EventDataManager().GetEventData(new E200_EcuEvent { ErrorLocation = 4, ErrorTyp = 1 });
            // The number is padded to three digits, so location 4 shows as "004".
            Assert.Equal("004", unknown.Fehlerort);
            Assert.Equal(Constants.strError, unknown.Fehlerart);
            Assert.Equal(Constants.i32Error, unknown.Öltemperatur);
        }

        // ---- service data ----

        [Fact]
        public void Service_records_become_typed_items_and_the_definition_is_read()
        {
            // Group 4 appears twice; the ZZ record has no field and is dropped, as the count of 2
            // below shows.
            List<ServiceDataValue> raw = new List<ServiceDataValue>
            {
                new ServiceDataValue { Group = 1, Key = "0D", Value = "WDB9634031L123456" },
                new ServiceDataValue { Group = 4, Key = "ZZ", Value = "dropped" },
                new ServiceDataValue { Group = 4, Key = "1F", Value = "City Bus Ltd" },
            };
            ServiceData data = new ServiceDataManager().GetServiceData(raw);
            Assert.True(data.DataIsValid);
            Assert.Equal(2, data.Data.Count);
            Assert.Equal(ServiceFields.VehicleVIN, data.Data[0].Field);
            Assert.Equal(ServiceGroups.Vehicle, data.Data[0].Group);
            Assert.Equal(ServiceFields.Customer, data.Data[1].Field);
            Assert.Equal(ServiceGroups.Customer, data.Data[1].Group);

            // The typed items convert to the Intel hex service data; the customer is its second
            // entry.
            VALLAREX.DiagnosticLayer.IntelHexFile.ServiceData hex = VALLAREX.DiagnosticLayer.IntelHexFile.Converter.ToServiceData(data);
            Assert.True(hex.DataIsOk);
            Assert.Equal("City Bus Ltd", hex.Entries[1].Value);
            // An empty ServiceData converts to a record with DataIsOk false.
            Assert.False(VALLAREX.DiagnosticLayer.IntelHexFile.Converter.ToServiceData(new ServiceData()).DataIsOk);

            // the shipped definition, validated by its schema, numbers the fields as the enums do
            DataSet definition = new ServiceDataManager().GetGSevriceData();
            DataTable fields = definition.Tables["ServiceField"];
            // The shipped definition has 48 fields.
            Assert.Equal(48, fields.Rows.Count);
            foreach (DataRow row in fields.Rows)
            {
                // Key is hex, so "0D" is 13, which must be the enum value named VehicleVIN.
                ServiceFields field = (ServiceFields)Convert.ToInt32((string)row["Key"], 16);
                Assert.Equal((string)row["Name"], field.ToString());
                // Each field name starts with its group's name, as VehicleVIN does with Vehicle.
                Assert.StartsWith(((ServiceGroups)Convert.ToInt32(row["Group"])).ToString(), field.ToString());
            }
        }

        // ---- gear selector configuration ----

        [Fact]
        public void Sp_configuration_is_read_from_the_EOL_parameters_of_21_4B()
        {
            // 61 4B is the positive response to 21 4B: the service 21 plus 40.
            string response = "61 4B 3F 02 03 06 32 3C 46 01 00 01 00 01 00 01 00 00 00 01 00 01 00 00 00 00 01";
            KWP_DIWA5_ECUSIDDataField sid = new KWP_DIWA5_ECUSIDDataField { DataIsValid = true };
            // The same response is filed under all four requests.
            sid.SIDValues = new List<KWP_LIDDataValue> { Lid("21 4B", response), Lid("BA 4B", response), Lid("BB 4B", response), Lid("BC 4B", response) };

            DIWASPConfiguration sp = new DIWASPManager().GetDIWASPConfiguration(sid);
            Assert.True(sp.DataIsValid);
            Assert.Equal(DIWASPConfigurationVariants.EOLconfigured, sp.ConfigurationVariant);
            Assert.Equal(DIWAECUSwitchStates.Active, sp.ConfigurationV24.SP2);
            Assert.Equal(DIWAECUSwitchStates.Disactive, sp.ConfigurationV24.SP1);
            Assert.Equal(DIWAECUSwitchStates.Active, sp.ConfigurationOPEN.SP3);
            Assert.Equal(DIWAECUSwitchStates.Active, sp.ConfigurationGND.SP6);
            // 60 is the byte 3C of the response.
            Assert.Equal(60, sp.ConfigurationOPEN.SensoTopSlider);
            Assert.Equal(DIWAECUSwitchStates.Active, sp.ConfigurationV24.CharacterActivatAsFix);
            // "deactivate kickdown" is inverted: 0 = kickdown active
            Assert.Equal(DIWAECUSwitchStates.Active, sp.ConfigurationV24.CharacterActivatKickdown);
            Assert.Equal(DIWAECUSwitchStates.Disactive, sp.ConfigurationOPEN.CharacterActivatKickdown);
            Assert.Equal(DIWAECUSwitchStates.Active, sp.ConfigurationGND.CharacterDrivelineDisengageWhileBrakingInFirstGear);
        }

        [Fact]
        public void Sp_configuration_falls_back_to_21_0B_when_21_4B_was_not_answered()
        {
            string lid0B = "61 0B 03 00 00 01 01 01 00 31 00 02 00 00 01 20 01 05 11 01 01 21 00";
            KWP_DIWA3_E310_ECUSIDDataField sid = new KWP_DIWA3_E310_ECUSIDDataField { DataIsValid = true };
            // 21 4B was answered negatively, so the reader falls back to 21 0B and reports
            // LIDconfigured.
            sid.SIDValues = new List<KWP_LIDDataValue> { Lid("21 4B", "7F 21 12", KWPResponseTyp.NegativeResponse), Lid("21 0B", lid0B) };

            DIWASPConfiguration sp = new DIWASPManager().GetDIWASPConfiguration(sid);
            Assert.True(sp.DataIsValid);
            Assert.Equal(DIWASPConfigurationVariants.LIDconfigured, sp.ConfigurationVariant);
            Assert.Equal(DIWASPPosition.V24, sp.SPPosition);
            Assert.Equal(DIWAECUSwitchStates.Active, sp.ConfigurationOPEN.SP1);
            Assert.Equal(DIWAECUSwitchStates.Active, sp.ConfigurationGND.SP2);
            Assert.Equal(DIWAECUSwitchStates.Active, sp.ConfigurationV24.SP5);
            Assert.Equal(DIWAECUSwitchStates.NotAvailable, sp.ConfigurationV24.SP6);
            Assert.Equal(DIWAECUSwitchStates.Active, sp.ConfigurationOPEN.CharacterDeactivateAccelerationLimitAtKickdown);
            Assert.Equal(DIWAECUSwitchStates.Disactive, sp.ConfigurationGND.CharacterDeactivateAccelerationLimitAtKickdown);

            // a program number outside 1..5 rejects the whole configuration
            sid.SIDValues[1].Response = lid0B.Replace("61 0B 03 00 00 01", "61 0B 03 00 00 07");
            // The same sid object is reused with its 21 0B response edited in place.
            Assert.False(new DIWASPManager().GetDIWASPConfiguration(sid).DataIsValid);
        }

        // ---- FRAM clone ----

        [Fact]
        public void Fram_clone_writes_the_FRAM_lines_of_the_ECU_file()
        {
            string ecuFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "ECUFile", "DIWA5_Format2.ecu");
            // On success GetFRAMClone returns the path of the written file.
            string clone = new VALLAREX.DiagnosticLayer.FRAM.Clone().GetFRAMClone(ecuFile);

            KWP_DIWA5_ECUFile ecu = (KWP_DIWA5_ECUFile)new ECUfileManager(ecuFile).GetECUData();
            // The file is named after the ECU's dataset and lies in the clone folder set in the
            // constructor.
            Assert.Equal(Path.Combine(cloneFolder, "clone_" + ecu.Dataset + ".hex"), clone);
            // The clone holds the FRAM lines trimmed and ends with one line break.
            Assert.Equal(ecu.FRAMData.CompleteFRAM.Trim() + Environment.NewLine, File.ReadAllText(clone));
        }

        [Fact]
        public void Fram_clone_of_an_unsupported_or_unreadable_file_gives_its_error_word()
        {
            string ecuFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "ECUFile");
            VALLAREX.DiagnosticLayer.FRAM.Clone clone = new VALLAREX.DiagnosticLayer.FRAM.Clone();
            // A VIAB file gives EmptyFRAM and an unreadable file gives GeneralError instead of a
            // path.
            Assert.Equal("EmptyFRAM", clone.GetFRAMClone(Path.Combine(ecuFolder, "VIAB_Format2.ecu")));
            Assert.Equal("GeneralError", clone.GetFRAMClone(Path.Combine(ecuFolder, "Unknown.ecu")));

            // This subfolder is never created, so writing the clone fails and gives WriteError.
            new Settings().AllSettings.PathsAndFilesSets.PathECUClone = Path.Combine(cloneFolder, "missing");
            Assert.Equal("WriteError", clone.GetFRAMClone(Path.Combine(ecuFolder, "DIWA5_Format2.ecu")));
        }
    }
}
