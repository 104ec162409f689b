/*
 * Draws a dashed border with grab handles around a PrintableControl and lets the user resize that
 * control by dragging the handles. Setting Control places the tracker around the target, extended
 * by Defaults.BoundaryOffsetSize on each side. It builds one CornerSizeRect per handle type and
 * subscribes to the target's Move event so the tracker follows it. While no button is pressed,
 * OnMouseMove hit-tests the handles to choose the cursor and sizing type. During a drag, DoSize
 * resizes the tracker, and the target gets those bounds shrunk back by the same offset.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace CydeZo.Toolbox.SizeTracker {
    /// <summary>
    ///   Control that paints surround controls making them looks in design mode. This is a custom desiggn of label.
    /// </summary>

    [DesignTimeVisible(false)]
    internal class CtrlSizeTracker : LabelNew {

        #region Private Data Members
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless something assigns it, and InitializeComponent here
            // assigns nothing, so this branch only runs if a container is added later.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.SuspendLayout();
            // 
            // CtrlSizeTracker
            // 
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The target whose bounds are kept inside the tracker's bounds. Null after Control is set
        /// to null, and then the tracker is hidden.
        /// </summary>
        private PrintableControl _control;
        private bool _controlMoseDown;
        private Point _controlMoseDownPoint;
        /// <summary>
        /// The handle type found under the cursor by the last hover in OnMouseMove. A drag keeps
        /// using it, because hit-testing is skipped while the button is down.
        /// </summary>
        private Enums.EnmCornerSizeTypes _sizingType;
        /// <summary>
        /// Corners of the sizetracker.
        /// </summary>
        private readonly Dictionary<Enums.EnmCornerSizeTypes, CornerSizeRect> _corners = new Dictionary<Enums.EnmCornerSizeTypes, CornerSizeRect>(9);
        /// <summary>
        /// True between OnMouseDown and OnMouseUp. It selects the drag branch of OnMouseMove
        /// instead of the hover branch.
        /// </summary>
        private bool _downedMouse = false;
        /// <summary>
        /// The press position in tracker client coordinates. DoSize subtracts it from each later
        /// mouse position to get the drag delta.
        /// </summary>
        private Point _downPoint = new Point(0, 0);
        /// <summary>
        /// Determines if control is being sized (not moved).
        /// </summary>
        private bool _sizing = false;
        #endregion

        #region Constructors

        /// <summary>
        /// Unlike the Control setter, which hides the tracker on null, this constructor rejects a
        /// null target. CreateSizingCorners runs twice, once inside the setter and once here. That
        /// is harmless only because it clears the dictionary before adding, so Add never meets a
        /// duplicate key.
        /// </summary>
        public CtrlSizeTracker(PrintableControl control) : this() {
            if (control == null) {
                throw new Exception("Control must has a non null value.");
            }
            Control = control;
            CreateSizingCorners();
        }

        /// <summary>
        /// Turning Opaque off and using a transparent back colour lets the parent show through.
        /// Together with SendToBack in the Control setter, the target stays visible inside the
        /// border.
        /// </summary>
        public CtrlSizeTracker() {

            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            SetStyle(ControlStyles.Opaque, false);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Half the target's size, using integer division. Like ControlSize, it reads _control, so
        /// it needs a target to be set.
        /// </summary>
        protected Size CenterControlSize {
            get { return new Size(ControlSize.Width / 2, ControlSize.Height / 2); }
        }
        protected Size ControlSize {
            get { return _control.Size; }
        }
        protected Size DefaultCornerRectSize {
            get { return new Size(Defaults.CornerRectSize.Width, Defaults.CornerRectSize.Height); }
        }

        protected override Cursor DefaultCursor {
            get { return Cursors.SizeAll; }
        }

        protected override Padding DefaultPadding {
            get { return base.DefaultPadding; }
        }

        /// <summary>
        /// Half of the handle size, rounded down, so 7x7 gives 3x3.
        /// </summary>
        protected Size DefaultSemiCornerRectSize {
            get { return new Size(Defaults.CornerRectSize.Width / 2, Defaults.CornerRectSize.Height / 2); }
        }
        protected override Size DefaultSize {
            get {
                return base.DefaultSize;
            }
        }
        public PrintableControl Control {
            get {
                return _control;
            }
            // For example, a target at (50,40) sized 100x60, with an offset of 5x5, gives tracker
            // bounds (45,35,110,70). The old target's Move handler is removed before the swap, so
            // moving the previous control no longer drags the tracker.
            set {
                Visible = true;
                if (value == null) {
                    Visible = false;
                    if (_control != null) {
                        _control.Move -= MovingControl;
                    }
                    _control = value;
                } else {
                    if (_control != null) {
                        _control.Move -= MovingControl;
                    }
                    _control = value;
                    int top = _control.Top - Defaults.BoundaryOffsetSize.Height;
                    int left = _control.Left - Defaults.BoundaryOffsetSize.Width;
                    int width = _control.Width + (Defaults.BoundaryOffsetSize.Width*2);
                    int height = _control.Height + (Defaults.BoundaryOffsetSize.Height*2);
                    
                    SetBounds(left, top, width, height);
                    CreateSizingCorners();
                    _control.Move += MovingControl;
                    // Puts the tracker behind its siblings, so the target, which lies inside the
                    // tracker's bounds, is drawn over the tracker's middle.
                    SendToBack();
                }
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Rebuilds the handle set, one entry per name in EnmCornerSizeTypes, including
        /// MiddleCenterMove. The dictionary is cleared first, so calling this again on a new target
        /// does not throw on duplicate keys.
        /// </summary>
        private void CreateSizingCorners() {
            DisposeAllCorners();
            string[] names = Enum.GetNames(typeof (Enums.EnmCornerSizeTypes));
            foreach (string name in names) {
                var cornerType = (Enums.EnmCornerSizeTypes) Enum.Parse(typeof (Enums.EnmCornerSizeTypes), name);
                var rect = new CornerSizeRect(this, cornerType);
                _corners.Add(cornerType, rect);
            }
        }

        private void DisposeAllCorners() {
            _corners.Clear();
        }

        private void DoMove(MouseEventArgs e) {
        }

        /// <summary>
        /// Moves the dragged edge and keeps the opposite edge fixed. Left and top edges shift by
        /// the delta from the press point. For example, tracker (45,35,110,70), press at (3,3) and
        /// mouse at (8,1) give delta (5,-2), so TopLeft yields (50,33,105,72). MiddleCenterMove has
        /// no case, so it changes nothing.
        /// </summary>
        private void DoSize(Enums.EnmCornerSizeTypes sizeTypes, MouseEventArgs e) {

            int pointDiffx = e.X - _downPoint.X;
            int pointDiffy = e.Y - _downPoint.Y;

            var point = new Point(pointDiffx, pointDiffy);
            // The mouse point is passed through Parent.PointToClient and then this control's
            // PointToScreen. The right and bottom cases below subtract Left or Top from this
            // result to get the new width or height.
            Point pointScreen = PointToScreen(Parent.PointToClient(new Point(e.X, e.Y)));

            SuspendLayout();
            switch (sizeTypes) {
                    // Top row
                case Enums.EnmCornerSizeTypes.TopLeft:
                    SetBounds(Left + point.X, Top + point.Y, Width - point.X, Height - point.Y);
                    break;
                case Enums.EnmCornerSizeTypes.TopRight:
                    SetBounds(Left, Top + point.Y, (pointScreen.X - Left), Height - point.Y);
                    break;
                case Enums.EnmCornerSizeTypes.TopCenter:
                    SetBounds(Left, Top + point.Y, Width, Height - point.Y);
                    break;
                    // Bottom row
                case Enums.EnmCornerSizeTypes.BottomLeft:
                    SetBounds(Left + point.X, Top, Width - point.X, pointScreen.Y - Top);
                    break;
                case Enums.EnmCornerSizeTypes.BottomRight:
                    SetBounds(Left, Top, pointScreen.X - Left, pointScreen.Y - Top);
                    break;
                case Enums.EnmCornerSizeTypes.BottomCenter:
                    SetBounds(Left, Top, Width, pointScreen.Y - Top);
                    break;
                    // Middle row
                case Enums.EnmCornerSizeTypes.MiddleLeft:
                    SetBounds(Left + pointDiffx, Top, Width - point.X, Height);
                    break;
                case Enums.EnmCornerSizeTypes.MiddleRight:
                    SetBounds(Left, Top, pointScreen.X - Left, Height);
                    break;
            }
            // Resuming layout and refreshing repaints the border and handles at the new size.
            ResumeLayout();
            Refresh();

        }

        /// <summary>
        ///   Refreshes the control to its new Size and location by added the offset values. 
        /// </summary>
        /// <param name="sender"> </param>
        /// <param name="e"> </param>
        private void MovingControl(object sender, EventArgs e) {
            // Only the location follows the target here; the tracker's size is left unchanged. The
            // tracker keeps the offset above and to the left, and it is re-parented to the
            // target's parent so both share one coordinate space.
            int top = _control.Top - Defaults.BoundaryOffsetSize.Height;
            int left = _control.Left - Defaults.BoundaryOffsetSize.Width;
             
            SuspendLayout();
            Top = top;
            Left = left;
            Parent = _control.Parent;
            ResumeLayout();
            Refresh();
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Only records the press. The handle to use was already chosen by the hover that came
        /// before it.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e) {
            base.OnMouseDown(e);
            _downedMouse = true;
            _downPoint.X = e.X;
            _downPoint.Y = e.Y;
        }

        protected override void OnMouseEnter(EventArgs e) {
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e) {
            base.OnMouseLeave(e);
        }


        /// <summary>
        /// While dragging on a handle, the tracker is resized and the target gets the inverse of
        /// the Control setter's bounds. For example, tracker (50,33,105,72) with an offset of 5x5
        /// gives target (55,38,95,62). A press outside every handle leaves _sizing false, so the
        /// drag does nothing.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e) {
            base.OnMouseMove(e);
            if (_downedMouse) {

                    if (_sizing) {
                        // sizing
                        DoSize(_sizingType, e);
                        Refresh();

                        int top = Top + Defaults.BoundaryOffsetSize.Height;
                        int left = Left + Defaults.BoundaryOffsetSize.Width;

                        int width = Width - (Defaults.BoundaryOffsetSize.Width*2);
                        int height = Height - (Defaults.BoundaryOffsetSize.Height*2);

                        _control.SetBounds(left, top, width, height);
                    }
            } else {
                // Hovering first resets to the move cursor and clears _sizing. Then the first
                // handle whose rectangle contains the point sets the cursor and the sizing type.
                // MiddleCenterMove keeps the (0,0) rectangle, the same as TopLeft.
                Cursor = Cursors.SizeAll;
                _sizing = false;
                foreach (KeyValuePair<Enums.EnmCornerSizeTypes, CornerSizeRect> pair in _corners) {
                    var locationPoint = new Point(e.X, e.Y);
                    if (pair.Value.Rectangle.Contains(locationPoint)) {
                        Cursor = pair.Value.Cursor;
                        _sizingType = pair.Key;
                        _sizing = true;
                        break;
                    }
                }
            }
        }


        protected void MouseMoving(MouseEventArgs e) {}

        /// <summary>
        /// Ends the drag, so the next move hit-tests the handles again.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e) {
            base.OnMouseUp(e);
            _downedMouse = false;
        }


        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);
            var pen = new Pen(Defaults.BoundaryColor, 1);
            pen.DashStyle = Defaults.BoundaryDashStyle;

            Rectangle rcBase = Rectangle.Inflate(ClientRectangle, -Defaults.BoundaryMidOffsetSize.Width, -Defaults.BoundaryMidOffsetSize.Height);
            rcBase = ClientRectangle;
            // DrawRectangle covers width+1 by height+1 pixels. Shrinking by one keeps the right
            // and bottom lines inside the client area.
            rcBase.Width -= 1;
            rcBase.Height -= 1;
            e.Graphics.DrawRectangle(pen, rcBase);
            pen.Dispose();

            // Handles are drawn after the border, so they appear on top of it.
            foreach (KeyValuePair<Enums.EnmCornerSizeTypes, CornerSizeRect> pair in _corners) {
                pair.Value.Draw(e);
            }
        }

        protected override void OnResize(EventArgs e) {
            base.OnResize(e);
        }
        #endregion

        #region Private classes

        /// <summary>
        /// Stores only its owner and handle type. Its rectangle and cursor are computed on every
        /// access from the owner's current size, so nothing needs updating after a resize.
        /// </summary>
        private class CornerSizeRect {

            #region Constructors

            public CornerSizeRect(Control control, Enums.EnmCornerSizeTypes sizeType) {
                _control = control;
                _sizeType = sizeType;
            }
            #endregion

            #region private methods
            private Size ControlSize {
                get { return _control.Size; }
            }

            public Cursor Cursor {
                get { return GetCursorsTypeByLocation(_sizeType); }
            }
            /// <summary>
            /// For example, take a tracker of 110x70, a handle size of 6x6 and a mid offset of 3x3.
            /// TopRight gets X = 110-6-1 = 103. BottomCenter gets X = 55-3 = 52 and Y = 70-6-1 =
            /// 63. The -1 matches the border, which is drawn one pixel in from the right and
            /// bottom.
            /// </summary>
            public Rectangle Rectangle {
                get {
                    // Integer division: a width of 209 gives 104.
                    int centerWidth = ControlSize.Width / 2;
                    int centerHeight = ControlSize.Height / 2;

                    var rect = new Rectangle(0, 0, Defaults.CornerRectSize.Width, Defaults.CornerRectSize.Height);

                    switch (_sizeType) {
                            // Corners
                        case Enums.EnmCornerSizeTypes.TopLeft:
                            return rect;
                        case Enums.EnmCornerSizeTypes.TopCenter:
                            rect.X = centerWidth - Defaults.BoundaryMidOffsetSize.Width;
                            break;
                        case Enums.EnmCornerSizeTypes.TopRight:
                            rect.X = ControlSize.Width - Defaults.CornerRectSize.Width - 1;
                            break;
                        case Enums.EnmCornerSizeTypes.MiddleLeft:
                            rect.Y = centerHeight - Defaults.BoundaryMidOffsetSize.Height;
                            break;
                        case Enums.EnmCornerSizeTypes.MiddleCenterMove:
                            //  Do nothing
                            break;
                        case Enums.EnmCornerSizeTypes.MiddleRight:
                            rect.X = ControlSize.Width - Defaults.CornerRectSize.Width - 1;
                            rect.Y = centerHeight - Defaults.BoundaryMidOffsetSize.Height;
                            break;
                        case Enums.EnmCornerSizeTypes.BottomLeft:
                            rect.Y = ControlSize.Height - Defaults.CornerRectSize.Height - 1;
                            break;
                        case Enums.EnmCornerSizeTypes.BottomCenter:
                            rect.X = centerWidth - Defaults.BoundaryMidOffsetSize.Width;
                            rect.Y = ControlSize.Height - Defaults.CornerRectSize.Height - 1;
                            break;
                        case Enums.EnmCornerSizeTypes.BottomRight:
                            rect.X = ControlSize.Width - Defaults.CornerRectSize.Width - 1;
                            rect.Y = ControlSize.Height - Defaults.CornerRectSize.Height - 1;
                            break;
                        default:
                            // Any handle type not listed above throws here, and so does any access
                            // to Rectangle made while hit-testing or painting.
                            throw new ArgumentOutOfRangeException();
                    }
                    return rect;
                }
            }

            /// <summary>
            /// Corners get diagonal cursors, top and bottom centres get north-south, and the side
            /// middles get west-east. MiddleCenterMove gets the four-way move cursor.
            /// </summary>
            private Cursor GetCursorsTypeByLocation(Enums.EnmCornerSizeTypes sizeType) {
                switch (sizeType) {
                    case Enums.EnmCornerSizeTypes.TopLeft:
                        return Cursors.SizeNWSE;
                    case Enums.EnmCornerSizeTypes.TopCenter:
                        return Cursors.SizeNS;
                    case Enums.EnmCornerSizeTypes.TopRight:
                        return Cursors.SizeNESW;
                    case Enums.EnmCornerSizeTypes.MiddleLeft:
                        return Cursors.SizeWE;
                    case Enums.EnmCornerSizeTypes.MiddleCenterMove:
                        return Cursors.SizeAll;
                    case Enums.EnmCornerSizeTypes.MiddleRight:
                        return Cursors.SizeWE;
                    case Enums.EnmCornerSizeTypes.BottomLeft:
                        return Cursors.SizeNESW;
                    case Enums.EnmCornerSizeTypes.BottomCenter:
                        return Cursors.SizeNS;
                    case Enums.EnmCornerSizeTypes.BottomRight:
                        return Cursors.SizeNWSE;
                    default:
                        throw new ArgumentOutOfRangeException("location");
                }
            }

            /// <summary>
            /// Computes a top-left point for a handle without the -1 inset used by Rectangle. It
            /// centres with half the handle size instead of BoundaryMidOffsetSize. For example, a
            /// 110x70 control with a 6x6 handle gives TopCenter x = 55-3 = 52 and BottomRight
            /// (104,64).
            /// </summary>
            private Point GetLocationBySizeCorner(Enums.EnmCornerSizeTypes cornerSize) {
                int rectWidth = Defaults.CornerRectSize.Width;
                int rectHeight = Defaults.CornerRectSize.Height;
                int centerWidth = Defaults.CornerRectSize.Width / 2;
                int centerHeight = Defaults.CornerRectSize.Height / 2;
                int centerParentHeight = ControlSize.Height / 2;
                int centerParentWidth = ControlSize.Width / 2;
                int x = 0;
                int y = 0;

                switch (cornerSize) {
                        #region Corner size
                    case Enums.EnmCornerSizeTypes.TopLeft:
                        y = 0;
                        x = 0;
                        break;
                    case Enums.EnmCornerSizeTypes.TopCenter:
                        y = 0;
                        x = centerParentWidth - centerWidth;
                        break;
                    case Enums.EnmCornerSizeTypes.TopRight:
                        y = 0;
                        x = ControlSize.Width - rectWidth;
                        break;
                    case Enums.EnmCornerSizeTypes.MiddleLeft:
                        y = centerParentHeight - centerHeight;
                        x = 0;
                        break;
                    case Enums.EnmCornerSizeTypes.MiddleCenterMove:
                        break;
                    case Enums.EnmCornerSizeTypes.MiddleRight:
                        y = centerParentHeight - centerHeight;
                        x = ControlSize.Width - rectWidth;
                        break;
                    case Enums.EnmCornerSizeTypes.BottomLeft:
                        y = ControlSize.Height - rectHeight;
                        x = 0;
                        break;
                    case Enums.EnmCornerSizeTypes.BottomCenter:
                        y = ControlSize.Height - rectHeight;
                        x = centerParentWidth - centerWidth;
                        break;
                    case Enums.EnmCornerSizeTypes.BottomRight:
                        y = ControlSize.Height - rectHeight;
                        x = ControlSize.Width - rectWidth;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                        #endregion
                }
                return new Point(x, y);
            }
            #endregion

            #region Public methods
            /// <summary>
            /// Outlines the handle with a new black pen that is disposed after each draw. The
            /// outline spans one pixel more than the rectangle's width and height.
            /// </summary>
            public void Draw(PaintEventArgs e) {
                var pen = new Pen(Color.Black);

                e.Graphics.DrawRectangle(pen, Rectangle);
                pen.Dispose();
            }
            #endregion

            #region Private Data Members
            /// <summary>
            /// The owner whose current size positions this handle. It is the tracker itself, not
            /// the tracked target.
            /// </summary>
            private Control _control;
            private Enums.EnmCornerSizeTypes _sizeType;
            #endregion
        }
        #endregion
    }
}
