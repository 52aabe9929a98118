/*
 * Turns a list of MSI packages into a batch script of BTSTask and msiexec commands, writes it to a
 * chosen .cmd file and can start it. Each list row holds four columns: the application name as
 * Text, then the MSI path, the environment and the binding file in SubItems 1 to 3, so every code
 * path that adds a row adds exactly three subitems. The menu handlers save and load the list and
 * options as an XML .bal file, whose path is kept in lastSaveFile. User settings persist the
 * BTSTask path and the last MSI directory, and supply the management server and database defaults.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Xml;
using Microsoft.BizTalk.ExplorerOM;

namespace ZalsaVel.BizTalk
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Path of the current .bal file. Empty means no file is chosen yet, which makes Save fall
        /// through to Save as. Load and Save as set it, and New clears it.
        /// </summary>
        private string lastSaveFile = "";

        public MainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lets the user pick BTSTask.exe. The choice is saved to user settings, and the red label
        /// and disabled Import button that MainForm_Load sets for a missing path are undone.
        /// </summary>
        private void lblBTSTask_Click(object sender, EventArgs e)
        {
            openFileDialogBTSTaskExec.FileName = Properties.Settings.Default.BTSTask;
            if (openFileDialogBTSTaskExec.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Properties.Settings.Default.BTSTask = openFileDialogBTSTaskExec.FileName;
                Properties.Settings.Default.Save();
                lblBTSTask.ForeColor = System.Drawing.SystemColors.ControlText;
                cmdImport.Enabled = true;
            }
        }

        /// <summary>
        /// A missing BTSTask path only warns; Import stays disabled until lblBTSTask_Click picks a
        /// file. Empty management server or database settings are filled from BizTalkUtils,
        /// replacing the designer defaults "." and "BizTalkMgmtDb" in the text boxes. Those values
        /// go only into the in-memory settings, since this method makes no Save call.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            if (!System.IO.File.Exists(Properties.Settings.Default.BTSTask))
            {
                System.Windows.Forms.MessageBox.Show("BTSTask.exe not found! Please verify location of executable and update config file.", "BTSTask", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                lblBTSTask.ForeColor = System.Drawing.Color.Red;
                cmdImport.Enabled = false;
            }
            lblBTSTask.Text = Properties.Settings.Default.BTSTask;
            if (Properties.Settings.Default.LastMgmtServer == null ||
                Properties.Settings.Default.LastMgmtServer.Length == 0)
            {
                Properties.Settings.Default.LastMgmtServer = BizTalkUtils.GetCurrentBizTalkSqlServer();
            }
            txtMgmtServer.Text = Properties.Settings.Default.LastMgmtServer;
            if (Properties.Settings.Default.LastMgmtDb == null ||
                Properties.Settings.Default.LastMgmtDb.Length == 0)
            {
                Properties.Settings.Default.LastMgmtDb = BizTalkUtils.GetCurrentBizTalkMgmtDb();
            }
            txtMgmtDb.Text = Properties.Settings.Default.LastMgmtDb;
        }

        /// <summary>
        /// Adds one row per chosen file, using the file name without extension as the application
        /// name. For example, C:\pkgs\Orders.msi gives "Orders". The environment comes from the
        /// Default Env box, and the binding column starts empty so the row still has four columns.
        /// </summary>
        private void cmdSelectMSI_Click(object sender, EventArgs e)
        {
            openFileDialogMSI.InitialDirectory = Properties.Settings.Default.LastMSIDirectory;
            if (openFileDialogMSI.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                System.Windows.Forms.ListViewItem lvi;
                foreach (string file in openFileDialogMSI.FileNames)
                {
                    lvi = new System.Windows.Forms.ListViewItem();
                    lvi.Text = System.IO.Path.GetFileNameWithoutExtension(file);
                    lvi.SubItems.Add(file);
                    lvi.SubItems.Add(txtDefaultEnv.Text);
                    lvi.SubItems.Add("");
                    lvwMSIs.Items.Add(lvi);
                }
                // Only the first file's folder is remembered. FileNames has at least one entry
                // once the dialog returns OK.
                Properties.Settings.Default.LastMSIDirectory = System.IO.Path.GetDirectoryName(openFileDialogMSI.FileNames[0]);
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Copies the environment text to every selected row. An empty box leaves rows unchanged,
        /// so clearing goes through clearEnvironmentToolStripMenuItem_Click instead.
        /// </summary>
        private void cmdSet_Click(object sender, EventArgs e)
        {
            foreach (System.Windows.Forms.ListViewItem lvi in lvwMSIs.SelectedItems)
            {
                if (txtEnvironment.Text.Length > 0)
                {
                    lvi.SubItems[2].Text = txtEnvironment.Text;
                }
            }
        }

        private void clearEnvironmentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (System.Windows.Forms.ListViewItem lvi in lvwMSIs.SelectedItems)
            {
                lvi.SubItems[2].Text = "";
            }
        }

        /// <summary>
        /// Commands are emitted in list order, and for each row in this order: UninstallApp,
        /// RemoveApp, importapp, ImportBindings, msiexec. The checkboxes and the row's environment
        /// and binding columns decide which of these appear. Any exception, including a failed file
        /// write, is shown as its full text and nothing is run.
        /// </summary>
        private void cmdImport_Click(object sender, EventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            if (txtBatchFile.Text.Length == 0)
            {
                System.Windows.Forms.MessageBox.Show("Please specify an output batchfile!", "Batch file", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                return;
            }
            try
            {
                foreach (System.Windows.Forms.ListViewItem lvi in lvwMSIs.Items)
                {
                    if (chkUninstall.Checked)
                    {
                        sb.Append("\"" + Properties.Settings.Default.BTSTask + "\" UninstallApp -ApplicationName:\"" + lvi.Text + "\"\r\n");
                    }
                    if (chkRemoveApp.Checked)
                    {
                        sb.Append("\"" + Properties.Settings.Default.BTSTask + "\" RemoveApp -ApplicationName:\"" + lvi.Text + "\"\r\n");
                    }
                    // For example, row "Orders" with package C:\p\Orders.msi, environment Test,
                    // Overwrite checked and server "." gives: "<BTSTask>" importapp
                    // -ApplicationName:"Orders" -Package:"C:\p\Orders.msi" -Overwrite
                    // -Environment:"Test" -Server:. -Database:BizTalkMgmtDb.
                    sb.Append("\"" + Properties.Settings.Default.BTSTask + "\" importapp -ApplicationName:\"" + lvi.Text +
                            "\" -Package:\"" + lvi.SubItems[1].Text +
                            "\" " + (chkOverwrite.Checked ? "-Overwrite " : "") +
                            (lvi.SubItems[2].Text.Length > 0 ? "-Environment:\"" + lvi.SubItems[2].Text + "\" " : "") +
                            "-Server:" + txtMgmtServer.Text +
                            " -Database:" + txtMgmtDb.Text +
                            "\r\n");
                    // ImportBindings is written only when the row has a binding file, and it
                    // follows importapp so the application exists first.
                    if (lvi.SubItems[3].Text.Length > 0)
                    {
                        sb.Append("\"" + Properties.Settings.Default.BTSTask + "\" ImportBindings -Source:\"" + lvi.SubItems[3].Text +
                            "\" -ApplicationName:\"" + lvi.Text +
                            "\" -Server:" + txtMgmtServer.Text +
                            " -Database:" + txtMgmtDb.Text +
                            "\r\n");
                    }
                    if (chkRunMSI.Checked)
                    {
                        sb.Append("msiexec /i \"" + lvi.SubItems[1].Text + "\" /passive\r\n");
                    }
                }
                if (chkPause.Checked)
                {
                    // Added once, after all rows, without a line terminator.
                    sb.Append("pause");
                }
                // File.CreateText replaces any existing file at that path.
                using (StreamWriter sw = System.IO.File.CreateText(txtBatchFile.Text))
                {
                    sw.Write(sb.ToString());
                    sw.Flush();
                    sw.Close();
                    if (chkRunBatch.Checked)
                    {
                        // Closing the writer first ensures the whole script is on disk before the
                        // shell starts the .cmd file.
                        System.Diagnostics.Process.Start(txtBatchFile.Text);
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString(), "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }

        }

        private void cmdBatchFile_Click(object sender, EventArgs e)
        {
            // Pre-fills the dialog with the current batch path so the user can re-pick or keep it.
            saveFileDialogCMD.FileName = txtBatchFile.Text;
            if (saveFileDialogCMD.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                txtBatchFile.Text = saveFileDialogCMD.FileName;
            }
        }

        private void removeMSIToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (System.Windows.Forms.ListViewItem lvi in lvwMSIs.SelectedItems)
            {
                lvwMSIs.Items.Remove(lvi);
            }
        }


        /// <summary>
        /// The Delete key reuses the context-menu removal of the selected rows.
        /// </summary>
        private void lvwMSIs_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Delete)
            {
                removeMSIToolStripMenuItem_Click(sender, e);
            }
        }

        /// <summary>
        /// Acts only when exactly one row is selected. The row's name goes into the hidden
        /// txtAppName, and its environment into txtEnvironment so Set can copy it to other rows.
        /// </summary>
        private void lvwMSIs_DoubleClick(object sender, EventArgs e)
        {
            if (lvwMSIs.SelectedItems.Count == 1)
            {
                txtAppName.Text = lvwMSIs.SelectedItems[0].Text;
                txtEnvironment.Text = lvwMSIs.SelectedItems[0].SubItems[2].Text;
            }
        }

        /// <summary>
        /// Requires exactly one selected row. The dialog opens on that row's current binding path,
        /// and cancelling keeps the old value.
        /// </summary>
        private void addBindingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (lvwMSIs.SelectedItems.Count == 1)
            {
                openFileDialogBinding.FileName = lvwMSIs.SelectedItems[0].SubItems[3].Text;
                if (openFileDialogBinding.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    lvwMSIs.SelectedItems[0].SubItems[3].Text = openFileDialogBinding.FileName;
                }
            }
        }

        /// <summary>
        /// An empty binding column makes cmdImport_Click skip ImportBindings for those rows.
        /// </summary>
        private void clearBindingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (System.Windows.Forms.ListViewItem lvi in lvwMSIs.SelectedItems)
            {
                lvi.SubItems[3].Text = "";
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Forgets the rows and the file path but keeps the options and text boxes, so the next
        /// Save prompts for a file.
        /// </summary>
        private void newSetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            lvwMSIs.Items.Clear();
            lastSaveFile = "";
        }

        /// <summary>
        /// lastSaveFile is set before OpenBal because OpenBal reads that field rather than taking a
        /// parameter.
        /// </summary>
        private void loadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openFileDialogBAL.FileName = lastSaveFile;
            if (openFileDialogBAL.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                lastSaveFile = openFileDialogBAL.FileName;
                OpenBal();
            }
        }

        /// <summary>
        /// Without a known file, Save behaves like Save as.
        /// </summary>
        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (lastSaveFile.Length == 0)
            {
                saveAsToolStripMenuItem_Click(sender, e);
                return;
            }
            SaveBAL();
        }

        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            saveFileDialogBAL.FileName = lastSaveFile;
            if (saveFileDialogBAL.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                lastSaveFile = saveFileDialogBAL.FileName;
                SaveBAL();
            }
        }

        /// <summary>
        /// Reads config/applicationList: the form options come from its attributes, and one row is
        /// built from each application child element. The list is cleared first, so a failure
        /// partway leaves it empty or partly filled. Any error is shown and the method returns
        /// false, which the shown callers ignore.
        /// </summary>
        private bool OpenBal()
        {
            bool result = false;
            try
            {
                lvwMSIs.Items.Clear();
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(lastSaveFile);
                XmlNode entryNode = xmlDoc.SelectSingleNode("config/applicationList");
                // mgmtSvr and mgmtDb are read directly, with no default. If either attribute is
                // absent, GetNamedItem returns null and reading Value throws into the catch below.
                txtMgmtServer.Text = NullToEmpty(entryNode.Attributes.GetNamedItem("mgmtSvr").Value);
                txtMgmtDb.Text = NullToEmpty(entryNode.Attributes.GetNamedItem("mgmtDb").Value);
                // Boolean.Parse accepts "True" and "False" in any case, matching what
                // bool.ToString writes in SaveBAL. Any other text throws.
                chkOverwrite.Checked = Boolean.Parse(ReadAttribute(entryNode, "overwrite", "false"));
                chkRunMSI.Checked = Boolean.Parse(ReadAttribute(entryNode, "runMSI", "false"));
                chkPause.Checked = Boolean.Parse(ReadAttribute(entryNode, "pause", "false"));
                // runBatch defaults to true, matching the designer's initial check.
                chkRunBatch.Checked = Boolean.Parse(ReadAttribute(entryNode, "runBatch", "true"));
                txtDefaultEnv.Text = ReadAttribute(entryNode, "defaultEnv");
                txtBatchFile.Text = ReadAttribute(entryNode, "batchFile");
                System.Windows.Forms.ListViewItem lvi;
                foreach (XmlNode node in entryNode.SelectNodes("application"))
                {
                    lvi = new System.Windows.Forms.ListViewItem();
                    lvi.Text = ReadAttribute(node, "name");
                    lvi.SubItems.Add(ReadAttribute(node, "msi"));
                    lvi.SubItems.Add(ReadAttribute(node, "env"));
                    lvi.SubItems.Add(ReadAttribute(node, "binding"));
                    lvwMSIs.Items.Add(lvi);
                }
                result = true;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString(), "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            return result;
        }

        /// <summary>
        /// Builds a fresh document on each save, using the same attribute names that OpenBal reads,
        /// and writes one application element per row in list order. Like OpenBal, it shows errors
        /// and returns false.
        /// </summary>
        private bool SaveBAL()
        {
            bool result = false;
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml("<config><applicationList></applicationList></config>");
                XmlNode entryNode = xmlDoc.SelectSingleNode("config/applicationList");
                AddAttribute(entryNode, "mgmtSvr", txtMgmtServer.Text);
                AddAttribute(entryNode, "mgmtDb", txtMgmtDb.Text);
                AddAttribute(entryNode, "overwrite", chkOverwrite.Checked.ToString());
                AddAttribute(entryNode, "runMSI", chkRunMSI.Checked.ToString());
                AddAttribute(entryNode, "pause", chkPause.Checked.ToString());
                AddAttribute(entryNode, "runBatch", chkRunBatch.Checked.ToString());
                AddAttribute(entryNode, "defaultEnv", txtDefaultEnv.Text);
                AddAttribute(entryNode, "batchFile", txtBatchFile.Text);
                XmlNode childNode;
                foreach (System.Windows.Forms.ListViewItem lvi in lvwMSIs.Items)
                {
                    childNode = xmlDoc.CreateElement("application");
                    AddAttribute(childNode, "name", lvi.Text);
                    AddAttribute(childNode, "msi", lvi.SubItems[1].Text);
                    AddAttribute(childNode, "env", lvi.SubItems[2].Text);
                    AddAttribute(childNode, "binding", lvi.SubItems[3].Text);
                    entryNode.AppendChild(childNode);
                }
                xmlDoc.Save(lastSaveFile);
                result = true;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString(), "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            return result;
        }

        /// <summary>
        /// The attribute is created through the node's OwnerDocument because an attribute from
        /// another document cannot be appended to this node.
        /// </summary>
        private void AddAttribute(XmlNode node, string attributeName, string value)
        {
            XmlAttribute attr = node.OwnerDocument.CreateAttribute(attributeName);
            attr.Value = value;
            node.Attributes.Append(attr);
        }

        /// <summary>
        /// Returns defaultValue only when the attribute is absent. A present but empty attribute
        /// yields an empty string.
        /// </summary>
        private string ReadAttribute(XmlNode node, string attributeName, string defaultValue)
        {
            string result = defaultValue;
            if (node.Attributes.GetNamedItem(attributeName) != null)
            {
                result = node.Attributes.GetNamedItem(attributeName).Value;
            }
            return result;
        }

        private string ReadAttribute(XmlNode node, string attributeName)
        {
            return ReadAttribute(node, attributeName, "");
        }

        /// <summary>
        /// Turns null into an empty string and any other value into its ToString result.
        /// </summary>
        private string NullToEmpty(object anyVal)
        {
            if (anyVal != null)
                return anyVal.ToString();
            return "";
        }

        /// <summary>
        /// Builds a Windows-authentication connection string from the two text boxes. Reading
        /// GroupName makes the connection, so a wrong server or database surfaces there as an
        /// exception shown to the user. The using block disposes the explorer either way.
        /// </summary>
        private void cmdTestConnection_Click(object sender, EventArgs e)
        {
            using (BtsCatalogExplorer explorer = new BtsCatalogExplorer())
            {
                explorer.ConnectionString = "Server=" + txtMgmtServer.Text + ";Database=" + txtMgmtDb.Text + ";Trusted_Connection=True;";
                try
                {
                    System.Windows.Forms.MessageBox.Show("BizTalk group name: " + explorer.GroupName, "Testing", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.ToString(), "Testing", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
        }
    }
}
