using System.Drawing;
using System.Drawing.Drawing2D;

namespace CydeZo.Toolbox.SizeTracker
{
    /// <summary>
    /// Sizes and look of the size tracker's handles and dashed boundary.
    /// </summary>
    static class Defaults
    {
        public static readonly Size CornerRectSize = new Size(7, 7);
        // Gap between the element and the tracker's boundary on each side.
        public static readonly Size BoundaryOffsetSize = new Size(4, 4);
        // Half a handle, to centre the middle handles on an edge.
        public static readonly Size BoundaryMidOffsetSize = new Size(3, 3);
        public static readonly Color BoundaryColor = Color.DarkBlue;
        public static readonly DashStyle BoundaryDashStyle = DashStyle.Dash;
    }
}
