/*
 * Holds the font, colours and border-line settings used to paint a rectangular box, filled from a
 * row style, a printable control, a page-number style or fixed defaults. Each colour or line-width
 * assignment at once builds a new SolidBrush or Pen, so the drawing objects follow the latest
 * setter call. Each pen setter reads the other property's current value, so a pen carries both the
 * right colour and the right width only after both have been assigned.
 */
#region Using

using System.Drawing;

using CydeZo.Enums;

#endregion

namespace CydeZo.Drawing
{
    /// <summary>
    /// Describes style for classes, which can be drawed as a rectangle
    /// </summary>
    internal class BoxStyle
    {
        #region Private Fields

        /// <summary>
        /// Backing fields for the properties whose setters also rebuild a brush or pen; the brushes
        /// and pens themselves live in auto-properties.
        /// </summary>
        private Color _backColor;
        private Color _foreColor;
        private Color _horizontalLineColor;
        private float _horizontalLineWidth;
        private Color _verticalLineColor;
        private float _verticalLineWidth;

        #endregion Private Fields

        #region Public Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public BoxStyle(RowStyle rowStyle)
        {
            // Font is a reference type, so the box shares the row style's Font object rather than
            // getting its own.
            Font = rowStyle.Font;
            ForeColor = rowStyle.ForeColor;
            BackColor = rowStyle.BackColor;
            // A width of zero or less is ignored by the setter, leaving the width at 0 so the
            // colour setter below builds its pen with width 0.
            VerticalLineWidth = rowStyle.VerticalLineWidth;
            VerticalLineColor = rowStyle.VerticalLineColor;
            VerticalLineIsPrintable = rowStyle.VerticalLineIsPrintable;
            HorizontalLineWidth = rowStyle.HorizontalLineWidth;
            HorizontalLineColor = rowStyle.HorizontalLineColor;
            HorizontalLineIsPrintable = rowStyle.HorizontalLineIsPrintable;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public BoxStyle(Toolbox.PrintableControl control)
        {
            Font = control.Font;
            ForeColor = control.ForeColor;
            BackColor = control.BackColor;

            // There is no default branch: any other enum value leaves both line flags false, the
            // widths 0 and the pens null.
            switch (control.BorderEffect)
            {
                // Only the flags are cleared here; no width or colour setter runs, so both pens
                // stay null.
                case EnmBorderEffects.None:
                    VerticalLineIsPrintable = false;
                    HorizontalLineIsPrintable = false;

                    break;
                case EnmBorderEffects.FixedSingle:
                case EnmBorderEffects.Fixed3D:
                    // The control's own line width is not used; FixedSingle and Fixed3D give the
                    // same 1-unit border.
                    VerticalLineWidth = 1;
                    HorizontalLineWidth = 1;
                    VerticalLineIsPrintable = true;
                    HorizontalLineIsPrintable = true;
                    VerticalLineColor = control.BorderColor;
                    HorizontalLineColor = control.BorderColor;

                    break;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public BoxStyle(Toolbox.PageNoStyle pageNoStyle)
        {
            Font = pageNoStyle.Font;
            ForeColor = pageNoStyle.ForeColor;
            BackColor = pageNoStyle.BackColor;

            switch (pageNoStyle.BorderEffects)
            {
                case EnmBorderEffects.None:
                    VerticalLineIsPrintable = false;
                    HorizontalLineIsPrintable = false;
                    break;
                case EnmBorderEffects.FixedSingle:
                case EnmBorderEffects.Fixed3D:
                    VerticalLineWidth = pageNoStyle.LineWidth;
                    HorizontalLineWidth = pageNoStyle.LineWidth;
                    VerticalLineIsPrintable = true;
                    HorizontalLineIsPrintable = true;
                    VerticalLineColor = pageNoStyle.LineColor;
                    HorizontalLineColor = pageNoStyle.LineColor;

                    break;
            }

            // Runs after the switch, so it overrides any border effect, but the pens and widths
            // built there stay assigned.
            if (!pageNoStyle.IsPrintableBox)
            {
                BackColor = Color.White;
                VerticalLineIsPrintable = false;
                HorizontalLineIsPrintable = false;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public BoxStyle()
        {
            // This first builds a pen from Color.Empty, the default colour, which the colour
            // assignment two lines down replaces with a black pen of width 1.
            VerticalLineWidth = 1f;
            VerticalLineIsPrintable = true;
            VerticalLineColor = Color.Black;
            HorizontalLineWidth = 1f;
            HorizontalLineIsPrintable = true;
            HorizontalLineColor = Color.Black;
            ForeColor = Color.Black;
            BackColor = Color.White;
            // Unlike the other constructors, this Font object is created for this instance alone.
            Font = new Font("Tahoma", 8.25F, FontStyle.Regular);
        }

        #endregion Public Constructors

        #region Public Properties

        /// <summary>
        /// Get/Sets background color
        /// </summary>
        public Color BackColor
        {
            get { return _backColor; }
            set
            {
                _backColor = value;
                // A new brush is made on every assignment and the previous one is simply dropped.
                BackColorBrush = new SolidBrush(value);
            }
        }

        /// <summary>
        /// Background color
        /// </summary>
        public Brush BackColorBrush { get; protected set; }

        /// <summary>
        /// Get/Sets Font
        /// </summary>
        public Font Font { get; set; }

        /// <summary>
        /// Get/Sets font color
        /// </summary>
        public Color ForeColor
        {
            get { return _foreColor; }
            set
            {
                _foreColor = value;
                ForeColorBrush = new SolidBrush(value);
            }
        }

        /// <summary>
        /// Forecolor as brush
        /// </summary>
        public Brush ForeColorBrush { get; protected set; }

        /// <summary>
        /// Get/Sets horizontal line color
        /// </summary>
        public Color HorizontalLineColor
        {
            get { return _horizontalLineColor; }
            set
            {
                _horizontalLineColor = value;
                // Uses the current width, which is still 0 if no positive width has been set yet.
                HorizontalLinePen = new Pen(value, HorizontalLineWidth);
            }
        }

        /// <summary>
        /// Get/Sets if horizontal lines should be printed
        /// </summary>
        public bool HorizontalLineIsPrintable { get; set; }

        /// <summary>
        /// Horizontal line pen
        /// </summary>
        public Pen HorizontalLinePen { get; protected set; }

        /// <summary>
        /// Horizontal line width
        /// </summary>
        public float HorizontalLineWidth
        {
            get { return _horizontalLineWidth; }
            set
            {
                // Non-positive widths are ignored silently: setting 0 after 2 keeps width 2 and
                // the existing pen.
                if (value > 0)
                {
                    _horizontalLineWidth = value;
                    HorizontalLinePen = new Pen(HorizontalLineColor, value);
                }
            }
        }

        /// <summary>
        /// Get/Sets vertical line color
        /// </summary>
        public Color VerticalLineColor
        {
            get { return _verticalLineColor; }
            set
            {
                _verticalLineColor = value;
                // Uses the current vertical width, so the pen has width 0 until a positive width
                // is assigned.
                VerticalLinePen = new Pen(value, VerticalLineWidth);
            }
        }

        /// <summary>
        /// Get/Sets if vertical lines should be printed
        /// </summary>
        public bool VerticalLineIsPrintable { get; set; }

        /// <summary>
        /// Vertical line pen
        /// </summary>
        public Pen VerticalLinePen { get; protected set; }

        /// <summary>
        /// Vertical line width
        /// </summary>
        public float VerticalLineWidth
        {
            get { return _verticalLineWidth; }
            set
            {
                // Same rule as the horizontal width: values of zero or less leave both the width
                // and the pen unchanged.
                if (value > 0)
                {
                    _verticalLineWidth = value;
                    VerticalLinePen = new Pen(VerticalLineColor, value);
                }
            }
        }

        #endregion Public Properties
    }
}
