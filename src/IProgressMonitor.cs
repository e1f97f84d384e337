/*
 * Lets long work report whole-number percent progress and poll for a cancel request.
 */
namespace WavCutter {
	/// <summary>
	/// 長い処理の進捗を通知し、中止の要求を問い合わせる
	/// </summary>
	public interface IProgressMonitor {
		void ReportProgress(int percent);
		bool CancellationPending();
	}
}
