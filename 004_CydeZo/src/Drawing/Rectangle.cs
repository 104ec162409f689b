namespace CydeZo.Drawing
{
    /// <summary>
    /// This is a wrapper around System.Drawing.Rectangle that also provides lines.
    /// </summary>
    public class Rectangle
    {
        /// <summary>
        /// Rectangle is a struct, so this holds a copy; later changes to the caller's rectangle do
        /// not move these lines.
        /// </summary>
        System.Drawing.Rectangle _rectangle;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public Rectangle()
        {
            // Every line then collapses to the point (0,0).
            _rectangle = System.Drawing.Rectangle.Empty;
        }

        /// <summary>
        /// Constructor with defined size.
        /// </summary>
        /// <param name="rectangle">The size to use.</param>
        public Rectangle(System.Drawing.Rectangle rectangle)
        {
            _rectangle = rectangle; 
        }

        /// <summary>
        /// Get the top line.
        /// </summary>
        public Line TopLine
        {
            // Right is X + Width; for X=10, Y=20, Width=30 this runs from (10,20) to (40,20).
            get { return new Line(new System.Drawing.Point(_rectangle.X, _rectangle.Y), 
                                  new System.Drawing.Point(_rectangle.Right, _rectangle.Y)); }
        }

        /// <summary>
        /// Get the left line.
        /// </summary>
        public Line LeftLine
        {
            get { return new Line(new System.Drawing.Point(_rectangle.X, _rectangle.Y),
                                  new System.Drawing.Point(_rectangle.Left, _rectangle.Bottom)); }
        }

        /// <summary>
        /// Get the right line.
        /// </summary>
        public Line RightLine
        {
            // Each access builds a new Line from the current bounds.
            get { return new Line(new System.Drawing.Point(_rectangle.Right, _rectangle.Top),
                                  new System.Drawing.Point(_rectangle.Right, _rectangle.Bottom)); }
        }

        /// <summary>
        /// Get the bottom line.
        /// </summary>
        public Line BottomLine
        {
            get { return new Line(new System.Drawing.Point(_rectangle.Left, _rectangle.Bottom),
                                  new System.Drawing.Point(_rectangle.Right, _rectangle.Bottom)); }
        }
    }
}
