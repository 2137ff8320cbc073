/*
 * Drives the main window through a real message loop and checks its stopwatch rows, key commands,
 * saved count and settings dialog. The saved count is the "Count" value under
 * MainForm.REGISTRY_KEY in the current user's hive. Show creates a form, pumps messages once and
 * rewinds every row so it seems to have run a given number of seconds. Parallel runs are off for
 * the assembly because every test shares that one registry value and the application's open forms.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace gardeLix
{
    // Each test starts with no saved count and puts back the user's own at the end.
    public class MainFormTests : IDisposable
    {
        /// <summary>
        /// Reads MainForm's private times field by reflection and sends key combinations straight
        /// to OnKeyDown, so no real keystrokes are needed.
        /// </summary>
        class TestForm : MainForm
        {
            public TimeState[] Times {
                // The field is read on every access, so an array that replaces it after a count
                // change is seen.
                get { return (TimeState[])typeof(MainForm).GetField("times", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this); }
            }

            public void Press(Keys keys)
            {
                OnKeyDown(new KeyEventArgs(keys));
            }
        }

        /// <summary>
        /// Null when the key or the value is absent; kept as Object so Store can write back exactly
        /// what was there.
        /// </summary>
        private readonly Object saved;
        private readonly List<Form> forms = new List<Form>();

        public MainFormTests()
        {
            using (var key = Registry.CurrentUser.OpenSubKey(MainForm.REGISTRY_KEY)) {
                saved = key == null ? null : key.GetValue("Count");
            }
            Store(null);
        }

        public void Dispose()
        {
            // Forms are closed before the restore so that a form writing its count on close cannot
            // overwrite the restored value.
            forms.ForEach(form => form.Close());
            Store(saved);
        }

        private static void Store(Object count)
        {
            using (var key = Registry.CurrentUser.CreateSubKey(MainForm.REGISTRY_KEY)) {
                // DeleteValue with false ignores a missing value, so clearing twice does not
                // throw.
                if (count == null) key.DeleteValue("Count", false);
                else key.SetValue("Count", count);
            }
        }

        private static Object Stored()
        {
            using (var key = Registry.CurrentUser.OpenSubKey(MainForm.REGISTRY_KEY)) {
                // The constructor's Store created the key, so OpenSubKey does not return null
                // here.
                return key.GetValue("Count");
            }
        }

        private TestForm Show(Int32 secondsRun)
        {
            var form = new TestForm();
            forms.Add(form);
            form.Show();
            Application.DoEvents();
            // A start set secondsRun seconds back makes each row read as if it had run that long,
            // e.g. Show(5) gives about five seconds at once.
            foreach (var state in form.Times) state.Reset(DateTime.Now.AddSeconds(-secondsRun));
            return form;
        }

        private static void AssertRunSeconds(Int32 seconds, TimeState state)
        {
            Assert.False(state.Paused);
            // The extra second allows for the time the test spends between Show and this check.
            Assert.InRange(state.GetDiff(DateTime.Now).TotalSeconds, seconds, seconds + 1);
        }

        [Fact]
        public void StartShowsThreeRowsCountingUpFromZeroAndRepaintsEachSecond()
        {
            var form = Show(0);
            Assert.Equal("gardeLix", form.Text);
            Assert.Equal(3, form.Times.Length);
            foreach (var state in form.Times) AssertRunSeconds(0, state);

            // Pumping for a second and a half gives the form's timer room to tick and repaint.
            var until = DateTime.Now.AddSeconds(1.5);
            while (DateTime.Now < until) Application.DoEvents();
            // A paint in the last second means the timer repainted after the first one.
            Assert.False(form.Times[0].IsChanged(DateTime.Now.AddSeconds(-0.5)));
            // About 1.5 seconds have run, so asking five seconds ahead gives about 6.5; the 6 to
            // 7.5 window absorbs timing slack.
            Assert.InRange(form.Times[0].GetDiff(DateTime.Now.AddSeconds(5)).TotalSeconds, 6, 7.5);
        }

        [Fact]
        public void DigitResetsItsRowAndOthersChangeNothing()
        {
            var form = Show(5);
            // Pausing row 1 first shows that a digit reset also clears the pause.
            form.Times[1].Pause(DateTime.Now);
            // Digits map to zero-based rows, so D1 resets Times[1]; D3 is past the last index 2,
            // and NumPad0 leaves row 0 running.
            form.Press(Keys.D1);
            form.Press(Keys.D3);
            form.Press(Keys.NumPad0);

            AssertRunSeconds(5, form.Times[0]);
            AssertRunSeconds(0, form.Times[1]);
            AssertRunSeconds(5, form.Times[2]);
        }

        [Fact]
        public void CtrlDigitPausesItsRowThenContinuesFromWhereItStood()
        {
            var form = Show(5);
            // Control with a digit toggles pause on that row: here Times[2] stops at about five
            // seconds while Times[1] keeps running.
            form.Press(Keys.Control | Keys.D2);
            var state = form.Times[2];
            Assert.True(state.Paused);
            var stood = state.GetDiff(DateTime.Now);
            Assert.Equal(stood, state.GetDiff(DateTime.Now.AddSeconds(10)));
            AssertRunSeconds(5, form.Times[1]);

            form.Press(Keys.Control | Keys.D2);
            Assert.False(state.Paused);
            // After continuing, ten seconds ahead adds ten to where the row stood, with one second
            // of slack.
            Assert.InRange((state.GetDiff(DateTime.Now.AddSeconds(10)) - stood).TotalSeconds, 10, 11);
        }

        [Fact]
        public void CountIsSavedOnCloseAndReadBackClamped()
        {
            // A stored 12 is above the maximum and is read back as 10 rows.
            Store(12);
            var form = Show(0);
            Assert.Equal(10, form.Times.Length);
            form.Count = 7;
            form.Close();
            Assert.Equal(7, Stored());

            // A stored 0 is below the minimum and yields a single row.
            Store(0);
            Assert.Single(Show(0).Times);
        }

        /// <summary>
        /// The settings button click is expected to hold the caller until the dialog closes, so the
        /// dialog is answered from a timer tick. The tick records the count the dialog opened with,
        /// which is returned, then enters the new count and clicks the chosen button.
        /// </summary>
        private static Decimal Settings(TestForm form, Decimal count, Func<SettingsForm, IButtonControl> button)
        {
            Decimal shown = 0;
            SettingsForm shownDialog = null;
            // A Windows Forms timer ticks on the UI thread, so it runs inside the dialog's message
            // loop.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) => {
                foreach (Form open in Application.OpenForms) {
                    var dlg = open as SettingsForm;
                    if (dlg != null) {
                        // Stopping first keeps a later tick from acting again while the click is
                        // handled.
                        timer.Stop();
                        shownDialog = dlg;
                        shown = dlg.countBox.Value;
                        // NumericUpDown throws for values outside 1 to 10, so callers pass counts
                        // in that range.
                        dlg.countBox.Value = count;
                        button(dlg).PerformClick();
                        return;
                    }
                }
            };
            timer.Start();
            ((Button)form.Controls.Find("settingsButton", true)[0]).PerformClick();
            timer.Dispose();
            // If the dialog never appeared, shownDialog is still null and this line throws.
            Assert.True(shownDialog.IsDisposed);
            return shown;
        }

        [Fact]
        public void SettingsCancelChangesNothingAndOkRestartsTheNewCount()
        {
            var form = Show(5);
            // Cancel after entering 7 leaves three rows still at five seconds.
            Assert.Equal(3, Settings(form, 7, dlg => dlg.CancelButton));
            Assert.Equal(3, form.Count);
            foreach (var state in form.Times) AssertRunSeconds(5, state);

            // OK with 5 rebuilds five rows from zero, and closing saves 5.
            Assert.Equal(3, Settings(form, 5, dlg => dlg.AcceptButton));
            Assert.Equal(5, form.Times.Length);
            foreach (var state in form.Times) AssertRunSeconds(0, state);
            form.Close();
            Assert.Equal(5, Stored());
        }
    }
}
