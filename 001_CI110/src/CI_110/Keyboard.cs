/*
 * Shows a fixed-size touch dialog whose keys write straight into a TextBox owned by the caller,
 * and echoes that box in a label at the top. The constructor lays out one key per character of
 * keyRows on an 80 by 76 pixel grid, then adds Backspace, Space and Close, all through AddKey,
 * which Keypad also uses. Both click handlers change the box first and then copy its text to the
 * label, so the echo never lags the box. Nothing is undone when the dialog closes, since every
 * edit has already been made.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CI_110
{
    /// <summary>
    /// On-screen keyboard for the touch screen. Every key edits the given TextBox at once, so its
    /// TextChanged handlers run as they would for typing.
    /// </summary>
    public class Keyboard : Form
    {
        // One string per row of character keys; Backspace ends the first row, Space and Close
        // make the last.
        private static readonly string[] keyRows = { "1234567890", "QWERTYUIOP\\", "ASDFGHJKL:_", "ZXCVBNM,./-" };

        private TextBox textBox;
        private Label lblText;

        public Keyboard(Form owner, TextBox textBox, string title)
        {
            this.textBox = textBox;

            this.lblText = new Label();
            this.lblText.BackColor = System.Drawing.Color.White;
            this.lblText.BorderStyle = BorderStyle.FixedSingle;
            this.lblText.Font = new System.Drawing.Font("Tahoma", 20F);
            this.lblText.Location = new System.Drawing.Point(12, 12);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(956, 52);
            // Starts the echo from what the box already holds, since typing appends to it.
            this.lblText.Text = textBox.Text;
            this.lblText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Controls.Add(this.lblText);

            for (int row = 0; row < keyRows.Length; row++)
            {
                for (int column = 0; column < keyRows[row].Length; column++)
                {
                    string key = keyRows[row][column].ToString();
                    // Each key is 76 by 72 on an 80 by 76 pitch, leaving 4 pixel gaps: the '5' in
                    // row 0, column 4 sits at x 332, y 76. The character goes in Tag because
                    // key_Click reads Tag, not Text.
                    AddKey(this, "btnKey" + key, key, 12 + column * 80, 76 + row * 76, 76, 72, new EventHandler(this.key_Click)).Tag = key;
                }
            }
            // Sits after the ten digits of row 0, whose last key ends at x 808, and ends at x 968,
            // the right edge of the label.
            AddKey(this, "btnBackspace", "Backspace", 812, 76, 156, 72, new EventHandler(this.btnBackspace_Click));
            // The key's Text reads 'Space', so the space character is carried in Tag; y 380 is the
            // fifth row, below the four key rows.
            AddKey(this, "btnSpace", "Space", 172, 380, 476, 72, new EventHandler(this.key_Click)).Tag = " ";
            // No click handler: its DialogResult alone closes the form when it was opened with
            // ShowDialog.
            AddKey(this, "btnClose", "Close", 812, 380, 156, 72, null).DialogResult = DialogResult.OK;

            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(980, 464);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Keyboard";
            this.Owner = owner;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = title;
        }

        /// <summary>
        /// Adds one big key to a form; the Keypad makes its keys the same way.
        /// </summary>
        internal static Button AddKey(Form form, string name, string text, int x, int y, int width, int height, EventHandler click)
        {
            Button key = new Button();
            key.BackColor = System.Drawing.SystemColors.Control;
            key.Font = new System.Drawing.Font("Tahoma", 20F);
            key.Location = new System.Drawing.Point(x, y);
            key.Name = name;
            key.Size = new System.Drawing.Size(width, height);
            key.TabStop = false;
            key.Text = text;
            if (click != null)
            {
                key.Click += click;
            }
            form.Controls.Add(key);
            return key;
        }

        private void key_Click(object sender, EventArgs e)
        {
            // Appends at the end whatever the caret position; every button wired here has a string
            // Tag, or the cast fails.
            this.textBox.Text += (string)((Button)sender).Tag;
            this.lblText.Text = this.textBox.Text;
        }

        private void btnBackspace_Click(object sender, EventArgs e)
        {
            // On an empty box Substring would get length -1 and throw, so the box is left as is.
            if (this.textBox.Text.Length > 0)
            {
                this.textBox.Text = this.textBox.Text.Substring(0, this.textBox.Text.Length - 1);
            }
            this.lblText.Text = this.textBox.Text;
        }
    }
}
