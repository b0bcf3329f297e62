using System.Drawing;
using System.Windows.Forms;

namespace BatchCapture.Controls
{
    /// <summary>
    /// Asks the user for one line of text.
    /// </summary>
    public static class Prompt
    {
        /// <summary>The text entered, or an empty string when the user cancels.</summary>
        public static string ShowDialog(string text, string caption, string defaultValue)
        {
            using (var prompt = new Form())
            {
                prompt.Text = caption;
                prompt.ClientSize = new Size(360, 110);
                prompt.FormBorderStyle = FormBorderStyle.FixedDialog;
                prompt.StartPosition = FormStartPosition.CenterScreen;
                prompt.MinimizeBox = false;
                prompt.MaximizeBox = false;
                var label = new Label { Left = 10, Top = 10, Width = 340, Text = text };
                var textBox = new TextBox { Left = 10, Top = 35, Width = 340, Text = defaultValue, Name = "textBox" };
                var ok = new Button { Text = "OK", Left = 190, Top = 70, Width = 75, DialogResult = DialogResult.OK };
                var cancel = new Button { Text = "Cancel", Left = 275, Top = 70, Width = 75, DialogResult = DialogResult.Cancel };
                prompt.Controls.AddRange(new Control[] { label, textBox, ok, cancel });
                prompt.AcceptButton = ok;
                prompt.CancelButton = cancel;
                return prompt.ShowDialog() == DialogResult.OK ? textBox.Text : string.Empty;
            }
        }
    }
}
