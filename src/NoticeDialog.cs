using System;
using System.Windows.Forms;

namespace WavCutter
{
    /// <summary>
    /// 起動時のお知らせ。「今後表示しない」で OK すると、次からは表示しない
    /// </summary>
    public partial class NoticeDialog : Form
    {
        public NoticeDialog()
        {
            InitializeComponent();
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            // 230 is the value that FormMain_Shown checks to skip this dialog.
            if (chkDoNotShowAgain.Checked)
            {
                Properties.Settings.Default.DoNotShowNoticeDlgAgain = 230;
                Properties.Settings.Default.Save();
            }
            Close();
        }
    }
}
