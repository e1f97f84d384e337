/*
 * Drives the main window and its child windows through their event handlers on a small test WAV.
 * It checks the track grid, the tracks in Cutter, the saved settings and the message texts the
 * tests read from Seen. Start points the saved WAV file and output folder at the test data before
 * building the form. Reply decides how each dialog is answered, and tests replace it before the
 * step whose dialog they want to steer. Most tests split first and then click cells, drag on the
 * wave view or press buttons.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WavCutter.Properties;
using Xunit;

namespace WavCutter.Tests
{
    /// <summary>
    /// The jobs as the main window runs them: its handlers are called as the controls call them.
    /// </summary>
    public class FormTests : TestBase
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test writes this file afresh before
        /// its body runs. The tests expect it to split into three tracks.
        /// </summary>
        readonly string Path3 = Wav.Write("form.wav", new double[] { 2, -3, 2, -3, 2 });
        readonly string Out = Path.Combine(Wav.Dir, "formout");
        FormMain Main;
        List<string> Seen;
        /// <summary>
        /// By default every dialog is answered with OK.
        /// </summary>
        Action<Form> Reply = f => f.DialogResult = DialogResult.OK;

        FormMain Start()
        {
            // The settings are set before the form is built, so its startup opens on the test file
            // and folder.
            Settings.Default.WavFile = Path3;
            Settings.Default.OutFolder = Out;
            // The wrapper reads the Reply field on each call, so a test that assigns a new Reply
            // later still steers the dialogs that follow.
            Seen = Ui.Answer(f => Reply(f));
            Main = new FormMain();
            Main.Show();
            Ui.Pump(() => FormWaveView.IsVisible);
            return Main;
        }

        T Control<T>(string name) { return Ui.Get<T>(Main, name); }
        DataGridView Grid { get { return Control<DataGridView>("dataGridView1"); } }
        /// <summary>
        /// Column 0 holds the output file name of each track.
        /// </summary>
        string[] Names { get { return Grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value).ToArray(); } }

        void SplitInForm()
        {
            Ui.Call(Main, "BtnSplitWavFile_Click", null, EventArgs.Empty);
            WaitForSplit();
        }

        void WaitForSplit()
        {
            // A split is over only when the worker is idle and the button's Tag is back to
            // "Split". Tag is an object, so it is compared with Equals.
            Ui.Pump(() => !Main.IsBackgroundWorkerBusy && Equals(Control<Button>("btnSplitWavFile").Tag, "Split"));
        }

        void ClickCell(int column, int row)
        {
            // CurrentCell is set first, as a real click would, before the handler is told which
            // cell was clicked.
            Grid.CurrentCell = Grid.Rows[row].Cells[column];
            Ui.Call(Main, "DataGridView1_CellClick", Grid, new DataGridViewCellEventArgs(column, row));
            // The click may open a modal dialog, so the helper waits until none is left open.
            Ui.Pump(() => Application.OpenForms.Cast<Form>().All(f => !f.Modal));
        }

        void Mouse(FormWaveViewBase view, string what, MouseButtons button, int x)
        {
            // The handler name is built from the event, Down, Up or Move, with a single click at y
            // = 10.
            Ui.Call(view, "PictureBox1_Mouse" + what, null, new MouseEventArgs(button, 1, x, 10, 0));
        }

        [Fact]
        public void StartShowsTheNoticeUntilDeclinedAndRestoresTheLastResult()
        {
            Ui.Run(() =>
            {
                // Clearing the stored flag makes the notice show at startup. The Reply below ticks
                // its box and presses OK, which stores 230.
                Settings.Default.DoNotShowNoticeDlgAgain = 0;
                Reply = f =>
                {
                    if (!(f is NoticeDialog)) { f.DialogResult = DialogResult.OK; return; }
                    Ui.Get<CheckBox>(f, "chkDoNotShowAgain").Checked = true;
                    Ui.Call(f, "BtnOK_Click", null, EventArgs.Empty);
                };
                Start();
                Assert.Equal(230, Settings.Default.DoNotShowNoticeDlgAgain);
                Assert.Equal("WavCutter 1.2", Main.Text);
                Assert.Equal(Path3, Control<TextBox>("txWavFile").Text);
                Assert.Equal(Out, Control<TextBox>("txOutFolder").Text);
                Assert.Equal("01", Control<TextBox>("txFirstFileNum").Text);

                SplitInForm();
                // Column 3 is the output flag, so this clears it for the second track before the
                // form closes and saves its result.
                ClickCell(3, 1);
                Main.Close();
                Assert.Contains("TrackStartPos", Settings.Default.LastResult);
                // The second Start rebuilds the form from LastResult. It shows the same three rows
                // with the second flag still cleared, and Seen, reassigned by that Start, stays
                // empty.
                Start();
                Assert.Equal(new[] { "01.wav", "02.wav", "03.wav" }, Names);
                Assert.Equal(new object[] { true, false, true }, Grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[3].Value));
                Assert.Empty(Seen);
            });
        }

        [Fact]
        public void LastResultIsDroppedWhenTheWavFileChanged()
        {
            Ui.Run(() =>
            {
                Split(Path3);
                Settings.Default.LastResult = new ResultXml(Path3, Cutter.Tracks).OuterXml;
                // Appending a byte changes the file after its result was saved, so the next start
                // must drop that result and clear LastResult.
                File.AppendAllText(Path3, "x");
                Start();
                Assert.Empty(Names);
                Assert.Equal("", Settings.Default.LastResult);
            });
        }

        [Fact]
        public void UpdateCheckFailureStaysSilent()
        {
            Ui.Run(() =>
            {
                // The update check is switched on and saved, so the form built by Start runs it.
                // Three seconds later no message may have appeared.
                Config.UpdateCheck.SetValueWithString("True");
                Config.SaveValues();
                Start();
                var end = DateTime.Now.AddSeconds(3);
                Ui.Pump(() => DateTime.Now > end);
                Assert.Empty(Seen);
            });
        }

        [Fact]
        public void DroppingChoosesTheWavFileOrTheOutputFolder()
        {
            Ui.Run(() =>
            {
                Start();
                // Each drop carries a single path in a FileDrop data object, as Explorer sends it.
                Action<string> drop = path => Ui.Call(Main, "FormMain_DragDrop", null, new DragEventArgs(
                    new DataObject(DataFormats.FileDrop, new[] { path }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
                string other = Wav.Write("other.wav", new double[] { 2 });
                drop(other);
                // A WAV file becomes the input and is saved in the settings, and a folder becomes
                // the output folder.
                drop(Wav.Dir);
                Assert.Equal(other, Control<TextBox>("txWavFile").Text);
                Assert.Equal(other, Settings.Default.WavFile);
                Assert.Equal(Wav.Dir, Control<TextBox>("txOutFolder").Text);

                File.WriteAllText(Path.Combine(Wav.Dir, "notes.txt"), "");
                // A file that is not a WAV is refused with the select-a-WAV message.
                drop(Path.Combine(Wav.Dir, "notes.txt"));
                Ui.Pump(() => Seen.Count > 0);
                Assert.Contains(Resources.msg_SelectWavFile, Seen.Last());
            });
        }

        [Fact]
        public void SplitButtonFillsTheGridAndShowsErrors()
        {
            Ui.Run(() =>
            {
                Start();
                SplitInForm();
                Assert.Equal(new[] { "01.wav", "02.wav", "03.wav" }, Names);
                var second = Grid.Rows[1].Cells;
                // The second row shows its length and the flags and buttons in columns 1 to 5. The
                // first row has no join mark in column 4, since it has no track before it.
                Assert.Equal(new object[] { "00:00:05", false, true, "+", "|" }, new[] { 1, 2, 3, 4, 5 }.Select(i => second[i].Value));
                Assert.Null(Grid.Rows[0].Cells[4].Value);
                // After a split the wave view shows the last track.
                Assert.EndsWith("03.wav", FormWaveView.Instance(null).Text);

                // Cancel on the confirmation keeps the result; OK turns the button into Cancel.
                Track first = Cutter.Tracks.List[0];
                Reply = f => f.DialogResult = DialogResult.Cancel;
                SplitInForm();
                // The same Track object means the cancelled confirmation left the old result in
                // place.
                Assert.Same(first, Cutter.Tracks.List[0]);
                Reply = f => f.DialogResult = DialogResult.OK;
                // The handler is called without waiting, so the button states can be checked while
                // the split is still running.
                Ui.Call(Main, "BtnSplitWavFile_Click", null, EventArgs.Empty);
                Assert.True(Control<Button>("btnSplitWavFile").Enabled);
                Assert.False(Control<Button>("btnDoWriteSplitFiles").Enabled);
                WaitForSplit();

                string text = Path.Combine(Wav.Dir, "text.wav");
                File.WriteAllText(text, "not a wav file");
                // A text file with a .wav name makes the split fail with the invalid-header
                // message.
                Ui.Call(Main, "SetWavFile", text);
                SplitInForm();
                Assert.Contains(Resources.msg_InvalidWavHeader, Seen.Last());
                Mouse(FormWaveView.Instance(null), "Down", MouseButtons.Left, 100);   // the cleared view ignores it
            });
        }

        [Fact]
        public void EqualDivisionItemAsksForTheCount()
        {
            Ui.Run(() =>
            {
                // One text is used per answer to the count dialog: words, over MaxSplit, under
                // two, then 4. Once the queue is empty the dialog is cancelled.
                var counts = new Queue<string>(new[] { "abc", "1000", "1", "4" });
                Reply = f =>
                {
                    if (!(f is DlgWavSplitSetting)) { f.DialogResult = DialogResult.OK; return; }
                    if (counts.Count == 0) { f.DialogResult = DialogResult.Cancel; return; }
                    Ui.Get<TextBox>(f, "txNumSplit").Text = counts.Dequeue();
                    Ui.Call(f, "BtnOK_Click", null, EventArgs.Empty);
                };
                Start();
                Action menu = () =>
                {
                    // The menu handler reads the chosen item from a private field, so that field
                    // is set before the drop-down-closed handler is called.
                    typeof(FormMain).GetField("SelectedMenuItem", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .SetValue(Main, Control<ToolStripItem>("equalDivisionMenuItem"));
                    Ui.Call(Main, "MenuComboBox_DropDownClosed", null, EventArgs.Empty);
                    WaitForSplit();
                };
                menu();
                Assert.Equal(4, Grid.Rows.Count);
                Assert.Contains(Resources.msg_ShouldBeNumber, Seen[1]);
                // 99 is MaxSplit's default, as listed in the ConfigTests reset values.
                Assert.Contains(Resources.msg_NumSplitFileOverMax + "99", Seen[3]);
                Assert.Contains(Resources.msg_NumSplitFileUnderMin, Seen[5]);

                menu();   // Cancel leaves the grid as it was.
                Assert.Equal(4, Grid.Rows.Count);
            });
        }

        [Fact]
        public void RowClickDrawsAndPlaysTheTrackAndThePlayButtonPauses()
        {
            Ui.Run(() =>
            {
                Start();
                SplitInForm();
                ClickCell(0, 1);
                Assert.EndsWith("02.wav", FormWaveView.Instance(null).Text);
                Assert.True(FormWaveViewBase.IsPlaying);
                // The play button's Tag shows the action it will take next, so "Pause" means
                // playback is running.
                Assert.Equal("Pause", Control<Button>("btnPlayBack").Tag);

                Ui.Call(Main, "BtnPlayBack_Click", null, EventArgs.Empty);
                Assert.False(FormWaveViewBase.IsPlaying);
                Assert.Equal("Play", Control<Button>("btnPlayBack").Tag);
            });
        }

        [Fact]
        public void DraggingTheWaveMovesTheTrackStartOrRefusesThePosition()
        {
            Ui.Run(() =>
            {
                Start();
                SplitInForm();
                ClickCell(0, 1);
                var view = FormWaveView.Instance(null);
                Track track = Cutter.Tracks.List[1];
                // perPixel is the number of frames one pixel of the picture stands for. With a
                // buffer of 80000 frames and a 400-pixel picture it is 200.
                int start = track.StartPos, perPixel = track.SampleBufLen / Ui.Get<PictureBox>(view, "pictureBox1").Width;

                Mouse(view, "Down", MouseButtons.Left, 300);
                // Dragging the wave 20 pixels left moves the track start 20 * perPixel frames
                // later.
                Mouse(view, "Up", MouseButtons.Left, 280);
                Assert.Equal(start + 20 * perPixel, track.StartPos);

                // Moving the start earlier takes the frames from the previous track, not the next.
                Track prev = Cutter.Tracks.List[0], next = Cutter.Tracks.List[2];
                int prevFrames = prev.LoudCount + prev.SilentCount, nextLoud = next.LoudCount, nextSilent = next.SilentCount;
                Mouse(view, "Down", MouseButtons.Left, 300);
                // Dragging 10 pixels right from there puts the start 10 pixels' worth of frames
                // earlier than after the first drag. The previous track loses exactly those
                // frames, and the next track is left untouched.
                Mouse(view, "Up", MouseButtons.Left, 310);
                Assert.Equal(start + 10 * perPixel, track.StartPos);
                Assert.Equal(prevFrames - 10 * perPixel, prev.LoudCount + prev.SilentCount);
                Assert.Equal(new[] { nextLoud, nextSilent }, new[] { next.LoudCount, next.SilentCount });

                Mouse(view, "Down", MouseButtons.Left, 300);
                // This drag would put the start before the first frame, so it is refused: the
                // start stays put and the window title ends with the invalid-position message.
                Mouse(view, "Up", MouseButtons.Left, 300 + start / perPixel + 40);
                Assert.Equal(start + 10 * perPixel, track.StartPos);
                Assert.EndsWith(Resources.msg_InvalidDestPos, view.Text);

                ClickCell(0, 2);   // nor past the previous track's start
                Mouse(view, "Down", MouseButtons.Left, 300);
                // On the third track, a drag past the second track's start is refused the same
                // way, and the second track's start does not change.
                Mouse(view, "Up", MouseButtons.Left, 300 + (next.StartPos - track.StartPos) / perPixel + 20);
                Assert.Equal(start + 10 * perPixel, track.StartPos);
                Assert.EndsWith(Resources.msg_InvalidDestPos, view.Text);
            });
        }

        [Fact]
        public void RightClickSplitsTheTrackAtThePoint()
        {
            Ui.Run(() =>
            {
                Start();
                SplitInForm();
                ClickCell(0, 1);
                var view = FormWaveView.Instance(null);
                Track track = Cutter.Tracks.List[1];
                int width = Ui.Get<PictureBox>(view, "pictureBox1").Width;
                // The middle of the picture is the track's start, so a right click 50 pixels right
                // of it splits at StartPos + 50 * perPixel.
                Mouse(view, "Down", MouseButtons.Right, width / 2 + 50);
                Ui.Call(view, "splitToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "01.wav", "02.wav", "03.wav", "04.wav" }, Names);
                Assert.Equal(track.StartPos + 50 * (track.SampleBufLen / width), Cutter.Tracks.List[2].StartPos);

                // A point left of the middle lies before the track's start, so no track is added
                // and the invalid-split message is shown.
                Mouse(view, "Down", MouseButtons.Right, width / 2 - 50);   // before the track's start
                Ui.Call(view, "splitToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.Equal(4, Cutter.TrackCount);
                Assert.Contains(Resources.msg_InvalidSplitPos, Seen.Last());

                ClickCell(0, 0);
                Mouse(view, "Down", MouseButtons.Right, width / 2 + 30);
                Ui.Call(view, "splitToolStripMenuItem_Click", null, EventArgs.Empty);
                // On the first track the new split lands 30 pixels' worth of frames after its
                // start.
                Assert.Equal(30 * (track.SampleBufLen / width), Cutter.Tracks.List[1].StartPos - Cutter.Tracks.List[0].StartPos);
            });
        }

        [Fact]
        public void SplitWindowSplitsTheTrackWhereItWasDragged()
        {
            Ui.Run(() =>
            {
                int splitAt = 0, played = 0, perPixel = 0, frames = 0;
                Reply = f =>
                {
                    if (!(f is FormSplitTrack)) { f.DialogResult = DialogResult.OK; return; }
                    var view = (FormSplitTrack)f;
                    Mouse(view, "Down", MouseButtons.Left, 400);
                    Mouse(view, "Move", MouseButtons.Left, 350);
                    Mouse(view, "Up", MouseButtons.Left, 350);
                    // After dragging from 400 to 350, the split offset is read from the window,
                    // and the played sound is measured as the bytes after the first 44, taken in
                    // 4-byte frames.
                    splitAt = (int)Ui.Call(f, "splitOffset");
                    var player = (System.Media.SoundPlayer)typeof(Track).GetField("Player", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).GetValue(null);
                    played = (((MemoryStream)player.Stream).ToArray().Length - 44) / 4;
                    var picture = Ui.Get<PictureBox>(f, "pictureBox1");
                    int left = picture.Left, half = picture.ClientSize.Width / 2;
                    // frames is read here when the dialog runs, so it holds the first track's
                    // length that was set after the split.
                    perPixel = frames / picture.Width;

                    Mouse(view, "Down", MouseButtons.Left, 0);   // all the way left: the track's end
                    Mouse(view, "Up", MouseButtons.Left, -2 * half);
                    // A split at the track's end is refused with the invalid-split message. The
                    // next drag to the middle of the picture is then accepted, leaving four
                    // tracks.
                    Ui.Call(f, "btnSplit_Click", null, EventArgs.Empty);
                    Mouse(view, "Down", MouseButtons.Left, 0);
                    Mouse(view, "Up", MouseButtons.Left, left + half);
                    Ui.Call(f, "btnSplit_Click", null, EventArgs.Empty);
                };
                Start();
                SplitInForm();
                frames = Cutter.Tracks.List[0].SampleCount;
                // Column 5 opens the split window for the first track.
                ClickCell(5, 0);
                Assert.Equal(4, Cutter.TrackCount);
                Assert.Equal(4, Grid.Rows.Count);
                Assert.InRange(splitAt, Wav.Frames(2), Wav.Frames(4));
                Assert.Equal(splitAt, Cutter.Tracks.List[1].StartPos);
                // The played part runs from the split point to the track's end, allowing up to two
                // pixels' worth of frames less.
                Assert.InRange(played, frames - splitAt - 2 * perPixel, frames - splitAt);   // from the split point on
                Assert.Contains(Resources.msg_InvalidSplitPos, Seen.Last());
            });
        }

        [Fact]
        public void JoinButtonJoinsWithThePreviousTrackAfterConfirming()
        {
            Ui.Run(() =>
            {
                Start();
                SplitInForm();
                Reply = f => f.DialogResult = DialogResult.Cancel;
                // Cancelling the confirmation leaves the three rows.
                ClickCell(4, 2);
                Assert.Equal(3, Grid.Rows.Count);

                Reply = f => f.DialogResult = DialogResult.OK;
                int loud = Cutter.Tracks.List[1].LoudCount + Cutter.Tracks.List[2].LoudCount;
                ClickCell(4, 2);
                Assert.Equal(new[] { "01.wav", "02.wav" }, Names);
                // After joining, the second track holds the loud frames of both, and the
                // confirmation names the two files.
                Assert.Equal(loud, Cutter.Tracks.List[1].LoudCount);
                Assert.Contains(string.Format(Resources.msg_JoinTracks, "02.wav", "03.wav"), Seen.Last());
            });
        }

        [Fact]
        public void OutputColumnTogglesTheFlagAndTheWriteFollowsIt()
        {
            Ui.Run(() =>
            {
                // The output folder is removed so the first write is refused with the
                // invalid-folder message.
                if (Directory.Exists(Out)) Directory.Delete(Out, true);
                Start();
                SplitInForm();
                ClickCell(3, 1);
                Assert.False(Cutter.Tracks.List[1].OutFlag);

                Ui.Call(Main, "BtnWriteOutFiles_Click", null, EventArgs.Empty);
                Ui.Pump(() => Seen.Count > 0);
                Assert.Contains(Resources.msg_InvalidOutFolder, Seen.Last());

                Directory.CreateDirectory(Out);
                Ui.Call(Main, "BtnWriteOutFiles_Click", null, EventArgs.Empty);
                // Only tracks whose flag is set are written, so the second file is skipped.
                Assert.Equal(new[] { "01.wav", "03.wav" }, Directory.GetFiles(Out).Select(Path.GetFileName).OrderBy(n => n));
            });
        }

        [Fact]
        public void FirstFileNumberRenumbersTheFilesAndRefusesWords()
        {
            Ui.Run(() =>
            {
                Start();
                SplitInForm();
                var box = Control<TextBox>("txFirstFileNum");
                box.Text = "5";
                // A new first number renumbers every file name from 5.
                Ui.Call(Main, "TxFirstFileNum_Validating", null, new CancelEventArgs());
                Assert.Equal(new[] { "05.wav", "06.wav", "07.wav" }, Names);

                box.Text = "abc";
                Ui.Call(Main, "TxFirstFileNum_Validating", null, new CancelEventArgs());
                Ui.Pump(() => Seen.Count > 0);
                Assert.Contains(Resources.msg_ShouldBeNumber, Seen.Last());
                // A refused entry shows the number message and keeps the last valid first number.
                Assert.Equal(5u, Config.FirstFileNum.Value);
            });
        }

        [Fact]
        public void SettingsWindowEditsSavesResetsAndUndoes()
        {
            Ui.Run(() =>
            {
                Start();
                SplitInForm();
                ClickCell(0, 1);
                var settings = FormSettings.Instance(Cutter);
                settings.Show();
                var grid = Ui.Get<DataGridView>(settings, "dataGridView1");
                Action<string, string> edit = (name, text) =>
                {
                    // The settings grid lists the items in Config.Items order, so the row index is
                    // the item's index.
                    int row = Array.IndexOf(Config.Items, Config.Items.Single(i => i.Name == name));
                    grid.Rows[row].Cells[1].Value = text;
                    Ui.Call(settings, "DataGridView1_CellEndEdit", grid, new DataGridViewCellEventArgs(1, row));
                };
                int seen = Seen.Count;
                edit("MaxSplit", "abc");
                Assert.Contains(Resources.msg_ShouldBeNumber, Seen.Last());
                // A refused edit keeps MaxSplit at its default of 99.
                Assert.Equal(99u, Config.MaxSplit.Value);

                foreach (uint sec in new uint[] { 6, 4 })
                {
                    edit("SampleBufSec", sec.ToString());
                    Ui.Call(settings, "BtnSave_Click", null, EventArgs.Empty);
                    Assert.Equal(sec, Settings.Default.SampleBufSec);
                    // After each save the open track's buffer is read again at the new length, and
                    // the changed flag is cleared.
                    Assert.Equal(Wav.Frames(sec) * 2, Cutter.Tracks.List[1].SampleBuf.Length);
                    Assert.False(Config.SampleBufSecChanged);
                }

                Ui.Call(settings, "BtnResetValues_Click", null, EventArgs.Empty);
                Assert.Equal(10u, Config.SampleBufSec.Value);
                Ui.Call(settings, "BtnUndoChanges_Click", null, EventArgs.Empty);
                // Reset brings the default of 10 back, and undo returns the last saved value of 4.
                Assert.Equal(4u, Config.SampleBufSec.Value);

                edit("MaxSplit", "50");
                Reply = f => f.DialogResult = DialogResult.Cancel;
                // MaxSplit has an unsaved edit, so closing asks first. Answering Cancel keeps the
                // window open and leaves the data-changed message as the last text.
                settings.Close();
                Ui.Pump(() => Seen.Count == seen + 4);
                Assert.Contains(Resources.msg_DataChanged, Seen.Last());
                Assert.True(settings.Visible);
            });
        }

        [Fact]
        public void AboutWindowShowsTheVersion()
        {
            Ui.Run(() =>
            {
                Start();
                Ui.Call(Main, "MenuHelp_Click", null, EventArgs.Empty);
                // The label is filled after the window shows, so the test waits until it has text.
                Ui.Pump(() => Ui.Get<Label>(FormInfo.Instance, "lblVersion").Text.Length > 0);
                Assert.Equal("1.2", Ui.Get<Label>(FormInfo.Instance, "lblVersion").Text);
                Assert.Equal(Resources.msg_VisitSupportSite, Ui.Get<Button>(FormInfo.Instance, "btnOpenWeb").Text);
            });
        }
    }
}
