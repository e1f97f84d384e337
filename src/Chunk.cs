/*
 * Finds the data chunk of a WAV stream by walking chunk headers from the reader's current
 * position. It then reads every frame once, counting loud and silent frames into the last track of
 * the collection and adding a track wherever a split point turns up. Split points fall either at
 * fixed fractions of the length (equal division) or where sound comes back after a long enough
 * silence. WavCutter.FMT must already hold the format values, because the frame size and sample
 * rate come from it.
 */
using System;
using System.IO;
using System.Text;
using WavCutter.Properties;

namespace WavCutter {
	/// <summary>
	/// 波形データファイルのデータチャンク。読み込みながらトラックに分割する
	/// </summary>
	public class Chunk {
		/// <summary>
		/// 最初のサンプルのファイル内位置（byte）
		/// </summary>
		public long StartPos { get; private set; }
		/// <summary>
		/// データチャンクのサンプル数（フレーム数）
		/// </summary>
		public int SampleCount { get; private set; }
		/// <summary>
		/// 末尾の連続無音のサンプル数。SplitTailSilentTrack がオフ、または末尾に無音がなければ 0
		/// </summary>
		public int SilentTrailerCount { get; private set; }

		public Chunk() {
		}

		/// <summary>
		/// 保存した解析結果から復元する
		/// </summary>
		public Chunk(ResultXml xml) {
			StartPos = xml.StartPos;
			SampleCount = xml.ChunkSampleCount;
		}

		/// <summary>
		/// fmt チャンクの後ろから data チャンクを探し、全サンプルを読んでトラックに分割する
		/// </summary>
		public void ReadDataChunk(BinaryReader reader, TrackCollection tracks, IProgressMonitor progressMonitor, SplitType splitType, int factor) {
			Stream stream = reader.BaseStream;
			uint dataSize;
			while (true) {
				// Fewer than 8 bytes cannot hold another 4-byte id and 4-byte size, so a file that
				// ends before any data chunk fails here instead of reading past the end.
				if (stream.Length - stream.Position < 8) {
					throw new Exception(Resources.msg_NoWaveDataContained);
				}
				byte[] id = reader.ReadBytes(4);
				// Any id byte outside printable ASCII means the stream is not standing at a chunk
				// header.
				foreach (byte b in id) {
					if (b < 0x20 || b > 0x7e) {
						throw new Exception(Resources.msg_InvalidDataChunkName);
					}
				}
				// For a skipped chunk of 13 bytes the seek below moves 13 + 1 = 14 bytes, which
				// keeps the next header on an even offset.
				dataSize = reader.ReadUInt32();
				if (Encoding.ASCII.GetString(id) == "data") {
					break;
				}
				//data 以外のチャンク（LIST, fact ...）は読み飛ばす。奇数サイズには詰め物が 1 byte 付く
				stream.Seek(dataSize + (dataSize & 1), SeekOrigin.Current);
			}
			// StartPos is the byte just after the data header, where the first frame begins.
			StartPos = stream.Position;
			if (dataSize == 0) {
				//サイズ 0 のデータ部はファイル末尾まで続くとみなす
				WavCutter.Instance.DataChunkLengthIsZero = true;
				dataSize = (uint)(stream.Length - StartPos);
			}
			// SampleCount counts frames, not bytes: with 4 bytes per frame, 1,000,002 bytes give
			// 250,000 frames, and the 2 leftover bytes are never read.
			SampleCount = (int)(dataSize / WavCutter.FMT.BytesPerSample);
			if (SampleCount == 0) {
				throw new Exception(Resources.msg_NoWaveDataContained);
			}

			// At 44100 Hz, a SilentSeconds of 2.0 gives 88200 frames, and a SilentLeaderSec of 300
			// ms gives 300 * 44100 / 1000 = 13230 frames.
			int silentLen = (int)(Config.SilentSeconds.Value * WavCutter.FMT.nSamplesPerSec);
			int leaderLen = (int)(Config.SilentLeaderSec.Value * WavCutter.FMT.nSamplesPerSec / 1000);
			int silentStart = -1;		//連続無音の開始位置。音がある間は -1
			// Stays false until the first loud frame, so leading silence is split off only when
			// SplitTopSilentTrack is on.
			bool loudFound = false;
			// Counting continues in the last track already in the collection.
			Track track = tracks.List[tracks.List.Count - 1];
			track.CopySamples(reader);

			Sample sample = Sample.GetInstance();
			int percent = -1;
			for (int i = 0; i < SampleCount; i++) {
				// The long cast keeps i * 100 from overflowing int. Cancellation and progress are
				// checked only when the whole percent changes, which is at most 101 times. A
				// cancel returns with the tracks as far as they were read and without the final
				// 100.
				int newPercent = (int)((long)i * 100 / SampleCount);
				if (newPercent != percent) {
					if (progressMonitor.CancellationPending()) {
						return;
					}
					progressMonitor.ReportProgress(percent = newPercent);
				}

				sample.Set(reader);
				bool loud = sample.Max > WavCutter.SilentLevel;
				int newPos = -1;
				if (splitType == SplitType.EqualDivision) {
					//トラック数 n の時、次の分割位置は全体の n / factor
					if (tracks.List.Count < factor && i == (long)SampleCount * tracks.List.Count / factor) {
						newPos = i;
					}
				} else if (loud && silentStart >= 0 && i - silentStart >= silentLen
						&& (loudFound || Config.SplitTopSilentTrack.IsTrue) && tracks.List.Count < Config.MaxSplit.Value) {
					//音が戻ったところで分割し、先頭の無音を SilentLeaderSec だけ含める
					newPos = Math.Max(i - leaderLen, silentStart);
				}
				// This rules out -1 and any position not after the current track's start, so no
				// empty track is made.
				if (newPos > track.StartPos) {
					Track newTrack = tracks.Add(newPos);
					//新トラックに入る無音を、前のトラックから移す
					track.SilentCount -= i - newPos;
					newTrack.SilentCount = i - newPos;
					newTrack.CopySamples(reader);
					track = newTrack;
				}

				// The current frame is always counted in the track that is current after any
				// split.
				if (loud) {
					track.LoudCount++;
					loudFound = true;
					silentStart = -1;
				} else {
					track.SilentCount++;
					if (silentStart < 0) {
						silentStart = i;
					}
				}
			}

			// Trailing silence is only measured here and recorded as a count; no track is added
			// for it.
			if (splitType == SplitType.Silence && Config.SplitTailSilentTrack.IsTrue && loudFound && silentStart >= 0
					&& SampleCount - silentStart >= silentLen && tracks.List.Count < Config.MaxSplit.Value) {
				SilentTrailerCount = SampleCount - silentStart;
			}
			progressMonitor.ReportProgress(100);
		}
	}
}
