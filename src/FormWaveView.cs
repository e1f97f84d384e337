/*
 * Shows the selected track's wave in one shared window and lets the user slide any track except
 * the first sideways to change where its samples start. Mouse down records the picture position
 * and the track's offset, a drag moves the picture live, and release turns the final position into
 * a new offset through the base class. If that throws, both saved values are restored and playback
 * restarts. The context menu splits the track at the right-clicked point and is blocked while the
 * main form's background worker runs. Drawing hooks grey out unfilled areas at either end and mark
 * where a short track ends with a cyan line.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WavCutter.Properties;

namespace WavCutter
{
    public partial class FormWaveView : FormWaveViewBase
    {
        /// <summary>
        /// The open window, or null; Instance creates it on demand and FormClosing clears it.
        /// </summary>
        static FormWaveView _Instance;
        /// <summary>
        /// Where the last right-button press fell on the picture; the split menu item reads it.
        /// </summary>
        Point RightMouseLocation = Point.Empty;
        /// <summary>
        /// Picture Left and track offset captured at mouse down, restored when applying the drop
        /// fails.
        /// </summary>
        int PrevPictureBoxLeft;
        int PrevSampleBufPositionOffset;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 必要なサポート メソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormWaveView));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.splitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.progressLine = new System.Windows.Forms.Label();
            this.centerLine = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.ContextMenuStrip = this.contextMenuStrip1;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.splitToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // splitToolStripMenuItem
            // 
            this.splitToolStripMenuItem.Name = "splitToolStripMenuItem";
            resources.ApplyResources(this.splitToolStripMenuItem, "splitToolStripMenuItem");
            this.splitToolStripMenuItem.Click += new System.EventHandler(this.splitToolStripMenuItem_Click);
            // 
            // progressLine
            // 
            resources.ApplyResources(this.progressLine, "progressLine");
            this.progressLine.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.progressLine.Name = "progressLine";
            // 
            // centerLine
            // 
            resources.ApplyResources(this.centerLine, "centerLine");
            this.centerLine.BackColor = System.Drawing.Color.Red;
            this.centerLine.ForeColor = System.Drawing.Color.Red;
            this.centerLine.Name = "centerLine";
            // 
            // FormWaveView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.centerLine);
            this.Controls.Add(this.progressLine);
            this.Controls.Add(this.pictureBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormWaveView";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WaveView_FormClosing);
            this.Load += new System.EventHandler(this.FormWaveView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label progressLine;
        private System.Windows.Forms.Label centerLine;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem splitToolStripMenuItem;

        public static FormWaveView Instance(WavCutter wavCutter)
        {
            if (_Instance == null)
            {
                // Callers that only want the existing window may pass null; if no window exists
                // yet this throws rather than build a form without a cutter.
                if (wavCutter == null)
                {
                    throw new Exception("FormWaveView: instance not created yet.");
                }
                _Instance = new FormWaveView(wavCutter);
            }
            return _Instance;
        }

        public FormWaveView(WavCutter wavCutter) : base(wavCutter)
        {
            InitializeComponent();

            _pictureBox1 = this.pictureBox1;
            _centerLine = this.centerLine;
            _progressLine = this.progressLine;
        }

        public static void CloseForm()
        {
            if (_Instance != null)
            {
                _Instance.Close();
            }
        }

        private void FormWaveView_Load(object sender, EventArgs e)
        {
            Location = Config.FormLocCheck(Settings.Default.FormWaveView_Loc);
            Size = Config.FormSizeCheck(Settings.Default.FormWaveView_Size);

            SetLineAppearance();
        }

        public void WaveView_FormClosing(object sender, FormClosingEventArgs e)
        {
            _Instance = null;
            StopProgressMonitor();

            // Unlike the split view, position and size are saved on every close, visible or not.
            Settings.Default.FormWaveView_Loc = this.Location;
            Settings.Default.FormWaveView_Size = this.Size;
            Settings.Default.Save();
        }

        public static bool IsVisible
        {
            get
            {
                // False both when no window exists and when one exists but is hidden.
                return _Instance != null && _Instance.Visible;
            }
        }

        public void ClearWaveImage()
        {
            // With track null, mouse presses on the picture do nothing until a track is set again.
            track = null;
            pictureBox1.Image = null;
        }

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            // Cancelling Opening keeps the split item out of reach while background work runs.
            if (FormMain.Instance.IsBackgroundWorkerBusy)
            {
                e.Cancel = true;
            }
        }

        protected override void PictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            // Nothing is shown once the wave image was cleared, so there is nothing to move.
            if (FormMain.Instance.IsBackgroundWorkerBusy || track == null)
            {
                return;
            }

            // Saved before anything else so the catch block in MouseUp can restore the exact
            // picture position and offset; a right press also starts a drag like a left one.
            PrevPictureBoxLeft = pictureBox1.Left;
            PrevSampleBufPositionOffset = track.SampleBufPositionOffset;
            if (e.Button == MouseButtons.Right)
            {
                RightMouseLocation = e.Location;
            }

            // A track with no previous track is not movable: the title tells the user, and this
            // press does not set PrevMouseX, so no drag starts from it.
            if (track.Prev == null)
            {
                this.Text = FormTitle + track.FileName + " " + Resources.msg_FirstTrackNotMovable;
                return;
            }
            this.Text = FormTitle + track.FileName;

            if (track.Prev != null)
            {
                PrevMouseX = e.Location.X;
            }
        }

        protected override void PictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            if (PrevMouseX != null)
            {
                StopProgressMonitor();
                pictureBox1.Left += e.Location.X - PrevMouseX.Value;
            }
        }

        protected override void PictureBox1_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (PrevMouseX != null)
                {
                    pictureBox1.Left += e.Location.X - PrevMouseX.Value;
                    // SetSampleBufPositionOffset turns the new Left into the track's offset; any
                    // exception here is reported as an invalid drop position.
                    SetSampleBufPositionOffset();
                }
            }
            catch
            {
                // Picture and offset go back to the values saved at mouse down, and playback
                // restarts from that offset so the sound matches the view again.
                pictureBox1.Left = PrevPictureBoxLeft;
                track.SampleBufPositionOffset = PrevSampleBufPositionOffset;
                this.Text = FormTitle + track.FileName + " " + Resources.msg_InvalidDestPos;
                track.Play(track.SampleBuf, track.SampleBufPositionOffset, this);
            }
        }

        private void splitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (track != null)
                {
                    // Click position relative to the picture's middle, shifted by Left, times
                    // samples per pixel; e.g. X 700, Left 0, width 1,000 and 100 per pixel give
                    // 20,000, while a click left of the middle gives a negative value.
                    var offset = SamplesPerPixel * (RightMouseLocation.X + pictureBox1.Left - (pictureBox1.Width / 2));
                    track.SplitTrackAt(offset);
                    wavCutter.RefreshSampleBuffers();
                    FormMain.Instance.SetSplitFileGridView(true);
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        protected override void PaintEmptyPart(Track track, int samplesPerPixel, Graphics g)
        {
            if (track == null)
            {
                return;
            }

            // Unfilled samples at the start are greyed from the left edge, e.g. 50,000 at 100 per
            // pixel make a 500-pixel band; the unfilled tail is greyed the same way against the
            // right edge.
            if (track.UnfilledTop > 0)
            {
                var top = track.UnfilledTop / samplesPerPixel;
                g.FillRectangle(Brushes.LightGray, new Rectangle(0, 0, top, _pictureBox1.Height));
            }

            if (track.UnfilledTail > 0)
            {
                var x = track.UnfilledTail / samplesPerPixel;
                var left = _pictureBox1.Width - x;
                g.FillRectangle(Brushes.LightGray, new Rectangle(left, 0, x, _pictureBox1.Height));
            }
        }

        override protected void DrawTrackEndLine(Track track, int samplesPerPixel, Graphics g)
        {
            // A zero scale is skipped because the end position divides by it.
            if (track == null || samplesPerPixel == 0)
            {
                return;
            }

            var endLineX = track.SampleCount / samplesPerPixel;
            // The line is drawn only when the track ends within half the picture width; it is then
            // moved right by half the width and left by Left, e.g. 30,000 samples at 100 per
            // pixel, width 1,000 and Left 0 put it at 300 + 500 = 800.
            if (endLineX < _pictureBox1.Width / 2)
            {
                endLineX = endLineX + (_pictureBox1.Width / 2) - _pictureBox1.Left;
                g.DrawLine(Pens.Cyan, endLineX, 0, endLineX, _pictureBox1.Height);
            }
        }
    }
}
