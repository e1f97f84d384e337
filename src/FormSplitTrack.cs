/*
 * Lets the user pick where to cut one track in two by dragging its whole waveform left or right
 * under a fixed red centre line. When first shown it copies the full track samples, works out the
 * track length in seconds and the samples per pixel, draws the wave, centres it and starts
 * playback. Each drag keeps the picture within half its width either way and updates the left and
 * right play times. On release it enables Split only for a positive offset and plays again. Split
 * cuts the track at the centre-line offset, refreshes the shared buffers and the main form, then
 * closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WavCutter.Properties;

namespace WavCutter
{
    public partial class FormSplitTrack : FormWaveViewBase
    {
        /// <summary>
        /// Whole seconds of the track, rounded down by integer division; e.g. 1,000,000 samples at
        /// 44,100 per second gives 22.
        /// </summary>
        int _TrackTime;
        /// <summary>
        /// Buffer entries per horizontal pixel; e.g. a copied buffer of length 2,000,000 halved to
        /// 1,000,000 over a 1,000-pixel picture gives 1,000.
        /// </summary>
        double _SamplePerPixel;

        protected override string FormTitle => Resources.Title_TrackSplitView;

        public FormSplitTrack(Track track, WavCutter wavCutter) : base(wavCutter)
        {
            InitializeComponent();

            this.Shown += FormSplitTrack_Shown;

            _pictureBox1 = pictureBox1;
            _centerLine = centerLine;
            _progressLine = progressLine;
            this.track = track;
        }

        private void FormSplitTrack_Load(object sender, EventArgs e)
        {
            Location = Config.FormLocCheck(Settings.Default.FormSplitTrack_Loc);
            Size = Config.FormSizeCheck(Settings.Default.FormSplitTrack_Size);

            SetLineAppearance();
        }

        private void FormSplitTrack_Shown(object sender, EventArgs e)
        {
            var fullTrack = track.CopyFullTrackSamples(wavCutter.GetBinaryReader());

            _TrackTime = track.SampleCount / (int)WavCutter.FMT.nSamplesPerSec;
            // splitOffset, Play and the time labels all turn pixels into samples through this
            // value, so it must be set before any of them run.
            _SamplePerPixel = (fullTrack.Length / 2.0) / _pictureBox1.Width;

            base.DrawWaveImage(track, fullTrack);
            // No drag is in progress here, so this puts the picture at Left 0, placing the split
            // at the middle and giving the time labels their first values.
            LocationXCheck(0);
            Play();
        }

        public void FormSplitTrack_FormClosing(object sender, FormClosingEventArgs e)
        {
            StopProgressMonitor();
            Track.Pause(false);
            this.FullTrackSampleBuf = null;

            // Position and size are stored only while the form is still visible.
            if (Visible)
            {
                Settings.Default.FormSplitTrack_Loc = this.Location;
                Settings.Default.FormSplitTrack_Size = this.Size;
                Settings.Default.Save();
            }
        }

        protected override int PlayBackSec => _TrackTime;

        /// <summary>
        /// Centre-line offset in samples: pixels from the picture's left edge to its middle, times
        /// samples per pixel. With width 1,000 and 1,000 per pixel, Left 0 gives 500,000, Left -500
        /// gives 1,000,000 and Left 500 gives 0.
        /// </summary>
        int splitOffset()
        {
            return (int)(((_pictureBox1.Width / 2) - _pictureBox1.Left) * _SamplePerPixel);
        }

        private void Play()
        {
            // Playback begins near the split point under the centre line. Like the wave view's
            // offset, this is the picture's Left in samples, and it is negative once the picture
            // has moved left.
            int offset = (int)((_pictureBox1.Left - 1) * _SamplePerPixel);
            track.Play(FullTrackSampleBuf, offset, this);
        }

        private void LocationXCheck(int x)
        {
            if (PrevMouseX != null)
            {
                var newLeft = pictureBox1.Left + (x - PrevMouseX.Value);
                // Clamping Left to plus or minus half the width keeps the centre line between the
                // picture's start and end, so splitOffset stays within about zero to the full
                // length.
                var halfWidth = pictureBox1.ClientSize.Width / 2;
                if (newLeft > halfWidth)
                {
                    pictureBox1.Left = halfWidth;
                }
                else if (newLeft < -halfWidth)
                {
                    pictureBox1.Left = -halfWidth;
                }
                else
                {
                    pictureBox1.Left = newLeft;
                }
            }
            else
            {
                _pictureBox1.Left = 0;
            }

            // 左面の演奏時間を求める
            var leftPlayTime = (int)(_TrackTime * (double)this.splitOffset() / this.track.SampleCount);
            // The right time is the remainder, so the two labels always add up to the whole-second
            // track time; e.g. 22 s with the line at the middle shows 11 and 11.
            var rightPlayTime = this._TrackTime - leftPlayTime;

            lblLeftTime.Text = TimeSpan.FromSeconds(leftPlayTime).ToString("hh\\:mm\\:ss");
            lblRightTime.Text = TimeSpan.FromSeconds(rightPlayTime).ToString("hh\\:mm\\:ss");
        }

        protected override void PictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            PrevMouseX = e.Location.X;
        }

        protected override void PictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            if (PrevMouseX != null)
            {
                LocationXCheck(e.Location.X);
            }
        }

        protected override void PictureBox1_MouseUp(object sender, MouseEventArgs e)
        {
            if (PrevMouseX != null)
            {
                LocationXCheck(e.Location.X);
                PrevMouseX = null;

                // Split is enabled only when the centre line sits after the track start, that is
                // while Left is below half the width.
                btnSplit.Enabled = (this.splitOffset() > 0);
                Play();
            }
        }

        protected override void PictureBox1_MouseLeave(object sender, EventArgs e)
        {
            // Leaving the picture ends the drag without replaying; the picture keeps its last
            // position.
            PrevMouseX = null;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Track.Pause(true);
            this.Close();
        }

        private void btnSplit_Click(object sender, EventArgs e)
        {
            try
            {
                // Both buttons stay disabled while the split runs, so it cannot start twice or be
                // cancelled midway; they come back only when an exception is caught.
                btnCancel.Enabled = btnSplit.Enabled = false;
                track.SplitTrack(FullTrackSampleBuf, splitOffset());
                // The track is cut first, then the shared buffers are rebuilt, and only then are
                // the main form's grid and wave view refreshed from them.
                wavCutter.RefreshSampleBuffers();
                FormMain.Instance.SetSplitFileGridView(true);
                FormMain.Instance.BtnWaveForm_Click(null, null);
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                btnCancel.Enabled = btnSplit.Enabled = true;
            }
        }
    }
}
