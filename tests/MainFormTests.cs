/*
 * Tests MainForm's start-up, batch file writing, saving and loading of .bal lists, row commands
 * and drag-and-drop. The tests read and write the form's private fields and call its private
 * handlers through reflection, by name. xUnit builds a new test object for each test, so each test
 * gets a fresh form and temp folder, and Dispose removes both. Settings.Default is one object
 * shared by all tests; the assembly attribute runs the tests one at a time so their changes to it
 * do not overlap.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZalsaVel.BizTalk.Properties;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZalsaVel.BizTalk.Tests
{
    /// <summary>
    /// Drives MainForm through its private controls and handlers, as its designer code joins them.
    /// </summary>
    public class MainFormTests : IDisposable
    {
        public static readonly string Stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs"));

        private readonly MainForm form = new MainForm();
        private readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

        public MainFormTests()
        {
            // An existing BTSTask file keeps MainForm_Load from opening its warning box.
            Settings.Default.BTSTask = Path.Combine(Stubs, "BTSTask.exe");
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            form.Dispose();
            Directory.Delete(folder, true);
        }

        private T Get<T>(string name)
        {
            // A misspelled name makes GetField return null, so the test fails with a
            // NullReferenceException rather than a clear message.
            return (T)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private void Set(string name, object value)
        {
            typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, value);
        }

        private object Call(string name, params object[] args)
        {
            // The overload is picked by the runtime types of the arguments through the default
            // binder, which accepts any parameter type an argument can be assigned to. For
            // example, this test object matches an object sender, and a KeyEventArgs matches its
            // own type. A null argument throws at a.GetType().
            return typeof(MainForm).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance, null, Array.ConvertAll(args, a => a.GetType()), null).Invoke(form, args);
        }

        private void Click(string handler)
        {
            Call(handler, this, EventArgs.Empty);
        }

        private ListView Rows
        {
            get { return Get<ListView>("lvwMSIs"); }
        }

        /// <summary>
        /// Columns are name, MSI path, environment and binding file, in the SubItems order 0 to 3
        /// that the assertions read.
        /// </summary>
        private void AddRow(string name, string msi, string env, string binding)
        {
            ListViewItem lvi = new ListViewItem(name);
            lvi.SubItems.Add(msi);
            lvi.SubItems.Add(env);
            lvi.SubItems.Add(binding);
            Rows.Items.Add(lvi);
        }

        private string[] Names()
        {
            string[] names = new string[Rows.Items.Count];
            for (int i = 0; i < names.Length; i++)
                names[i] = Rows.Items[i].Text;
            return names;
        }

        [Fact]
        public void StartFillsServerAndDatabaseFromRegistryWhenSettingsAreEmpty()
        {
            // With both settings and both boxes empty, the load is expected to fill all four with
            // "." and BizTalkMgmtDb, and to show the BTSTask path set in the constructor.
            Settings.Default.LastMgmtServer = "";
            Settings.Default.LastMgmtDb = "";
            Get<TextBox>("txtMgmtServer").Text = "";
            Get<TextBox>("txtMgmtDb").Text = "";

            Click("MainForm_Load");

            Assert.Equal(".", Settings.Default.LastMgmtServer);
            Assert.Equal("BizTalkMgmtDb", Settings.Default.LastMgmtDb);
            Assert.Equal(".", Get<TextBox>("txtMgmtServer").Text);
            Assert.Equal("BizTalkMgmtDb", Get<TextBox>("txtMgmtDb").Text);
            Assert.Equal(Settings.Default.BTSTask, Get<Label>("lblBTSTask").Text);
            Assert.True(Get<Button>("cmdImport").Enabled);
        }

        [Fact]
        public void ImportWritesOneBlockPerRowAsTheCheckBoxesSay()
        {
            // Every BTSTask line starts with the quoted executable path followed by a space.
            string task = "\"" + Settings.Default.BTSTask + "\" ";
            string batch = Path.Combine(folder, "import.cmd");
            AddRow("Orders", @"C:\pkg\Orders.msi", "TEST", @"C:\pkg\Orders.xml");
            AddRow("Billing", @"C:\pkg\Billing.msi", "", "");
            Get<TextBox>("txtMgmtServer").Text = "SQL1";
            Get<TextBox>("txtMgmtDb").Text = "MgmtDb";
            Get<TextBox>("txtBatchFile").Text = batch;
            // Orders has an environment and a binding file and Billing has neither, so only
            // Orders' lines carry -Environment and an ImportBindings step.
            foreach (string box in new[] { "chkUninstall", "chkRemoveApp", "chkOverwrite", "chkRunMSI", "chkPause" })
                Get<CheckBox>(box).Checked = true;
            Get<CheckBox>("chkRunBatch").Checked = false;

            Click("cmdImport_Click");

            // Per row: uninstall, remove, importapp with -Overwrite, optional bindings, then
            // msiexec. Lines end in CRLF, and a single pause closes the file with no line break
            // after it.
            Assert.Equal(
                task + "UninstallApp -ApplicationName:\"Orders\"\r\n" +
                task + "RemoveApp -ApplicationName:\"Orders\"\r\n" +
                task + "importapp -ApplicationName:\"Orders\" -Package:\"C:\\pkg\\Orders.msi\" -Overwrite -Environment:\"TEST\" -Server:SQL1 -Database:MgmtDb\r\n" +
                task + "ImportBindings -Source:\"C:\\pkg\\Orders.xml\" -ApplicationName:\"Orders\" -Server:SQL1 -Database:MgmtDb\r\n" +
                "msiexec /i \"C:\\pkg\\Orders.msi\" /passive\r\n" +
                task + "UninstallApp -ApplicationName:\"Billing\"\r\n" +
                task + "RemoveApp -ApplicationName:\"Billing\"\r\n" +
                task + "importapp -ApplicationName:\"Billing\" -Package:\"C:\\pkg\\Billing.msi\" -Overwrite -Server:SQL1 -Database:MgmtDb\r\n" +
                "msiexec /i \"C:\\pkg\\Billing.msi\" /passive\r\n" +
                "pause",
                File.ReadAllText(batch));

            // Second run with every option off and only Billing left: exactly one importapp line
            // ending in CRLF. The file is replaced, not appended to.
            foreach (string box in new[] { "chkUninstall", "chkRemoveApp", "chkOverwrite", "chkRunMSI", "chkPause" })
                Get<CheckBox>(box).Checked = false;
            Rows.Items.RemoveAt(0);

            Click("cmdImport_Click");

            Assert.Equal(task + "importapp -ApplicationName:\"Billing\" -Package:\"C:\\pkg\\Billing.msi\" -Server:SQL1 -Database:MgmtDb\r\n", File.ReadAllText(batch));
        }

        [Fact]
        public void SaveThenLoadGivesBackOptionsAndRows()
        {
            string bal = Path.Combine(folder, "list.bal");
            Set("lastSaveFile", bal);
            AddRow("Orders", @"C:\pkg\Orders.msi", "TEST", @"C:\pkg\Orders.xml");
            AddRow("Billing", @"C:\pkg\Billing.msi", "", "");
            Get<TextBox>("txtMgmtServer").Text = "SQL1";
            Get<TextBox>("txtMgmtDb").Text = "MgmtDb";
            Get<TextBox>("txtDefaultEnv").Text = "DEV";
            Get<TextBox>("txtBatchFile").Text = @"C:\out\import.cmd";
            Get<CheckBox>("chkOverwrite").Checked = true;
            Get<CheckBox>("chkPause").Checked = true;
            Get<CheckBox>("chkRunBatch").Checked = false;

            Click("saveToolStripMenuItem_Click");
            Click("newSetToolStripMenuItem_Click");
            Assert.Empty(Rows.Items);
            // lastSaveFile is set again before OpenBal, so the load does not depend on what the
            // new-set handler left in it.
            Set("lastSaveFile", bal);
            // These values are changed away from the saved ones, so the assertions below can only
            // pass if OpenBal restores them.
            Get<TextBox>("txtMgmtServer").Text = "";
            Get<CheckBox>("chkOverwrite").Checked = false;
            Get<CheckBox>("chkRunBatch").Checked = true;

            Assert.True((bool)Call("OpenBal"));

            Assert.Equal("SQL1", Get<TextBox>("txtMgmtServer").Text);
            Assert.Equal("MgmtDb", Get<TextBox>("txtMgmtDb").Text);
            Assert.Equal("DEV", Get<TextBox>("txtDefaultEnv").Text);
            Assert.Equal(@"C:\out\import.cmd", Get<TextBox>("txtBatchFile").Text);
            Assert.True(Get<CheckBox>("chkOverwrite").Checked);
            Assert.False(Get<CheckBox>("chkRunMSI").Checked);
            Assert.True(Get<CheckBox>("chkPause").Checked);
            Assert.False(Get<CheckBox>("chkRunBatch").Checked);
            Assert.Equal(new[] { "Orders", "Billing" }, Names());
            Assert.Equal(new[] { "Orders", @"C:\pkg\Orders.msi", "TEST", @"C:\pkg\Orders.xml" },
                new[] { Rows.Items[0].SubItems[0].Text, Rows.Items[0].SubItems[1].Text, Rows.Items[0].SubItems[2].Text, Rows.Items[0].SubItems[3].Text });
            // Billing was saved with an empty binding file and comes back as an empty string.
            Assert.Equal("", Rows.Items[1].SubItems[3].Text);
        }

        [Fact]
        public void LoadTakesDefaultsForAbsentAttributes()
        {
            string bal = Path.Combine(folder, "short.bal");
            // Only server, database and one bare application are given, so every other value comes
            // from OpenBal's defaults.
            File.WriteAllText(bal, "<config><applicationList mgmtSvr=\"SQL1\" mgmtDb=\"MgmtDb\"><application name=\"Orders\" /></applicationList></config>");
            Set("lastSaveFile", bal);
            // Start from the opposite of the expected defaults, so each assertion below shows that
            // OpenBal reset the value.
            Get<CheckBox>("chkOverwrite").Checked = true;
            Get<CheckBox>("chkRunBatch").Checked = false;
            Get<TextBox>("txtDefaultEnv").Text = "DEV";

            Assert.True((bool)Call("OpenBal"));

            Assert.False(Get<CheckBox>("chkOverwrite").Checked);
            Assert.True(Get<CheckBox>("chkRunBatch").Checked);
            Assert.Equal("", Get<TextBox>("txtDefaultEnv").Text);
            Assert.Equal(new[] { "Orders" }, Names());
            // The three columns joined give an empty string only if each of them is empty.
            Assert.Equal("", Rows.Items[0].SubItems[1].Text + Rows.Items[0].SubItems[2].Text + Rows.Items[0].SubItems[3].Text);
        }

        [Fact]
        public void RowCommandsChangeTheSelectedRows()
        {
            AddRow("Orders", "o.msi", "DEV", "o.xml");
            AddRow("Billing", "b.msi", "DEV", "b.xml");
            AddRow("Shipping", "s.msi", "DEV", "s.xml");
            // Reading Handle forces the native list control to be created before any rows are
            // selected.
            IntPtr handle = Rows.Handle;
            Rows.Items[0].Selected = true;
            Rows.Items[1].Selected = true;
            TextBox environment = Get<TextBox>("txtEnvironment");

            environment.Text = "PROD";
            Click("cmdSet_Click");
            Assert.Equal(new[] { "PROD", "PROD", "DEV" }, new[] { Rows.Items[0].SubItems[2].Text, Rows.Items[1].SubItems[2].Text, Rows.Items[2].SubItems[2].Text });
            environment.Text = "";
            Click("cmdSet_Click");
            // An empty environment box leaves the selected rows unchanged.
            Assert.Equal("PROD", Rows.Items[0].SubItems[2].Text);

            // A double-click shows the environment of a single selected row only.
            Click("lvwMSIs_DoubleClick");
            Assert.Equal("", environment.Text);
            Rows.Items[1].Selected = false;
            Click("lvwMSIs_DoubleClick");
            Assert.Equal("PROD", environment.Text);

            // Only Orders is selected now, so its environment and binding file are cleared and
            // Billing keeps PROD and b.xml.
            Click("clearEnvironmentToolStripMenuItem_Click");
            Click("clearBindingFileToolStripMenuItem_Click");
            Assert.Equal(new[] { "", "", "PROD", "b.xml" }, new[] { Rows.Items[0].SubItems[2].Text, Rows.Items[0].SubItems[3].Text, Rows.Items[1].SubItems[2].Text, Rows.Items[1].SubItems[3].Text });

            Rows.Items[2].Selected = true;
            // Orders and Shipping are selected when Delete is released, so only Billing remains.
            Call("lvwMSIs_KeyUp", Rows, new KeyEventArgs(Keys.Delete));
            Assert.Equal(new[] { "Billing" }, Names());
        }

        [Fact]
        public void DroppingSelectedRowsMovesThemBeforeTheTargetRowOrToTheEnd()
        {
            AddRow("A", "a.msi", "", "");
            AddRow("B", "b.msi", "", "");
            AddRow("C", "c.msi", "", "");
            AddRow("D", "d.msi", "", "");
            // Showing the form gives the rows real bounds on screen, which the drop handler's
            // GetItemAt needs.
            form.Show();
            Rows.Items[0].Selected = true;
            Rows.Items[1].Selected = true;

            // A and B are dropped on D: removing them leaves C, D, and D is at index 1, so A and B
            // are inserted at 1 and 2, giving C, A, B, D.
            Drop(Rows.Items[3].Bounds.Location + new System.Drawing.Size(5, 2));
            Assert.Equal(new[] { "C", "A", "B", "D" }, Names());

            // This point is below the last row, so GetItemAt finds no row and A and B go to the
            // end. The drop relies on A and B still being selected after the first one.
            Drop(new System.Drawing.Point(5, Rows.ClientSize.Height - 2));
            Assert.Equal(new[] { "C", "D", "A", "B" }, Names());
        }

        /// <summary>
        /// The point is turned into screen coordinates because the handler maps them back with
        /// PointToClient. Invoking the base ListView method still runs the override of the
        /// control's actual type.
        /// </summary>
        private void Drop(System.Drawing.Point clientPoint)
        {
            System.Drawing.Point screen = Rows.PointToScreen(clientPoint);
            DragEventArgs e = new DragEventArgs(new DataObject(Rows), 0, screen.X, screen.Y, DragDropEffects.Move, DragDropEffects.Move);
            typeof(ListView).GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Rows, new object[] { e });
        }
    }
}
