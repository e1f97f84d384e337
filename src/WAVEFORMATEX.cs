using System;
using System.IO;
using WavCutter.Properties;

namespace WavCutter {

	/// <summary>
	/// 導入する音声形式
	/// </summary>
	public struct WAVEFORMATEX {

		/// <summary>
		/// 符号 ( = 1:PCM )
		/// </summary>
		public UInt16 wFormatTag { get; private set; }			//2 uint16_t
		/// <summary>
		/// チャネル数 ( = 1 or 2 )
		/// </summary>
		public UInt16 nChannels { get; private set; }			//2 uint16_t
		/// <summary>
		/// サンプリングレート
		/// </summary>
		public UInt32 nSamplesPerSec { get; private set; }		//4 uint32_t
		/// <summary>
		/// バイト／秒
		/// </summary>
		public UInt32 nAvgBytesPerSec { get; private set; }		//4 uint32_t
		/// <summary>
		/// (wBitsPerSample / 8) * nChannels の式で決まる、1ブロックのバイト数。
		/// 「これ1つでサンプルが1つ」（としての単位をブロックと呼ぶ）
		/// </summary>
		public UInt16 nBlockAlign { get; private set; }			//2 uint16_t
		/// <summary>
		/// 1サンプル/1チャンネル当りのビット数
		/// </summary>
		public UInt16 wBitsPerSample { get; private set; }		//2 uint16_t
		/// <summary>
		/// 拡張データのサイズ
		/// </summary>
		public UInt16 cbSize { get; private set; }				//2 uint16_t

		/// <summary>
		/// 1サンプリング 当りのバイト数（サンプル×チャンネル数）
		/// </summary>
		public int BytesPerSample {
			get {
				// Integer division first: 24-bit stereo gives 24 / 8 * 2 = 6 bytes per frame.
				return this.wBitsPerSample / 8 * this.nChannels;
			}
		}

		/// <summary>
		/// 最小音量継続時間を、サンプル数にして返す。
		/// </summary>
		public int MinLoudCount {
			get {
				// Seconds converted to frames, e.g. 44100 Hz and 0.5 s give 22050.
				return (int)(this.nSamplesPerSec * Config.MinLoudSec.Value);
			}
		}

		/// <summary>
		/// WAV ファイルのヘッダで全体の長さが 0（バイト）の場合にチェックを入れる
		/// </summary>
		public Boolean WavLengthInHeaderIsZero { get; private set; }


		/// <summary>
		/// RIFF ヘッダと fmt チャンクをチェック
		/// </summary>
		/// <param name="br"></param>
		/// <exception cref="Exception"></exception>
		public void HeaderCheck(BinaryReader br) {
			//ファイル識別子を確認
			char[] fileSig = br.ReadChars(4);
			if (new string(fileSig) != "RIFF") {
				throw new Exception(Resources.msg_InvalidWavHeader + "\nfile id: " + new string(fileSig) + " should be \"RIFF\"");
			}
			int fileLength = br.ReadInt32();
			// A zero RIFF length on a file longer than its 8-byte preamble is accepted and flagged
			// rather than rejected.
			if (fileLength == 0 && br.BaseStream.Length > 8) {
				this.WavLengthInHeaderIsZero = true;
			} else {
				this.WavLengthInHeaderIsZero = false;
				// The RIFF length excludes the 8 bytes of "RIFF" and the length field itself,
				// hence the + 8.
				if (br.BaseStream.Length < fileLength + 8) {
					throw new Exception(Resources.msg_InvalidWavHeader
						+ "\nfile length=" + fileLength + ", actual=" + br.BaseStream.Length);
				}
			}
			char[] fmtSig = br.ReadChars(4);
			if (new string(fmtSig) != "WAVE") {
				throw new Exception(Resources.msg_InvalidWavHeader + "\n(ata type: " + new string(fmtSig) + " should be \"WAVE\"");
			}
			//fmt チャンク
			fmtSig = br.ReadChars(4);
			if (new string(fmtSig) != "fmt ") {
				throw new Exception(Resources.msg_InvalidWavHeader + "\nformat type: " + new string(fmtSig) + " should be \"fmt\"");
			}
			// Only 16- or 18-byte fmt chunks are accepted; in the 18-byte form the extra two bytes
			// are cbSize.
			int chunkSize = br.ReadInt32();	//fmtチャンクサイズ
			wFormatTag = br.ReadUInt16();		//符号
			nChannels = br.ReadUInt16();		//チャネル数
			nSamplesPerSec = br.ReadUInt32();	//サンプリングレート
			nAvgBytesPerSec = br.ReadUInt32();	//byte/sec
			nBlockAlign = br.ReadUInt16();	//ブロックサイズ
			wBitsPerSample = br.ReadUInt16();	//ビット数

			//一応、対応済みFORMAT以外ははじいておく
			if (wFormatTag != 1) {
				throw new Exception(Resources.msg_UnsupportedWavData + "\nFormatTag: " + wFormatTag);
			}
			if (wBitsPerSample != 8 && wBitsPerSample != 16 && wBitsPerSample != 24) {
				throw new Exception(Resources.msg_UnsupportedWavData + "\nbitsPerSample: " + wBitsPerSample);
			}
			if (nChannels != 2 && nChannels != 1) {
				throw new Exception(Resources.msg_UnsupportedWavData + "\nnChannels: " + nChannels);
			}

			if (chunkSize == 18) {	//fmtチャンクサイズ
				// This read consumes the last fmt field so the stream is positioned at the next
				// chunk header.
				cbSize = br.ReadUInt16();
			} else if (chunkSize != 16) {
				throw new Exception(Resources.msg_UnsupportedWavData + "\nchunkSize=" + chunkSize);
			}
		}

		/// <summary>
		/// カンマで区切った文字列から構造体をセットアップ
		/// </summary>
		/// <param name="str"></param>
		public void SetValuesfromString(string str) {
			// Field order must match ToString, which writes these seven values with the same
			// commas.
			string[] arr = str.Split(',');
			this.wFormatTag = UInt16.Parse(arr[0]);		//符号
			this.nChannels = UInt16.Parse(arr[1]);		//チャネル数
			this.nSamplesPerSec = UInt32.Parse(arr[2]);	//サンプリングレート
			this.nAvgBytesPerSec = UInt32.Parse(arr[3]);	//byte/sec
			this.nBlockAlign = UInt16.Parse(arr[4]);	//ブロックサイズ
			this.wBitsPerSample = UInt16.Parse(arr[5]);	//ビット数
			this.cbSize = UInt16.Parse(arr[6]);
		}

		/// <summary>
		/// フィールド群を文字列にして出力
		/// </summary>
		/// <returns></returns>
		public override string ToString() {
			return this.wFormatTag + "," + this.nChannels + ","
				+ this.nSamplesPerSec + "," + this.nAvgBytesPerSec + ","
				+ this.nBlockAlign + "," + this.wBitsPerSample + "," + this.cbSize;
		}

		/// <summary>
		/// BinaryWriter に wav ファイルの RIFF チャンク／fmt チャンク情報 を書き込んでおく:再生用
		/// </summary>
		/// <param name="bw"></param>
		/// <param name="track"></param>
		/// <param name="dataLen"></param>
		public void WriteWavHeaderForPlayback(BinaryWriter bw , Track track, int dataLen) {
			bw.Write("RIFF".ToCharArray());			//'RIFF'
			// 36 is the header size after the RIFF length field: 4 for "WAVE", 24 for the fmt
			// chunk, 8 for the data tag and size.
			bw.Write(dataLen + 36);					//ファイルサイズ
			bw.Write("WAVE".ToCharArray());			//'WAVE'
			bw.Write("fmt ".ToCharArray());			//'fmt '
			bw.Write(16);							//fmtチャンクサイズ
			bw.Write(this.wFormatTag);				//符号
			// The playback header always declares 16-bit stereo, so 4 bytes per frame, whatever
			// the source format.
			bw.Write((UInt16)2);					//wChannels
			bw.Write(this.nSamplesPerSec);			//サンプリングレート
			bw.Write(this.nSamplesPerSec * 4);		//byte/sec
			bw.Write((UInt16)4);					//ブロックサイズ
			bw.Write((UInt16)16);					//ビット数
			bw.Write("data".ToCharArray());			//"data"

		}

		/// <summary>
		/// BinaryWriter に wav ファイルの RIFF チャンク／fmt チャンク情報 を書き込んでおく
		/// </summary>
		/// <param name="bw"></param>
		public void WriteWavHeader(BinaryWriter bw, Track track, int dataLen) {
			bw.Write("RIFF".ToCharArray());			//'RIFF'
			// The fmt chunk is always written as 16 bytes, so cbSize is dropped even when the
			// source had 18.
			bw.Write(dataLen + 36);					//ファイルサイズ
			bw.Write("WAVE".ToCharArray());			//'WAVE'
			bw.Write("fmt ".ToCharArray());			//'fmt '
			bw.Write(16);							//fmtチャンクサイズ
			bw.Write(this.wFormatTag);				//符号
			bw.Write(this.nChannels);				//wChannels
			bw.Write(this.nSamplesPerSec);			//サンプリングレート
			bw.Write(this.nAvgBytesPerSec);			//byte/sec
			bw.Write(this.nBlockAlign);				//ブロックサイズ
			bw.Write(this.wBitsPerSample);			//ビット数
			// The data size is not written here; the caller must write it right after.
			bw.Write("data".ToCharArray());			//"data"

		}

	} //struct
} //namespace
