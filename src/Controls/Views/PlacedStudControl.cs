using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BatchCapture.ObjectsandStructures.ProcessTorque;

namespace BatchCapture.Controls.Views
{
    /// <summary>
    /// A stud of a tightening: a circle in its status colour with the stud's number.
    /// </summary>
    public class PlacedStudControl : UserControl
    {
        private readonly ITorqueDataPointResult _result;

        public PlacedStudControl(ITorqueDataPointResult result, Font font)
        {
            _result = result;
            Font = font;
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer, true);
            BackColor = Color.Transparent;
            result.PropertyChanged += Result_PropertyChanged;
        }

        public ITorqueDataPointResult Result
        {
            get { return _result; }
        }

        private void Result_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var circle = new Rectangle(0, 0, Width - 1, Height - 1);
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            using (var brush = new SolidBrush(_result.StatusColor))
            {
                e.Graphics.FillEllipse(brush, circle);
            }
            e.Graphics.DrawEllipse(Pens.Black, circle);
            TextRenderer.DrawText(e.Graphics, _result.Point.HumanIndex.ToString(), Font, circle, Color.Black,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _result.PropertyChanged -= Result_PropertyChanged;
            }
            base.Dispose(disposing);
        }
    }
}
