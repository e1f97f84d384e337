namespace WavCutter.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは ResGen または Visual Studio のようなツールにより StronglyTypedResourceBuilder
    // クラスから自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されるキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("WavCutter.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての resource lookup に対する
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static global::System.Drawing.Bitmap Cancel {
            get {
                object obj = ResourceManager.GetObject("Cancel", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   アプリケーションカレントディレクトリ内の wav ファイルの分割前の古いファイル（001.wav - 999.wav）を削除します。（推奨）
        /// </summary>
        internal static string Conf_DeleteOldFiles_Desc {
            get {
                return ResourceManager.GetString("Conf_DeleteOldFiles_Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///    分割したトラックファイルを書き出し前に該当ファイルを削除
        /// </summary>
        internal static string Conf_DeleteOldFiles_Title {
            get {
                return ResourceManager.GetString("Conf_DeleteOldFiles_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   トラック直前で録音が入る時、音声無しの直後から音声が録音されているかチェックします。
        /// </summary>
        internal static string Conf_DoFadeInCheck_Desc {
            get {
                return ResourceManager.GetString("Conf_DoFadeInCheck_Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///    音声データファイル書き出しの時にフェードインをチェックする
        /// </summary>
        internal static string Conf_DoFadeInCheck_Title {
            get {
                return ResourceManager.GetString("Conf_DoFadeInCheck_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   出力ファイル名に使われる番号の初期値。0に設定すると出力ファイル名の頭に 0 が付いた3桁の数字になります。
        /// </summary>
        internal static string Conf_FirstFileNum_Desc {
            get {
                return ResourceManager.GetString("Conf_FirstFileNum_Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   出力ファイル名に使われる番号の初期値
        /// </summary>
        internal static string Conf_FirstFileNum_Title {
            get {
                return ResourceManager.GetString("Conf_FirstFileNum_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   これ以上は音声ファイルを分割しないでとどめる、分割数の上限、分割ファイル数です。
        /// </summary>
        internal static string Conf_MaxSplit_Desc {
            get {
                return ResourceManager.GetString("Conf_MaxSplit_Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   分割数の上限
        /// </summary>
        internal static string Conf_MaxSplit_Title {
            get {
                return ResourceManager.GetString("Conf_MaxSplit_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   トラック最短秒数。何秒未満のトラックが出来た時、無音かどうかをチェックするかです。
        /// </summary>
        internal static string Conf_MinLoudSec_Desc {
            get {
                return ResourceManager.GetString("Conf_MinLoudSec_Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   最小音量継続期間
        /// </summary>
        internal static string Conf_MinLoudSec_Title {
            get {
                return ResourceManager.GetString("Conf_MinLoudSec_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「無音とみなす秒数」を越えるサンプルが連続してはじめて「トラック分割」と判定します。
        /// </summary>
        internal static string Conf_MinSerialCount_Desc {
            get {
                return ResourceManager.GetString("Conf_MinSerialCount_Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   トラックを分割するまでに必要な最小限の連続個数
        /// </summary>
        internal static string Conf_MinSerialCount_Title {
            get {
                return ResourceManager.GetString("Conf_MinSerialCount_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   本文「波形グラフ」の見やすさを調整します。
        /// </summary>
        internal static string Conf_SampleBufSec_Desc {
            get {
                return ResourceManager.GetString("Conf_SampleBufSec_Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   サンプリング間隔
        /// </summary>
        internal static string Conf_SampleBufSec_Title {
            get {
                return ResourceManager.GetString("Conf_SampleBufSec_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   無音が含まれる分割を回避するために、このミリ秒だけ前の無音も回収する。ミリ秒単位なので最大999ms。
        /// </summary>
        internal static string Conf_SilentLeaderSec_Desc {
            get {
                return ResourceManager.GetString("Conf_SilentLeaderSec_Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   先頭連続無音回収ミリ秒
        /// </summary>
        internal static string Conf_SilentLeaderSec_Title {
            get {
                return ResourceManager.GetString("Conf_SilentLeaderSec_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   録音時の音源入力のノイズやアナログノイズなどを「無音」と判定するような閾値を設定します。
        /// </summary>
        internal static string Conf_SilentLevel_Desc {
            get {
                return ResourceManager.GetString("Conf_SilentLevel_Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   無音とみなす無音レベル%
        /// </summary>
        internal static string Conf_SilentLevel_Title {
            get {
                return ResourceManager.GetString("Conf_SilentLevel_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   サンプル値がこのパーセンテージ以下の時「無音」と判定します。
        /// </summary>
        internal static string Conf_SilentSeconds_Desc {
            get {
                return ResourceManager.GetString("Conf_SilentSeconds_Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   トラック分割の採用無音秒数
        /// </summary>
        internal static string Conf_SilentSeconds_Title {
            get {
                return ResourceManager.GetString("Conf_SilentSeconds_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   末尾に連続無音があったら末尾トラックとして分ける
        /// </summary>
        internal static string Conf_SplitTailSilentTrack_Desc {
            get {
                return ResourceManager.GetString("Conf_SplitTailSilentTrack_Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   末尾連続無音回収オン/オフ
        /// </summary>
        internal static string Conf_SplitTailSilentTrack_Title {
            get {
                return ResourceManager.GetString("Conf_SplitTailSilentTrack_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   先頭に連続無音があったら先頭トラックとして分ける
        /// </summary>
        internal static string Conf_SplitTopSilentTrack_Desc {
            get {
                return ResourceManager.GetString("Conf_SplitTopSilentTrack_Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   先頭連続無音回収オン/オフ
        /// </summary>
        internal static string Conf_SplitTopSilentTrack_Title {
            get {
                return ResourceManager.GetString("Conf_SplitTopSilentTrack_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   起動時にサイトデータの新規公開をチェックします。
        /// </summary>
        internal static string Conf_UpdateCheck_Desc {
            get {
                return ResourceManager.GetString("Conf_UpdateCheck_Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   公開更新チェック
        /// </summary>
        internal static string Conf_UpdateCheck_Title {
            get {
                return ResourceManager.GetString("Conf_UpdateCheck_Title", resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap gear_32xMD {
            get {
                object obj = ResourceManager.GetObject("gear_32xMD", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string msg_BckJobRunning {
            get {
                return ResourceManager.GetString("msg_BckJobRunning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   変更前
        /// </summary>
        internal static string msg_Before {
            get {
                return ResourceManager.GetString("msg_Before", resourceCulture);
            }
        }
        
        /// <summary>
        ///   (^-^)/
        /// </summary>
        internal static string msg_Confirm {
            get {
                return ResourceManager.GetString("msg_Confirm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   この変更は、リセットされますがよろしいですね（＾ｑ＾）\n\n「はい」を押すと、
        ///保存時にセットされている音量分割値に戻ります（＾～＾）
        /// </summary>
        internal static string msg_ConfirmToClearPrevResult {
            get {
                return ResourceManager.GetString("msg_ConfirmToClearPrevResult", resourceCulture);
            }
        }
        
        /// <summary>
        ///   変更されています
        /// </summary>
        internal static string msg_DataChanged {
            get {
                return ResourceManager.GetString("msg_DataChanged", resourceCulture);
            }
        }
        
        /// <summary>
        ///   解析中の音声ファイルのデータ部サイズを取得できなかったため、例外的なファイル処理のやり方でサンプルを読み込みたがりますか？
        /// </summary>
        internal static string msg_DataChunkLengthIsZero {
            get {
                return ResourceManager.GetString("msg_DataChunkLengthIsZero", resourceCulture);
            }
        }
        
        /// <summary>
        ///   エラーが発生しました（＞＿＜）ゴメンなさい。
        /// </summary>
        internal static string msg_ErrorOccured {
            get {
                return ResourceManager.GetString("msg_ErrorOccured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   最初のムービアイテムは移動出来ません
        /// </summary>
        internal static string msg_FirstTrackNotMovable {
            get {
                return ResourceManager.GetString("msg_FirstTrackNotMovable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   インデックスが範囲外です：
        /// </summary>
        internal static string msg_IndexOutOfRange {
            get {
                return ResourceManager.GetString("msg_IndexOutOfRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   解析中の音声データファイルに不正なデータチャンク名を読込を検出しました。
        /// </summary>
        internal static string msg_InvalidDataChunkName {
            get {
                return ResourceManager.GetString("msg_InvalidDataChunkName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   分割位置に数値のみが入力されていますが、分割位置の指定が不正です
        /// </summary>
        internal static string msg_InvalidDestPos {
            get {
                return ResourceManager.GetString("msg_InvalidDestPos", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ％ファイルの書き出し先フォルダを確認
        /// </summary>
        internal static string msg_InvalidOutFolder {
            get {
                return ResourceManager.GetString("msg_InvalidOutFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   カレントディレクトリ上の WavCutter.xml の破損を検出
        /// </summary>
        internal static string msg_InvalidSettingsDataFound {
            get {
                return ResourceManager.GetString("msg_InvalidSettingsDataFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   分割位置に数値のみが入力されていますが、分割位置の指定が不正です
        /// </summary>
        internal static string msg_InvalidSplitPos {
            get {
                return ResourceManager.GetString("msg_InvalidSplitPos", resourceCulture);
            }
        }
        
        /// <summary>
        ///   音声データファイルが不正です（動作保証外）
        /// </summary>
        internal static string msg_InvalidWavFile {
            get {
                return ResourceManager.GetString("msg_InvalidWavFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   音声データファイルのヘッダデータが不正です
        /// </summary>
        internal static string msg_InvalidWavHeader {
            get {
                return ResourceManager.GetString("msg_InvalidWavHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   分割数を減らしたので、隣り合ったトラックが結合されます。
        /// </summary>
        internal static string msg_JoinTracks {
            get {
                return ResourceManager.GetString("msg_JoinTracks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   複数の音声データファイルを選択しているので、分割ファイル作成できませんよ（＾～＾）
        /// </summary>
        internal static string msg_MultiFiles {
            get {
                return ResourceManager.GetString("msg_MultiFiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Now 現在：
        /// </summary>
        internal static string msg_Now {
            get {
                return ResourceManager.GetString("msg_Now", resourceCulture);
            }
        }
        
        /// <summary>
        ///   解析対象の音声ファイルの中途に、波形データ部を見つけられませんでした
        /// </summary>
        internal static string msg_NoWaveDataContained {
            get {
                return ResourceManager.GetString("msg_NoWaveDataContained", resourceCulture);
            }
        }
        
        /// <summary>
        ///   分割数の値が、上限数を超えています（＼≪＞≪）上限
        /// </summary>
        internal static string msg_NumSplitFileOverMax {
            get {
                return ResourceManager.GetString("msg_NumSplitFileOverMax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   分割数は 2 以上を入力してください
        /// </summary>
        internal static string msg_NumSplitFileUnderMin {
            get {
                return ResourceManager.GetString("msg_NumSplitFileUnderMin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   保存先フォルダが設定されていません。
        /// </summary>
        internal static string msg_OutFolderNotSet {
            get {
                return ResourceManager.GetString("msg_OutFolderNotSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   設定値を、ダウンロードした時の値に戻しますか？
        /// </summary>
        internal static string msg_RevertToInitialSetting {
            get {
                return ResourceManager.GetString("msg_RevertToInitialSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイルが選択されていません（動作保証外）
        /// </summary>
        internal static string msg_SelectWavFile {
            get {
                return ResourceManager.GetString("msg_SelectWavFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   メーラーを作動させて、このシステムのアップデート情報を入手しますか。
        /// </summary>
        internal static string msg_SendEmail {
            get {
                return ResourceManager.GetString("msg_SendEmail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   文字列ではなく、数値を入力してください
        /// </summary>
        internal static string msg_ShouldBeNumber {
            get {
                return ResourceManager.GetString("msg_ShouldBeNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   分割位置の管理リストが設定されていません（'▲'_'▲'）ゴゴゴ．．．
        /// </summary>
        internal static string msg_SplitFilesNotSet {
            get {
                return ResourceManager.GetString("msg_SplitFilesNotSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   トラックが設定されていません（動作保証外）
        /// </summary>
        internal static string msg_TracksNotSet {
            get {
                return ResourceManager.GetString("msg_TracksNotSet", resourceCulture);
            }
        }
        
        internal static string msg_UndoChanges {
            get {
                return ResourceManager.GetString("msg_UndoChanges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   システムが対応していないPCM形式データをヘッダに検出しました：データ止め
        /// </summary>
        internal static string msg_UnsupportedWavData {
            get {
                return ResourceManager.GetString("msg_UnsupportedWavData", resourceCulture);
            }
        }
        
        internal static string msg_UpdateNotice {
            get {
                return ResourceManager.GetString("msg_UpdateNotice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   今をときめく WavCutter公式サイトに行きますか(#^～^#)。
        /// </summary>
        internal static string msg_VisitSupportSite {
            get {
                return ResourceManager.GetString("msg_VisitSupportSite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   音声データファイルを切ってきますが、音声データファイルが、前回解析したものと異なります。
        /// </summary>
        internal static string msg_WavFileDiffers {
            get {
                return ResourceManager.GetString("msg_WavFileDiffers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   音声データファイルが見つかりません
        /// </summary>
        internal static string msg_WavFileNotFound {
            get {
                return ResourceManager.GetString("msg_WavFileNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   音声ファイルが開けない、この音声データファイルは動作保証外（たぶん、ないとは思うのですが、再生できるだけで耐障害性がないデータを読もうとしている可能性があります。(_○_);）
        /// </summary>
        internal static string msg_WavFileNotSet {
            get {
                return ResourceManager.GetString("msg_WavFileNotSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   解析対象のファイルのヘッダに、データ部の長さ（データチャンクサイズ）が 0 であることを検出しました。このアプリケーションは音声ファイルの行儀が悪い仕様を検出した（危険）。
        /// </summary>
        internal static string msg_WavLengthInHeaderIsZero {
            get {
                return ResourceManager.GetString("msg_WavLengthInHeaderIsZero", resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap Partition_32xMD {
            get {
                object obj = ResourceManager.GetObject("Partition_32xMD", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Pause {
            get {
                object obj = ResourceManager.GetObject("Pause", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Play {
            get {
                object obj = ResourceManager.GetObject("Play", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   設定ファイルを誤って変更してしまい再起動時にエラーが出たため初期化してしまったようです。
        ///設定を初期化した後に再起動___お試し下さい
        /// </summary>
        internal static string RestartAppForCorruptedSettingsFile {
            get {
                return ResourceManager.GetString("RestartAppForCorruptedSettingsFile", resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap Save {
            get {
                object obj = ResourceManager.GetObject("Save", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   トラック分割ビュー
        /// </summary>
        internal static string Title_TrackSplitView {
            get {
                return ResourceManager.GetString("Title_TrackSplitView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   波形ビュー
        /// </summary>
        internal static string title_WaveView {
            get {
                return ResourceManager.GetString("title_WaveView", resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap waveBtn {
            get {
                object obj = ResourceManager.GetObject("waveBtn", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
