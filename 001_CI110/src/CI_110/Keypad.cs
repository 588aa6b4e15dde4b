/*
 * Lets the user type a slider value on a 3 by 4 pad and applies it while typing. Each digit, point
 * or minus key appends its own Text to the typed string, and Back removes the last character; both
 * go through ShowTyped, which shows the string and sets trackBar.Value only when it parses. OK and
 * Cancel get no click handlers and only set the dialog result.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using TrackbarTest;

namespace CI_110
{
    /// <summary>
    /// On-screen number pad for a slider. Whenever the typed text reads as a number it is put in
    /// the slider's Value, which ignores numbers outside its range; the caller puts the old value
    /// back on Cancel.
    /// </summary>
    public class Keypad : Form
    {
        /// <summary>
        /// Read in order into rows of three: 7 8 9, 4 5 6, 1 2 3, then 0 . -.
        /// </summary>
        private static readonly string[] keys = { "7", "8", "9", "4", "5", "6", "1", "2", "3", "0", ".", "-" };

        private TrackBarPlus trackBar;
        private Label lblValue;
        /// <summary>
        /// Starts empty, so the first key press replaces the shown value instead of adding to it.
        /// </summary>
        private string typed = "";

        public Keypad(Form owner, TrackBarPlus trackBar)
        {
            this.trackBar = trackBar;

            this.lblValue = new Label();
            this.lblValue.BackColor = System.Drawing.Color.White;
            this.lblValue.BorderStyle = BorderStyle.FixedSingle;
            this.lblValue.Font = new System.Drawing.Font("Tahoma", 20.25F, FontStyle.Bold);
            this.lblValue.ForeColor = System.Drawing.Color.Blue;
            this.lblValue.Location = new System.Drawing.Point(12, 12);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(420, 56);
            // Shows the slider's current value until the first key press replaces it.
            this.lblValue.Text = trackBar.Value.ToString();
            this.lblValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Controls.Add(this.lblValue);

            for (int i = 0; i < keys.Length; i++)
            {
                // i % 3 picks the column and i / 3 the row: '.' at i 10 lands at x 112, y 320.
                Keyboard.AddKey(this, "btnKey" + keys[i], keys[i], 12 + (i % 3) * 100, 80 + (i / 3) * 80, 96, 76, new EventHandler(this.key_Click));
            }
            Keyboard.AddKey(this, "btnBackspace", "Back", 312, 80, 120, 76, new EventHandler(this.btnBackspace_Click));
            // Twice as tall as the other keys, spanning the pad's second and third rows.
            Button btnOK = Keyboard.AddKey(this, "btnOK", "OK", 312, 160, 120, 156, null);
            btnOK.DialogResult = DialogResult.OK;
            Button btnCancel = Keyboard.AddKey(this, "btnCancel", "Cancel", 312, 320, 120, 76, null);
            btnCancel.DialogResult = DialogResult.Cancel;

            // Enter and Escape act as OK and Cancel.
            this.AcceptButton = btnOK;
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = btnCancel;
            this.ClientSize = new System.Drawing.Size(444, 408);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Keypad";
            this.Owner = owner;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = trackBar.Title;
        }

        private void key_Click(object sender, EventArgs e)
        {
            // Keys here carry no Tag, so the button's own Text is the character added.
            ShowTyped(this.typed + ((Button)sender).Text);
        }

        private void btnBackspace_Click(object sender, EventArgs e)
        {
            if (this.typed.Length > 0)
            {
                ShowTyped(this.typed.Substring(0, this.typed.Length - 1));
            }
        }

        /// <summary>
        /// The decimal point key types '.', so the text is read with the invariant culture.
        /// </summary>
        private void ShowTyped(string text)
        {
            this.typed = text;
            this.lblValue.Text = text;
            double value;
            // Partial input such as empty text or a lone '-' fails to parse and leaves Value at
            // the last good number; '1.' parses as 1.
            if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
            {
                this.trackBar.Value = value;
            }
        }
    }
}
