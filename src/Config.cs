/*
 * Wraps each application setting in an item that keeps its working value in memory, loading it
 * from Properties.Settings under the item's name when it is built. Items are edited as text
 * through SetValueWithString, pushed back by SaveValues, reloaded by ReadDefaultValues and
 * returned to their declared defaults by ResetWithInitialValues. Items fixes the order in which
 * the settings screen lists them. The two Form checks pull a saved window position or size back
 * onto the available screens.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using WavCutter.Properties;

namespace WavCutter {
	/// <summary>
	/// 設定項目。値は Properties.Settings に項目名で保存し、その既定値を初期値とする
	/// </summary>
	public static class Config {

		/// <summary>
		/// 設定画面の一行分の項目
		/// </summary>
		public abstract class Item {
			public readonly string Name;
			/// <summary>
			/// Holds the boxed setting. Its runtime type decides what SetValueWithString converts
			/// text to, so it must never be null.
			/// </summary>
			protected object value;

			protected Item(string name) {
				Name = name;
				Read();
			}

			/// <summary>
			/// Title and Desc look up resource strings under Conf_&lt;Name&gt;_Title and
			/// Conf_&lt;Name&gt;_Desc.
			/// </summary>
			public string Title { get { return Resources.ResourceManager.GetString("Conf_" + Name + "_Title"); } }
			public string Desc { get { return Resources.ResourceManager.GetString("Conf_" + Name + "_Desc"); } }
			public object ValueAsObject { get { return value; } }
			/// <summary>
			/// The invariant culture renders 0.5 as "0.5" even where the local decimal mark is a
			/// comma.
			/// </summary>
			public string StringValue { get { return Convert.ToString(value, CultureInfo.InvariantCulture); } }

			/// <summary>
			/// 文字列から値を設定する。数値でなければ値はそのままで例外を投げる
			/// </summary>
			public void SetValueWithString(string text) {
				try {
					// Converting to the value's own type means "-5" fails for a uint item, and
					// "abc" fails for any number item. On failure nothing is assigned, so the old
					// value stays.
					value = Convert.ChangeType(text.Trim(), value.GetType(), CultureInfo.InvariantCulture);
				} catch (Exception) when (!(value is bool)) {
					throw new Exception(Resources.msg_ShouldBeNumber);
				}
			}

			internal void Read() { value = Settings.Default[Name]; }
			internal void Write() { Settings.Default[Name] = value; }
			/// <summary>
			/// The default is parsed from its stored string, so it is converted the same way as
			/// user input. Reset only changes the in-memory value.
			/// </summary>
			internal void Reset() { SetValueWithString((string)Settings.Default.Properties[Name].DefaultValue); }
		}

		public class Item<T> : Item {
			public Item(string name) : base(name) { }
			/// <summary>
			/// The cast works only if T matches the type stored for this setting.
			/// </summary>
			public T Value { get { return (T)value; } }
		}

		public class YesNoItem : Item<bool> {
			public YesNoItem(string name) : base(name) { }
			public bool IsTrue { get { return Value; } }
		}

		/// <summary>
		/// Static fields are set in declaration order, and each constructor reads its setting at
		/// that point.
		/// </summary>
		public static readonly Item<uint> FirstFileNum = new Item<uint>("FirstFileNum");
		public static readonly Item<uint> MaxSplit = new Item<uint>("MaxSplit");
		public static readonly Item<uint> SilentLevel = new Item<uint>("SilentLevel");
		public static readonly Item<double> SilentSeconds = new Item<double>("SilentSeconds");
		/// <summary>
		/// ミリ秒（0～999）
		/// </summary>
		public static readonly Item<uint> SilentLeaderSec = new Item<uint>("SilentLeaderSec");
		public static readonly Item<double> MinLoudSec = new Item<double>("MinLoudSec");
		public static readonly Item<uint> SampleBufSec = new Item<uint>("SampleBufSec");
		public static readonly YesNoItem SplitTopSilentTrack = new YesNoItem("SplitTopSilentTrack");
		public static readonly YesNoItem SplitTailSilentTrack = new YesNoItem("SplitTailSilentTrack");
		public static readonly YesNoItem DeleteOldFiles = new YesNoItem("DeleteOldFiles");
		public static readonly YesNoItem UpdateCheck = new YesNoItem("UpdateCheck");

		/// <summary>
		/// 設定画面に並べる順
		/// </summary>
		public static readonly Item[] Items = { FirstFileNum, MaxSplit, SilentLevel, SilentSeconds, SilentLeaderSec,
			MinLoudSec, SampleBufSec, SplitTopSilentTrack, SplitTailSilentTrack, DeleteOldFiles, UpdateCheck };

		/// <summary>
		/// SampleBufSec が変わり、サンプルバッファの読み直しが必要
		/// </summary>
		public static bool SampleBufSecChanged { get; set; }

		/// <summary>
		/// major.minor のバージョン
		/// </summary>
		public static string Version { get { return Settings.Default.Ver; } }

		/// <summary>
		/// Despite its name, this reloads every item from the current Settings values, so unsaved
		/// edits are lost and saved ones come back.
		/// </summary>
		public static void ReadDefaultValues() {
			foreach (Item item in Items) {
				item.Read();
			}
		}

		public static void SaveValues() {
			foreach (Item item in Items) {
				item.Write();
			}
			// Writing the items only updates Settings in memory; Save persists them.
			Settings.Default.Save();
		}

		/// <summary>
		/// 全項目を初期値に戻す（保存はしない）
		/// </summary>
		public static void ResetWithInitialValues() {
			foreach (Item item in Items) {
				item.Reset();
			}
		}

		/// <summary>
		/// どの画面の作業領域にも入らない位置は、プライマリ画面の左上に戻す
		/// </summary>
		public static Point FormLocCheck(Point loc) {
			// Only the top-left point is tested, so a window with just that corner on a screen is
			// kept as it is.
			foreach (Screen screen in Screen.AllScreens) {
				if (screen.WorkingArea.Contains(loc)) {
					return loc;
				}
			}
			return Screen.PrimaryScreen.WorkingArea.Location;
		}

		/// <summary>
		/// どの画面の作業領域にも入らない大きさは、プライマリ画面の作業領域に収める
		/// </summary>
		public static Size FormSizeCheck(Size size) {
			foreach (Screen screen in Screen.AllScreens) {
				// A size that fits any one screen is kept. Otherwise each side is clamped to the
				// primary work area: with a 1920x1040 area, 2100x900 becomes 1920x900.
				if (screen.WorkingArea.Width >= size.Width && screen.WorkingArea.Height >= size.Height) {
					return size;
				}
			}
			Rectangle area = Screen.PrimaryScreen.WorkingArea;
			return new Size(Math.Min(size.Width, area.Width), Math.Min(size.Height, area.Height));
		}
	}
}
