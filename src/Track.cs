using System;
using System.IO;
using System.Media;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;

namespace WavCutter {
	/// <summary>
	/// A Track is one output segment of the WAV data chunk. It runs from StartPos, a frame index,
	/// to the next track's StartPos or to the chunk end. Tracks live both in their owner's List and
	/// in a doubly linked chain through Prev and Next, and InsertAfter and JoinWithPrev update
	/// both. Each track counts loud and silent frames to decide whether it is written out, and
	/// keeps a preview buffer of frames around its start. It can move, split or join its boundary,
	/// shifting counts between neighbours, and all tracks share one static SoundPlayer.
	/// </summary>
	public class Track : IComparable<Track> {
        public int CompareTo(Track compareTrack) {
            // A null value means that this object is greater.
            if (compareTrack == null)
                return 1;
            else
                return this.StartPos.CompareTo(compareTrack.StartPos);
        }

        public int StartPos, SilentCount, LoudCount;
		public Track Next, Prev;
		public TrackCollection Owner { get; private set; }
		public int SampleCount {
			get {
				if(Next == null) {
					// Example: with 1000 frames in the chunk, a last track starting at 600 has 400
					// frames.
					return WavCutter.Chunk.SampleCount - StartPos;
				} else {
					return Next.StartPos-StartPos;
				}
			}
		}
		/// <summary>
		/// 1-based position found by reference in Owner.List, so each call scans the list, and a
		/// track no longer in it gets 0.
		/// </summary>
		public int Num { get { return Owner.List.FindIndex(delegate (Track track) { return (track == this); })+1; } }
        /// <summary>
        /// Holds SampleBufLen frames of [left, right] values, centered on StartPos: the first half
        /// precedes the split point and the second half follows it.
        /// </summary>
        public short[,] SampleBuf { get;private set; }
        public int SampleBufHalfLength { get { return SampleBuf.Length/4; } }
        public int SampleBufPositionOffset { get; set; }
        public uint SampleBufSec { get { return Config.SampleBufSec.Value; } }

        public bool OutFlag = true;
        internal Track(int pos, TrackCollection owner) {
			this.StartPos = pos;
			this.Owner = owner;
            SetSampleBuf();
            prevSample = new PrevSample(this);
        }
        public bool IsRestoredFromXML { get; set; }
        /// <summary>
        /// A restored track gets no SampleBuf here; CopySamples allocates one before first use.
        /// </summary>
        internal Track(ResultXml.TrackElm trackElm, TrackCollection owner) {
            IsRestoredFromXML = true;
            this.StartPos = trackElm.TrackStartPos;
            this.Owner = owner;
            this.SilentCount = trackElm.SilentCount;
            this.LoudCount = trackElm.LoudCount;
            this.OutFlag = trackElm.OutFlag;
            prevSample = new PrevSample(this);
        }

        /// <summary>
        /// Splices this track into the chain right after track; Owner.List is left as it is, which
        /// InsertAfter handles.
        /// </summary>
        public void ConnectAfter(Track track) {
            if (track.Next != null) {
                this.Next = track.Next;
                track.Next.Prev = this;
            }
            track.Next = this;
            this.Prev = track;
        }

        /// <summary>
        /// Frames covered by the preview buffer, from the sample rate and Config.SampleBufSec; for
        /// example 44100 Hz and 2 seconds give 88200.
        /// </summary>
        public int SampleBufLen { get { return (int)(WavCutter.FMT.nSamplesPerSec * this.SampleBufSec); } }
        public int SetSampleBuf() {
            if (SampleBuf == null || SampleBufLen != SampleBufHalfLength)
                SampleBuf = new short[SampleBufLen, 2];
			return SampleBufLen;
		}

		public long SeekPos {
			get {
				// Byte offset in the file of the track's first frame; with a chunk starting at
				// byte 44 and 4 bytes a frame, StartPos 1000 gives 4044.
				return WavCutter.Chunk.StartPos+StartPos*WavCutter.FMT.BytesPerSample;
			}
		}

        public int ByteLength { get { return SampleCount * WavCutter.FMT.BytesPerSample; } }

        public string Time { get {
                // Rounds to the nearest second with integer math: 66150 frames at 44100 Hz give
                // 661500 / 44100 = 15 tenths, then (15 + 5) / 10 = 2 seconds.
                TimeSpan timeSpan = TimeSpan.FromSeconds((SampleCount * 10 / (long)WavCutter.FMT.nSamplesPerSec + 5) / 10);
                return timeSpan.ToString(@"hh\:mm\:ss");
            } }
        public string FileName { get { return NumToFileNum(Num+(int)Config.FirstFileNum.Value-1)+".wav"; } }
        /// <summary>
        /// A track with no counts yet is silent, and so is one whose loud frames fall below
        /// MinLoudCount while silent frames outnumber them.
        /// </summary>
        public bool IsSilent { get { return (LoudCount == 0 && SilentCount == 0) ||
                        (LoudCount < WavCutter.FMT.MinLoudCount && SilentCount > LoudCount); } }
        public bool InitOutFlag() { return this.OutFlag = !IsSilent; }
        /// <summary>
        /// Pads to three digits when more than 99 splits are allowed (7 to 007, 42 to 042) and to
        /// two otherwise (7 to 07); longer numbers pass through.
        /// </summary>
        public static string NumToFileNum(int num) {
            if(Config.MaxSplit.Value > 99) {
                if(num >= 10) {
                    return num<100 ? "0"+num.ToString() : num.ToString();
                } else {
                    return "00"+num.ToString();
                }
            } else {
                return num<10? "0"+num.ToString() : num.ToString();
            }
        }

        /// <summary>
        /// Remembers the start, length and buffer size used by the last CopySamples, so a repeat
        /// call with none of them changed skips reading the file.
        /// </summary>
        internal class PrevSample {
            Track Track;
            long StartPos;
            int SampleCount;
            int SampleBufLength;

            internal PrevSample(Track track) {
                this.Track = track;
                StartPos = SampleCount = SampleBufLength = 0;
            }

            internal bool IsSame() {
                return Track.StartPos == StartPos
                    && Track.SampleCount == SampleCount
                    && Track.SampleBufLen == SampleBufLength;
            }
            internal void Renew() {
                StartPos = Track.StartPos;
                SampleCount = Track.SampleCount;
                SampleBufLength = Track.SampleBufLen;
            }
        }
        private PrevSample prevSample;
        public int UnfilledTail { get; private set; }
        public int UnfilledTop { get; private set; }
        /// <summary>
        /// Returns true only when the buffer was refilled; false means nothing changed or an
        /// exception occurred.
        /// </summary>
        public bool CopySamples(BinaryReader br) {
            try {
                if(prevSample!=null && prevSample.IsSame()) return false;
                int bufLen = SetSampleBuf();

                long bkSeekPos = br.BaseStream.Position;
                br.BaseStream.Seek(SeekPos, SeekOrigin.Begin);
                int seekSize = bufLen/2*-WavCutter.FMT.BytesPerSample;
                // Positive when fewer than half a buffer of frames lie before StartPos; those
                // leading slots are zeroed and the seek goes back only to the chunk start. For
                // half 100 and StartPos 40, the first 60 slots are zero and reading starts at
                // frame 0.
                UnfilledTop = SampleBufHalfLength-StartPos;
                if(UnfilledTop > 0)
                    seekSize = StartPos*WavCutter.FMT.BytesPerSample*-1;   // To seek at beginning
                br.BaseStream.Seek(seekSize, SeekOrigin.Current);
                // Frames still to read minus frames left before the file end; a positive result is
                // the number of trailing slots zero-filled instead of read.
                UnfilledTail = (int)(br.BaseStream.Position-br.BaseStream.Length)/WavCutter.FMT.BytesPerSample + bufLen - Math.Max(UnfilledTop, 0);
                long lTail = UnfilledTail <= 0 ? bufLen : bufLen - UnfilledTail;
                Sample sample = Sample.GetInstance();
                // A failed read ends the loop, and later slots keep whatever they held before.
                for(int i = 0; i < bufLen; i++) {
                    try {
                        if(i < UnfilledTop || i >= lTail) {
                            SampleBuf[i, 0] = 0;
                            SampleBuf[i, 1] = 0;
                        } else {
                            sample.Set(br);
                            SampleBuf[i, 0] = sample.L;
                            SampleBuf[i, 1] = sample.R;
                        }
                    } catch(Exception) { break; }
                }
                br.BaseStream.Seek(bkSeekPos, SeekOrigin.Begin);
                if(prevSample == null) prevSample = new PrevSample(this);
                prevSample.Renew();
                return true;
            } catch (Exception) { return false; }
        }
        /// <summary>
        /// Reads every frame of the track into a new array through the LR reader, which skips the
        /// Max calculation. Frames after a read error stay zero, and br is closed in finally, so
        /// the caller cannot use it afterwards.
        /// </summary>
        public short[,] CopyFullTrackSamples(BinaryReader br) {
            int bufLen = SampleCount;
            short[,] track = new short[bufLen, 2];
            Sample sample = Sample.LR.GetInstance();
            try {
                br.BaseStream.Seek(SeekPos, SeekOrigin.Begin);
                for(int i = 0; i < bufLen; i++) {
                    sample.Set(br);
                    track[i, 0] = sample.L;
                    track[i, 1] = sample.R;
                }
            } catch (Exception) { }
            finally { if(br != null) br.Close(); }

            return track;
        }

        /// <summary>
        /// Shared by every track, so only one preview plays at a time and starting another stops
        /// the current one.
        /// </summary>
        private static SoundPlayer Player = null;
        private static FormWaveViewBase CurrentWaveView = null;
        public static void Pause(bool stopProgressMonitor) {
            if(Player != null) {
                Player.Stop();
                if(stopProgressMonitor)
                    FormWaveViewBase.StopProgressMonitor();
            }
        }

        public void Play(short[,] sampleBuf, int sampleBufPositionOffset, FormWaveViewBase waveView) {
            CurrentWaveView = waveView;
            if(sampleBuf == null) {
                sampleBuf = this.SampleBuf;
                sampleBufPositionOffset = SampleBufPositionOffset;
            }
            if(sampleBuf == null) return;
            MemoryStream memoryStream = new MemoryStream();
            BinaryWriter bw = new BinaryWriter(memoryStream, Encoding.ASCII);
            try {
                // sampleBuf.Length counts both channels, so buflen starts as the byte size of the
                // buffer's second half: 1000 frames give buflen 2000, q 500 and half 1000, then
                // 500 frames of 4 bytes follow. A negative offset starts later and shortens buflen
                // by 4 bytes a frame; a positive one shifts both ends back and keeps the size.
                int buflen = sampleBuf.Length;
                int half = buflen/2;
                int q = half/2;

                if(waveView is FormWaveView && q < sampleBufPositionOffset) return;
                // The playback data is 16-bit stereo, 4 bytes a frame, whatever the source format.
                if(sampleBufPositionOffset < 0) buflen += sampleBufPositionOffset*4;
                if(buflen < MinTrackLength) return;

                q -= sampleBufPositionOffset;
                if(sampleBufPositionOffset > 0) half -= sampleBufPositionOffset;
                
                WavCutter.FMT.WriteWavHeaderForPlayback(bw, this, buflen);

                // Written as a 32-bit int, buflen equals the byte count of the frames written
                // next.
                bw.Write(buflen);
                for(; q < half; q++) {
                    bw.Write(sampleBuf[q, 0]);
                    bw.Write(sampleBuf[q, 1]);
                }

                memoryStream.Seek(0, SeekOrigin.Begin);
                // The LoadCompleted handler is attached once, to the first player; later calls
                // only stop it and swap the stream.
                if(Player == null) {
                    Player = new SoundPlayer(memoryStream);
                    Player.LoadCompleted += new AsyncCompletedEventHandler(Player_LoadCompleted);
                } else {
                    Player.Stop();
                    Player.Stream = memoryStream;
                }
                // Loaded here, before finally closes the stream, so Play does not read it later.
                Player.Load();
                Player.Play();
            } finally {
                if(bw != null) bw.Close();
            }
        }

        private void Player_LoadCompleted(object sender, AsyncCompletedEventArgs e) {
            if (CurrentWaveView != null) {
                FormWaveViewBase.CurrentWaveView = CurrentWaveView;
                FormWaveViewBase.StartProgressMonitor();
            }
        }

        public static int MinTrackLength = 100;
		/// <summary>
		/// Moves the split point by the change in offset. It keeps at least MinTrackLength frames
		/// from the chunk start, from the chunk end, and from the previous and next tracks. Counts
		/// are adjusted before StartPos changes, since AdjustCounts reads the old offset.
		/// </summary>
		public int SetSampleBufPositionOffset(int x) {
			if(SampleBufPositionOffset != x) {
				// Example: moving the offset from 0 to -50 gives diff 50, so the track starts 50
				// frames later.
				int diff = SampleBufPositionOffset-x;
				int newStartPos = StartPos+diff;
                if(WavCutter.Chunk.SampleCount - newStartPos < MinTrackLength ||
                    newStartPos < MinTrackLength ||
					(Prev != null && newStartPos < Prev.StartPos+MinTrackLength) ||
					(Next != null && newStartPos > Next.StartPos-MinTrackLength))
					throw new Exception(Properties.Resources.msg_InvalidSplitPos);
				AdjustCounts(x);
				this.StartPos = newStartPos;
				this.SampleBufPositionOffset = x;
			}
			return SampleBufPositionOffset;
		}

        /// <summary>
        /// The frames between the old and new split points are the buffer indices at half the
        /// buffer minus each offset. Their loud and silent tallies move from this track to Prev
        /// when the start moves later, and from Prev back to this track when it moves earlier. For
        /// a 1000-frame buffer and an offset going from 0 to -50, indices 500 to 549 move to Prev.
        /// A range outside the buffer leaves the counts as they are.
        /// </summary>
        private void AdjustCounts(int x) {
            int diff = SampleBufPositionOffset - x;
            int silentCount = 0, loudCount = 0;
            int startIndex = SampleBufLen/2- SampleBufPositionOffset;
            int endIndex = SampleBufLen/2-x;
            if(startIndex > endIndex) {
                int work = startIndex;
                startIndex = endIndex;
                endIndex = work;
            }
            if(startIndex < 0 || endIndex >= SampleBufLen) return;

            Sample sample = Sample.GetInstance();
            for(; startIndex < endIndex; startIndex++) {
                sample.Set(SampleBuf[startIndex, 0], SampleBuf[startIndex, 1]);
                if(sample.Max > WavCutter.SilentLevel) ++loudCount;
                else ++silentCount;
            }
            if(diff > 0) {    // SampleBufPositionOffset move backward
                SilentCount -= silentCount;
                LoudCount -= loudCount;
                if(Prev != null) {
                    Prev.SilentCount += silentCount;
                    Prev.LoudCount += loudCount;
                }
            } else {    // SampleBufPositionOffset move forward
                SilentCount += silentCount;
                LoudCount += loudCount;
                if(Prev != null) {
                    Prev.SilentCount -= silentCount;
                    Prev.LoudCount -= loudCount;
                }
            }
        }
        /// <summary>
        /// Counts from the file starting at SeekPos. It returns as soon as the track is not silent
        /// after more than half a buffer of frames, so loud tracks end with partial counts. The
        /// stream position is restored either way.
        /// </summary>
        public void RenewCounts(BinaryReader br) {
            LoudCount = SilentCount = 0;
            int half = SampleBufLen/2;
            Sample sample = Sample.GetInstance();
            long bkSeekPos = br.BaseStream.Position;
            try {
                br.BaseStream.Position = SeekPos;
                for(int i = 0; i < SampleCount; i++) {
                    sample.Set(br);
                    if(sample.Max > WavCutter.SilentLevel) ++LoudCount;
                    else ++SilentCount;
                    if(IsSilent == false && i > half) return;
                }
            } finally {
                br.BaseStream.Position = bkSeekPos;
            }
        }

        public bool NeedsSampleBufRefresh() {
            // For 16-bit stereo at 4 bytes a frame, a 1000-frame buffer has Length 2000, so
            // lenFile is 500 and an offset beyond ±500 asks for a refill.
            int lenFile = SampleBuf.Length / WavCutter.FMT.BytesPerSample;
            return SampleBufPositionOffset > lenFile || SampleBufPositionOffset < -lenFile;
        }
        /// <summary>
        /// Hands the counts to Prev and recomputes its OutFlag before unlinking; a first track with
        /// no Prev drops its counts, and Next becomes the head of the chain.
        /// </summary>
        public void JoinWithPrev() {
            if(Prev != null) {
                Prev.SilentCount += SilentCount;
                Prev.LoudCount += LoudCount;
                Prev.InitOutFlag();
                Prev.Next = Next;
            }
            if(Next != null) {
                Next.Prev = Prev;
            }
            Owner.List.Remove(this);
        }

        public void InsertAfter(Track prevTrack) {
            if(prevTrack == null) {
                throw new Exception("Track.InsertAfter: prevTrack is null.");
            }
            ConnectAfter(prevTrack);
            // prevTrack.Num is its index plus one, which is the slot right after it.
            Owner.List.Insert(prevTrack.Num, this);
        }

        public void SplitTrack(short[,] buf, int offset) {
            // buf.Length / 2 is the frame count of buf, so the split must leave at least
            // MinTrackLength frames on each side. The new track starts with zero counts, which
            // IsSilent treats as silent.
            if(offset < MinTrackLength || offset > buf.Length/2-MinTrackLength) {
                throw new Exception(Properties.Resources.msg_InvalidSplitPos);
            }
            var newTrack = new Track(StartPos+offset, Owner);
            newTrack.InsertAfter(this);
        }
        public void SplitTrackAt(int nextTrackOffset) {
            // The new track must start inside this one, as it is linked in after it.
            if(nextTrackOffset < MinTrackLength || nextTrackOffset > SampleCount-MinTrackLength) {
                throw new Exception(Properties.Resources.msg_InvalidSplitPos);
            }
            var newTrack = new Track(StartPos+nextTrackOffset, Owner);
            // Seeding LoudCount with MinLoudCount makes IsSilent false for the new track.
            newTrack.LoudCount = WavCutter.FMT.MinLoudCount;
            newTrack.InsertAfter(this);
        }
    }
}
