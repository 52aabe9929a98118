namespace ZalsaVel.BizTalk
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.lblBTSTask = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.openFileDialogMSI = new System.Windows.Forms.OpenFileDialog();
            this.cmdSelectMSI = new System.Windows.Forms.Button();
            this.columnHeaderApplication = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderMSI = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderEnvironment = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.clearEnvironmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeMSIToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addBindingFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearBindingFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chkOverwrite = new System.Windows.Forms.CheckBox();
            this.cmdImport = new System.Windows.Forms.Button();
            this.openFileDialogBTSTaskExec = new System.Windows.Forms.OpenFileDialog();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtEnvironment = new System.Windows.Forms.TextBox();
            this.cmdSet = new System.Windows.Forms.Button();
            this.txtDefaultEnv = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtBatchFile = new System.Windows.Forms.TextBox();
            this.cmdBatchFile = new System.Windows.Forms.Button();
            this.saveFileDialogCMD = new System.Windows.Forms.SaveFileDialog();
            this.lvwMSIs = new ZalsaVel.Controls.DragAndDropListView();
            this.columnHeaderBindingFile = new System.Windows.Forms.ColumnHeader();
            this.chkRunMSI = new System.Windows.Forms.CheckBox();
            this.chkPause = new System.Windows.Forms.CheckBox();
            this.chkRunBatch = new System.Windows.Forms.CheckBox();
            this.openFileDialogBinding = new System.Windows.Forms.OpenFileDialog();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newSetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialogBAL = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialogBAL = new System.Windows.Forms.SaveFileDialog();
            this.cmdTestConnection = new System.Windows.Forms.Button();
            this.chkRemoveApp = new System.Windows.Forms.CheckBox();
            this.chkUninstall = new System.Windows.Forms.CheckBox();
            this.txtMgmtDb = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtMgmtServer = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtAppName = new System.Windows.Forms.TextBox();
            this.contextMenuStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblBTSTask
            // 
            this.lblBTSTask.AutoSize = true;
            this.lblBTSTask.Location = new System.Drawing.Point(95, 27);
            this.lblBTSTask.Name = "lblBTSTask";
            this.lblBTSTask.Size = new System.Drawing.Size(52, 13);
            this.lblBTSTask.TabIndex = 2;
            this.lblBTSTask.Text = "BTSTask";
            this.lblBTSTask.Click += new System.EventHandler(this.lblBTSTask_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 27);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(75, 13);
            this.label4.TabIndex = 1;
            this.label4.Text = "BTS Task exe";
            // 
            // openFileDialogMSI
            // 
            this.openFileDialogMSI.DefaultExt = "msi";
            this.openFileDialogMSI.Filter = "MSI files|*.msi";
            this.openFileDialogMSI.Multiselect = true;
            this.openFileDialogMSI.Title = "Select MSI\'s to import";
            // 
            // cmdSelectMSI
            // 
            this.cmdSelectMSI.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdSelectMSI.Location = new System.Drawing.Point(343, 73);
            this.cmdSelectMSI.Name = "cmdSelectMSI";
            this.cmdSelectMSI.Size = new System.Drawing.Size(89, 23);
            this.cmdSelectMSI.TabIndex = 10;
            this.cmdSelectMSI.Text = "Select MSI\'s";
            this.cmdSelectMSI.UseVisualStyleBackColor = true;
            this.cmdSelectMSI.Click += new System.EventHandler(this.cmdSelectMSI_Click);
            // 
            // columnHeaderApplication
            // 
            this.columnHeaderApplication.Text = "Application";
            this.columnHeaderApplication.Width = 100;
            // 
            // columnHeaderMSI
            // 
            this.columnHeaderMSI.Text = "MSI";
            this.columnHeaderMSI.Width = 150;
            // 
            // columnHeaderEnvironment
            // 
            this.columnHeaderEnvironment.Text = "Environment";
            this.columnHeaderEnvironment.Width = 100;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.clearEnvironmentToolStripMenuItem,
            this.removeMSIToolStripMenuItem,
            this.addBindingFileToolStripMenuItem,
            this.clearBindingFileToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(174, 92);
            // 
            // clearEnvironmentToolStripMenuItem
            // 
            this.clearEnvironmentToolStripMenuItem.Name = "clearEnvironmentToolStripMenuItem";
            this.clearEnvironmentToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.clearEnvironmentToolStripMenuItem.Text = "Clear environment";
            this.clearEnvironmentToolStripMenuItem.Click += new System.EventHandler(this.clearEnvironmentToolStripMenuItem_Click);
            // 
            // removeMSIToolStripMenuItem
            // 
            this.removeMSIToolStripMenuItem.Name = "removeMSIToolStripMenuItem";
            this.removeMSIToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.removeMSIToolStripMenuItem.Text = "Remove MSI";
            this.removeMSIToolStripMenuItem.Click += new System.EventHandler(this.removeMSIToolStripMenuItem_Click);
            // 
            // addBindingFileToolStripMenuItem
            // 
            this.addBindingFileToolStripMenuItem.Name = "addBindingFileToolStripMenuItem";
            this.addBindingFileToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.addBindingFileToolStripMenuItem.Text = "Add binding file";
            this.addBindingFileToolStripMenuItem.Click += new System.EventHandler(this.addBindingFileToolStripMenuItem_Click);
            // 
            // clearBindingFileToolStripMenuItem
            // 
            this.clearBindingFileToolStripMenuItem.Name = "clearBindingFileToolStripMenuItem";
            this.clearBindingFileToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.clearBindingFileToolStripMenuItem.Text = "Clear binding file";
            this.clearBindingFileToolStripMenuItem.Click += new System.EventHandler(this.clearBindingFileToolStripMenuItem_Click);
            // 
            // chkOverwrite
            // 
            this.chkOverwrite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkOverwrite.AutoSize = true;
            this.chkOverwrite.Location = new System.Drawing.Point(12, 330);
            this.chkOverwrite.Name = "chkOverwrite";
            this.chkOverwrite.Size = new System.Drawing.Size(97, 17);
            this.chkOverwrite.TabIndex = 20;
            this.chkOverwrite.Text = "Overwrite apps";
            this.chkOverwrite.UseVisualStyleBackColor = true;
            // 
            // cmdImport
            // 
            this.cmdImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdImport.Location = new System.Drawing.Point(364, 331);
            this.cmdImport.Name = "cmdImport";
            this.cmdImport.Size = new System.Drawing.Size(66, 23);
            this.cmdImport.TabIndex = 24;
            this.cmdImport.Text = "Import";
            this.cmdImport.UseVisualStyleBackColor = true;
            this.cmdImport.Click += new System.EventHandler(this.cmdImport_Click);
            // 
            // openFileDialogBTSTaskExec
            // 
            this.openFileDialogBTSTaskExec.DefaultExt = "exe";
            this.openFileDialogBTSTaskExec.FileName = "BTSTask.exe";
            this.openFileDialogBTSTaskExec.Filter = "BTS Task executable|BTSTask.exe";
            this.openFileDialogBTSTaskExec.Title = "BTS Task executable";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(95, 278);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 13);
            this.label3.TabIndex = 14;
            this.label3.Text = "Application";
            this.label3.Visible = false;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(26, 245);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(66, 13);
            this.label5.TabIndex = 12;
            this.label5.Text = "Environment";
            // 
            // txtEnvironment
            // 
            this.txtEnvironment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEnvironment.Location = new System.Drawing.Point(98, 242);
            this.txtEnvironment.Name = "txtEnvironment";
            this.txtEnvironment.Size = new System.Drawing.Size(272, 20);
            this.txtEnvironment.TabIndex = 13;
            // 
            // cmdSet
            // 
            this.cmdSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdSet.Location = new System.Drawing.Point(376, 240);
            this.cmdSet.Name = "cmdSet";
            this.cmdSet.Size = new System.Drawing.Size(47, 23);
            this.cmdSet.TabIndex = 16;
            this.cmdSet.Text = "Set";
            this.cmdSet.UseVisualStyleBackColor = true;
            this.cmdSet.Click += new System.EventHandler(this.cmdSet_Click);
            // 
            // txtDefaultEnv
            // 
            this.txtDefaultEnv.Location = new System.Drawing.Point(98, 75);
            this.txtDefaultEnv.Name = "txtDefaultEnv";
            this.txtDefaultEnv.Size = new System.Drawing.Size(90, 20);
            this.txtDefaultEnv.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 78);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(63, 13);
            this.label6.TabIndex = 8;
            this.label6.Text = "Default Env";
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(25, 274);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(51, 13);
            this.label7.TabIndex = 17;
            this.label7.Text = "Batch file";
            // 
            // txtBatchFile
            // 
            this.txtBatchFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBatchFile.Location = new System.Drawing.Point(98, 271);
            this.txtBatchFile.Name = "txtBatchFile";
            this.txtBatchFile.Size = new System.Drawing.Size(272, 20);
            this.txtBatchFile.TabIndex = 18;
            // 
            // cmdBatchFile
            // 
            this.cmdBatchFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdBatchFile.Location = new System.Drawing.Point(376, 269);
            this.cmdBatchFile.Name = "cmdBatchFile";
            this.cmdBatchFile.Size = new System.Drawing.Size(47, 23);
            this.cmdBatchFile.TabIndex = 19;
            this.cmdBatchFile.Text = "- - -";
            this.cmdBatchFile.UseVisualStyleBackColor = true;
            this.cmdBatchFile.Click += new System.EventHandler(this.cmdBatchFile_Click);
            // 
            // saveFileDialogCMD
            // 
            this.saveFileDialogCMD.DefaultExt = "cmd";
            this.saveFileDialogCMD.Filter = "Batch file|*.cmd";
            this.saveFileDialogCMD.Title = "Batch file";
            // 
            // lvwMSIs
            // 
            this.lvwMSIs.AllowDrop = true;
            this.lvwMSIs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lvwMSIs.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderApplication,
            this.columnHeaderMSI,
            this.columnHeaderEnvironment,
            this.columnHeaderBindingFile});
            this.lvwMSIs.ContextMenuStrip = this.contextMenuStrip1;
            this.lvwMSIs.FullRowSelect = true;
            this.lvwMSIs.HideSelection = false;
            this.lvwMSIs.LabelEdit = true;
            this.lvwMSIs.Location = new System.Drawing.Point(12, 102);
            this.lvwMSIs.Name = "lvwMSIs";
            this.lvwMSIs.Size = new System.Drawing.Size(418, 134);
            this.lvwMSIs.TabIndex = 11;
            this.lvwMSIs.UseCompatibleStateImageBehavior = false;
            this.lvwMSIs.View = System.Windows.Forms.View.Details;
            this.lvwMSIs.DoubleClick += new System.EventHandler(this.lvwMSIs_DoubleClick);
            this.lvwMSIs.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lvwMSIs_KeyUp);
            // 
            // columnHeaderBindingFile
            // 
            this.columnHeaderBindingFile.Text = "Binding file";
            // 
            // chkRunMSI
            // 
            this.chkRunMSI.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkRunMSI.AutoSize = true;
            this.chkRunMSI.Location = new System.Drawing.Point(110, 330);
            this.chkRunMSI.Name = "chkRunMSI";
            this.chkRunMSI.Size = new System.Drawing.Size(68, 17);
            this.chkRunMSI.TabIndex = 21;
            this.chkRunMSI.Text = "Run MSI";
            this.chkRunMSI.UseVisualStyleBackColor = true;
            // 
            // chkPause
            // 
            this.chkPause.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkPause.AutoSize = true;
            this.chkPause.Location = new System.Drawing.Point(184, 330);
            this.chkPause.Name = "chkPause";
            this.chkPause.Size = new System.Drawing.Size(56, 17);
            this.chkPause.TabIndex = 22;
            this.chkPause.Text = "Pause";
            this.chkPause.UseVisualStyleBackColor = true;
            // 
            // chkRunBatch
            // 
            this.chkRunBatch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkRunBatch.AutoSize = true;
            this.chkRunBatch.Checked = true;
            this.chkRunBatch.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRunBatch.Location = new System.Drawing.Point(246, 330);
            this.chkRunBatch.Name = "chkRunBatch";
            this.chkRunBatch.Size = new System.Drawing.Size(77, 17);
            this.chkRunBatch.TabIndex = 23;
            this.chkRunBatch.Text = "Run Batch";
            this.chkRunBatch.UseVisualStyleBackColor = true;
            // 
            // openFileDialogBinding
            // 
            this.openFileDialogBinding.DefaultExt = "xml";
            this.openFileDialogBinding.FileName = "openFileDialog1";
            this.openFileDialogBinding.Filter = "Binding file|*.xml";
            this.openFileDialogBinding.Title = "Select binding file";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(442, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newSetToolStripMenuItem,
            this.loadToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.toolStripMenuItem1,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // newSetToolStripMenuItem
            // 
            this.newSetToolStripMenuItem.Name = "newSetToolStripMenuItem";
            this.newSetToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
            this.newSetToolStripMenuItem.Text = "New";
            this.newSetToolStripMenuItem.Click += new System.EventHandler(this.newSetToolStripMenuItem_Click);
            // 
            // loadToolStripMenuItem
            // 
            this.loadToolStripMenuItem.Name = "loadToolStripMenuItem";
            this.loadToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
            this.loadToolStripMenuItem.Text = "Load";
            this.loadToolStripMenuItem.Click += new System.EventHandler(this.loadToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
            this.saveToolStripMenuItem.Text = "Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
            this.saveAsToolStripMenuItem.Text = "Save as";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(120, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // openFileDialogBAL
            // 
            this.openFileDialogBAL.DefaultExt = "bal";
            this.openFileDialogBAL.Filter = "BizTalk Application List|*.bal";
            this.openFileDialogBAL.Title = "Load BizTalk Application List";
            // 
            // saveFileDialogBAL
            // 
            this.saveFileDialogBAL.DefaultExt = "bal";
            this.saveFileDialogBAL.Filter = "BizTalk Application List|*.bal";
            this.saveFileDialogBAL.Title = "Save BizTalk Application List";
            // 
            // cmdTestConnection
            // 
            this.cmdTestConnection.Location = new System.Drawing.Point(381, 45);
            this.cmdTestConnection.Name = "cmdTestConnection";
            this.cmdTestConnection.Size = new System.Drawing.Size(51, 23);
            this.cmdTestConnection.TabIndex = 5;
            this.cmdTestConnection.Text = "Test";
            this.cmdTestConnection.UseVisualStyleBackColor = true;
            this.cmdTestConnection.Click += new System.EventHandler(this.cmdTestConnection_Click);
            // 
            // chkRemoveApp
            // 
            this.chkRemoveApp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkRemoveApp.AutoSize = true;
            this.chkRemoveApp.Location = new System.Drawing.Point(110, 307);
            this.chkRemoveApp.Name = "chkRemoveApp";
            this.chkRemoveApp.Size = new System.Drawing.Size(110, 17);
            this.chkRemoveApp.TabIndex = 25;
            this.chkRemoveApp.Text = "Remove old Apps";
            this.chkRemoveApp.UseVisualStyleBackColor = true;
            // 
            // chkUninstall
            // 
            this.chkUninstall.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkUninstall.AutoSize = true;
            this.chkUninstall.Location = new System.Drawing.Point(12, 307);
            this.chkUninstall.Name = "chkUninstall";
            this.chkUninstall.Size = new System.Drawing.Size(93, 17);
            this.chkUninstall.TabIndex = 26;
            this.chkUninstall.Text = "Uninstall MSIs";
            this.chkUninstall.UseVisualStyleBackColor = true;
            // 
            // txtMgmtDb
            // 
            this.txtMgmtDb.Location = new System.Drawing.Point(263, 47);
            this.txtMgmtDb.Name = "txtMgmtDb";
            this.txtMgmtDb.Size = new System.Drawing.Size(112, 20);
            this.txtMgmtDb.TabIndex = 30;
            this.txtMgmtDb.Text = "BizTalkMgmtDb";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(206, 50);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(51, 13);
            this.label8.TabIndex = 29;
            this.label8.Text = "Mgmt DB";
            // 
            // txtMgmtServer
            // 
            this.txtMgmtServer.Location = new System.Drawing.Point(86, 47);
            this.txtMgmtServer.Name = "txtMgmtServer";
            this.txtMgmtServer.Size = new System.Drawing.Size(112, 20);
            this.txtMgmtServer.TabIndex = 28;
            this.txtMgmtServer.Text = ".";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(13, 50);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 13);
            this.label9.TabIndex = 27;
            this.label9.Text = "Mgmt server";
            // 
            // txtAppName
            // 
            this.txtAppName.Location = new System.Drawing.Point(209, 76);
            this.txtAppName.Name = "txtAppName";
            this.txtAppName.Size = new System.Drawing.Size(77, 20);
            this.txtAppName.TabIndex = 15;
            this.txtAppName.Visible = false;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(442, 366);
            this.Controls.Add(this.txtMgmtDb);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtMgmtServer);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.chkUninstall);
            this.Controls.Add(this.chkRemoveApp);
            this.Controls.Add(this.cmdTestConnection);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.chkRunBatch);
            this.Controls.Add(this.chkPause);
            this.Controls.Add(this.chkRunMSI);
            this.Controls.Add(this.lvwMSIs);
            this.Controls.Add(this.cmdBatchFile);
            this.Controls.Add(this.txtBatchFile);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtDefaultEnv);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cmdSet);
            this.Controls.Add(this.txtEnvironment);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmdImport);
            this.Controls.Add(this.chkOverwrite);
            this.Controls.Add(this.cmdSelectMSI);
            this.Controls.Add(this.lblBTSTask);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtAppName);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new System.Drawing.Size(450, 400);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Import Applications";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblBTSTask;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.OpenFileDialog openFileDialogMSI;
        private System.Windows.Forms.Button cmdSelectMSI;
        private System.Windows.Forms.ColumnHeader columnHeaderMSI;
        private System.Windows.Forms.ColumnHeader columnHeaderApplication;
        private System.Windows.Forms.ColumnHeader columnHeaderEnvironment;
        private System.Windows.Forms.CheckBox chkOverwrite;
        private System.Windows.Forms.Button cmdImport;
        private System.Windows.Forms.OpenFileDialog openFileDialogBTSTaskExec;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtEnvironment;
        private System.Windows.Forms.Button cmdSet;
        private System.Windows.Forms.TextBox txtDefaultEnv;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem clearEnvironmentToolStripMenuItem;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtBatchFile;
        private System.Windows.Forms.Button cmdBatchFile;
        private System.Windows.Forms.SaveFileDialog saveFileDialogCMD;
        private System.Windows.Forms.ToolStripMenuItem removeMSIToolStripMenuItem;
        private ZalsaVel.Controls.DragAndDropListView lvwMSIs;
        private System.Windows.Forms.CheckBox chkRunMSI;
        private System.Windows.Forms.CheckBox chkPause;
        private System.Windows.Forms.CheckBox chkRunBatch;
        private System.Windows.Forms.ColumnHeader columnHeaderBindingFile;
        private System.Windows.Forms.ToolStripMenuItem addBindingFileToolStripMenuItem;
        private System.Windows.Forms.OpenFileDialog openFileDialogBinding;
        private System.Windows.Forms.ToolStripMenuItem clearBindingFileToolStripMenuItem;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newSetToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.OpenFileDialog openFileDialogBAL;
        private System.Windows.Forms.SaveFileDialog saveFileDialogBAL;
        private System.Windows.Forms.Button cmdTestConnection;
        private System.Windows.Forms.CheckBox chkRemoveApp;
        private System.Windows.Forms.CheckBox chkUninstall;
        private System.Windows.Forms.TextBox txtMgmtDb;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtMgmtServer;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtAppName;
    }
}
