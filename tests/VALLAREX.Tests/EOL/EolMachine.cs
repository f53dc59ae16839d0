using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AxActXIMFLib;
using VALLAREX.BasisApplicationLayer;
using VALLAREX.BasisApplicationLayer.Settings;
using VALLAREX.EOL;
using VALLAREX.Tests.Basis;
using Xunit;

namespace VALLAREX.Tests.EOL
{
    /// <summary>
    /// What the EOL tests need: the settings pointing at the shipped data in the test output, the
    /// ECU memory of the device stand-in restored after each test, the private parts of the
    /// program, and someone who answers the program's dialogs.
    /// </summary>
    internal sealed class EolMachine : IDisposable
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        private readonly string memory = File.ReadAllText(ActXIMFStandIn.MemoryFile);
        private static readonly FieldInfo PostTarget = typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.NonPublic | BindingFlags.Static);
        private readonly object postTarget;
        private readonly SettingsFiles machineFiles = new SettingsFiles();

        public static string Output
        {
            get { return Path.GetDirectoryName(new Uri(typeof(EolMachine).Assembly.CodeBase).LocalPath); }
        }

        public EolMachine(string definitionFolder = null)
        {
            // As under Application.Run, where one thread makes every control: the read and write
            // workers report back to this thread. Mono's WindowsFormsSynchronizationContext posts
            // to a control of the thread that made the first control of the process, in a test run
            // another test's thread that no longer pumps messages.
            Control marshal = new Control();
            IntPtr handle = marshal.Handle;
            postTarget = PostTarget.GetValue(null);
            PostTarget.SetValue(null, marshal);
            Settings settings = new Settings();
            settings.AllSettings.PathsAndFilesSets.PathEOLDefinition = Path.Combine(Output, definitionFolder ?? "EOL") + Path.DirectorySeparatorChar;
            settings.AllSettings.PathsAndFilesSets.PathLanguageFiles = Path.Combine(Output, "Language") + Path.DirectorySeparatorChar;
            settings.AllSettings.ApplicationSets.ActualControlLanguage = LanguageCodesControl.english;
            settings.AllSettings.ApplicationSets.ActualHelpDescLanguage = LanguageCodesHelpDesc.english;
        }

        public void Dispose()
        {
            File.WriteAllText(ActXIMFStandIn.MemoryFile, memory);
            PostTarget.SetValue(null, postTarget);
            machineFiles.Dispose();
        }

        /// <summary>
        /// Replaces the ECU memory line of a request ("21 40") with new data, or deletes it (null).
        /// </summary>
        public static void SetMemory(string request, string data)
        {
            List<string> lines = File.ReadAllLines(ActXIMFStandIn.MemoryFile).Where(l => !l.StartsWith(request + " =")).ToList();
            if (data != null) lines.Add(request + " = " + data);
            File.WriteAllLines(ActXIMFStandIn.MemoryFile, lines.ToArray());
        }

        public static object NewManager()
        {
            Type manager = typeof(EOLGUI).Assembly.GetType("VALLAREX.EOL.EOLmanager");
            return Activator.CreateInstance(manager, VALLAREX.DiagnosticLayer.Defines.ProjectTyp.BIS5, LanguageCodesControl.english);
        }

        public static DataTable Group(EOLGUI gui, int index)
        {
            return Field<EOLGroup[]>(gui, "EOLDataSet")[index].Table;
        }

        /// <summary>
        /// Edits the value of a grid row of the shown group as the grid does: begin, new value in the
        /// table row the grid row shows, end.
        /// </summary>
        public static void Edit(EOLGUI gui, int row, int value)
        {
            DataGridView grid = Field<DataGridView>(gui, "EOLDataGrid");
            Call(gui, "EOLDataGrid_CellBeginEdit", grid, new DataGridViewCellCancelEventArgs(5, row));
            ((DataRowView)grid.Rows[row].DataBoundItem).Row[5] = value;
            Call(gui, "EOLDataGrid_CellEndEdit", grid, new DataGridViewCellEventArgs(5, row));
        }

        public static int[] Values(DataTable table)
        {
            return table.Rows.Cast<DataRow>().Select(r => (int)r["Value"]).ToArray();
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Private).GetValue(owner);
        }

        public static object Call(object owner, string name, params object[] args)
        {
            try
            {
                return owner.GetType().GetMethod(name, Private | BindingFlags.Public).Invoke(owner, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Shows the program's window; its Load reads the ECU. Returns once the tree shows the read.
        /// </summary>
        public static EOLGUI Open()
        {
            EOLGUI gui = new EOLGUI();
            gui.Show();
            WaitForRead(gui);
            return gui;
        }

        public static void WaitForRead(EOLGUI gui)
        {
            TreeView tree = Field<TreeView>(gui, "EOLTreeView");
            Until(() => !Field<System.ComponentModel.BackgroundWorker>(gui, "backgroundWorkerReadEOL").IsBusy
                        && tree.Nodes.Count == 1 && tree.Nodes[0].Nodes.Count > 0);
        }

        public static void Until(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!done())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }
    }

    /// <summary>
    /// Answers the message boxes with Answer and closes the write result, keeping their texts and
    /// the result's table. A timer of the test's thread, so it runs in the dialogs' own loops.
    /// </summary>
    internal sealed class Dialogs : IDisposable
    {
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
        private readonly HashSet<Form> answered = new HashSet<Form>();
        public DialogResult Answer = DialogResult.OK;
        public readonly List<string> Texts = new List<string>();
        public DataTable Diff;

        public Dialogs()
        {
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !answered.Contains(f)).ToList())
                {
                    if (form is VALLAREXMessageBoxWindow)
                    {
                        answered.Add(form);
                        Texts.Add(AllText(form));
                        form.DialogResult = Answer;
                    }
                    else if (form is EolDataDiff)
                    {
                        answered.Add(form);
                        Diff = (DataTable)EolMachine.Field<DataGridView>(form, "grid").DataSource;
                        form.DialogResult = DialogResult.OK;
                    }
                }
            };
            timer.Start();
        }

        private static string AllText(Control control)
        {
            return control.Text + " " + string.Join(" ", control.Controls.Cast<Control>().Select(AllText));
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
