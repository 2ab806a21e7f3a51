using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace RALVOLIX
{
    /// <summary>
    /// A DataGridView whose empty area is painted as a gradient from BackgroundColor to
    /// BackgroundColor2 in the direction GradientMode gives.
    /// </summary>
    public class MyDataGridView : DataGridView
    {
        public Color BackgroundColor2 = Color.Transparent;
        public LinearGradientMode GradientMode = LinearGradientMode.Vertical;

        protected override void PaintBackground(Graphics graphics, Rectangle clipBounds, Rectangle gridBounds)
        {
            // The plain background goes first, so a transparent second colour fades into it.
            base.PaintBackground(graphics, clipBounds, gridBounds);
            // A gradient brush cannot be made on an empty rectangle, which a grid has while it is
            // being laid out.
            if (gridBounds.Width <= 0 || gridBounds.Height <= 0)
                return;
            using (LinearGradientBrush brush = new LinearGradientBrush(gridBounds, BackgroundColor, BackgroundColor2, GradientMode))
            {
                graphics.FillRectangle(brush, gridBounds);
            }
        }
    }
}
