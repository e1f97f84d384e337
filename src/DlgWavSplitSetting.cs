/*
 * Asks for the number of equal parts to split into. It accepts only whole numbers from 2 through
 * MaxSplit, and returns the choice as a split type and count pair.
 */
using System;
using System.Windows.Forms;

namespace WavCutter
{
    /// <summary>
    /// 等分割の分割数を入力するダイアログ
    /// </summary>
    public partial class DlgWavSplitSetting : Form
    {
        /// <summary>
        /// Set only when OK passes every check, so it is read only after an OK result.
        /// </summary>
        private int NumSplit;

        public DlgWavSplitSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// OK なら (EqualDivision, 分割数)、キャンセルや閉じた時は (None, 0) を返す
        /// </summary>
        public Tuple<SplitType, int> ShowDialogWithReturnValues()
        {
            // Only BtnOK_Click sets DialogResult.OK. The cancel button and closing the window give
            // Cancel and fall through.
            if (ShowDialog() == DialogResult.OK)
            {
                return Tuple.Create(SplitType.EqualDivision, NumSplit);
            }
            return Tuple.Create(SplitType.None, 0);
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            // A refused count shows why and keeps the dialog open.
            int numSplit;
            // Negative numbers parse and are then refused by the under-two check. The int is
            // compared with the uint MaxSplit after widening both to long.
            if (!int.TryParse(txNumSplit.Text, out numSplit))
                MessageBox.Show(Properties.Resources.msg_ShouldBeNumber);
            else if (numSplit > Config.MaxSplit.Value)
                MessageBox.Show(Properties.Resources.msg_NumSplitFileOverMax + Config.MaxSplit.Value);
            else if (numSplit < 2)
                MessageBox.Show(Properties.Resources.msg_NumSplitFileUnderMin);
            else
            {
                NumSplit = numSplit;
                // Setting DialogResult closes the modal dialog and ends ShowDialog.
                DialogResult = DialogResult.OK;
            }
        }
    }
}
