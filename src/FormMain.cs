/*
 * Main window of the WAV splitter: it takes a WAV path and an output folder from the text boxes, a
 * dialog or a drag-and-drop, splits the file on a BackgroundWorker and lists each resulting track
 * as a grid row whose Tag holds the Track. Progress reaches the form through the IProgressMonitor
 * members, so the same form serves the background split and the foreground write-out. Each button
 * has a menu twin, and menu picks are routed to the button handlers only after the drop-down
 * closes. SetButtonEnabledState is rerun after every change of file, grid or worker state to keep
 * the controls consistent. The last split is restored from settings when the form is shown and
 * stored back as XML when it closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace WavCutter
{
    public partial class FormMain : Form, IProgressMonitor
    {
        /// <summary>
        /// Shared splitter instance; because this field is named like its type, static members of
        /// that type are reached through global::WavCutter.WavCutter.
        /// </summary>
        private readonly WavCutter WavCutter;
        /// <summary>
        /// Runs the split off the UI thread; its events are wired in the constructor and fire back
        /// on the UI thread.
        /// </summary>
        private readonly BackgroundWorker worker = new BackgroundWorker();
        /// <summary>
        /// Menu item picked in the open drop-down, kept until DropDownClosed acts on it and then
        /// reset to null.
        /// </summary>
        private ToolStripItem SelectedMenuItem;

        //Construction -----------------------------------------------
        public FormMain()
        {
            InitializeComponent();
            // Set after InitializeComponent, so code reaching the form through Instance finds its
            // controls already built.
            Instance = this;
            Text = "WavCutter " + Config.Version;

            WavCutter = global::WavCutter.WavCutter.Instance;
            this.Shown += FormMain_Shown;
            AllowDrop = true;
            DragEnter += new DragEventHandler(FormMain_DragEnter);
            DragDrop += new DragEventHandler(FormMain_DragDrop);

            worker.DoWork += OnDoWork;
            worker.RunWorkerCompleted += OnCompleted;
            worker.ProgressChanged += Worker_ProgressChanged;
            // Both flags are needed: BackgroundWorker throws if ReportProgress or CancelAsync is
            // called while the matching flag is false.
            worker.WorkerReportsProgress = true;
            worker.WorkerSupportsCancellation = true;
            // Centres every column header, whatever the designer set for the column itself.
            foreach (DataGridViewColumn column in dataGridView1.Columns)
            {
                column.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
        }

        public static FormMain Instance { get; private set; }

        private void FormMain_Load(object sender, EventArgs e)
        {
            // Defaults are loaded first, because the first-file number shown below is read from
            // Config.
            Config.ReadDefaultValues();
            txWavFile.Text = Properties.Settings.Default.WavFile;
            txOutFolder.Text = Properties.Settings.Default.OutFolder;
            txFirstFileNum.Text = Track.NumToFileNum((int)Config.FirstFileNum.Value);
            // The grid is still empty here, so write-out stays disabled; Shown runs this again
            // once the last result is restored.
            SetButtonEnabledState(true);

            Location = Config.FormLocCheck(Properties.Settings.Default.FormMain_Loc);
            Size = Config.FormSizeCheck(Properties.Settings.Default.FormMain_Size);
        }

        private void FormMain_Shown(object sender, EventArgs e)
        {
            // The notice dialog is shown on every start unless the saved setting holds this fixed
            // value.
            if (Properties.Settings.Default.DoNotShowNoticeDlgAgain != 230)
            {
                var noticeDialog = new NoticeDialog();
                noticeDialog.ShowDialog();
            }
            FormWaveView.Instance(WavCutter).Show();
            // Restores the previous split into the grid and wave view before the button state is
            // worked out, so write-out and playback can come up enabled.
            SetLastResult();
            SetButtonEnabledState(true);
            Notification.DoVerCheck();
        }

        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is refused while a split runs, since the worker would still be writing to
            // this form's grid and progress bar.
            if (worker.IsBusy)
            {
                MessageBox.Show(Properties.Resources.msg_BckJobRunning);
                e.Cancel = true;
                return;
            }

            Properties.Settings.Default.FormMain_Loc = Location;
            Properties.Settings.Default.FormMain_Size = Size;
            Properties.Settings.Default.Save();
            // The current tracks are turned into XML in LastResult, which SetLastResult reads back
            // on the next start.
            SaveLastResult();
            FormWaveView.CloseForm();
        }

        /// <summary>
        /// Returns true only when the saved XML yields at least one track; any failure clears the
        /// saved XML so the same bad data is not tried on the next start.
        /// </summary>
        private bool SetLastResult()
        {
            try
            {
                var resultXml = new ResultXml(txWavFile.Text, Properties.Settings.Default.LastResult);
                WavCutter.InitWithXml(resultXml);
                if (WavCutter.Tracks != null && WavCutter.Tracks.List.Count > 0)
                {
                    // The saved output flags are shown as they were, not worked out again.
                    SetSplitFileGridView(false);
                    FormWaveView.Instance(WavCutter).DrawWaveImage(WavCutter.Tracks.List[0], null);
                    return true;
                }
            }
            catch (Exception)
            {
                Properties.Settings.Default.LastResult = "";
            }
            return false;
        }

        /// <summary>
        /// Does nothing while no file has been read or there are no tracks; a serialisation failure
        /// stores an empty string instead of stale XML.
        /// </summary>
        private void SaveLastResult()
        {
            if (global::WavCutter.WavCutter.Chunk == null || WavCutter.Tracks == null)
            {
                return;
            }
            try
            {
                var resultXml = new ResultXml(txWavFile.Text, WavCutter.Tracks);
                Properties.Settings.Default.LastResult = resultXml.OuterXml;
            }
            catch (Exception)
            {
                Properties.Settings.Default.LastResult = "";
            }
        }

        // Button Events --------------------------------------------
        //. Drag&Drop
        private void FormMain_DragEnter(object sender, DragEventArgs e)
        {
            // Drops are blocked whenever the WAV browse button is disabled, as it is during a
            // split or a write-out.
            if (btnSearchWavFile.Enabled == false) return;
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Copy;
        }

        private void FormMain_DragDrop(object sender, DragEventArgs e)
        {
            if (btnSearchWavFile.Enabled == false) return;
            var files = (string[])e.Data.GetData(DataFormats.FileDrop);
            if (files.Length == 0) return;
            // Only the first dropped item is used; with several, the user confirms that choice or
            // cancels the drop.
            if (files.Length > 1)
            {
                if (MessageBox.Show(Properties.Resources.msg_MultiFiles + files[0], Properties.Resources.msg_Confirm, MessageBoxButtons.OKCancel) == DialogResult.Cancel) return;
            }

            var file = new System.IO.FileInfo(files[0]);
            // A dropped folder becomes the output folder and a .wav file, matched without regard
            // to case, becomes the input; anything else only shows a message.
            if ((file.Attributes & FileAttributes.Directory) == FileAttributes.Directory)
                SetOutFolder(file.FullName);
            else if (file.Name.ToLower().EndsWith(".wav"))
                SetWavFile(file.FullName);
            else
                MessageBox.Show(Properties.Resources.msg_SelectWavFile);
        }

        /// <summary>
        /// Rebuilds every row from the tracks and reselects the row index that was current, if it
        /// still exists. With isOnCompleted true each track's output flag is reset through
        /// InitOutFlag before being shown.
        /// </summary>
        public void SetSplitFileGridView(bool isOnCompleted)
        {
            int selectedRowIndex = dataGridView1.CurrentCell == null ? -1 : dataGridView1.CurrentCell.RowIndex;
            dataGridView1.Rows.Clear();
            for (int i = 0; i < WavCutter.TrackCount; i++)
            {
                Track track = WavCutter.GetTrackAt(i);
                if (isOnCompleted)
                    track.InitOutFlag();
                AddNewDataGridViewRow(track);
            }
            if (selectedRowIndex >= 0 && selectedRowIndex < dataGridView1.Rows.Count)
                dataGridView1.Rows[selectedRowIndex].Cells[0].Selected = true;
        }

        /// <summary>
        /// Brings the grid up to date while the split runs: rows that already exist get new time,
        /// silence and output values, and each track beyond the row count is appended, selected and
        /// drawn. With 3 rows and 5 tracks, rows 0 to 2 are updated and tracks 3 and 4 are added.
        /// </summary>
        private void AddNewSplitFileToGridView()
        {
            for (int i = 0; i < WavCutter.TrackCount; i++)
            {
                var track = WavCutter.GetTrackAt(i);
                if (i < dataGridView1.Rows.Count)
                {
                    dataGridView1.Rows[i].Cells[1].Value = track.Time;
                    dataGridView1.Rows[i].Cells[2].Value = track.IsSilent;
                    dataGridView1.Rows[i].Cells[3].Value = track.InitOutFlag();
                }
                else
                {
                    AddNewDataGridViewRow(track).Selected = true;
                    FormWaveView.Instance(WavCutter).DrawWaveImage(track, null);
                }
            }
        }

        /// <summary>
        /// Cell order follows the designer columns: 0 file name, 1 time, 2 silent, 3 output, 4
        /// join, 5 split. The row Tag holds the Track, which the click handlers read back.
        /// </summary>
        private DataGridViewRow AddNewDataGridViewRow(Track track)
        {
            dataGridView1.Rows.Add(new object[] { track.FileName, track.Time, track.IsSilent, track.OutFlag });
            DataGridViewRow row = dataGridView1.Rows[dataGridView1.Rows.Count - 1];
            row.Tag = track;
            // The join button gets its "+" only from the second row on, since joining merges a
            // track with the one before it.
            if (row.Index > 0) row.Cells[4].Value = "+";
            row.Cells[5].Value = "|";
            return row;
        }

        //. IProgressMonitor members
        public void ReportProgress(int percent)
        {
            // The worker's DoWork runs on a pool thread, which is a background thread, so progress
            // goes through worker.ReportProgress and reaches the bar on the UI thread. Calls from
            // the UI thread, as during write-out, set the bar directly.
            if (System.Threading.Thread.CurrentThread.IsBackground)
            {
                worker.ReportProgress(percent);
                return;
            }
            progressBar1.Value = percent;
        }
        /// <summary>
        /// Lets the splitting code poll for the CancelAsync request made by the split button in its
        /// Cancel role.
        /// </summary>
        public bool CancellationPending()
        {
            return worker.CancellationPending;
        }

        private void Worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // (Here, change progress bar)
            progressBar1.Value = e.ProgressPercentage;
            // Every progress report also refreshes the grid, so tracks show up while the split is
            // still running.
            AddNewSplitFileToGridView();
        }

        public bool IsBackgroundWorkerBusy => worker.IsBusy;

        private void OnCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // OnDoWork sets Result only when SplitWavFile throws, so null here means the split
            // finished without an exception.
            Exception result = (Exception)e.Result;
            if (result == null)
                SetSplitFileGridView(true);
            else
            {
                var msg = result.Message;
                // Adds extra hints to the error text when the file's data chunk or the length in
                // its header is zero.
                if (WavCutter.DataChunkLengthIsZero)
                {
                    msg += "\n" + Properties.Resources.msg_DataChunkLengthIsZero;
                }
                if(global::WavCutter.WavCutter.FMT.WavLengthInHeaderIsZero)
                {
                    msg += "\n" + Properties.Resources.msg_WavLengthInHeaderIsZero;
                }
                MessageBox.Show(Properties.Resources.msg_ErrorOccured + "\n" + msg);
            }

            // Puts the split button back into its Split role, whether the run succeeded, failed or
            // was cancelled.
            btnSplitWavFile.Tag = "Split";
            btnSplitWavFile.Image = Properties.Resources.Partition_32xMD;
            SetButtonEnabledState(true);
            progressBar1.Value = 0;
        }

        /// <summary>
        /// Exceptions are caught and passed on as the result, so OnCompleted, on the UI thread,
        /// decides how to report them.
        /// </summary>
        private void OnDoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                WavCutter.SplitWavFile((string)e.Argument, this);
            }
            catch (Exception ex)
            {
                e.Result = ex;
                return;
            }
        }

        /// <summary>
        /// Switches the main buttons, the first-number box and the grid together; used to lock the
        /// form while the track split dialog is open.
        /// </summary>
        private void setEnabled(bool state, bool all)
        {
            btnSplitWavFile.Enabled = txFirstFileNum.Enabled = dataGridView1.Enabled = state;
            btnWaveForm.Enabled = state;
            btnSettings.Enabled = state;
            btnSearchOutFolder.Enabled = state;
            btnSearchWavFile.Enabled = state;
            btnPlayBack.Enabled = state;
            btnDoWriteSplitFiles.Enabled = state;
        }

        /// <summary>
        /// Split needs a path ending in .wav, matched without regard to case, and write-out needs
        /// at least one grid row. Playback ignores the argument: it needs a selected cell, a
        /// visible wave view and nothing playing.
        /// </summary>
        private void SetButtonEnabledState(bool enabled)
        {
            txFirstFileNum.Enabled = enabled;
            settingsMenuItem.Enabled = btnSettings.Enabled = enabled;
            searchWavFileMenuItem.Enabled = btnSearchWavFile.Enabled = enabled;
            searchOutFolderMenuItem.Enabled = btnSearchOutFolder.Enabled = enabled;
            splitWavFileMenuItem.Enabled = equalDivisionMenuItem.Enabled = btnSplitWavFile.Enabled = (enabled && txWavFile.Text.ToLower().EndsWith(".wav"));
            writeSplitWavFilesMenuItem.Enabled = btnDoWriteSplitFiles.Enabled = (enabled && dataGridView1.Rows.Count > 0);
            btnPlayBack.Enabled = soundPlayPauseMenuItem.Enabled = (dataGridView1.SelectedCells.Count > 0
                                                                && FormWaveView.IsVisible && FormWaveViewBase.IsPlaying == false);
        }
        
        //. 「響を分割」ボタンのクリックイベント
        private void BtnSplitWavFile_Click(object sender, EventArgs e)
        {
            // The Tag holds the button's role: in "Cancel" a click only asks the worker to stop
            // and restores the Split role, and OnCompleted runs later when the worker ends.
            if (btnSplitWavFile.Tag.Equals("Cancel"))
            {
                btnSplitWavFile.Tag = "Split";
                btnSplitWavFile.Image = Properties.Resources.Partition_32xMD;
                worker.CancelAsync();
                SetButtonEnabledState(true);
                return;
            }

            
            // The Shift key is read at click time, so menu items that call this handler also get
            // the equal-division dialog when Shift is held; the equal-division item always gets it.
            if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift || sender == equalDivisionMenuItem)
            {
                // Shiftが押されてたら、等分割ダイアログを表示
                var dlgWavSplitSetting = new DlgWavSplitSetting();
                // The dialog returns the split type and its factor as a tuple; a None type means
                // the dialog was dismissed.
                var splitInfo = dlgWavSplitSetting.ShowDialogWithReturnValues();
                SplitType splitType = splitInfo.Item1;
                int factor = splitInfo.Item2;
                if(splitType == SplitType.None)
                {
                    // None の場合は処理を中止する
                    return;
                }
                SplitWavFile(splitType, factor);
            }
            else
            {
                // A plain click splits on silence, and the factor is not used.
                SplitWavFile(SplitType.Silence, 0);
            }
        }
        
        //. WAVファイルを分割
        private void SplitWavFile(SplitType splitType, int factor)
        {
            try
            {
                // False means the user chose to keep the previous result; failed checks throw and
                // end in the catch below.
                if (PrepareToSplitWavFile() == false) return;
                SetButtonEnabledState(false);
                splitWavFileMenuItem.Enabled = false;
                // The button stays on in its Cancel role, so the running split can be stopped.
                btnSplitWavFile.Enabled = true;
                btnSplitWavFile.Tag = "Cancel";
                btnSplitWavFile.Image = Properties.Resources.Cancel;
                FormWaveView.Instance(WavCutter).ClearWaveImage();
                // Grid and wave image are cleared before the worker starts, because progress
                // reports add rows from index 0 onward.
                dataGridView1.Rows.Clear();

                // The split type and factor are set on the shared splitter before the run, since
                // SplitWavFile only gets the file path.
                WavCutter.SplitType = splitType;
                WavCutter.Factor = factor;
                worker.RunWorkerAsync(txWavFile.Text);
            }
            catch (Exception ex)
            {
                SetButtonEnabledState(true);
                MessageBox.Show(Properties.Resources.msg_ErrorOccured + "\n" + ex.Message);
            }
            // Runs right after the worker is started, so it only resets the bar before the first
            // progress report.
            progressBar1.Value = 0;
        }

        private bool PrepareToSplitWavFile()
        {
            // Playback is paused before settings are committed and the input is replaced.
            Track.Pause(true);
            try
            {
                // Commits pending edits in the settings window so the split uses them; a failure
                // becomes an exception whose message names invalid settings.
                FormSettings.Instance(WavCutter).EndEdit();
            }
            catch (Exception ex)
            {
                throw new Exception(Properties.Resources.msg_InvalidSettingsDataFound + ex.Message);
            }

            try
            {
                if (txWavFile.Text.Length == 0) throw new Exception(Properties.Resources.msg_WavFileNotSet);
                if (File.Exists(txWavFile.Text) == false) throw new Exception(Properties.Resources.msg_WavFileNotFound + txWavFile.Text);
                if (txWavFile.Text.ToLower().EndsWith(".wav") == false) throw new Exception(Properties.Resources.msg_InvalidWavFile + txWavFile.Text);
                if(WavCutter.TrackCount > 0)
                {
                    // Cancel keeps the previous result, and no split starts.
                    if (MessageBox.Show(Properties.Resources.msg_ConfirmToClearPrevResult, Properties.Resources.msg_Confirm, MessageBoxButtons.OKCancel) != DialogResult.OK) return false;
                }
            }
            catch (Exception ex)
            {
                // Every check failure is thrown again with its stack trace appended, and
                // SplitWavFile shows that text to the user.
                throw new Exception(ex.Message + "\n" + ex.StackTrace);
            }
            return true;
        }

        //. 分割済みのWAVファイルを書き出す
        private void BtnWriteOutFiles_Click(object sender, EventArgs e)
        {
            // Write-out runs on the UI thread, so controls stay disabled until it returns and
            // progress goes straight to the bar through ReportProgress.
            SetButtonEnabledState(false);
            try
            {
                if (txOutFolder.Text.Length == 0) throw new Exception(Properties.Resources.msg_OutFolderNotSet + txOutFolder.Text);
                if (Directory.Exists(txOutFolder.Text) == false) throw new Exception(Properties.Resources.msg_InvalidOutFolder + txOutFolder.Text);
                WavCutter.WriteSplitFiles(txWavFile.Text, txOutFolder.Text, this);
            }
            catch (Exception ex)
            {
                MessageBox.Show(Properties.Resources.msg_ErrorOccured + "\n" + ex.Message);
            }
            SetButtonEnabledState(true);
            progressBar1.Value = 0;
        }

        private void BtnSearchOutFolder_Click(object sender, EventArgs e)
        {
            var folderBrowserDialog = new FolderBrowserDialog();
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                SetOutFolder(folderBrowserDialog.SelectedPath);
        }

        /// <summary>
        /// The folder goes into the settings object; it reaches disk when the settings are next
        /// saved.
        /// </summary>
        private void SetOutFolder(string folderPath)
        {
            txOutFolder.Text = folderPath;
            Properties.Settings.Default.OutFolder = folderPath;
        }

        private void BtnSearchWavFile_Click(object sender, EventArgs e)
        {
            var fileopen = new OpenFileDialog();
            fileopen.Filter = "Wav file(*.wav)|*.wav";
            if (fileopen.ShowDialog() == DialogResult.OK)
            {
                SetWavFile(fileopen.FileName);
            }
        }

        private void SetWavFile(string wavFile)
        {
            // Only a different path clears the grid, the wave image and the track list, so
            // choosing the same file again keeps the current split.
            if (Properties.Settings.Default.WavFile != wavFile)
            {
                txWavFile.Text = wavFile;
                dataGridView1.Rows.Clear();
                // Unlike the output folder, the WAV path is saved to disk at once.
                Properties.Settings.Default.WavFile = wavFile;
                Properties.Settings.Default.Save();
                FormWaveView.Instance(WavCutter).ClearWaveImage();
                WavCutter.ClearList();
            }
            SetButtonEnabledState(true);
        }

        private void BtnSettings_Click(object sender, EventArgs e)
        {
            // The settings window is a single instance tied to the splitter and is restored from
            // minimised before being shown.
            FormSettings settingsForm = FormSettings.Instance(WavCutter);
            settingsForm.BringToFront();
            settingsForm.WindowState = FormWindowState.Normal;
            settingsForm.Visible = true;
            settingsForm.Show();
        }

        /// <summary>
        /// Shows the wave view and, when a grid cell is current, draws the track held in the
        /// current row.
        /// </summary>
        public void BtnWaveForm_Click(object sender, EventArgs e)
        {
            try
            {
                FormWaveView formWaveView = FormWaveView.Instance(WavCutter);
                formWaveView.WindowState = FormWindowState.Normal;
                formWaveView.Show();
                formWaveView.BringToFront();
                if (dataGridView1.CurrentCell != null)
                {
                    var track = (Track)dataGridView1.CurrentRow.Tag;
                    formWaveView.DrawWaveImage(track, null);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(Properties.Resources.msg_ErrorOccured + "\n" + ex.Message);
            }
        }

        private void DataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header clicks have a negative row index and are ignored.
                if (e.RowIndex < 0) return;
                DataGridViewCellCollection cells = dataGridView1.Rows[e.RowIndex].Cells;
                // The track comes from the current row, which is the clicked row once the click
                // has moved the current cell.
                Track track = (Track)dataGridView1.CurrentRow.Tag;
                Track.Pause(true);

                // Split column: opens the track split dialog modally with the form locked, then
                // rebuilds the grid; this is skipped while a split runs.
                if (e.ColumnIndex == 5)
                {
                    if (worker.IsBusy)
                        return;
                    try
                    {
                        setEnabled(false, true);
                        var dlg = new FormSplitTrack(track, WavCutter);
                        dlg.ShowDialog(this);
                        SetSplitFileGridView(true);
                    }
                    finally
                    {
                        setEnabled(true, true);
                    }
                }
                else if (e.ColumnIndex == 4)
                {
                    // Join column: after confirmation the track is merged into the one before it
                    // and the grid is rebuilt, which also resets output flags.
                    if (MessageBox.Show(string.Format(Properties.Resources.msg_JoinTracks, track.Prev.FileName, track.FileName), Properties.Resources.msg_Confirm, MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                        return;
                    track.JoinWithPrev();
                    SetSplitFileGridView(true);
                }
                else if (e.ColumnIndex == 3)
                {
                    // The grid is read-only, so the output checkbox is toggled here by hand and
                    // copied into the track.
                    cells[3].Value = !(Boolean)cells[3].Value;
                    track.OutFlag = (Boolean)cells[3].Value;
                }
                else
                {
                    // Any other column draws the track, if the wave view is open, and plays it,
                    // switching the play button to its Pause role.
                    var formWaveView = FormWaveView.Instance(WavCutter);

                    if (formWaveView.Visible && e.RowIndex >= 0)
                        formWaveView.DrawWaveImage(track, null);
                    track.Play(null, 0, formWaveView);
                    SetPlaybackBtnState(true);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(Properties.Resources.msg_ErrorOccured + "\n" + ex.Message);
            }
        }

        private void BtnPlayBack_Click(object sender, EventArgs e)
        {
            try
            {
                // The Tag holds the button's role: "Play" starts the current row's track, any
                // other value pauses playback.
                if (btnPlayBack.Tag.ToString() == "Play")
                {
                    SetPlaybackBtnState(true);
                    var track = (Track)dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].Tag;
                    if (track != null)
                    {
                        track.Play(null, 0, FormWaveView.Instance(WavCutter));
                    }
                }
                else
                {
                    Track.Pause(true);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(Properties.Resources.msg_ErrorOccured + "\n" + ex.Message);
            }
        }

        /// <summary>
        /// Puts the play button back into its Play role once playback has ended.
        /// </summary>
        public void PlaybackStopped()
        {
            SetPlaybackBtnState(false);
        }

        /// <summary>
        /// Sets the button's role and image together; true shows Pause for a running playback,
        /// false shows Play. The argument is returned unchanged.
        /// </summary>
        public bool SetPlaybackBtnState(bool play)
        {
            if (play)
            {
                btnPlayBack.Tag = "Pause";
                btnPlayBack.Image = Properties.Resources.Pause;
            }
            else
            {
                btnPlayBack.Tag = "Play";
                btnPlayBack.Image = Properties.Resources.Play;
            }
            return play;
        }

        /// <summary>
        /// Parses the typed number into Config and writes it back in file-number form. The grid is
        /// rebuilt only when the value changed, since file names depend on it.
        /// </summary>
        private void TxFirstFileNum_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                var oldFirstFileNum = Config.FirstFileNum.Value;
                Config.FirstFileNum.SetValueWithString(txFirstFileNum.Text);
                txFirstFileNum.Text = Track.NumToFileNum((int)Config.FirstFileNum.Value);
                if (oldFirstFileNum != Config.FirstFileNum.Value)
                    SetSplitFileGridView(true);
            }
            catch (Exception ex)
            {
                // Errors are only shown; validation is not cancelled, so focus can still leave the
                // box.
                MessageBox.Show(Properties.Resources.msg_ErrorOccured + "\n" + ex.Message);
            }
        }

        /// <summary>
        /// Minimising this form also minimises the wave and settings windows if they are visible;
        /// any other resize restores whichever of them is minimised.
        /// </summary>
        private void FormMain_Resize(object sender, EventArgs e)
        {
            var settingsForm = FormSettings.Instance(WavCutter);
            var waveForm = FormWaveView.Instance(WavCutter);
            if (this.WindowState == FormWindowState.Minimized)
            {
                if (waveForm.Visible) waveForm.WindowState = FormWindowState.Minimized;
                if (settingsForm.Visible) settingsForm.WindowState = FormWindowState.Minimized;
            }
            else
            {
                if(waveForm.WindowState == FormWindowState.Minimized) waveForm.WindowState = FormWindowState.Normal;
                if(settingsForm.WindowState == FormWindowState.Minimized) settingsForm.WindowState = FormWindowState.Normal;
            }
        }

        /// <summary>
        /// The three top menus share these handlers: the pick is recorded when an item is clicked
        /// and run when the drop-down closes, so the action starts with no menu open.
        /// </summary>
        private void MenuComboBox_DropDownOpening(object sender, EventArgs e)
        {
            SelectedMenuItem = null;
        }

        private void MenuComboBox_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            SelectedMenuItem = e.ClickedItem;
        }

        private void MenuComboBox_DropDownClosed(object sender, EventArgs e)
        {
            if (SelectedMenuItem == null)
                return;
            // Dispatch uses the item's Name as set in the designer, so renaming an item there
            // needs a matching change to these cases.
            switch (SelectedMenuItem.Name)
            {
                case ("searchWavFileMenuItem"):
                    {
                        BtnSearchWavFile_Click(null, null);
                        break;
                    }
                case ("splitWavFileMenuItem"):
                    {
                        // A null sender leaves BtnSplitWavFile_Click to decide by the Shift key
                        // alone.
                        BtnSplitWavFile_Click(null, null);
                        break;
                    }
                case ("equalDivisionMenuItem"):
                    {
                        // Passing the menu item as sender makes BtnSplitWavFile_Click open the
                        // equal-division dialog.
                        BtnSplitWavFile_Click(equalDivisionMenuItem, null);
                        break;
                    }
                case ("settingsMenuItem"):
                    {
                        BtnSettings_Click(null, null);
                        break;
                    }
                case ("waveViewMenuItem"):
                    {
                        BtnWaveForm_Click(null, null);
                        break;
                    }
                case ("soundPlayPauseMenuItem"):
                    {
                        BtnPlayBack_Click(null, null);
                        break;
                    }
                case ("writeSplitWavFilesMenuItem"):
                    {
                        BtnWriteOutFiles_Click(null, null);
                        break;
                    }
                case ("searchOutFolderMenuItem"):
                    {
                        BtnSearchOutFolder_Click(null, null);
                        break;
                    }
            }
            SelectedMenuItem = null;
        }

        /// <summary>
        /// Shows the single info window instance.
        /// </summary>
        private void MenuHelp_Click(object sender, EventArgs e)
        {
            var fInfo = FormInfo.Instance;
            fInfo.Show();
        }
    }
}
