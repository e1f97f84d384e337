/*
 * Checks where the shared cutter starts tracks in generated WAV files, where each expected start
 * lies 0.3 s before sound resumes, converted with Wav.Frames. Further tests cover sample formats,
 * the silent-track and MaxSplit settings, equal division, cancellation, a zero data size and the
 * messages for bad files.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using WavCutter.Properties;
using Xunit;

namespace WavCutter.Tests
{
    public class SplitTests : TestBase
    {
        // 2 s sound, 3 s silence, 2 s sound, 3 s silence, 2 s sound
        static readonly double[] ThreeTones = { 2, -3, 2, -3, 2 };

        [Fact]
        public void SplitsAtSilencesWhereTheSoundResumesLessTheLeader()
        {
            // An odd-sized LIST chunk with its pad byte comes before the data.
            byte[] list = Encoding.ASCII.GetBytes("LIST\u0005\0\0\0abcde\0");
            string path = Wav.Write("three.wav", ThreeTones, 44100, 2, 16, list);
            Config.SampleBufSec.SetValueWithString("13");   // longer than the file, half shorter than the last start
            var monitor = new Monitor();
            Split(path, monitor: monitor);

            // At 44100 Hz the leader is 13230 frames, so the starts are 0, 220500 − 13230 = 207270
            // and 441000 − 13230 = 427770, out of 529200 frames.
            int leader = Wav.Frames(0.3, 44100);
            Assert.Equal(new[] { 0, Wav.Frames(5, 44100) - leader, Wav.Frames(10, 44100) - leader }, Starts);
            Assert.All(Cutter.Tracks.List, t => Assert.False(t.IsSilent));
            Assert.Equal(Wav.Frames(12, 44100), WavCutter.Chunk.SampleCount);
            Assert.Equal(0, monitor.Reports.First());
            Assert.Equal(100, monitor.Reports.Last());
            // Each track's window, filled while the split runs, holds its own frames from the centre
            // on, and only what lies past the file's end counts as unfilled.
            foreach (Track t in Cutter.Tracks.List)
            {
                // Channel 0 of the track's own frames, read back from the file, must match its
                // window from the centre index on.
                short[,] own = t.CopyFullTrackSamples(new BinaryReader(File.OpenRead(path)));
                Assert.Equal(Enumerable.Range(0, t.SampleCount).Select(k => own[k, 0]),
                    Enumerable.Range(t.SampleBufHalfLength, t.SampleCount).Select(k => t.SampleBuf[k, 0]));
            }
            Track last = Cutter.Tracks.List.Last();
            Assert.Equal(last.SampleBufHalfLength - last.SampleCount, last.UnfilledTail);
        }

        [Theory]
        [InlineData(1, 8)]
        [InlineData(2, 8)]
        [InlineData(1, 16)]
        [InlineData(2, 24)]
        public void SplitsEverySampleFormat(int channels, int bits)
        {
            // At the default 8000 Hz the starts are 37600 and 77600 frames for every channel count
            // and bit depth.
            Split(Wav.Write("format.wav", ThreeTones, 8000, channels, bits));
            Assert.Equal(new[] { 0, Wav.Frames(4.7), Wav.Frames(9.7) }, Starts);
        }

        [Fact]
        public void LeadingAndTrailingSilenceBecomeSilentTracksOnlyWhenTurnedOn()
        {
            string path = Wav.Write("edges.wav", new double[] { -3, 2, -3, 2, -3 });
            Split(path);
            // Sound resumes at 3 s and 8 s, but by default the leading silence stays in the first
            // track, so only the 7.7 s start (61600) appears.
            Assert.Equal(new[] { 0, Wav.Frames(7.7) }, Starts);

            Config.SplitTopSilentTrack.SetValueWithString("True");
            Config.SplitTailSilentTrack.SetValueWithString("True");
            Split(path);
            // With both options on, the leading silence becomes its own track at 0, and the
            // trailing one starts exactly at 10 s, where the last sound ends, with no leader.
            Assert.Equal(new[] { 0, Wav.Frames(2.7), Wav.Frames(7.7), Wav.Frames(10) }, Starts);
            Assert.Equal(new[] { true, false, false, true }, Cutter.Tracks.List.Select(t => t.IsSilent));
        }

        [Fact]
        public void SilenceShorterThanSilentSecondsDoesNotSplit()
        {
            Split(Wav.Write("short.wav", new double[] { 2, -1.5, 2, -3, 2 }));
            // The 1.5 s gap splits nothing, while the 3 s gap gives 8.5 − 0.3 = 8.2 s, so the
            // default threshold lies above 1.5 s and no higher than 3 s.
            Assert.Equal(new[] { 0, Wav.Frames(8.2) }, Starts);
        }

        [Fact]
        public void MaxSplitLimitsTheTrackCount()
        {
            Config.MaxSplit.SetValueWithString("2");
            Config.SplitTailSilentTrack.SetValueWithString("True");
            Split(Wav.Write("many.wav", new double[] { 2, -3, 2, -3, 2, -3 }));
            Assert.Equal(2, Cutter.TrackCount);
        }

        [Fact]
        public void EqualDivisionMakesEqualTracks()
        {
            Split(Wav.Write("equal.wav", ThreeTones), SplitType.EqualDivision, 4);
            // 12 s at 8000 Hz is 96000 frames, so four parts are 24000 each, and each track counts
            // every frame as loud or silent.
            Assert.Equal(new[] { 0, 24000, 48000, 72000 }, Starts);
            Assert.All(Cutter.Tracks.List, t => Assert.Equal(24000, t.SampleCount));
            Assert.All(Cutter.Tracks.List, t => Assert.Equal(24000, t.LoudCount + t.SilentCount));
        }

        [Fact]
        public void CancelStopsReadingAndKeepsTheTracksFound()
        {
            Split(Wav.Write("cancel.wav", ThreeTones), monitor: new Monitor { CancelAfter = 50 });
            // Cancelling after 50 reports stops before the 9.7 s start, with fewer than 48960 of
            // the 96000 frames counted.
            Assert.Equal(new[] { 0, Wav.Frames(4.7) }, Starts);
            Assert.True(Cutter.Tracks.List.Sum(t => t.LoudCount + t.SilentCount) < Wav.Frames(12) * 0.51);
        }

        [Fact]
        public void ZeroDataSizeRunsToTheEndOfTheFile()
        {
            Split(Wav.Write("zero.wav", ThreeTones, zeroDataSize: true));
            Assert.True(Cutter.DataChunkLengthIsZero);
            Assert.Equal(Wav.Frames(12), WavCutter.Chunk.SampleCount);
            Assert.Equal(3, Cutter.TrackCount);

            Split(Wav.Write("three8k.wav", ThreeTones));
            // The flag is set per split on the shared cutter, not carried over from the previous
            // file.
            Assert.False(Cutter.DataChunkLengthIsZero);
        }

        [Fact]
        public void BadFilesAreRefusedWithTheirMessage()
        {
            string text = Path.Combine(Wav.Dir, "text.wav");
            File.WriteAllText(text, "This is not a WAV file at all.");
            Assert.StartsWith(Resources.msg_InvalidWavHeader, Assert.ThrowsAny<Exception>(() => Split(text)).Message);

            string noData = Wav.Write("nodata.wav", ThreeTones, chunks: Encoding.ASCII.GetBytes("LIST\u0004\0\0\0abcd"), data: false);
            Assert.Equal(Resources.msg_NoWaveDataContained, Assert.ThrowsAny<Exception>(() => Split(noData)).Message);

            // A zero-length chunk with a non-text id sits before the data chunk.
            string badId = Wav.Write("badid.wav", ThreeTones, chunks: new byte[] { 1, 2, 3, 4, 0, 0, 0, 0 });
            Assert.Equal(Resources.msg_InvalidDataChunkName, Assert.ThrowsAny<Exception>(() => Split(badId)).Message);

            string empty = Wav.Write("empty.wav", new double[0]);
            // No segments still writes a data chunk, but its size of 0 is refused with the same
            // message as a missing one.
            Assert.Equal(Resources.msg_NoWaveDataContained, Assert.ThrowsAny<Exception>(() => Split(empty)).Message);
        }
    }
}
