/*
 * Drives the EOL window through its private grid, tree and menu members to check reading from the
 * ECU, editing with range checks, reset to defaults, writing, closing and the help and
 * configuration views. Each test opens EolMachine first so settings and the ECU memory file are
 * prepared and later restored, then Dialogs so every message box shown while the window works gets
 * an answer, then the window, which Open returns only after its first read has filled the tree.
 * Disposal runs in reverse, so the window closes while Dialogs still answers its prompts.
 */
using System;
using System.Data;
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
    [Collection("basis")]
    public class EolGuiTests
    {
        [Fact]
        public void StartsWithTheTextsAndReadsTheGroupsOfTheEcu()
        {
            using (new EolMachine())
            using (new Dialogs())
            using (EOLGUI gui = Open())
            {
                Assert.Contains("EOL Manager", gui.Text);
                Assert.Contains("Read from ECU", Field<ToolStripMenuItem>(gui, "ToolStripMenuItemRead").Text);
                TreeNode root = Field<TreeView>(gui, "EOLTreeView").Nodes[0];
                Assert.Equal("EOL Version: 1.0   Software: 5.0", root.Text);
                Assert.Equal(new[] { "Gear selection", "Clutch", "Safety", "Cruise control", "Gear selector configuration" }, root.Nodes.Cast<TreeNode>().Select(n => n.Text));
                // OK, OK, locked by the ECU's access mask, not in the ECU, OK
                Assert.Equal(new[] { 1, 1, 5, 2, 1 }, root.Nodes.Cast<TreeNode>().Select(n => n.ImageIndex));
                // Right after the read the grid is bound to the first group's table itself, so
                // edits made through the grid land in that table.
                Assert.Same(Group(gui, 0), Field<DataGridView>(gui, "EOLDataGrid").DataSource);
                DataRow speed = Group(gui, 0).Rows[0];
                // Hex uses four digits for this row: 80 gives 0x0050.
                Assert.Equal(new object[] { "MaxSpeed", 0, 250, 80, 80, "0x0050", "km/h" },
                    new[] { speed["Name"], speed["Min"], speed["Max"], speed["Default"], speed["Value"], speed["Hex"], speed["Unit"] });
                Assert.Equal(EOLparameterState.OK, (EOLparameterState)speed["State"]);
                Assert.Equal(new[] { 80, 1, 0, 10 }, Values(Group(gui, 0)));
                Assert.Equal(new[] { 5, 300, 2 }, Values(Group(gui, 1)));
                Assert.Equal(new[] { 0x2F, 1, 4, 5, 40 }, Values(Group(gui, 4)).Take(5));

                // Changing the memory file's answer to request 21 41 and reading from the menu
                // turns group 1's values 5, 300, 2 into 7, 400, 3, so the menu read fetches from
                // the device again.
                SetMemory("21 41", "07 01 90 03");
                Field<ToolStripMenuItem>(gui, "ToolStripMenuItemRead").PerformClick();
                WaitForRead(gui);
                Assert.Equal(new[] { 7, 400, 3 }, Values(Group(gui, 1)));
            }
        }

        [Fact]
        public void AnEditedValueIsMarkedAsChanged()
        {
            using (new EolMachine())
            using (new Dialogs())
            using (EOLGUI gui = Open())
            {
                // Row 3 is read as 10; setting it to 20 sets ValueChanged and the group's tree
                // image to 3, and writing 10 back clears both, so the flag compares with the read
                // value instead of staying set once edited.
                Edit(gui, 3, 20);
                DataRow level = Group(gui, 0).Rows[3];
                Assert.Equal(new object[] { 20, "0x14", true }, new[] { level["Value"], level["Hex"], level["ValueChanged"] });
                Assert.Equal(3, Field<TreeView>(gui, "EOLTreeView").Nodes[0].Nodes[0].ImageIndex);
                Edit(gui, 3, 10);
                Assert.False((bool)level["ValueChanged"]);
                Assert.Equal(1, Field<TreeView>(gui, "EOLTreeView").Nodes[0].Nodes[0].ImageIndex);
            }
        }

        [Fact]
        public void ValuesOutsideTheRangesAreRefusedOrAskedFor()
        {
            using (new EolMachine())
            using (Dialogs dialogs = new Dialogs())
            using (EOLGUI gui = Open())
            {
                DataTable table = Group(gui, 0);
                // Refused even though Dialogs still answers OK, so no answer lets this value in.
                Edit(gui, 3, 300);   // UC: outside every band of the type
                Assert.Equal(10, table.Rows[3]["Value"]);
                Assert.Contains("outside the possible number range", dialogs.Texts.Last());

                // Cancel now declines the question asked for a value the type can hold but the
                // group does not allow, leaving 80.
                dialogs.Answer = DialogResult.Cancel;
                Edit(gui, 0, 300);   // US: a value of the type, above the group's maximum 250
                Assert.Equal(80, table.Rows[0]["Value"]);
                Assert.Contains("outside the valid value range", dialogs.Texts.Last());
                Edit(gui, 3, 254);   // UC: the error indicator
                Assert.Equal(10, table.Rows[3]["Value"]);
                Assert.Contains("ErrorIndicator", dialogs.Texts.Last());

                // Answering OK to the same question accepts 300 above the maximum 250, and Hex
                // grows to four digits, 0x012C.
                dialogs.Answer = DialogResult.OK;
                Edit(gui, 0, 300);
                Assert.Equal(300, table.Rows[0]["Value"]);
                Assert.Equal("0x012C", table.Rows[0]["Hex"]);
            }
        }

        [Fact]
        public void AHeaderClickKeepsTheRowsInTheOrderTheEditsRelyOn()
        {
            using (new EolMachine())
            using (new Dialogs())
            using (EOLGUI gui = Open())
            {
                // sorted by name, Retarder would stand in the row of Level
                DataGridView grid = Field<DataGridView>(gui, "EOLDataGrid");
                // Invokes the protected header-click handler for column 0; row index -1 marks the
                // header row in DataGridView events.
                Call(grid, "OnColumnHeaderMouseClick", new DataGridViewCellMouseEventArgs(0, -1, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)));
                // Edit writes Value into this row directly, but Hex and ValueChanged come from the
                // end-edit handler, which only gets row index 3, so they match only if index 3
                // still means this same row after the click.
                DataRow shown = ((DataRowView)grid.Rows[3].DataBoundItem).Row;
                Edit(gui, 3, 20);
                Assert.Equal(new object[] { 20, "0x14", true }, new[] { shown["Value"], shown["Hex"], shown["ValueChanged"] });
            }
        }

        [Fact]
        public void AFailedWriteShowsTheErrorAndKeepsTheChanges()
        {
            using (new EolMachine())
            using (new Dialogs())
            using (EOLGUI gui = Open())
            {
                Edit(gui, 3, 20);
                File.Delete(ActXIMFStandIn.MemoryFile);   // the ECU no longer answers
                gui.Close();                               // answered yes: the changes are written first
                ToolStripMenuItem read = Field<ToolStripMenuItem>(gui, "ToolStripMenuItemRead");
                Until(() => read.Enabled);
                // The failure shows in the status label, the progress bar is hidden, the tree
                // keeps its five groups and the edit stays marked as changed.
                Assert.Contains("Error in EOL communication", Field<Control>(gui, "customLabelStatus").Text);
                Assert.False(Field<Control>(gui, "braroliaProgressBar1").Visible);
                Assert.Equal(5, Field<TreeView>(gui, "EOLTreeView").Nodes[0].Nodes.Count);
                Assert.True((bool)Group(gui, 0).Rows[3]["ValueChanged"]);
                // The window stays open after the failed write, so the close does not go through
                // and the changes are not lost.
                Assert.False(gui.IsDisposed);
            }
        }

        [Fact]
        public void ResetSetsTheGroupToItsDefaultsAfterConfirmation()
        {
            using (new EolMachine())
            using (Dialogs dialogs = new Dialogs())
            using (EOLGUI gui = Open())
            {
                Edit(gui, 3, 20);
                // With Cancel the reset is declined: the edited 20 remains and the question names
                // the group as Gangwahl.
                dialogs.Answer = DialogResult.Cancel;
                Call(gui, "SetToDefault");
                Assert.Equal(new[] { 80, 1, 0, 20 }, Values(Group(gui, 0)));
                Assert.Contains("Gangwahl", dialogs.Texts.Last());

                dialogs.Answer = DialogResult.OK;
                // Confirmed, the defaults 80, 0, 0, 5 replace the values and every row is marked
                // changed, even MaxSpeed whose default equals its read 80, unlike an edit back to
                // the read value.
                Call(gui, "SetToDefault");
                Assert.Equal(new[] { 80, 0, 0, 5 }, Values(Group(gui, 0)));
                Assert.All(Group(gui, 0).Rows.Cast<DataRow>(), r => Assert.True((bool)r["ValueChanged"]));
                Assert.Equal(3, Field<TreeView>(gui, "EOLTreeView").Nodes[0].Nodes[0].ImageIndex);
            }
        }

        [Fact]
        public void ClosingWaitsForTheReadAndAsksForUnwrittenChanges()
        {
            using (new EolMachine())
            using (Dialogs dialogs = new Dialogs())
            {
                // Not in a using: the first close disposes this window, and the second window is
                // only waited on until it disposes itself.
                EOLGUI gui = Open();
                Edit(gui, 3, 20);
                string memory = File.ReadAllText(ActXIMFStandIn.MemoryFile);
                // Cancel to the unwritten-changes question closes without writing, so the memory
                // file keeps its contents.
                dialogs.Answer = DialogResult.Cancel;
                gui.Close();
                Assert.Contains("not been written", dialogs.Texts.Last());
                Assert.True(gui.IsDisposed);
                Assert.Equal(memory, File.ReadAllText(ActXIMFStandIn.MemoryFile));

                // Closed while the read started by Show may still run, the new window is not
                // disposed at once but later, which Until waits for.
                gui = new EOLGUI();
                gui.Show();
                gui.Close();
                Assert.False(gui.IsDisposed);
                Until(() => gui.IsDisposed);
            }
        }

        [Fact]
        public void ShowsTheConfigurationTheHelpAndPlacesTheMessageWindow()
        {
            // A unique temp folder laid out as english/ProgHelp, where the asserted help page
            // lies.
            string help = Path.Combine(Path.GetTempPath(), "eol_help_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(help, "english", "ProgHelp"));
            string page = Path.Combine(help, "english", "ProgHelp", "EOL_english.htm");
            File.WriteAllText(page, "<html></html>");
            using (new EolMachine())
            using (new Dialogs())
            using (EOLGUI gui = Open())
            {
                // Set through a new Settings instance, the path still reaches the open window,
                // since instances share one configuration.
                new VALLAREX.BasisApplicationLayer.Settings.Settings().AllSettings.PathsAndFilesSets.PathDescFiles = help;
                Field<ToolStripMenuItem>(gui, "ToolStripMenuItemShowXMLConfig").PerformClick();
                // The configuration view uses Diwa5_EOL.xml from the EOL definition folder that
                // EolMachine pointed at the output's EOL folder.
                Assert.Equal(Path.Combine(Output, "EOL", "Diwa5_EOL.xml"), Field<string>(gui, "XMLFilename"));

                Field<Button>(gui, "ButtonHelp").PerformClick();
                Form browser = Field<Form>(gui, "MyBrowser");
                Assert.Equal(page, Field<string>(browser, "url"));
                Assert.True(browser.Visible);
                browser.Close();

                // After the move, the device's message window sits right below the form: x 10, y
                // 20 plus the form's height, as wide as the form and 200 high.
                gui.Location = new Point(10, 20);
                // Reaches through private fields from the manager to the protocol layer's
                // AxActXIMF control and the ActXIMFStandIn object held in its ocx field.
                object layer = Field<object>(Field<object>(gui, "MyEOLmanager"), "ProtocolLayerOB");
                ActXIMFStandIn device = (ActXIMFStandIn)Field<object>(Field<AxActXIMF>(layer, "axActXIMF2"), "ocx");
                Assert.Equal(new Rectangle(10, 20 + gui.Height, gui.Width, 200), device.Stage);
            }
        }
    }
}
