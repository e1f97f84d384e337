/*
 * Checks the Config items: text conversion, saving under the item names, reloading, resetting to
 * defaults, and clamping window positions and sizes to the screens.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WavCutter.Properties;
using Xunit;

namespace WavCutter.Tests
{
    public class ConfigTests : TestBase
    {
        [Fact]
        public void NumberItemsRefuseWordsAndKeepTheirValue()
        {
            // A valid value is set first so the failed conversions after it can be shown to leave
            // it alone.
            Config.MaxSplit.SetValueWithString("120");
            Assert.Equal(Resources.msg_ShouldBeNumber, Assert.ThrowsAny<Exception>(() => Config.MaxSplit.SetValueWithString("abc")).Message);
            // "-5" is not a valid uint, so it gets the same message as words.
            Assert.Equal(Resources.msg_ShouldBeNumber, Assert.ThrowsAny<Exception>(() => Config.SilentLeaderSec.SetValueWithString("-5")).Message);
            Assert.Equal(120u, Config.MaxSplit.Value);
            Config.MinLoudSec.SetValueWithString("0.5");
            Assert.Equal("0.5", Config.MinLoudSec.StringValue);
            // Over 99 tracks, file numbers get three digits.
            Assert.Equal("007", Track.NumToFileNum(7));
        }

        [Fact]
        public void SaveStoresUnderTheItemNamesAndResetBringsTheInitialValuesBack()
        {
            Config.SampleBufSec.SetValueWithString("5");
            Config.UpdateCheck.SetValueWithString("True");
            Config.SaveValues();
            // Reload re-reads the persisted settings, so the asserts prove the values were stored
            // under the item names.
            Settings.Default.Reload();
            Assert.Equal(5u, Settings.Default.SampleBufSec);
            Assert.True(Settings.Default.UpdateCheck);

            Config.SampleBufSec.SetValueWithString("7");
            // The unsaved 7 is dropped and the saved 5 returns.
            Config.ReadDefaultValues();
            Assert.Equal(5u, Config.SampleBufSec.Value);

            Config.ResetWithInitialValues();
            // The defaults are listed in Items order.
            Assert.Equal(new object[] { 1u, 99u, 60u, 2.0, 300u, 1.0, 10u, false, false, true, true },
                Array.ConvertAll(Config.Items, i => i.ValueAsObject));
            // Reset does not save, so the stored value keeps the 5.
            Assert.Equal(5u, Settings.Default.SampleBufSec);
        }

        [Fact]
        public void WindowsAreKeptOnTheScreen()
        {
            Ui.Run(() =>
            {
                Rectangle area = Screen.PrimaryScreen.WorkingArea;
                Assert.Equal(new Point(40, 40), Config.FormLocCheck(new Point(40, 40)));
                Assert.Equal(area.Location, Config.FormLocCheck(new Point(-5000, 40)));
                Assert.Equal(new Size(500, 400), Config.FormSizeCheck(new Size(500, 400)));
                // Only an oversized window is shrunk to the primary work area.
                Assert.Equal(area.Size, Config.FormSizeCheck(new Size(area.Width + 100, area.Height + 100)));
            });
        }
    }
}
