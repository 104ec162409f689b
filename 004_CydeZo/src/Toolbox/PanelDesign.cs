/*
 * Runs a design surface for PrintableControls on a WinForms panel: it paints a spaced grid, lets
 * the user drag a dashed rubber-band rectangle to select controls, moves the selected controls
 * together while keeping them inside the client area, and removes them on the Delete key. The
 * selection lives in _selectedControls, whose first entry is SelectedControl; changes are reported
 * through SelectControls, and each control dropped from the selection through DeleteControl. A
 * drag depends on call order: mouse down clears the selection and records the start point, each
 * left-button move reshapes and invalidates the rectangle, and mouse up selects what it touches.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using CydeZo.Deleagates;
using CydeZo.Deleagates.EventsArgs;
using CydeZo.Toolbox.SizeTracker;
using CydeZo.Util;
using BrowsableAttribute = CydeZo.Util.BrowsableAttribute;

namespace CydeZo.Toolbox
{
    [ToolboxItem(false)]
    class PanelDesign : Panel
    {
        private bool _displayGrid;

        private bool _multiSelect = false;
        /// <summary>
        /// Set by DisplaySelectArea and cleared by OnPaint after drawing, so the dashed outline
        /// appears only on the paint that follows a drag move.
        /// </summary>
        private bool _multiSelectDraw = false;
        /// <summary>
        /// Ordered selection; index 0 is what SelectedControl returns, and outside callers only
        /// ever receive array copies of it.
        /// </summary>
        private List<PrintableControl> _selectedControls = new List<PrintableControl>();
        /// <summary>
        /// Rebuilt by UpdateGridPen on every colour or dash style change; the constructor creates
        /// it through the GridColor setter before any paint reads it.
        /// </summary>
        [BrowsableAttribute(false)]
        protected Pen GridPen;

        /// <summary>
        /// Mouse-down position, the fixed corner of the rubber-band rectangle.
        /// </summary>
        private Point _downPoint = new Point();
        private Color _gridColor;
        private DashStyle _gridDashStyle;
        private int _gridSize;
        private TransparentLabel _lblselectArea ;
        private bool _modified;
        /// <summary>
        /// Current rubber band, normalised to a top-left origin and non-negative size; empty means
        /// no drag has moved since mouse down.
        /// </summary>
        private Rectangle _multiSelectRect = new Rectangle();
        private Rectangle _oldMultiSelectRect = new Rectangle();

        public PanelDesign()
        {
            // GridColor builds the pen with the default dash style, and GridDashStyle then
            // rebuilds it as dotted.
            this.DisplayGrid = true;
            this.BackColor = Color.White;
            this.GridSize = 20;
            this.GridColor = Color.Gainsboro;
            this.GridDashStyle = DashStyle.Dot;
            this.Resize += new EventHandler(this.PanelDesign_Resize);
            this.CreateSelectAreaLabel();
        }

        [BrowsableAttribute(true)]
        [DefaultValue(typeof(Color), "White")]
        [DisplayName("رنگ زمینه")]
        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            } set
            {
                base.BackColor = value;
                this.Invalidate();
            }
        }

        [DefaultValue(0)]
        [BrowsableAttribute(true)]
        [DisplayName("تعداد کنترل ها")]
        public int ControlCount
        {
            get
            {
                // Counts every child in Controls, including size trackers or labels, not only
                // PrintableControls.
                return this.Controls.Count;
            }
        }

        [DefaultValue(true)]
        [BrowsableAttribute(true)]
        [DisplayName("نمايش خطوط")]
        public bool DisplayGrid
        {
            get
            {
                return this._displayGrid;
            }
            set
            {
                this._displayGrid = value;
                this.Invalidate();
            }
        }

        [BrowsableAttribute(true)]
        [DefaultValue(typeof(Color), "Gainsboro")]
        [DisplayName("رنگ خطوط")]
        public Color GridColor
        {
            get
            {
                return this._gridColor;
            }
            set
            {
                this._gridColor = value;
                this.UpdateGridPen();
            }
        }

        [BrowsableAttribute(true)]
        [DisplayName("مدل خطوط")]
        [DefaultValue(DashStyle.Dot)]
        public DashStyle GridDashStyle
        {
            get
            {
                return this._gridDashStyle;
            }
            set
            {
                this._gridDashStyle = value;
                this.UpdateGridPen();
            }
        }

        /// <summary>
        /// A value of zero or below turns grid drawing off in DrawGridLines.
        /// </summary>
        [BrowsableAttribute(true)]
        [DefaultValue(20)]
        [DisplayName("فاصله خطوط")]
        public int GridSize
        {
            get
            {
                return this._gridSize;
            }
            set
            {
                this._gridSize = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Becomes true only through OnDesignChanged; nothing here resets it.
        /// </summary>
        public bool Modified
        {
            get
            {
                return this._modified;
            }
        }

        public event MoveControlHandler ControlMoved;

        public event ModifyDesign DesignChanged;

        public event ModifyDesign DesignChanging;

        public void UnSelectControl(PrintableControl control)
        {
            
        }

        public PrintableControl SelectedControl
        {
            get
            {
                if (this._selectedControls.Count == 0)
                    return null;
                return this._selectedControls[0];
            }
            set
            {
                // Focusing the panel lets the Delete key reach OnPreviewKeyDown. A new non-null
                // control replaces the whole selection, an already selected one leaves it
                // unchanged, and null clears it; SelectControls fires in every case.
                this.Focus();
                if ((value != null) && !this._selectedControls.Contains(value))
                {
                    this.ClearSelectedControls();
                    this._selectedControls.Add(value);
                }
                else if (value == null)
                {
                    this.ClearSelectedControls();
                }
                this.HandleSelectControlsEvent();
            }
        }
        public PrintableControl []SelectedControls
        {
            get
            {
                // Returns a copy, so callers cannot change the selection list directly.
                return this._selectedControls.ToArray();
            }
        }

        public event SelectControlsHandler SelectControls;

        public event PrintableControlEventHandler DeleteControl;

        private void CreateSelectAreaLabel()
        {
            this._lblselectArea = new TransparentLabel();

            this._lblselectArea.Visible = false;
        }

        private void DisplaySelectArea(MouseEventArgs e)
        {
            // Swaps coordinates so point becomes the top-left corner and endPoint the bottom-right
            // whichever way the user drags; e.g. down at (50,40) and mouse at (30,70) give point
            // (30,40), endPoint (50,70), a 20 by 30 rectangle.
            Point point = new Point(e.X, e.Y);
            Point endPoint = this._downPoint;
            if (point.X >= endPoint.X)
            {
                point.X = endPoint.X;
                endPoint.X = e.X;
            }
            if (point.Y >= endPoint.Y)
            {
                point.Y = endPoint.Y;
                endPoint.Y = e.Y;
            }
            this._multiSelectDraw = true;
            int height = endPoint.Y - point.Y;
            int width = endPoint.X - point.X;
            int growX = 0;
            int growY = 0;
            // When the previous rectangle was larger, grow measures how far it reached past the
            // new one so the invalidated area still covers its old edges; negative values mean
            // growth and are clamped to 0. Example: old (30,40,20,30) shrinking to width 12 gives
            // growX 8, and inflating by 9 repaints x 21 to 51, covering the old right edge at 50.
            if (!this._multiSelectRect.IsEmpty)
            {
                this._oldMultiSelectRect = this._multiSelectRect;
                if (this._multiSelectRect.X == point.X)
                {
                    growX = this._multiSelectRect.Width - width;
                }
                else
                {
                    growX = point.X - this._multiSelectRect.X;
                }
                if (this._multiSelectRect.Y == point.Y)
                {
                    growY = this._multiSelectRect.Height - height;
                }
                else
                {
                    growY = point.Y - this._multiSelectRect.Y;
                }
                if (growX < 0)
                {
                    growX = 0;
                }
                if (growY < 0)
                {
                    growY = 0;
                }
            }
            this._multiSelectRect = new Rectangle(point.X, point.Y, width, height);
            // The extra pixel covers the outline drawn along the right and bottom edges.
            Rectangle rc = Rectangle.Inflate(this._multiSelectRect, growX + 1, growY + 1);
            this.Invalidate(rc);
        }

        protected virtual void DrawGridLines(PaintEventArgs e)
        {
            // A zero or negative size would never end the loops below.
            if (this.GridSize <= 0)
                return;
            // Custom dash styles are not drawn at all.
            if (this.GridPen.DashStyle == DashStyle.Custom)
                return;
            if (this.DisplayGrid)
            {
                Graphics graphics = e.Graphics;
                for (int y = 0; y < this.Height; y += this.GridSize)
                {
                    graphics.DrawLine(this.GridPen, 0, y, this.Width, y);
                }
                // Vertical lines start at the right edge and step leftward, so spacing is anchored
                // to the right and no line falls at x = 0; e.g. width 105 and size 20 give x =
                // 105, 85, 65, 45, 25, 5.
                for (int x = this.Width; x > 0; x -= this.GridSize)
                {
                    graphics.DrawLine(this.GridPen, x, 0, x, this.Height);
                }
            }
        }

        protected virtual void OnDesignChanged(ModifyDesignArgs e)
        {
            // Only sets the flag read by Modified.
            this._modified = true;
        }

        /// <summary>
        /// Empty and without a base call, so GotFocus handlers are not raised for this panel.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Clears the current selection, raising DeleteControl and SelectControls, before a new
            // drag starts.
            this.SelectedControl = null;
            this._downPoint = new Point(e.X, e.Y);
            // An empty rectangle tells DisplaySelectArea there is no earlier area to grow from and
            // tells OnMouseUp that no drag happened.
            this._multiSelectRect = Rectangle.Empty;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // Only a left-button drag draws the rubber band.
            if (e.Button == MouseButtons.Left)
            {
                this.DisplaySelectArea(e);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            this._lblselectArea.Visible = false;
            // With the flag cleared, repainting the old area erases the dashed outline.
            this._multiSelectDraw = false;
            Rectangle rc = Rectangle.Inflate(this._multiSelectRect, 1, 1);
            this.Invalidate(rc);
            // Mouse down empties the rectangle, so a click without dragging clears the
            // selection.
            this.MultiSelectControls(this._multiSelectRect);
        }

        private void HandleSelectControlsEvent()
        {
            // The delegate is copied before the null check, and listeners receive a new array
            // rather than the live list.
            SelectControlsHandler selectControlsEvt = this.SelectControls;
            if (selectControlsEvt != null)
            {                
                   selectControlsEvt(this._selectedControls.ToArray(), new EventArgs());
                
            }
        }

        private void MultiSelectControls(Rectangle rect)
        {
            try
            {
                this._multiSelect = true;
                // An empty rectangle clears and notifies, and the finally block notifies again, so
                // a plain click raises SelectControls several times.
                if (rect.IsEmpty)
                {
                    this.ClearSelectedControls();
                    this.HandleSelectControlsEvent();
                    return;
                }

                PrintableControl ctrl;
                foreach (Control control in this.Controls)
                {
                    // Size trackers and transparent labels are helper controls and are never
                    // selected.
                    if (control is CtrlSizeTracker || control is TransparentLabel)
                        continue;
                    if (control is PrintableControl)
                    {
                        ctrl = (PrintableControl)control;
                        // Any overlap selects a control; it need not lie wholly inside. In the
                        // mouse flow the list is already empty here because OnMouseDown cleared
                        // it.
                        if (rect.IntersectsWith(control.Bounds))
                        {
                            this._selectedControls.Add(ctrl);
                            ctrl.Selected = true;
                        }
                        else
                        {
                            ctrl.Selected = false;
                            this._selectedControls.Remove(ctrl); 
                        }
                    }
                }
            }
            finally
            {
                this._multiSelect = false;
                HandleSelectControlsEvent();
            }
        }

        protected virtual void OnMovingControl(object sender, MoveEventArgs e)
        {
            // Accept is true only when exactly one control is selected; the clipped delta below is
            // still applied to every selected control.
            e.Accept = _selectedControls.Count == 1;
            
            Rectangle area = this.SelectedControlsArea(e.Delta);
            Point delta = e.Delta;
            
            // If the union of the moved controls would leave the client area, the delta is cut
            // back so it lands flush with the crossed edge; e.g. client width 400, proposed
            // delta.X 15 and area.Right 410 give delta.X 15 - 10 = 5. Only one side per axis is
            // corrected.
            if (!this.ClientRectangle.Contains(area))
            {

                if (area.Right > this.ClientRectangle.Width)
                {
                    delta.X = e.Delta.X - (area.Right - this.ClientRectangle.Width);
                }
                else if (area.X < 0)
                {
                    delta.X = e.Delta.X + (-area.X);
                }

                if (area.Bottom > this.ClientRectangle.Height)
                {
                    delta.Y = e.Delta.Y - (area.Bottom - this.ClientRectangle.Height);
                }
                else if (area.Y < 0)
                {
                    delta.Y = e.Delta.Y + (-area.Y);
                }
             }

                foreach (PrintableControl control in _selectedControls)
                {
                    control.Left += delta.X;
                    control.Top += delta.Y;
                }
   
        }

        /// <summary>
        /// Returns the bounding box of all selected controls, each shifted by point. With no
        /// selection, left and top stay at int.MaxValue and the result has negative size, for which
        /// OnMovingControl's edge checks change nothing.
        /// </summary>
        protected virtual Rectangle SelectedControlsArea(Point point)
        {
            int left = int.MaxValue;
            int top = int.MaxValue;
            int right = 0;
            int bottom = 0;
            foreach (Control control in this._selectedControls)
            {
                Rectangle bounds = control.Bounds;
                bounds.Offset(point);
                if (bounds.Bottom > bottom)
                    bottom = bounds.Bottom;
                if (bounds.Right > right)
                    right = bounds.Right;
                if (bounds.X < left)
                    left = bounds.Left;
                if (bounds.Y < top)
                    top = bounds.Y;
            }
            Rectangle rectangle = new Rectangle(left, top, right - left, bottom - top);
            return rectangle;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            this.DrawGridLines(e);
            // The outline is drawn after the grid so it lies on top; Drawing.Rectangle supplies
            // each edge as a line with two end points. Clearing the flag afterwards lets any later
            // paint erase the outline.
            if (this._multiSelectDraw)
            {
                Pen p = new Pen(Color.Gray, 1);
                p.DashStyle = DashStyle.Dash;
                CydeZo.Drawing.Rectangle rec =
                    new Drawing.Rectangle(_multiSelectRect);
                e.Graphics.DrawLine(p, rec.BottomLine.Dot1, rec.BottomLine.Dot2);
                e.Graphics.DrawLine(p, rec.LeftLine.Dot1, rec.LeftLine.Dot2);
                e.Graphics.DrawLine(p, rec.RightLine.Dot1, rec.RightLine.Dot2);
                e.Graphics.DrawLine(p, rec.TopLine.Dot1, rec.TopLine.Dot2);
                p.Dispose();
                this._multiSelectDraw = false;
            }
        }

        protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
        {
            base.OnPreviewKeyDown(e);
            if (e.KeyCode == Keys.Delete)
            {
                // Removes every selected control from the panel, walking backwards; setting
                // SelectedControl to null then empties the list, raising DeleteControl for each
                // and SelectControls.
                for (int i = this._selectedControls.Count - 1; i >= 0; i--)
                {
                    this.Controls.Remove(_selectedControls[i]);
                }
                this.SelectedControl = null;
            }
        }

        protected virtual void PanelDesign_Resize(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        protected virtual void UpdateGridPen()
        {
            // A new pen is created on every colour or style change; the old one is disposed.
            if (this.GridPen != null)
                this.GridPen.Dispose();
            this.GridPen = new Pen(this.GridColor);
            this.GridPen.DashStyle = this.GridDashStyle;
            this.GridPen.DashCap = DashCap.Flat;
            this.Invalidate();
        }

        /// <summary>
        /// Overridable hook with no default behaviour; MovedControl and MovingControl below are the
        /// internal entry points that route into the virtual handlers.
        /// </summary>
        public virtual void OnMovedControl(MoveEventArgs e)
        {

        }

        internal void MovedControl(MoveEventArgs e)
        {
            OnMovedControl(e);
        }

        internal void MovingControl(object sender, MoveEventArgs e)
        {
            OnMovingControl(sender, e);
        }

        private void ClearSelectedControls()
        {
            // Walks backwards so removing the current entry does not shift entries not yet
            // visited. Each control is unselected, reported through DeleteControl with its result
            // ignored, removed, and then SelectControls fires, so listeners see the selection
            // shrink one control at a time.
            for (int i = this._selectedControls.Count - 1; i >= 0; i--)
            {
                PrintableControl control = this._selectedControls[i];
                control.Selected = false;
                this.HandleOnDeleteControl(control);
                this._selectedControls.Remove(control);
                this.HandleSelectControlsEvent();
            }
        }

        private bool HandleOnDeleteControl(PrintableControl control)
        {
            // Returns the args' Accept value as the handlers left it, or as constructed when no
            // handler is attached.
            PrintableControlEventHandler deleteControl = this.DeleteControl;
            PrintableControlEventArgs e = new PrintableControlEventArgs(control, true);
            if (deleteControl != null)
            {
                deleteControl(this, e);
            }
            return e.Accept;
        }
        
    }
}
