/*
 * Holds two System.Drawing points as a line segment whose endpoints can be read and replaced at
 * any time after construction.
 */
using System.Drawing;

namespace CydeZo.Drawing
{
    public class Line
    {
        #region Fields

        private Point dot1;
        private Point dot2;

        #endregion

        #region Properties

        public Point Dot1
        {
            get { return this.dot1; }
            set { this.dot1 = value; }
        }

        public Point Dot2
        {
            get { return this.dot2; }
            set { this.dot2 = value; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Assigns through the properties, with no checks and no ordering of the two points.
        /// </summary>
        public Line(Point point1, Point point2)
        {
            Dot1 = point1;
            Dot2 = point2;
        }

        #endregion
    }
}
