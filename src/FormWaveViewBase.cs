/*
 * Draws a track's two-channel waveform into a bitmap shown in a PictureBox and moves a
 * playback-progress line across it. DrawWaveImage takes a given buffer, a cached full-track buffer
 * or the track's own sample window. It groups the samples into one min/max bar per pixel column,
 * then adds gridlines and calls hooks that subclasses fill. A timer and the current view, start
 * time and IsPlaying flag are static, so all views share one progress display;
 * StartProgressMonitor and StopProgressMonitor switch it on and off. Subclasses supply the picture
 * box, the lines, the mouse handlers, the title and the playback length, then call
 * SetLineAppearance to size the lines and wire the mouse events.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace WavCutter
{
	public class FormWaveViewBase : System.Windows.Forms.Form
	{
		/// <summary>
		/// Collects the minimum and maximum of both channels for one pixel column, then draws them
		/// as two vertical bars around the centre row y0.
		/// </summary>
		internal struct Sample
		{
			internal int y0;
			internal int yPerPixel;
			internal int NumSamples;
			internal int Min1, Max1;
			internal int Min2, Max2;
			static Pen pen1 = new Pen( Color.FromArgb(150, Color.Green), 1);
			static Pen pen2 = new Pen( Color.FromArgb(128, Color.Blue), 1);

			internal void SetValues( int val1, int val2 )
			{
				// Reset sets every minimum and maximum to 0, so each bar always reaches the centre
				// line; samples 100 and 300 give Min 0 and Max 300.
				NumSamples++;
				if (Min1 > val1)
				{
					Min1 = val1;
				}
				else if (Max1 < val1)
				{
					Max1 = val1;
				}
				if (Min2 > val2)
				{
					Min2 = val2;
				}
				else if (Max2 < val2)
				{
					Max2 = val2;
				}
			}
			
			internal void Reset()
			{
				Min1 = Max1 = Min2 = Max2 = 0;
				NumSamples = 0;
			}
			
			internal void DrawLine( int x, Graphics g )
			{
				if (NumSamples > 0)
				{
					// Positive values are drawn above the centre; with height 200, y0 is 100 and
					// yPerPixel is 327, so 32767 maps to 100 - 100 = row 0.
					int y1 = y0 - Min1 / yPerPixel;
					int y2 = y0 - Max1 / yPerPixel;
					g.DrawLine( pen1, x, y1, x, y2 );

					y1 = y0 - Min2 / yPerPixel;
					y2 = y0 - Max2 / yPerPixel;
					g.DrawLine( pen2, x, y1, x, y2 );
				}
			}
		}
		
		protected Track track;
		protected WavCutter wavCutter;
		protected System.Windows.Forms.PictureBox _pictureBox1;
		protected System.Windows.Forms.Label _progressLine;
		protected System.Windows.Forms.Label _centerLine;
		/// <summary>
		/// Buffer passed in by an earlier DrawWaveImage call; later calls with a null buffer draw
		/// it again instead of the track's window.
		/// </summary>
		protected short[,] FullTrackSampleBuf;
		/// <summary>
		/// Created on first start and shared by every view; it ticks every 50 ms.
		/// </summary>
		private static Timer ProgressTimer = null;
		private static DateTime ProgressStartTime = DateTime.Now;
		/// <summary>
		/// The view whose progress line the static timer moves.
		/// </summary>
		public static FormWaveViewBase CurrentWaveView;
		protected int? PrevMouseX;
		public static bool IsPlaying{ get; private set; }

		/// <summary>
		/// Leaves wavCutter null and ResizeEnd unhooked.
		/// </summary>
		public FormWaveViewBase()
		{
		}

		public FormWaveViewBase( WavCutter wavCutter )
		{
			this.ResizeEnd += new System.EventHandler(this.FormWaveViewBase_ResizeEnd);

			this.wavCutter = wavCutter;
		}

		/// <summary>
		/// Needs _pictureBox1 and _centerLine to exist; _progressLine is optional. The picture box
		/// is widened to the client area before the centre line is placed at half its width.
		/// </summary>
		protected void SetLineAppearance()
		{
			if (this._progressLine != null)
			{
				this._progressLine.Width = 1;
				this._progressLine.Height = this._pictureBox1.Height;
				this._progressLine.Top = 0;
				this._progressLine.Visible = false;
			}

			this._pictureBox1.Width = this.ClientSize.Width;
			this._pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler( this.PictureBox1_MouseDown );
			this._pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler( this.PictureBox1_MouseMove );
			this._pictureBox1.MouseUp += new System.Windows.Forms.MouseEventHandler( this.PictureBox1_MouseUp );
			this._pictureBox1.MouseLeave += new System.EventHandler( this.PictureBox1_MouseLeave );

			this._centerLine.Width = 1;
			this._centerLine.Height = this._pictureBox1.Height;
			this._centerLine.Top = 0;
			this._centerLine.Left = this._pictureBox1.Width / 2;
		}

		/// <summary>
		/// Integer division; a buffer of 44100 samples on a 441-pixel box gives 100. Returns 0 when
		/// there is no track.
		/// </summary>
		protected int SamplesPerPixel
		{ 
			get
			{
				if (track == null)
					return 0;
				else
					return track.SampleBufLen / this._pictureBox1.Width;
			}
		}

		protected virtual string FormTitle
		{
			get
			{
				return Properties.Resources.title_WaveView;
			}
		}

		public void DrawWaveImage( Track tr, short[,] sampleBuf )
		{
			// Any running progress display is stopped before the image is replaced.
			StopProgressMonitor();

			// A null track keeps the one drawn before.
			if (tr != null)
			{
				this.track = tr;
			}
			
			if (track == null)
				return;

			this.Text = FormTitle + this.track.FileName;
			
			bool drawDashedLine = false;
			int samplesPerPixel = SamplesPerPixel;
			if (sampleBuf == null && this.FullTrackSampleBuf != null)
			{
				sampleBuf = this.FullTrackSampleBuf;
			}

			// With no buffer given, the track's sample window is loaded if needed and drawn with
			// second gridlines. The box is shifted by the window offset, so an offset of 4410 at
			// 100 samples per pixel gives Left 44.
			if (sampleBuf == null)
			{
				if (track.SampleBuf == null)
				{
					this.track.SetSampleBuf();
					this.wavCutter.RefreshSampleBuffers( this.track );
				}

				sampleBuf = track.SampleBuf;
                drawDashedLine = true;
				this._pictureBox1.Left = this.track.SampleBufPositionOffset / SamplesPerPixel;
			}
			else
			{
				// A given buffer is cached and spread over the full width; Length / 2 counts
				// sample pairs, because each row holds both channels.
				this.FullTrackSampleBuf = sampleBuf;
				samplesPerPixel = sampleBuf.Length / 2 / this._pictureBox1.Width;
				this._pictureBox1.Left = 0;
			}

			// Length counts both columns, so this needs at least 2 × MinTrackLength sample pairs.
			if (sampleBuf.Length < Track.MinTrackLength * 4)
			{
				throw new Exception( "Track is too short to split." );
			}

			Bitmap bm = new Bitmap( this._pictureBox1.Width, this._pictureBox1.Height );
			Graphics g = Graphics.FromImage(bm);
			g.Clear( Color.White );

			//各形式の波形を表示する前に空白部分を塗る
            PaintEmptyPart(tr, samplesPerPixel, g);

            // Plot waves
            int x = 0;
			int y0 = this._pictureBox1.Height / 2;
			Sample wavPt = new Sample();
			wavPt.y0 = y0;
			wavPt.yPerPixel = 65535 / this._pictureBox1.Height;

			int sampleBufLen = sampleBuf.Length / 2;

			this.Text = this.FormTitle + this.track.FileName;

			// x is advanced before drawing, so columns start at 1; the leftover partial group is
			// drawn at the last column. When samplesPerPixel is 0, each sample pair gets its own
			// column.
			for (int i = 0; i < sampleBufLen; i++)
			{
				wavPt.SetValues( sampleBuf[i,0], sampleBuf[i,1] );
				if (wavPt.NumSamples >= samplesPerPixel)
				{
					x++;
					wavPt.DrawLine( x, g );
					wavPt.Reset();
				}
			}
			wavPt.DrawLine( x, g );

            if (drawDashedLine)
            {
                Pen dashedLinePen = new Pen(Color.Gray, 1);
                dashedLinePen.DashPattern = new float[] { 2, 3 };

                // One dashed line per second of playback; 600 px over 10 s puts lines at 0, 60, …,
                // 540.
                double pxPerSec = (double)this._pictureBox1.Width / PlayBackSec;

                for ( double px = 0; px < this._pictureBox1.Width -1; px += pxPerSec  ){
                    int dX = (int)Math.Round( px );
                    g.DrawLine( dashedLinePen, dX, 0, dX, this._pictureBox1.Height );
                }
                dashedLinePen.Dispose();
            }

            g.DrawLine(System.Drawing.Pens.Gray, 0, y0, this._pictureBox1.Width, y0);

            //Draw an end line of the track for Split view
            if (this.GetType() == typeof( FormWaveView ) )
                this.DrawTrackEndLine( tr, SamplesPerPixel, g );

			//Draw border
			g.DrawLines( Pens.Gray, new Point[] {new Point(0,0), new Point(_pictureBox1.Width-1,0),
				new Point(_pictureBox1.Width-1, _pictureBox1.Height-1), new Point( 0, _pictureBox1.Height-1), 
				new Point(0,0)} );

			g.Dispose();

			// The bitmap shown before is released once replaced, as nothing else holds it.
			Image shownBefore = this._pictureBox1.Image;
			this._pictureBox1.Image = bm;
			if (shownBefore != null) shownBefore.Dispose();
		}

		protected virtual void PaintEmptyPart( Track track, int samplesPerPixel, Graphics g )
		{
		}

		protected virtual void DrawTrackEndLine( Track track, int samplesPerPixel, Graphics g )
		{
		}

		/// <summary>
		/// Does nothing without a current view that has a progress line; otherwise it restarts the
		/// shared timer and starts the line at the picture box's centre.
		/// </summary>
		public static void StartProgressMonitor()
		{
			if (CurrentWaveView == null)
				return;

			if (CurrentWaveView._progressLine == null)
				return;
			
			if (ProgressTimer != null)
			{
				ProgressTimer.Stop();
			}
			else
			{
				ProgressTimer = new System.Windows.Forms.Timer();
				ProgressTimer.Interval = 50;
				ProgressTimer.Tick += new EventHandler(ProgressEvent);
			}

			CurrentWaveView._progressLine.Left = CurrentWaveView._pictureBox1.Width / 2;
			CurrentWaveView._progressLine.Visible = true;

			ProgressStartTime = DateTime.Now;
			ProgressTimer.Start();

			IsPlaying = true;
		}

		/// <summary>
		/// The finally block clears IsPlaying and tells the main form once, even when an early
		/// return or Track.Pause cuts the try block short.
		/// </summary>
		public static void StopProgressMonitor()
		{
            try
            {
                if (CurrentWaveView == null)
                    return;

                if (ProgressTimer != null)
                {
                    ProgressTimer.Stop();
                    CurrentWaveView._progressLine.Visible = false;
                }

                Track.Pause(false);

            }
            finally
            {
                if (FormWaveViewBase.IsPlaying)
                {
                    FormWaveViewBase.IsPlaying = false;
                    FormMain.Instance.PlaybackStopped();
                }
            }
		}

        protected virtual int PlayBackSec
        {
            get
            {
                return (int)this.track.SampleBufSec;
            }
        }

		/// <summary>
		/// The line's position comes from elapsed time: width 600, 10 s of playback and 2.5 s
		/// elapsed give x = 300 + 150 = 450. Playback stops once the elapsed time reaches
		/// PlayBackSec or the line passes the picture box's right edge.
		/// </summary>
		protected static void ProgressEvent( Object obj, EventArgs eventArgs )
		{
			if (CurrentWaveView == null)
				return;

			TimeSpan ts = DateTime.Now.Subtract(ProgressStartTime);

            if (CurrentWaveView.track == null || ts.TotalSeconds >= CurrentWaveView.PlayBackSec)
            {
                FormWaveViewBase.StopProgressMonitor();
                return;
            }

            double pxPerMS = (double)CurrentWaveView._pictureBox1.Width / CurrentWaveView.PlayBackSec / 1000;
            int x = (int)(CurrentWaveView._pictureBox1.Width / 2 + pxPerMS * ts.TotalMilliseconds);
            CurrentWaveView._progressLine.Left = x;

            int pictureBoxRight = CurrentWaveView._pictureBox1.Left + CurrentWaveView._pictureBox1.Width;

			if (x >= pictureBoxRight)
			{
				FormWaveViewBase.StopProgressMonitor();
			}
		}

		/// <summary>
		/// Turns the picture box's Left into a sample position (Left 30 at 100 samples per pixel
		/// gives 3000). If the track adjusts that position or needs new data, the buffers are
		/// refreshed and the image is redrawn. Then playback starts from there.
		/// </summary>
		protected void SetSampleBufPositionOffset()
		{
			this.PrevMouseX = null;

			//Move buffer position
			if (this.track != null)
			{
				int newPosition = SamplesPerPixel * this._pictureBox1.Left;

				int offset = track.SetSampleBufPositionOffset( newPosition );
				
				if (newPosition != offset ||
					track.NeedsSampleBufRefresh() )
				{
					//Refresh sample buffers and draw waveform image
					this.wavCutter.RefreshSampleBuffers();
					this.DrawWaveImage( this.track, null );
				}

				//Set checkBoxSplitFile false, because the waveform image was 
				//changed
				FormMain.Instance.SetSplitFileGridView(false);

				//Play track from mouse position
				this.track.Play( null, 0, this );
			}
		}
		
		/// <summary>
		/// Keeps the picture box as wide as the client area and redraws it; errors are shown
		/// instead of being thrown.
		/// </summary>
		protected void FormWaveViewBase_ResizeEnd(object sender, EventArgs e)
		{
			try
			{
				this._pictureBox1.Width = this.ClientSize.Width;
				DrawWaveImage(this.track, null );
			}
			catch( Exception err )
			{
				MessageBox.Show( Properties.Resources.msg_ErrorOccured + err.Message );
				return;
			}
		}

		/// <summary>
		/// Empty hooks that subclasses override; SetLineAppearance attaches them to the picture
		/// box.
		/// </summary>
		protected virtual void PictureBox1_MouseDown( object sender, MouseEventArgs e )
		{
		}
		protected virtual void PictureBox1_MouseMove( object sender, MouseEventArgs e )
		{
		}
		protected virtual void PictureBox1_MouseUp( object sender, MouseEventArgs e )
		{
		}

		protected virtual void PictureBox1_MouseLeave( object sender, EventArgs e ){}
	}
}
