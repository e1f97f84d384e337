using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using WavCutter.Properties;

namespace WavCutter {
	/// <summary>
	/// 波形データファイルをトラックで分割する
	/// </summary>
	public class WavCutter {
		/// <summary>
		/// Lazily created single instance; the constructor is private, so every caller shares one
		/// track list and one source file path.
		/// </summary>
		static private WavCutter _Instance;
		static public  WAVEFORMATEX FMT;

		static public WavCutter Instance {
			get {
				if (_Instance == null) {
					_Instance = new WavCutter();
				}
				return _Instance;
			}
		}

		private WavCutter() {
		}

		/// <summary>
		/// ResultXml オブジェクトを読み込む
		/// </summary>
		/// <param name="xml"></param>
		public void InitWithXml(ResultXml xml) {
			if (xml.WavFilePath == null) {
				return;
			}
			FilePath = xml.WavFilePath;
			// Chunk is rebuilt from the saved result so sample positions match the restored tracks
			// without rereading the file header.
			Chunk = new Chunk(xml);

			// Tracks are linked in saved order, each after its predecessor, so the list order in
			// the file must already be the playback order.
			Tracks = new TrackCollection();
			Tracks.List.Clear();
			Track prev = null;
			foreach (ResultXml.TrackElm trackXml in xml.TrackList) {
				Track track = new Track(trackXml, Tracks);
				Tracks.List.Add(track);
				if (prev != null) {
					track.ConnectAfter(prev);
				}
				prev = track;
			}
		}

		/// <summary>
		/// トラックをどうやって分割するか
		/// </summary>
		public SplitType SplitType { get; set; }
		/// <summary>
		/// 一定時間おきにトラックを分割する場合の分割数を通知
		/// </summary>
		public int Factor { get; set; }

		/// <summary>
		/// 音声データファイルから取得したデータ部の情報。
		/// </summary>
		static public Chunk Chunk { get; private set; }

		/// <summary>
		/// 音声データファイルのデータ部長さ（byte）
		/// </summary>
		public Boolean DataChunkLengthIsZero { get; internal set; }

		/// <summary>
		/// 音声データファイルのパス
		/// </summary>
		static string FilePath { get; set; }
		/// <summary>
		/// 分割したトラックをまとめたリスト
		/// </summary>
		public TrackCollection Tracks { get; set; }

		/// <summary>
		/// 分割したトラック数
		/// </summary>
		public int TrackCount {
			get {
				if (Tracks != null) {
					return Tracks.List.Count;
				} else {
					return 0;
				}
			}
		}

		/// <summary>
		/// 無音とみなすサンプル値（量子化誤差＋無音レベルデータ）
		/// </summary>
		static public int SilentLevel {
			// Config value is scaled against 6000 and applied to the 16-bit peak, e.g. a setting
			// of 60 gives 32767 * 0.01 = 327.
			get {
				//無音判定基準レベルを、符号付き16bitの最大値(32767)に対する無音レベルの割合とする
				return (int)(32767.0 * (Config.SilentLevel.Value / 6000.0));
			}
		}

		/// <summary>
		/// 波形データファイルの IOStream を取得
		/// </summary>
		/// <returns></returns>
		public BinaryReader GetBinaryReader() {
			// Each call opens a new stream on FilePath; the caller owns it and must close it.
			return new BinaryReader(new FileStream(FilePath, FileMode.Open, FileAccess.Read), Encoding.ASCII);
		}

		/// <summary>
		/// 指定されたインデックスのトラック
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public Track GetTrackAt(int index) {
			if (Tracks == null) {
				throw new Exception(Resources.msg_TracksNotSet);
			}
			// Also rejects every index when the list is empty, since TrackCount is then 0.
			if (index < 0 || index >= TrackCount) {
				throw new Exception(Resources.msg_IndexOutOfRange + index);
			}
			return Tracks.List[index];
		}

		/// <summary>
		/// 波形ファイルをトラックごとに分割
		/// </summary>
		/// <param name="wavFile"></param>
		/// <param name="progressMonitor"></param>
		public void SplitWavFile(string wavFile, IProgressMonitor progressMonitor) {
			// Reset before parsing so a flag left by an earlier file does not carry over.
			DataChunkLengthIsZero = false;
			FilePath = wavFile;
			BinaryReader reader = GetBinaryReader();

			try {
				//先頭データの解析
				FMT.HeaderCheck(reader);
				Tracks = new TrackCollection();
				Chunk = new Chunk();
				//トラックを分割
				Chunk.ReadDataChunk(reader, Tracks, progressMonitor, SplitType, Factor);
				SplitSilentTrailer(Tracks.List[Tracks.List.Count - 1], Chunk.SilentTrailerCount, reader);

			} finally {
				if (reader != null) {
					reader.Close();
				}
			}
		}

		/// <summary>
		/// 分割したトラックリストを空にする
		/// </summary>
		public void ClearList() {
			if (Tracks != null && Tracks.List != null) {
				Tracks.List.Clear();
			}
		}

		/// <summary>
		/// トラックリスト全体のサンプルバッファを更新
		/// </summary>
		public void RefreshSampleBuffers() {
			RefreshSampleBuffers(Tracks.List);
		}

		/// <summary>
		/// 単一のトラックのサンプルバッファを更新
		/// </summary>
		/// <param name="track"></param>
		public void RefreshSampleBuffers(Track track) {
			List<Track> tracks = new List<Track>() { track };
			RefreshSampleBuffers(tracks);
		}

		/// <summary>
		/// 指定されたトラックリストを並べ、サンプルバッファを更新する。
		/// </summary>
		/// <param name="trackList"></param>
		public void RefreshSampleBuffers(List<Track> trackList) {
			// Sorting happens before reading, so tracks passed in from outside are refreshed
			// against the ordered list.
			Tracks.SortTrackList();
			BinaryReader reader = GetBinaryReader();
			try {
				foreach (Track track in trackList) {
					//サンプルバッファの内容を更新
					reader.BaseStream.Seek(track.SeekPos, SeekOrigin.Begin);
					if (track.CopySamples(reader)) {
						// A restored track keeps its saved counts once; only later refreshes
						// recompute them from the file.
						if (track.IsRestoredFromXML) {
							track.IsRestoredFromXML = false;	//一回リセット
						} else {
							track.RenewCounts(reader);
						}
						track.SampleBufPositionOffset = 0;
					}
				}
				// Cleared only after all buffers are reread, so an exception leaves the flag set
				// for the next refresh.
				Config.SampleBufSecChanged = false;

			} finally {
				if (reader != null) {
					reader.Close();
				}
			}
		}

		/// <summary>
		/// トラックの末尾の連続する無音をトラック化
		/// </summary>
		/// <param name="track"></param>
		/// <param name="silentTrailerCount"></param>
		/// <param name="br"></param>
		private void SplitSilentTrailer(Track track , int silentTrailerCount, BinaryReader br) {
			if (silentTrailerCount <= 0) {
				return;
			}
			// The caller's read position is saved because filling the new track moves the shared
			// stream.
			long bkSeekPos = br.BaseStream.Position;
			// The split point is where the trailing silence starts, e.g. start 1000, 500 samples,
			// 200 silent gives 1300.
			int destPos = track.StartPos + track.SampleCount - silentTrailerCount;
			//トラックを分割
			Track newTrack = Tracks.Add(destPos);
			br.BaseStream.Seek(newTrack.SeekPos , SeekOrigin.Begin);
			newTrack.CopySamples(br);
			//サンプルデータを読み込んだ後なので、読み取りポジション位置を戻しておく
			br.BaseStream.Seek(bkSeekPos ,SeekOrigin.Begin);
		}

		/// <summary>
		/// 指定されたトラックリストから WAVE ファイルを書き出す
		/// </summary>
		/// <param name="wavFile"></param>
		/// <param name="outFolder"></param>
		/// <param name="progressMonitor"></param>
		public void WriteSplitFiles(string wavFile , string outFolder, IProgressMonitor progressMonitor) {

			if (Tracks == null) {
				throw new Exception(Resources.msg_TracksNotSet);
			}
			// Track positions are only valid for the file they were computed from, so a different
			// path is refused.
			if (FilePath != wavFile) {
				throw new Exception(Resources.msg_WavFileDiffers + FilePath + Resources.msg_Now + wavFile);
			}
			if (Tracks.List.Count == 0) {
				throw new Exception(Resources.msg_SplitFilesNotSet);
			}
			if (!outFolder.EndsWith("\\")) {
				outFolder += "\\";
			}

			// Adding 1 makes the steps reach 100 for any track count, e.g. 3 tracks give 34 per
			// step; values over 100 are not reported.
			int add = 100 / Tracks.List.Count + 1;
			int percent = 0;

			if (Config.DeleteOldFiles.IsTrue) {	//書き出し先の古いトラックファイル001~999.wavを削除
				// Matches only names of one to three digits right after a path separator (\ or /), such
				// as 007.wav, so other WAV files stay.
				Regex outFileNameRule = new Regex("[\\\\/][0-9]{1,3}\\.wav$", RegexOptions.IgnoreCase);
				//書き出し先フォルダのファイルを探索
				foreach (string file in Directory.GetFiles(outFolder)) {
					if (outFileNameRule.IsMatch(file)) {
						if (File.Exists(file)) {
							File.Delete(file);
						}
					}
				}
			}

			//トラックごとにファイルを書き出す
			for (int trackNo = 0; trackNo < Tracks.List.Count; trackNo++) {
				//書き出しパーセンテージを通知
				percent += add;
				// Progress advances for every track, including ones skipped by OutFlag.
				if (percent <= 100 && progressMonitor != null) {
					progressMonitor.ReportProgress(percent);
				}

				Track track = Tracks.List[trackNo];
				if (!track.OutFlag) {
					continue;
				}

				string fullPath = outFolder + track.FileName;
				FileStream srcReader = new FileStream(FilePath, FileMode.Open, FileAccess.Read);
				BinaryWriter writer = null;

				try {
					// CreateNew throws if the file exists; the catch below then skips that track.
					writer = new BinaryWriter(new FileStream(fullPath, FileMode.CreateNew, FileAccess.Write), Encoding.ASCII);
					FMT.WriteWavHeader(writer, track , track.ByteLength);
					// The data chunk size follows the "data" tag that WriteWavHeader ends with.
					writer.Write(track.ByteLength);
					//byte 列をコピー
					byte[] buf = new byte[track.ByteLength];
					srcReader.Seek(track.SeekPos, SeekOrigin.Begin);
					srcReader.Read(buf, 0, buf.Length);
					writer.Write(buf);

				} catch (Exception) {
					// A track whose file already exists is skipped and the rest are still written.
					// A failed write deletes its partial file and is reported to the caller; both
					// streams close in finally.
					if (writer != null) { writer.Close(); File.Delete(fullPath); throw; }
					continue;
				} finally {
					if (srcReader != null) {
						srcReader.Close();
					}
					if (writer != null) {
						writer.Close();
					}
				}
			}
		}


	} //class
} //namespace
