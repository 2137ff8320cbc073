/*
 * Shows a column of 1 to 10 stopwatches in a label, and digit keys reset or pause them. The count
 * is read from the current user's registry on load and used by Start to build the TimeState array.
 * It is written back on close, and the settings dialog can change it, which rebuilds every
 * stopwatch from zero. A 50 ms timer asks each TimeState whether a second has passed since it was
 * last drawn, and only then repaints. Painting reads each elapsed time, which records the draw
 * moment the next tick compares against.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Win32;

namespace gardeLix
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Values outside 1 to 10 are clamped rather than rejected, so 0 becomes 1 and 12 becomes
        /// 10; ten rows is also all that the digit keys 0 to 9 can reach.
        /// </summary>
        public Int32 Count {
            get { return count; }
            set {
                count = value;
                if (count < 1)  count = 1;
                if (count > 10) count = 10;
            }
        }
        /// <summary>
        /// Default kept when the registry holds no saved value.
        /// </summary>
        private Int32 count = 3;

        public MainForm()
        {
            InitializeComponent();
        }

        private void LoadSettings()
        {
            RegistryKey key = null;
            try {
                // OpenSubKey gives null when nothing has been saved yet, which leaves Count at its
                // default.
                key = Registry.CurrentUser.OpenSubKey(REGISTRY_KEY);
                if (key != null) {
                    // The current Count is the fallback when the "Count" value is absent, and the
                    // setter clamps whatever was stored.
                    Count = (Int32)key.GetValue("Count", Count);
                }
            }
            finally {
                if (key != null) key.Close();
            }
        }

        private void SaveSettings()
        {
            RegistryKey key = null;
            try {
                // CreateSubKey opens the key, or creates it on the first save.
                key = Registry.CurrentUser.CreateSubKey(REGISTRY_KEY);
                key.SetValue("Count", Count);
            }
            finally {
                if (key != null) key.Close();
            }
        }

        private void MainForm_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // Settings must load before Start so the restored count sizes the array.
            LoadSettings();

            Start(Count);
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            SaveSettings();
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;
            Boolean changed = false;

            // One repaint covers all rows, so a single state past its second is enough to redraw
            // everything.
            foreach(TimeState state in times) {
                changed |= state.IsChanged(now);
            }

            if (changed) ShowTime();
        }

        TimeState[] times;

        private void Start(Int32 n)
        {
            // Replacing the array discards every earlier state, so all stopwatches restart at
            // zero.
            times = new TimeState[n];

            // One shared timestamp gives every new stopwatch the same start.
            DateTime now = DateTime.Now;
            for (Int32 i = 0; i < times.Length; i++) {
                times[i] = new TimeState(now);
            }

            ShowTime();
            timer.Start();
        }

        private void ShowTime()
        {
            // Refresh repaints at once instead of waiting for the message loop, so the draw time
            // that GetDiff records matches the moment shown.
            timeLabel.Refresh();
        }

        #region Drawing

        private void timeLabel_Paint(object sender, PaintEventArgs e)
        {
            try {
                Graphics g = e.Graphics;
                SolidBrush brush = new SolidBrush(Color.Black);
                SolidBrush indexBrush = new SolidBrush(Color.Red);

                g.FillRectangle(SystemBrushes.Control, g.ClipBounds);

                Single indexDivisor = 2.0f;
                var sampleText = String.Format("{0:00}:{1:00}:{2:00}", 0, 0, 0);
                var sampleIndex = String.Format("{0:0}", 0);
                var textSize = g.MeasureString(sampleText, timeLabel.Font);
                var indexSize = g.MeasureString(sampleIndex, timeLabel.Font);
                // The text "00:00:00" plus half a "0" must fit the width, and all rows stacked
                // must fit the height; the smaller ratio wins. If a row measures 100 pixels high
                // and there are three rows in a 239-pixel label, the height ratio is 239/300,
                // about 0.80, and both fonts are scaled by it.
                var scale = Math.Min(
                    timeLabel.Width  / (textSize.Width + indexSize.Width / indexDivisor),
                    timeLabel.Height / (textSize.Height * times.Length)
                );
                var indexWidth = indexSize.Width * scale / indexDivisor;
                // Leftover width and height are split evenly to centre the block of rows.
                var cx         = (timeLabel.Width  - (textSize.Width + indexSize.Width / indexDivisor) * scale) / 2;
                var rowHeight  = textSize.Height * scale;
                var cy         = (timeLabel.Height - textSize.Height * times.Length * scale) / 2;
                var font = new Font(timeLabel.Font.FontFamily, timeLabel.Font.Size * scale, timeLabel.Font.Style);
                var indexFont = new Font(timeLabel.Font.FontFamily, timeLabel.Font.Size * scale / indexDivisor, timeLabel.Font.Style);

                DateTime now = DateTime.Now;
                for(Int32 i = 0; i < times.Length; i++) {
                    // GetDiff also stores now as the last draw time, which timer_Tick compares
                    // against.
                    var diff = times[i].GetDiff(now);
                    var text = String.Format("{0:00}:{1:00}:{2:00}", diff.Hours, diff.Minutes, diff.Seconds);
                    var index = i.ToString();
                    // The red index is drawn at half size, and the time is shifted right by the
                    // scaled index width.
                    g.DrawString(index, indexFont, indexBrush, cx, cy + rowHeight * i);               // draw index
                    g.DrawString(text, font, brush,             cx + indexWidth, cy + rowHeight * i); // draw sw
                    if (times[i].Paused) {
                        // A dot 0.3 of a row below the index marks a paused row.
                        g.DrawString("●", indexFont, indexBrush, cx, cy + rowHeight * (i + 0.3f));    // draw pause
                    }
                }
                brush.Dispose();
                indexBrush.Dispose();
                font.Dispose();
                indexFont.Dispose();
            }
            catch(Exception ex) {
                // A drawing error is only written to the console instead of escaping the paint
                // event.
                System.Console.WriteLine(ex.Message + "\n" + ex.StackTrace);
            }
        }

        #endregion

        private void settingsButton_Click(object sender, EventArgs e)
        {
            var dlg = new SettingsForm();
            // The dialog opens showing the live row count.
            dlg.countBox.Value = times.Length;
            if (dlg.ShowDialog(this) == DialogResult.OK) {
                Count = (int)dlg.countBox.Value;
                // Start runs only after OK, and it rebuilds every row even when the count is
                // unchanged.
                Start(Count);
            }
            dlg.Dispose();
        }

        private void MainForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the top-row digits select a timer; a digit at or above the count is ignored.
            if (e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9) {
                // Keys.D0 to Keys.D9 are consecutive values, so subtracting gives 0 to 9.
                Int32 index = e.KeyCode - Keys.D0;
                if (index >= 0 && index < times.Length) {
                    var state = times[index];
                    var now = DateTime.Now;
                    // Ctrl with a digit toggles pause, while the digit alone resets that row to
                    // zero and running.
                    if (e.Control) {
                        if (state.Paused) {
                            state.Continue(now);
                        }
                        else {
                            state.Pause(now);
                        }
                    }
                    else {
                        state.Reset(now);
                    }

                    // Redraws now rather than on the next tick.
                    ShowTime();
                }
            }
        }
    }
}
