using System;
using System.Drawing;
using System.Windows.Forms;

namespace BatchCapture
{
    /// <summary>
    /// Grey placeholder text laid over an empty box; a click on it focuses the box.
    /// </summary>
    internal class CueLabel : Label
    {
        private readonly Control _box;

        internal CueLabel(Control box)
        {
            _box = box;
            AutoSize = true;
            Location = new Point(2, 3);
            ForeColor = SystemColors.GrayText;
            Visible = false;
            Click += (s, e) => _box.Focus();
            box.TextChanged += (s, e) => UpdateCue();
            box.BackColorChanged += (s, e) => BackColor = box.BackColor;
            box.Controls.Add(this);
        }

        internal void UpdateCue()
        {
            BackColor = _box.BackColor;
            Visible = Text.Length > 0 && _box.Text.Length == 0;
        }
    }

    public class CueComboBox : ComboBox
    {
        private readonly CueLabel _cue;

        public CueComboBox()
        {
            _cue = new CueLabel(this);
        }

        /// <summary>Placeholder text shown while the box is empty.</summary>
        public string Cue
        {
            get { return _cue.Text; }
            set { _cue.Text = value; _cue.UpdateCue(); }
        }
    }

    public class CueTextbox : TextBox
    {
        private readonly CueLabel _cue;

        public CueTextbox()
        {
            _cue = new CueLabel(this);
        }

        /// <summary>Placeholder text shown while the box is empty.</summary>
        public string Cue
        {
            get { return _cue.Text; }
            set { _cue.Text = value; _cue.UpdateCue(); }
        }
    }
}
