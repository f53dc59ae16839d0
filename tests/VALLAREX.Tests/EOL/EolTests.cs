using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AxActXIMFLib;
using VALLAREX.EOL;
using VALLAREX.EOL.ProtocolLayer;
using Xunit;
using static VALLAREX.Tests.EOL.EolMachine;

namespace VALLAREX.Tests.EOL
{
    /// <summary>
    /// xUnit runs the tests of one collection one after another, so these tests never overlap on
    /// the shared settings and the memory file.
    /// </summary>
    [Collection("basis")]
    public class EolTests
    {
        [Fact]
        public void WritingSendsTheChangedGroupsAndShowsTheResponses()
        {
            // The usings are nested, so Dialogs is disposed before the EolMachine restores the
            // memory file.
            using (new EolMachine())
            using (Dialogs dialogs = new Dialogs())
            {
                object manager = NewManager();
                EOLGroup[] groups = (EOLGroup[])Call(manager, "GetEOLDataSet");
                groups[0].Table.Rows[3]["Value"] = 20;      // Level
                groups[0].Table.Rows[3]["ValueChanged"] = true;
                groups[0].Table.Rows[2]["Value"] = 1;       // Retarder, bits 2..3 of byte 3
                groups[0].Table.Rows[2]["ValueChanged"] = true;
                groups[1].Table.Rows[1]["Value"] = 500;     // Torque
                groups[1].Table.Rows[1]["ValueChanged"] = true;
                // This runs after the read, so group 1 still holds read values; only the write of
                // 41 meets the missing memory line.
                SetMemory("21 41", null);                   // the ECU refuses the write of group 41

                // The write reports success even though one group is refused; the refusal shows
                // only in the result table.
                Assert.True((bool)Call(manager, "SetEOLDataSet", new object[] { groups }));

                // Diff columns 0, 2, 3 and 4 hold the group name, response type, request sent and
                // response. The read of 21 40 gave 00 50 01 0A; Retarder 1 in bits 2..3 turns 01
                // into 05, and Level 20 becomes 14.
                Assert.Equal(new object[] { "Gear selection", "PositivResponse", "3B 40 00 50 05 14", "7B 40" },
                    new[] { 0, 2, 3, 4 }.Select(c => dialogs.Diff.Rows[0][c]));
                // Torque 500 is sent as 01 F4, high byte first.
                Assert.Equal(new object[] { "Clutch", "requestOutOfRange", "3B 41 05 01 F4 02", "7F 3B 31" },
                    new[] { 0, 2, 3, 4 }.Select(c => dialogs.Diff.Rows[1][c]));
                Assert.IsAssignableFrom<Image>(dialogs.Diff.Rows[1][1]);
                groups = (EOLGroup[])Call(manager, "GetEOLDataSet");
                // 0x50 is 80; the re-read shows the written Retarder and Level.
                Assert.Equal(new[] { 80, 1, 1, 20 }, Values(groups[0].Table));
                // The re-read finds no memory line for 21 41.
                Assert.False(groups[1].GroupIsAvailable);
            }
        }

        [Fact]
        public void SignedValuesAreReadAndWrittenWithTheirSign()
        {
            using (new EolMachine())
            using (Dialogs dialogs = new Dialogs())
            {
                // FB is 251 − 256 = −5; FF 38 is 65336 − 65536 = −200.
                SetMemory("21 41", "FB FF 38 02");          // Offset (SC) -5, Torque (SS) -200
                object manager = NewManager();
                EOLGroup[] groups = (EOLGroup[])Call(manager, "GetEOLDataSet");
                Assert.Equal(new[] { -5, -200, 2 }, Values(groups[1].Table));
                Assert.All(groups[1].Table.Rows.Cast<DataRow>(), r => Assert.Equal(EOLparameterState.OK, (EOLparameterState)r["State"]));

                groups[1].Table.Rows[0]["Value"] = -6;
                groups[1].Table.Rows[0]["ValueChanged"] = true;
                groups[1].Table.Rows[1]["Value"] = -300;
                groups[1].Table.Rows[1]["ValueChanged"] = true;
                Assert.True((bool)Call(manager, "SetEOLDataSet", new object[] { groups }));
                // −6 is FA and −300 is 65236, FE D4; the last byte 02 is unchanged.
                Assert.Equal("3B 41 FA FE D4 02", dialogs.Diff.Rows[0][3]);
            }
        }

        [Fact]
        public void NegativeResponsesCarryTheirReason()
        {
            using (new EolMachine())
            using (EOLComLayer layer = new EOLComLayer())
            {
                // A negative response is 7F, the refused service and a reason code; 31 is
                // requestOutOfRange and 11 is serviceNotSupported.
                RequestResponse[] responses = layer.SendRequestMethode(new[] { "21 40", "21 43", "22 40" });
                Assert.Equal(new[] { ECUResponseTyps.PositiveResponse, ECUResponseTyps.NegativeResponse, ECUResponseTyps.NegativeResponse }, responses.Select(r => r.ECUResponseTyp).ToArray());
                Assert.Equal(new[] { "61 40 00 50 01 0A", "7F 21 31", "7F 22 11" }, responses.Select(r => r.FullResponseString));
                // A positive response has an empty reason.
                Assert.Equal(new[] { "", "requestOutOfRange", "serviceNotSupported" }, responses.Select(r => r.InfoStringNRC));
            }
        }

        [Fact]
        public void ASecondProgramEndsWhileTheFirstRuns()
        {
            Assert.True(ProcessChecker.IsOnlyProcess("Program Window Text"));   // this process is the first
            // UseShellExecute is off so the started process's exit code can be read.
            using (Process second = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(Output, "EOL.exe") + "\"") { UseShellExecute = false }))
            {
                bool ended = second.WaitForExit(30000);
                // The process is killed before asserting, so a failed test leaves no program
                // running.
                if (!ended) second.Kill();
                Assert.True(ended, "the second EOL.exe still runs");
                Assert.Equal(0, second.ExitCode);
            }
        }

        [Fact]
        public void ADefinitionWithAWrongParameterIsRejected()
        {
            using (new EolMachine(Path.Combine("Data", "EOL", "Bad")))
            using (Dialogs dialogs = new Dialogs())
            {
                // A bad definition yields no data set and exactly one message; Single fails on
                // none or several.
                Assert.Null(Call(NewManager(), "GetEOLDataSet"));
                Assert.Contains("Error in definition: Kickdown", dialogs.Texts.Single());
            }
        }
    }
}
