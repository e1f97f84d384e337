namespace WavCutter
{
    partial class FormMain
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnWaveForm = new System.Windows.Forms.Button();
            this.btnSettings = new System.Windows.Forms.Button();
            this.btnDoWriteSplitFiles = new System.Windows.Forms.Button();
            this.btnSearchOutFolder = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.txOutFolder = new System.Windows.Forms.TextBox();
            this.btnSearchWavFile = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.FileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Silent = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Output = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Join = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Split = new System.Windows.Forms.DataGridViewButtonColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.btnSplitWavFile = new System.Windows.Forms.Button();
            this.txWavFile = new System.Windows.Forms.TextBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.btnPlayBack = new System.Windows.Forms.Button();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.txFirstFileNum = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.menuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.fileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.searchWavFileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.writeSplitWavFilesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.searchOutFolderMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitWavFileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.equalDivisionMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.soundPlayPauseMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.waveViewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnWaveForm
            // 
            resources.ApplyResources(this.btnWaveForm, "btnWaveForm");
            this.btnWaveForm.Image = global::WavCutter.Properties.Resources.waveBtn;
            this.btnWaveForm.Name = "btnWaveForm";
            this.toolTip1.SetToolTip(this.btnWaveForm, resources.GetString("btnWaveForm.ToolTip"));
            this.btnWaveForm.UseVisualStyleBackColor = true;
            this.btnWaveForm.Click += new System.EventHandler(this.BtnWaveForm_Click);
            // 
            // btnSettings
            // 
            resources.ApplyResources(this.btnSettings, "btnSettings");
            this.btnSettings.Name = "btnSettings";
            this.toolTip1.SetToolTip(this.btnSettings, resources.GetString("btnSettings.ToolTip"));
            this.btnSettings.UseVisualStyleBackColor = true;
            this.btnSettings.Click += new System.EventHandler(this.BtnSettings_Click);
            // 
            // btnDoWriteSplitFiles
            // 
            resources.ApplyResources(this.btnDoWriteSplitFiles, "btnDoWriteSplitFiles");
            this.btnDoWriteSplitFiles.Image = global::WavCutter.Properties.Resources.Save;
            this.btnDoWriteSplitFiles.Name = "btnDoWriteSplitFiles";
            this.toolTip1.SetToolTip(this.btnDoWriteSplitFiles, resources.GetString("btnDoWriteSplitFiles.ToolTip"));
            this.btnDoWriteSplitFiles.UseVisualStyleBackColor = true;
            this.btnDoWriteSplitFiles.Click += new System.EventHandler(this.BtnWriteOutFiles_Click);
            // 
            // btnSearchOutFolder
            // 
            resources.ApplyResources(this.btnSearchOutFolder, "btnSearchOutFolder");
            this.btnSearchOutFolder.Name = "btnSearchOutFolder";
            this.toolTip1.SetToolTip(this.btnSearchOutFolder, resources.GetString("btnSearchOutFolder.ToolTip"));
            this.btnSearchOutFolder.UseVisualStyleBackColor = true;
            this.btnSearchOutFolder.Click += new System.EventHandler(this.BtnSearchOutFolder_Click);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this.toolTip1.SetToolTip(this.label3, resources.GetString("label3.ToolTip"));
            // 
            // txOutFolder
            // 
            resources.ApplyResources(this.txOutFolder, "txOutFolder");
            this.txOutFolder.Name = "txOutFolder";
            this.toolTip1.SetToolTip(this.txOutFolder, resources.GetString("txOutFolder.ToolTip"));
            // 
            // btnSearchWavFile
            // 
            resources.ApplyResources(this.btnSearchWavFile, "btnSearchWavFile");
            this.btnSearchWavFile.Name = "btnSearchWavFile";
            this.toolTip1.SetToolTip(this.btnSearchWavFile, resources.GetString("btnSearchWavFile.ToolTip"));
            this.btnSearchWavFile.UseVisualStyleBackColor = true;
            this.btnSearchWavFile.Click += new System.EventHandler(this.BtnSearchWavFile_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.toolTip1.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
            // 
            // dataGridView1
            // 
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.FileName,
            this.Time,
            this.Silent,
            this.Output,
            this.Join,
            this.Split});
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 21;
            this.toolTip1.SetToolTip(this.dataGridView1, resources.GetString("dataGridView1.ToolTip"));
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView1_CellClick);
            // 
            // FileName
            // 
            this.FileName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.FileName.DefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.FileName, "FileName");
            this.FileName.Name = "FileName";
            this.FileName.ReadOnly = true;
            this.FileName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Time
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.Time.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.Time, "Time");
            this.Time.Name = "Time";
            this.Time.ReadOnly = true;
            this.Time.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Silent
            // 
            resources.ApplyResources(this.Silent, "Silent");
            this.Silent.Name = "Silent";
            this.Silent.ReadOnly = true;
            this.Silent.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Output
            // 
            resources.ApplyResources(this.Output, "Output");
            this.Output.Name = "Output";
            this.Output.ReadOnly = true;
            this.Output.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Join
            // 
            resources.ApplyResources(this.Join, "Join");
            this.Join.Name = "Join";
            this.Join.ReadOnly = true;
            this.Join.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Join.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Join.Text = "";
            // 
            // Split
            // 
            resources.ApplyResources(this.Split, "Split");
            this.Split.Name = "Split";
            this.Split.ReadOnly = true;
            this.Split.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Split.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.toolTip1.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
            // 
            // btnSplitWavFile
            // 
            resources.ApplyResources(this.btnSplitWavFile, "btnSplitWavFile");
            this.btnSplitWavFile.Image = global::WavCutter.Properties.Resources.Partition_32xMD;
            this.btnSplitWavFile.Name = "btnSplitWavFile";
            this.btnSplitWavFile.Tag = "Split";
            this.toolTip1.SetToolTip(this.btnSplitWavFile, resources.GetString("btnSplitWavFile.ToolTip"));
            this.btnSplitWavFile.UseVisualStyleBackColor = true;
            this.btnSplitWavFile.Click += new System.EventHandler(this.BtnSplitWavFile_Click);
            // 
            // txWavFile
            // 
            resources.ApplyResources(this.txWavFile, "txWavFile");
            this.txWavFile.Name = "txWavFile";
            this.toolTip1.SetToolTip(this.txWavFile, resources.GetString("txWavFile.ToolTip"));
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Name = "progressBar1";
            this.toolTip1.SetToolTip(this.progressBar1, resources.GetString("progressBar1.ToolTip"));
            // 
            // btnPlayBack
            // 
            resources.ApplyResources(this.btnPlayBack, "btnPlayBack");
            this.btnPlayBack.Image = global::WavCutter.Properties.Resources.Pause;
            this.btnPlayBack.Name = "btnPlayBack";
            this.btnPlayBack.Tag = "Play";
            this.toolTip1.SetToolTip(this.btnPlayBack, resources.GetString("btnPlayBack.ToolTip"));
            this.btnPlayBack.UseVisualStyleBackColor = true;
            this.btnPlayBack.Click += new System.EventHandler(this.BtnPlayBack_Click);
            // 
            // notifyIcon1
            // 
            resources.ApplyResources(this.notifyIcon1, "notifyIcon1");
            // 
            // txFirstFileNum
            // 
            resources.ApplyResources(this.txFirstFileNum, "txFirstFileNum");
            this.txFirstFileNum.Name = "txFirstFileNum";
            this.toolTip1.SetToolTip(this.txFirstFileNum, resources.GetString("txFirstFileNum.ToolTip"));
            this.txFirstFileNum.Validating += new System.ComponentModel.CancelEventHandler(this.TxFirstFileNum_Validating);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            this.toolTip1.SetToolTip(this.label5, resources.GetString("label5.ToolTip"));
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 200;
            // 
            // menuStrip1
            // 
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuHelp,
            this.fileMenuItem,
            this.editMenuItem,
            this.viewMenuItem});
            this.menuStrip1.Name = "menuStrip1";
            this.toolTip1.SetToolTip(this.menuStrip1, resources.GetString("menuStrip1.ToolTip"));
            // 
            // menuHelp
            // 
            resources.ApplyResources(this.menuHelp, "menuHelp");
            this.menuHelp.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.menuHelp.Name = "menuHelp";
            this.menuHelp.Click += new System.EventHandler(this.MenuHelp_Click);
            // 
            // fileMenuItem
            // 
            resources.ApplyResources(this.fileMenuItem, "fileMenuItem");
            this.fileMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.searchWavFileMenuItem,
            this.writeSplitWavFilesMenuItem,
            this.searchOutFolderMenuItem});
            this.fileMenuItem.Name = "fileMenuItem";
            this.fileMenuItem.DropDownClosed += new System.EventHandler(this.MenuComboBox_DropDownClosed);
            this.fileMenuItem.DropDownOpening += new System.EventHandler(this.MenuComboBox_DropDownOpening);
            this.fileMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.MenuComboBox_DropDownItemClicked);
            // 
            // searchWavFileMenuItem
            // 
            resources.ApplyResources(this.searchWavFileMenuItem, "searchWavFileMenuItem");
            this.searchWavFileMenuItem.Name = "searchWavFileMenuItem";
            // 
            // writeSplitWavFilesMenuItem
            // 
            resources.ApplyResources(this.writeSplitWavFilesMenuItem, "writeSplitWavFilesMenuItem");
            this.writeSplitWavFilesMenuItem.Name = "writeSplitWavFilesMenuItem";
            // 
            // searchOutFolderMenuItem
            // 
            resources.ApplyResources(this.searchOutFolderMenuItem, "searchOutFolderMenuItem");
            this.searchOutFolderMenuItem.Name = "searchOutFolderMenuItem";
            // 
            // editMenuItem
            // 
            resources.ApplyResources(this.editMenuItem, "editMenuItem");
            this.editMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.splitWavFileMenuItem,
            this.equalDivisionMenuItem,
            this.soundPlayPauseMenuItem});
            this.editMenuItem.Name = "editMenuItem";
            this.editMenuItem.DropDownClosed += new System.EventHandler(this.MenuComboBox_DropDownClosed);
            this.editMenuItem.DropDownOpening += new System.EventHandler(this.MenuComboBox_DropDownOpening);
            this.editMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.MenuComboBox_DropDownItemClicked);
            // 
            // splitWavFileMenuItem
            // 
            resources.ApplyResources(this.splitWavFileMenuItem, "splitWavFileMenuItem");
            this.splitWavFileMenuItem.Name = "splitWavFileMenuItem";
            // 
            // equalDivisionMenuItem
            // 
            resources.ApplyResources(this.equalDivisionMenuItem, "equalDivisionMenuItem");
            this.equalDivisionMenuItem.Name = "equalDivisionMenuItem";
            // 
            // soundPlayPauseMenuItem
            // 
            resources.ApplyResources(this.soundPlayPauseMenuItem, "soundPlayPauseMenuItem");
            this.soundPlayPauseMenuItem.Name = "soundPlayPauseMenuItem";
            // 
            // viewMenuItem
            // 
            resources.ApplyResources(this.viewMenuItem, "viewMenuItem");
            this.viewMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.waveViewMenuItem,
            this.settingsMenuItem});
            this.viewMenuItem.Name = "viewMenuItem";
            this.viewMenuItem.DropDownClosed += new System.EventHandler(this.MenuComboBox_DropDownClosed);
            this.viewMenuItem.DropDownOpening += new System.EventHandler(this.MenuComboBox_DropDownOpening);
            this.viewMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.MenuComboBox_DropDownItemClicked);
            // 
            // waveViewMenuItem
            // 
            resources.ApplyResources(this.waveViewMenuItem, "waveViewMenuItem");
            this.waveViewMenuItem.Name = "waveViewMenuItem";
            // 
            // settingsMenuItem
            // 
            resources.ApplyResources(this.settingsMenuItem, "settingsMenuItem");
            this.settingsMenuItem.Name = "settingsMenuItem";
            // 
            // FormMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txFirstFileNum);
            this.Controls.Add(this.btnPlayBack);
            this.Controls.Add(this.btnWaveForm);
            this.Controls.Add(this.btnSettings);
            this.Controls.Add(this.btnDoWriteSplitFiles);
            this.Controls.Add(this.btnSearchOutFolder);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txOutFolder);
            this.Controls.Add(this.btnSearchWavFile);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnSplitWavFile);
            this.Controls.Add(this.txWavFile);
            this.Controls.Add(this.progressBar1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FormMain";
            this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.Resize += new System.EventHandler(this.FormMain_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button btnWaveForm;
        private System.Windows.Forms.Button btnSettings;
        private System.Windows.Forms.Button btnDoWriteSplitFiles;
        private System.Windows.Forms.Button btnSearchOutFolder;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txOutFolder;
        private System.Windows.Forms.Button btnSearchWavFile;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnSplitWavFile;
        private System.Windows.Forms.TextBox txWavFile;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button btnPlayBack;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.TextBox txFirstFileNum;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ToolTip toolTip1;

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem menuHelp;
        private System.Windows.Forms.ToolStripMenuItem fileMenuItem;
        private System.Windows.Forms.ToolStripMenuItem searchWavFileMenuItem;
        private System.Windows.Forms.ToolStripMenuItem writeSplitWavFilesMenuItem;
        private System.Windows.Forms.ToolStripMenuItem searchOutFolderMenuItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn FileName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Time;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Silent;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Output;
        private System.Windows.Forms.DataGridViewButtonColumn Join;
        private System.Windows.Forms.DataGridViewButtonColumn Split;
        private System.Windows.Forms.ToolStripMenuItem editMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settingsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem waveViewMenuItem;
        private System.Windows.Forms.ToolStripMenuItem splitWavFileMenuItem;
        private System.Windows.Forms.ToolStripMenuItem soundPlayPauseMenuItem;
        private System.Windows.Forms.ToolStripMenuItem equalDivisionMenuItem;
    }
}
