/*
 * Each test splits a three-tone source at 8000 Hz into a freshly emptied out folder, then checks
 * which numbered files WriteSplitFiles leaves and what they hold.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace WavCutter.Tests
{
    public class WriteTests : TestBase
    {
        /// <summary>
        /// Field initializers run before the constructor body, so the source exists when it is
        /// split.
        /// </summary>
        readonly string Source = Wav.Write("source.wav", new double[] { 2, -3, 2, -3, 2 });
        readonly string Out = Path.Combine(Wav.Dir, "out");

        public WriteTests()
        {
            if (Directory.Exists(Out)) Directory.Delete(Out, true);
            Directory.CreateDirectory(Out);
            Split(Source);
        }

        string[] Names() { return Directory.GetFiles(Out).Select(Path.GetFileName).OrderBy(n => n).ToArray(); }

        [Fact]
        public void WritesFlaggedTracksAsNumberedWavFiles()
        {
            Cutter.Tracks.List[1].OutFlag = false;
            Cutter.WriteSplitFiles(Source, Out, new Monitor());

            Assert.Equal(new[] { "01.wav", "03.wav" }, Names());
            Track third = Cutter.Tracks.List[2];
            byte[] written = File.ReadAllBytes(Path.Combine(Out, "03.wav"));
            byte[] source = File.ReadAllBytes(Source);
            // Each file is a 44-byte header plus the track's bytes. Bytes 8 to 35, WAVE and the
            // whole fmt chunk, match the source, and the data is copied from the track's SeekPos.
            Assert.Equal(44 + third.ByteLength, written.Length);
            Assert.Equal(source.Skip(8).Take(28), written.Skip(8).Take(28));
            Assert.Equal(source.Skip((int)third.SeekPos).Take(third.ByteLength), written.Skip(44));

            // A written track splits like any other WAV file.
            Split(Path.Combine(Out, "01.wav"));
            Assert.Equal(1, Cutter.TrackCount);
        }

        [Fact]
        public void DeleteOldFilesReplacesOnlyNumberedFiles()
        {
            foreach (string name in new[] { "01.wav", "007.wav", "notes.wav", "1234.wav" })
                File.WriteAllText(Path.Combine(Out, name), "old");
            Cutter.WriteSplitFiles(Source, Out, null);

            // With the initial settings, 01.wav is rewritten and 007.wav removed, while 1234.wav
            // and notes.wav stay.
            Assert.Equal(new[] { "01.wav", "02.wav", "03.wav", "1234.wav", "notes.wav" }, Names());
            Assert.NotEqual("old", File.ReadAllText(Path.Combine(Out, "01.wav")).Substring(0, 3));
        }

        [Fact]
        public void WithoutDeleteOldFilesAnExistingFileSkipsItsTrack()
        {
            Config.DeleteOldFiles.SetValueWithString("False");
            File.WriteAllText(Path.Combine(Out, "01.wav"), "old");
            Cutter.WriteSplitFiles(Source, Out, null);

            Assert.Equal(new[] { "01.wav", "02.wav", "03.wav" }, Names());
            // The existing 01.wav keeps its content, and the other tracks are still written.
            Assert.Equal("old", File.ReadAllText(Path.Combine(Out, "01.wav")));
        }
    }
}
