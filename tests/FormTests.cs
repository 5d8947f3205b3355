/*
 * Drives the two forms without a user. Each test shows a form modelessly, sets its controls or
 * public fields, clicks buttons through PerformClick, and then checks the resulting fields, labels
 * and disposal. The progress test pumps the message loop itself so that the timer's label updates
 * can appear.
 */
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using RevitExporter;
using Xunit;

// The forms share one Windows Forms message loop per thread: run the tests one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RevitExporter.Tests
{
    public class DlgSettingTests
    {
        [Theory]
        [InlineData("高", 8)]
        [InlineData("超高", 15)]
        public void OkReportsTheChosenSettingsAndCloses(string detail, int expected)
        {
            DlgSetting dlg = new DlgSetting();
            // Show is needed because PerformClick does nothing on a form that is not visible.
            // Closing a modeless form also disposes it, which the IsDisposed check relies on.
            dlg.Show();
            ((ComboBox)dlg.Controls["cmb_Detail"]).SelectedItem = detail;
            ((CheckBox)dlg.Controls["ck_NoNullValue"]).Checked = false;

            ((Button)dlg.Controls["btn_OK"]).PerformClick();

            Assert.True(dlg.m_bClickedOK);
            Assert.Equal(expected, dlg.m_iDetail);
            Assert.False(dlg.m_bNoNullValue);
            Assert.False(dlg.m_bSimplity);
            Assert.True(dlg.IsDisposed);
        }

        [Fact]
        public void CancelKeepsTheDefaults()
        {
            DlgSetting dlg = new DlgSetting();
            dlg.Show();
            ((ComboBox)dlg.Controls["cmb_Detail"]).SelectedIndex = 3;
            ((CheckBox)dlg.Controls["ck_NoNullValue"]).Checked = false;

            ((Button)dlg.Controls["btn_Cancel"]).PerformClick();

            // Cancel leaves the fields at the values the dialog starts with, so the changed
            // controls are never read into them.
            Assert.False(dlg.m_bClickedOK);
            Assert.Equal(4, dlg.m_iDetail);
            Assert.True(dlg.m_bNoNullValue);
            Assert.True(dlg.m_bSimplity);
            Assert.True(dlg.IsDisposed);
        }
    }

    public class MyFormProgressTests
    {
        [Fact]
        public void TimerShowsTimeAndProgress()
        {
            MyFormProgress form = new MyFormProgress(10);
            form.Show();
            form.m_iIndex = 3;
            form.m_iTriange = 36;

            // Pumps messages for 1.5 seconds so the timer can tick and rewrite both labels. The
            // time prefix holds only while fewer than ten seconds have passed.
            Stopwatch wait = Stopwatch.StartNew();
            while (wait.ElapsedMilliseconds < 1500)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }

            Assert.Equal("几何对象：3/10  三角形：36", form.Controls["labelResult"].Text);
            Assert.StartsWith("已用时间：00:00:0", form.Controls["labelTime"].Text);
            form.Dispose();
        }

        [Fact]
        public void CancelRaisesTheFlagAndOkClosesOnceEnabled()
        {
            MyFormProgress form = new MyFormProgress(10);
            form.Show();

            form.btnCancel.PerformClick();
            // OK starts disabled, so this click does nothing and the form stays open.
            form.btnOK.PerformClick();

            Assert.True(form.m_bCancel);
            Assert.False(form.IsDisposed);

            form.btnOK.Enabled = true;
            form.btnOK.PerformClick();

            Assert.True(form.IsDisposed);
            // timer1 is private, so reflection reads it to confirm that closing the form stopped
            // the timer.
            System.Timers.Timer timer = (System.Timers.Timer)typeof(MyFormProgress)
                .GetField("timer1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            Assert.False(timer.Enabled);
        }
    }
}
