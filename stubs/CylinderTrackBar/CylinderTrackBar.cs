// Stand-in for a third-party level-bar control (a cylinder filled to a percentage), which no
// package registry serves: a plain WinForms control that draws a bar filled to Value percent in
// BarColor over ForeColor.
using System.Drawing;
using System.Windows.Forms;

namespace Mycos.Controls.WinControls
{
    public class CylinderTrackBar : Control
    {
        float _value, _borderWidth;
        bool _showValue;
        Color _barColor = Color.Lime;

        public CylinderTrackBar()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        /// <summary>The level, 0 to 100.</summary>
        public float Value { get { return _value; } set { _value = System.Math.Max(0, System.Math.Min(100, value)); Invalidate(); } }

        public Color BarColor { get { return _barColor; } set { _barColor = value; Invalidate(); } }

        public float BorderWidth { get { return _borderWidth; } set { _borderWidth = value; Invalidate(); } }

        public bool ShowValue { get { return _showValue; } set { _showValue = value; Invalidate(); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            var bounds = new Rectangle(0, 0, Width - 1, Height - 1);
            int filled = (int)(bounds.Height * _value / 100);
            using (var empty = new SolidBrush(ForeColor))
                e.Graphics.FillRectangle(empty, bounds);
            using (var bar = new SolidBrush(_barColor))
                e.Graphics.FillRectangle(bar, bounds.X, bounds.Bottom - filled, bounds.Width, filled);
            if (_borderWidth > 0)
                using (var pen = new Pen(Color.Gray, _borderWidth))
                    e.Graphics.DrawRectangle(pen, bounds);
            if (_showValue)
                TextRenderer.DrawText(e.Graphics, (int)_value + "%", Font, bounds, Color.Black,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
