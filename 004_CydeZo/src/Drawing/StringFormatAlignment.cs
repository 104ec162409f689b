/*
 * Holds a horizontal and vertical StringAlignment pair, the two values a System.Drawing
 * StringFormat uses to place text.
 */
using System.Drawing;

namespace CydeZo.Drawing
{
    class StringFormatAlignment
    {
        private StringAlignment _verticalAlignment;
        private StringAlignment _horizontalAlignment;
        
        /// <summary>
        /// Both alignments keep the enum default, StringAlignment.Near.
        /// </summary>
        public StringFormatAlignment()
        {
        }

        /// <summary>
        /// Horizontal comes first here, even though the fields and assignments list vertical first.
        /// </summary>
        public StringFormatAlignment(StringAlignment horizontalAlignment, StringAlignment verticalAlignment)
        {
            VerticalAlignment = verticalAlignment;
            HorizontalAlignment = horizontalAlignment;
        }

        #region get_set methods

        public StringAlignment VerticalAlignment
        {
            get { return _verticalAlignment; }
            set { _verticalAlignment = value; }
        }

        public StringAlignment HorizontalAlignment
        {
            get { return _horizontalAlignment; }
            set { _horizontalAlignment = value; }
        }

        #endregion
    }
}
