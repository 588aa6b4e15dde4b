/*
 * Drives the on-screen Keyboard and Keypad dialogs that the form opens modally. PressWhenOpen
 * starts a timer before the form call that shows the dialog, and once the dialog is visible its
 * buttons are clicked by caption. The tests check the text typed into the tags box, and that the
 * keypad sets the threshold slider, leaves it alone on Cancel and keeps the last in-range value.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using TrackbarTest;
using Xunit;

namespace CI_110.Tests
{
    public class KeyboardTests
    {
        /// <summary>
        /// The dialogs are modal, so their keys are clicked from a timer once the dialog is open.
        /// </summary>
        static Timer PressWhenOpen<T>(params string[] keys) where T : Form
        {
            // A WinForms timer ticks on the UI thread, which keeps pumping messages while the
            // modal dialog is open, so this handler runs inside that dialog's loop.
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialog != null)
                {
                    // Stopped before clicking so a later tick cannot press the keys a second time.
                    timer.Stop();
                    foreach (string key in keys)
                    {
                        // First throws if no button has exactly this caption.
                        dialog.Controls.OfType<Button>().First(b => b.Text == key).PerformClick();
                    }
                }
            };
            timer.Start();
            return timer;
        }

        [Fact]
        public void KeyboardTypesIntoTheTagsBox()
        {
            MainForm form = TestApp.NewForm();
            // The saved ShowKeyboard value is restored in finally, since settings are shared
            // across tests.
            bool showKeyboard = Properties.Settings.Default.ShowKeyboard;
            try
            {
                Properties.Settings.Default.ShowKeyboard = true;
                TextBox tags = TestApp.Get<TextBox>(form, "txtLocationTag");
                tags.Text = "";

                using (PressWhenOpen<Keyboard>("P", "L", "O", "T", "Space", "7", "Backspace", "7", "Close"))
                {
                    TestApp.Call(form, "txtLocationTag_Click_1", null, EventArgs.Empty);
                }

                // Backspace removes the first 7, so P, L, O, T, Space and the second 7 remain.
                Assert.Equal("PLOT 7", tags.Text);
            }
            finally
            {
                Properties.Settings.Default.ShowKeyboard = showKeyboard;
                form.Dispose();
            }
        }

        [Fact]
        public void KeypadSetsTheSliderAndCancelPutsItBack()
        {
            MainForm form = TestApp.NewForm();
            try
            {
                TrackBarPlus threshold = TestApp.Get<TrackBarPlus>(form, "trkThreshold");

                using (PressWhenOpen<Keypad>("6", "5", "OK"))
                {
                    TestApp.Call(form, "trackBar_ValueClicked", threshold, EventArgs.Empty);
                }
                Assert.Equal(65, threshold.Value);

                using (PressWhenOpen<Keypad>("3", "Cancel"))
                {
                    TestApp.Call(form, "trackBar_ValueClicked", threshold, EventArgs.Empty);
                }
                Assert.Equal(65, threshold.Value);

                // 500 is past the slider's maximum of 100, so the last number in range stays.
                using (PressWhenOpen<Keypad>("5", "0", "0", "OK"))
                {
                    TestApp.Call(form, "trackBar_ValueClicked", threshold, EventArgs.Empty);
                }
                Assert.Equal(50, threshold.Value);
            }
            finally
            {
                form.Dispose();
            }
        }
    }
}
