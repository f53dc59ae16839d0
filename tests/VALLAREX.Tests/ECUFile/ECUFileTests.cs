/*
 * Loads sample ECU export files through ECUfileManager, either by path or as text together with a
 * file name. Each project type must yield its own record class with header, identification, event
 * memory, data set block and GPS values. Corrupt inputs and an eleven-event input are built by
 * editing the sample text in memory. The last two tests call Converter directly on hex and NMEA
 * strings.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using VALLAREX.BasisApplicationLayer.Converter;
using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using Xunit;

namespace VALLAREX.Tests.ECUFile
{
    /// <summary>
    /// Each data file carries: header (DS0815, 2013-05-01 12:30:00), IdentMem Ident95 (software version),
    /// one event with code 0x1234 of type 1 (error), GPS RMC1 at 48°07.038'N 11°31.000'E and, where the
    /// format has it, the data set block "DS0815 ABC" (Format1: [DataBlock2]; Format2: Block2 cut out of [FRAM]
    /// behind a 4-byte block).
    /// </summary>
    public class ECUFileTests
    {
        /// <summary>
        /// The IntelHex text expected for the data set block described above, shared by every
        /// record that has such a block.
        /// </summary>
        private const string DataSetHex = "44533038313520414243";

        /// <summary>
        /// Sample files are taken from Data/ECUFile beside the test binaries.
        /// </summary>
        private static string Data(string name)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "ECUFile", name);
        }

        /// <summary>
        /// Loads by path and demands the exact record type, since IsType fails on a derived type,
        /// before casting.
        /// </summary>
        private static T Load<T>(string name) where T : class
        {
            object fromPath = new ECUfileManager(Data(name)).GetECUData();
            Assert.IsType<T>(fromPath);
            return (T)fromPath;
        }

        private static void AssertGps(GPScoordinates gps)
        {
            Assert.True(gps.DataIsValid);
            // 48°07.038' is 48 + 7.038 / 60 = 48.1173 and 11°31.000' is 11 + 31 / 60 ≈ 11.516667,
            // compared to 4 and 5 decimals.
            Assert.Equal(48.1173, gps.Latitude, 4);
            Assert.Equal(11.516667, gps.Longitude, 5);
            Assert.Equal(GPSLongitudeDirection.E, gps.DirectionOfLongitude);
        }

        /// <summary>
        /// Checks shared by the DIWA5 and DIWA5H records and by the record built from content: one
        /// error whose first field holds code 0x1234, the ident strings, the data set hex and the
        /// GPS fix.
        /// </summary>
        private static void AssertDiwa5Family(KWP_DIWA5_EcuEventDataField events, KWP_DIWA5_EcuIdentDataField ident, KWP_DIWA5_ECUDataSetDataField dataSet, GPScoordinates gps)
        {
            Assert.True(events.DataIsValid);
            Assert.Equal(1u, events.NumberOfErrors);
            Assert.Equal(0x1234u, events.ArrayOfErrors[0, 0]);
            Assert.Equal("SW-5.2", ident.SoftwareVersion);
            Assert.Equal("2013-02-02", ident.SoftwareDate);
            Assert.Equal(DataSetHex, dataSet.IntelHex);
            AssertGps(gps);
        }

        [Theory]
        [InlineData("DIWA5_Format1.ecu", ECUfileFormat.FormatTypStandard)]
        [InlineData("DIWA5_Format2.ecu", ECUfileFormat.FormatTypExtended)]
        public void Diwa5_file_gives_the_DIWA5_record(string name, ECUfileFormat format)
        {
            // Both formats must give the same record type, and only FileFormat tells them apart.
            KWP_DIWA5_ECUFile ecu = Load<KWP_DIWA5_ECUFile>(name);
            Assert.Equal(ProjectTyp.DIWA_5, ecu.ProjectTyp);
            Assert.Equal(ECUHardwareTyp.E300, ecu.HardwareTyp);
            Assert.Equal(format, ecu.FileFormat);
            Assert.Equal("DS0815", ecu.Dataset);
            Assert.Equal(12304, ecu.SoftwareVersion); // TheSoftware "E300- 1.23.4.5"
            Assert.Equal(new DateTime(2013, 5, 1, 12, 30, 0), ecu.DateTime);
            AssertDiwa5Family(ecu.EventMemory, ecu.IdentificationData, ecu.DataSetData, ecu.GPS);

            // the same text handed in as content gives the same record
            KWP_DIWA5_ECUFile fromContent = (KWP_DIWA5_ECUFile)new ECUfileManager(File.ReadAllText(Data(name)), name).GetECUData();
            // The name passed along with the content becomes BasicFilename.
            Assert.Equal(name, fromContent.BasicFilename);
            AssertDiwa5Family(fromContent.EventMemory, fromContent.IdentificationData, fromContent.DataSetData, fromContent.GPS);
        }

        [Theory]
        [InlineData("DIWA5H_Format1.ecu", ECUfileFormat.FormatTypStandard)]
        [InlineData("DIWA5H_Format2.ecu", ECUfileFormat.FormatTypExtended)]
        public void Diwa5H_file_gives_the_DIWA5H_record(string name, ECUfileFormat format)
        {
            KWP_DIWA5H_ECUFile ecu = Load<KWP_DIWA5H_ECUFile>(name);
            Assert.Equal(ProjectTyp.DIWA_5H, ecu.ProjectTyp);
            Assert.Equal(ECUHardwareTyp.E300_1, ecu.HardwareTyp);
            Assert.Equal(format, ecu.FileFormat);
            AssertDiwa5Family(ecu.EventMemory, ecu.IdentificationData, ecu.DataSetData, ecu.GPS);
        }

        [Theory]
        [InlineData("DIWA3E310_Format1.ecu", ECUfileFormat.FormatTypStandard)]
        [InlineData("DIWA3E310_Format2.ecu", ECUfileFormat.FormatTypExtended)]
        public void Diwa3E310_file_gives_the_E310_record(string name, ECUfileFormat format)
        {
            KWP_DIWA3_E310_ECUFile ecu = Load<KWP_DIWA3_E310_ECUFile>(name);
            Assert.Equal(ProjectTyp.DIWA_3, ecu.ProjectTyp);
            Assert.Equal(ECUHardwareTyp.E310, ecu.HardwareTyp);
            Assert.Equal(format, ecu.FileFormat);
            Assert.True(ecu.EventMemory.DataIsValid);
            Assert.Equal(1u, ecu.EventMemory.NumberOfErrors);
            Assert.Equal(0x1234u, ecu.EventMemory.ArrayOfErrors[0, 0]);
            Assert.Equal("SW-5.2", ecu.IdentificationData.SoftwareVersion);
            Assert.Equal(DataSetHex, ecu.DataSetData.IntelHex);
            AssertGps(ecu.GPS);
        }

        [Fact]
        public void Diwa3E200_file_gives_the_E200_record_with_decoded_events()
        {
            // This project's events are read into E200_EcuEvent objects rather than into a raw
            // number array.
            KWP_DIWA3_E200_ECUFile ecu = Load<KWP_DIWA3_E200_ECUFile>("DIWA3E200.ecu");
            Assert.Equal(ProjectTyp.DIWA_3_E2, ecu.ProjectTyp);
            Assert.Equal(ECUHardwareTyp.E200H5, ecu.HardwareTyp);
            Assert.Equal("SW-2.0", ecu.IdentificationData.SoftwareVersion);
            Assert.Equal("SN-200", ecu.IdentificationData.ECUSerialNumber);
            // "15 02 01 F4 00 00 00 00 03 7A": location 21 (priority 1 list), condition 0x01F4, frequency 0x7A
            E200_EcuEvent ev = ecu.EventMemoryData.EventList[0];
            Assert.Equal(21, ev.ErrorLocation);
            // 0x01F4 read high byte first is 1 × 256 + 244 = 500.
            Assert.Equal(500, ev.AmbientCondition1);
            Assert.Equal(1, ev.Priority);
            Assert.Equal(E200EventFrequency.Sporadic, ev.Frequency);
            Assert.Equal(1, ecu.EventMemoryData.NumberOfErrors);
            AssertGps(ecu.GPS);
        }

        [Fact]
        public void Viab_and_hybrid_Format2_files_give_their_records()
        {
            // VIAB stores faults rather than errors, so its count and array are read as
            // NumberOfFaults and ArrayOfFaults.
            KWP_VIAB_ECUFile viab = Load<KWP_VIAB_ECUFile>("VIAB_Format2.ecu");
            Assert.Equal(ProjectTyp.VIAB, viab.ProjectTyp);
            Assert.Equal("SW-VIAB", viab.IdentificationData.SoftwareVersion);
            // library event of type 3 is a fault; the VIAB parser copies the fields from index 2 on
            Assert.Equal(1u, viab.EventMemory.NumberOfFaults);
            Assert.Equal(3u, viab.EventMemory.ArrayOfFaults[0, 5]);
            Assert.Equal(0x0B0Au, viab.EventMemory.ArrayOfFaults[0, 6]);
            Assert.True(viab.FRAMData.DataIsValid);

            KWP_DIWAhybrid hybrid = Load<KWP_DIWAhybrid>("DIWAhybrid_Format2.ecu");
            Assert.Equal(ProjectTyp.DIWAhybrid, hybrid.ProjectTyp);
            Assert.Equal(ECUHardwareTyp.M300, hybrid.HardwareTyp);
            Assert.Equal("SW-HYB", hybrid.IdentificationData.ZenririxSystemSupplierSoftwareVersionNumber);
            // status byte 0x2B: symptom 1011 = 11, bit 5 set and bit 6 clear = maturing/intermittent; priority 2 = error
            DIWAhybrid_EventMemEntrie entry = hybrid.EventMemory.Entries[0];
            // Each entry's DTC, status and Ereignissort are reached through MussBestandteil.
            Assert.Equal(0x1234, entry.MussBestandteil.DTC);
            Assert.Equal(11, entry.MussBestandteil.StatusOfDTC.DTCFaultSymptom);
            Assert.Equal(DTCStorageStateTyp.DTCMaturingIntermittent, entry.MussBestandteil.StatusOfDTC.DTCStorageState);
            Assert.Equal(0x2A, entry.MussBestandteil.Ereignissort);
            Assert.Equal(1, hybrid.EventMemory.NrOfErrors);
        }

        [Fact]
        public void Unknown_project_gives_null_and_a_corrupt_block_is_marked_invalid()
        {
            // An unrecognised project gives null, not an exception.
            Assert.Null(new ECUfileManager(Data("Unknown.ecu")).GetECUData());

            // FRAM with a wrong Intel-hex checksum, an event that does not start with "57 01"
            KWP_DIWA5_ECUFile ecu = Load<KWP_DIWA5_ECUFile>("DIWA5_CorruptFRAM.ecu");
            // The record as a whole stays valid while each damaged block carries its own flag and
            // error code: the data set block reports Empty, and the FRAM and event memory report
            // Corrupt.
            Assert.True(ecu.DataIsValid);
            Assert.False(ecu.FRAMData.DataIsValid);
            Assert.Equal(ErrorHandling.ECUFileDataCorrupt, ecu.FRAMData.ErrorCode);
            Assert.False(ecu.DataSetData.DataIsValid);
            Assert.Equal(ErrorHandling.ECUFileDataEmpty, ecu.DataSetData.ErrorCode);
            Assert.False(ecu.EventMemory.DataIsValid);
            Assert.Equal(ErrorHandling.ECUFileDataCorrupt, ecu.EventMemory.ErrorCode);

            // the same FRAM with a wrong checksum in the VIAB and E310 Format2 readers
            string viab = File.ReadAllText(Data("VIAB_Format2.ecu")).Replace("41424398", "41424399");
            // Replace changes one byte so the FRAM checksum no longer matches; if the text were
            // absent nothing would change and this assertion would fail.
            Assert.False(((KWP_VIAB_ECUFile)new ECUfileManager(viab, "VIAB.ecu").GetECUData()).FRAMData.DataIsValid);
            string e310 = File.ReadAllText(Data("DIWA3E310_Format2.ecu")).Replace("41424398", "41424399");
            // For E310 the failure shows in DataSetData, which Format2 cuts out of the FRAM.
            Assert.False(((KWP_DIWA3_E310_ECUFile)new ECUfileManager(e310, "E310.ecu").GetECUData()).DataSetData.DataIsValid);
        }

        [Theory]
        [InlineData("DIWA5_Format1.ecu")]
        [InlineData("DIWA5_Format2.ecu")]
        [InlineData("DIWA5H_Format1.ecu")]
        [InlineData("DIWA5H_Format2.ecu")]
        [InlineData("DIWA3E310_Format1.ecu")]
        public void More_than_ten_stored_events_are_all_read(string name)
        {
            // Turns the one-event sample into eleven events by repeating the Event1 line as Event1
            // to Event11 with the same payload and raising EventAnz from 1 to 11.
            string[] lines = File.ReadAllLines(Data(name));
            string first = lines.First(l => l.StartsWith("Event1="));
            // Substring(6) drops the six characters of 'Event1' and keeps everything from '=' on,
            // so for i = 11 the line is 'Event11' followed by the original payload.
            IEnumerable<string> events = Enumerable.Range(1, 11).Select(i => "Event" + i + first.Substring(6));
            // The eleven lines take the place of the line equal to first, so the rest of the
            // content stays as it was.
            string content = string.Join("\n", lines.Select(l => l == "EventAnz=1" ? "EventAnz=11" : l == first ? string.Join("\n", events) : l));

            object ecu = new ECUfileManager(content, name).GetECUData();
            // The records are reached through reflection by property name, so any record class
            // with an EventMemory that has NumberOfErrors fits.
            object memory = ecu.GetType().GetProperty("EventMemory").GetValue(ecu);
            // The expected value is a boxed uint, so NumberOfErrors must also be a uint for the
            // two to compare equal.
            Assert.Equal(11u, memory.GetType().GetProperty("NumberOfErrors").GetValue(memory));
        }

        [Fact]
        public void Converter_reads_hex_in_both_byte_orders_and_signed_values()
        {
            // Little endian reverses the byte pairs, so '34' '12' becomes 0x1234.
            Assert.Equal(0x1234, Converter.strHex2Int32("3412", Endian.little));
            Assert.Equal(0x3412, Converter.strHex2Int32("3412", Endian.big, false));
            // '12' '34' '56' '78' read in little endian give 0x78563412.
            Assert.Equal(0x78563412u, Converter.sHex2UINT32("12345678", Endian.little));
            // -2 matches 'FE' 'FF' read low byte first as 0xFFFE, which is -2 as a signed 16-bit
            // value; read high byte first it would be -257.
            Assert.Equal(-2, Converter.strSS2Int32("FEFF"));
            Assert.Equal(-1.0, Converter.strAdaption2Double("FFFF"));
            // The single byte 0x80 is -128 as a two's-complement signed byte.
            Assert.Equal(-128, Converter.strSC2Int32("80"));
            // Each pair of digits is taken as one character code, 0x54 and 0x65, giving 'T' and
            // 'e'.
            Assert.Equal("Te", Converter.strDezASCII2strChar("5465"));
            Assert.Equal("00111111", Converter.strHex2Bin("3F"));
            Assert.Equal(0x5A, Converter.BitArrayToInt(Converter.IntToBitArray(0x5A)));
            // Text that is not hex throws FormatException rather than returning a default.
            Assert.Throws<FormatException>(() => Converter.strHex2Int32("n.a.", Endian.big));
        }

        [Fact]
        public void Converter_reads_gga_and_southern_western_positions()
        {
            GPScoordinates gps = Converter.strGGA2GPS("$GPGGA,123519,3345.000,S,07030.000,W,1,08,0.9,545.4,M,46.9,M,,*47");
            Assert.True(gps.DataIsValid);
            // Latitude 3345.000 is 33 + 45 / 60 = 33.75 and longitude 07030.000 is 70 + 30 / 60 =
            // 70.5. S and W make both negative, while the minutes stay a positive 45.
            Assert.Equal(-33.75, gps.Latitude, 6);
            Assert.Equal(-70.5, gps.Longitude, 6);
            Assert.Equal(GPSLatitudeDirection.S, gps.DirectionOfLatitude);
            Assert.Equal(45, gps.MinutesOfLatitude, 6);
            // An RMC sentence whose status is V, a void fix, is marked invalid even though its
            // position fields are filled.
            Assert.False(Converter.strRMC2GPS("$GPRMC,123519,V,4807.038,N,01131.000,E,,,230394,,*6A").DataIsValid);
        }
    }
}
