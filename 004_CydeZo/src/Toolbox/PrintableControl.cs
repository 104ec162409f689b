/*
 * PrintableControl is an abstract Label that serves as a draggable, selectable element on a report
 * design panel. Pressing the mouse records the grab point and selects the element. Moving the
 * mouse with the button held computes an offset and clamps it inside the parent. The move is
 * passed to the parent PanelDesign and to Moving subscribers, and the new position is applied only
 * if they accept it. Selecting creates a CtrlSizeTracker beside the element, and deselecting
 * disposes it. Appearance and position are saved to and restored from PrintableControlMemento, and
 * the designer resolves the linked control by its path.
 */
namespace CydeZo.Toolbox
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using Deleagates;
    using Deleagates.EventsArgs;
    using Enums;
    using Memento;
    using System.Windows.Forms;
    using SizeTracker;
    using Util;
    using System.Drawing.Drawing2D;

    /// <summary>
    /// Kept out of the designer toolbox and design-time component lists; instances are created in
    /// code with a HeaderFooterDesigner.
    /// </summary>
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    [Serializable]
    public abstract class PrintableControl : Label, IOriginator<PrintableControlMemento>
    {
        #region Delegates

        /// <summary>
        /// Raised from OnMove after the parent panel's MovingControl, with the same MoveEventArgs
        /// whose Accept flag decides whether OnMouseMove applies the new position.
        /// </summary>
        public event MoveControlHandler Moving;
        public event MoveControlHandler Moved;

        #endregion

        #region Fields

        private Color _borderColor;
        private EnmBorderEffects _borderEffect;
        /// <summary>
        /// Client coordinates of the last mouse press, used as the reference point that every drag
        /// delta is measured from.
        /// </summary>
        private Point _downPoint = new Point(0, 0);
        /// <summary>
        /// Backing flag for Selected; the setter compares against it so that the size tracker is
        /// not created or disposed twice.
        /// </summary>
        private bool _selected = false;
        /// <summary>
        /// Linked control on the designer's user panels, resolved from a path string by the
        /// RelativeControlName setter or assigned directly through Control.
        /// </summary>
        private Control _control;
        private HeaderFooterDesigner _designer;
        private bool _downedMouse;
        private ContextMenuStrip _myContextMenu;
        private ToolTip _myToolTip;
        private bool _printable;
        private string _toolTipText;
        private string _relativeControlName;
        /// <summary>
        /// Exists only while Selected is true; CreateControlSizeTracker and
        /// RemoveControlSizeTracker manage it.
        /// </summary>
        private CtrlSizeTracker _sizeTracker;
        /// <summary>
        /// Back color saved when the element enters the out-of-page state, and restored when it
        /// leaves.
        /// </summary>
        private Color _oldColor;
        private bool _outOfPage;
        private bool _isJustLabel;
        private bool _isUserLabel;

        /// <summary>
        /// The designer must be stored before SetMemento runs, because property setters reached
        /// from it (RelativeControlName, OutOfPage) call into the designer.
        /// </summary>
        public PrintableControl(HeaderFooterDesigner designer)
        {
            if (designer == null)
            {
                throw new NullReferenceException("Designer value must be a non null refrences.");
            }
            _designer = designer;
            // Every property is initialized by passing a fresh memento's values through the normal
            // setters, so their side effects, such as invalidation and tooltip registration, run
            // once at construction.
            PrintableControlMemento tmpMemento = new PrintableControlMemento();
            SetMemento(tmpMemento);

            // Forced off after the memento is applied; OnPaint also resets it so the element keeps
            // the size the user drags it to.
            AutoSize = false;
            MyPropertyGrid = null;
            _outOfPage = false;
            // White is the fallback, so leaving the out-of-page state before ever entering it
            // restores white.
            _oldColor = Color.White;
        }

        /// <summary>
        /// The four-way arrow cursor shows that the whole element can be dragged.
        /// </summary>
        protected override Cursor DefaultCursor { get { return Cursors.SizeAll; } }
        [Util.Browsable(false)]
        protected virtual ContextMenuStrip MyContextMenu
        {
            get
            {
                // Built lazily once. itm_Click dispatches on the item's Name, so the name
                // "itmDelete" must match the case label there or deletion stops working.
                if (_myContextMenu == null)
                {
                    var itm = new ToolStripMenuItem();
                    itm.Name = "itmDelete";
                    itm.Text = "حذف طرح گزارش";
                    itm.Click += itm_Click;
                    _myContextMenu = new ContextMenuStrip();
                    _myContextMenu.Items.Add(itm);
                }
                return _myContextMenu;
            }
        }
        protected virtual ToolTip MyToolTip
        {
            get
            {
                // Created lazily on first use, for example from the ToolTipText setter. It shows
                // balloon tips after a 100 ms initial delay and keeps them up for a long time.
                if (_myToolTip == null)
                {
                    _myToolTip = new ToolTip();
                    _myToolTip.ToolTipTitle = "";
                    _myToolTip.ReshowDelay = 0;
                    _myToolTip.AutomaticDelay = 1000;
                    _myToolTip.AutoPopDelay = 100000;
                    _myToolTip.InitialDelay = 100;
                    _myToolTip.UseFading = true;
                    _myToolTip.IsBalloon = true;
                    _myToolTip.OwnerDraw = false;
                    _myToolTip.ShowAlways = false;
                    _myToolTip.UseAnimation = true;
                    _myToolTip.StripAmpersands = false;
                    _myToolTip.ForeColor = Color.Blue;
                    _myToolTip.BackColor = Color.LightYellow;
                    _myToolTip.ToolTipIcon = ToolTipIcon.None;
                }
                return _myToolTip;
            }
        }
        #endregion

        #region Properties

        /// <summary>
        /// Hidden from the standard browsable filter and defaulted to false, because sizing is
        /// driven by the user and the size tracker.
        /// </summary>
        [Category("طرح")]
        [System.ComponentModel.Browsable(false)]
        [DefaultValue(false)]
        public override bool AutoSize
        {
            get
            {
                return base.AutoSize;
            }

            set
            {
                base.AutoSize = value;
            }
        }

        /// <summary>
        /// Background color
        /// </summary>
        [DisplayName("رنگ زمینه")]
        [DefaultValue(typeof(Color), "White")]
        [Category("ظاهر")]
        [Util.Browsable(true)]
        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
            }
        }

        /// <summary>
        /// image background
        /// </summary>
        [DisplayName("تصوير زمينه")]
        [DefaultValue(null)]
        [Category("ظاهر")]
        [Util.Browsable(true)]
        public override Image BackgroundImage
        {
            get
            {
                return base.BackgroundImage;
            }
            set
            {
                base.BackgroundImage = value;
            }
        }

        /// <summary>
        /// border color
        /// </summary>
        [DisplayName("رنگ مرز")]
        [Util.Browsable(true)]
        [Category("ظاهر")]
        [DefaultValue(typeof(Color), "Black")]
        public Color BorderColor
        {
            get
            {
                return _borderColor;
            }
            set
            {
                // Invalidating with children set to true makes OnPaint redraw the border in the
                // new color at once.
                _borderColor = value;
                Invalidate(true);
            }
        }
        /// <summary>
        /// border effect
        /// </summary>
        [Util.Browsable(true)]
        [DisplayName("جلوه لبه")]
        [Category("ظاهر")]
        [DefaultValue(EnmBorderEffects.None)]
        public virtual EnmBorderEffects BorderEffect
        {
            get
            {
                return _borderEffect;
            }
            set
            {
                // Triggers a repaint because OnPaint chooses the frame style from this value.
                _borderEffect = value;
                Invalidate(true);
            }
        }

        /// <summary>
        /// Font
        /// </summary>
        [Category("ظاهر")]
        [DisplayName("قلم")]
        [Util.Browsable(true)]
        public override Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
            }
        }

        /// <summary>
        /// Font color
        /// </summary>
        [Category("ظاهر")]
        [Util.Browsable(true)]
        [DefaultValue(typeof(Color), "Black")]
        [DisplayName("رنگ قلم")]
        public override Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }
            set
            {
                base.ForeColor = value;
            }
        }

        /// <summary>
        /// element height
        /// </summary>
        [DisplayName("ارتفاع")]
        [Util.Browsable(true)]
        [ReadOnly(false)]
        [Category("طرح")]
        public new int Height
        {
            get
            {
                return base.Height;
            }
            set
            {
                base.Height = value;
            }
        }

        /// <summary>
        /// image
        /// </summary>
        [Util.Browsable(true)]
        [Category("ظاهر")]
        [DefaultValue(null)]
        [DisplayName("تصوير")]
        public new Image Image
        {
            get
            {
                return base.Image;
            }
            set
            {
                base.Image = value;
            }
        }

        [DisplayName("عنوان است")]
        [Util.Browsable(true)]
        [Category("ظاهر")]
        [ReadOnly(true)]
        [DefaultValue(true)]
        public virtual bool IsJustLabel
        {
            get { return _isJustLabel; }
            set { _isJustLabel = value; }
        }

        [DefaultValue(false)]
        [Category("سیستم")]
        [ReadOnly(true)]
        [DisplayName("عنوان درج شده توسط کاربر")]
        [Util.Browsable(true)]
        public virtual bool IsUserLabel
        {
            get { return _isUserLabel; }
            set { _isUserLabel = value; }
        }

        [ReadOnly(false)]
        [Util.Browsable(true)]
        [DisplayName("فاصله از چپ")]
        [Category("طرح")]
        public new int Left
        {
            get
            {
                return base.Left;
            }
            set
            {
                base.Left = value;
            }
        }

        /// <summary>
        /// Set to null in the constructor; it is only a holder for the grid that edits this
        /// element.
        /// </summary>
        [DefaultValue(null)]
        [Util.Browsable(false)]
        public virtual PropertyGrid MyPropertyGrid { get; set; }

        /// <summary>
        /// Printable
        /// </summary>
        [Util.Browsable(true)]
        [Category("ویژگی چاپ")]
        [DisplayName("چاپ شدنی")]
        [DefaultValue(true)]
        public virtual bool Printable
        {
            get
            {
                return _printable;
            }
            set
            {
                // Repaints because non-printable elements are drawn with a dotted hatch instead of
                // a border.
                _printable = value;
                Invalidate(true);
            }
        }

        [Util.Browsable(false)]
        [DefaultValue("")]
        [Category("داده ها")]
        public virtual string RelativeControlName
        {
            // When a control is linked, its path is recomputed from the designer on every read, so
            // the stored name is returned only while no control is linked.
            get
            {
                if (Control != null)
                {
                    return _designer.GetControlPath(Control);
                }
                return _relativeControlName;
            }

            set
            {
                // Null or empty input is ignored and the previous name is kept, which lets
                // SetMemento pass empty names without unlinking.
                if (String.IsNullOrEmpty(value)) return ;
                _relativeControlName = value;

                // With no user panels loaded, only the name is stored and the lookup is deferred;
                // otherwise the path is resolved right away. If no control matches, the element
                // disposes itself.
                if (Designer.MyUserPanels.Count == 0) return ;
                _control = Designer.GetControlByPath(value);
                if (_control == null)
                {
                    Dispose();
                }
               
            }
        }

        /// <summary>
        /// Text
        /// </summary>
        [DisplayName("متن")]
        [Category("ظاهر")]
        [Util.Browsable(true)]
        [DefaultValue("")]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }

        [DisplayName("ToolTipText")]
        [Util.Browsable(true)]
        [Category("ظاهر")]
        [DefaultValue("")]
        public virtual string ToolTipText
        {
            get
            {
                return _toolTipText;
            }
            set
            {
                _toolTipText = value;
                // Registers the text with the shared tooltip; reading MyToolTip creates the
                // tooltip on first use.
                MyToolTip.SetToolTip(this, value);
            }
        }

        [Util.Browsable(true)]
        [DisplayName("فاصله از بالا")]
        [Category("طرح")]
        [ReadOnly(false)]
        public new int Top
        {
            get
            {
                return base.Top;
            }
            set
            {
                base.Top = value;
            }
        }

        /// <summary>
        /// Defaults to the label text; derived elements may override it to report a different
        /// value.
        /// </summary>
        [Util.Browsable(false)]
        [Category("داده ها")]
        [DefaultValue("")]
        public virtual string Value { get { return Text; } }

        /// <summary>
        /// element Width
        /// </summary>
        [Category("طرح")]
        [DisplayName("پهنا")]
        [Util.Browsable(true)]
        [ReadOnly(false)]
        public new int Width
        {
            get
            {
                return base.Width;
            }
            set
            {
                base.Width = value;
            }
        }

        [Category("طرح")]
        [Util.Browsable(true)]
        [ReadOnly(true)]
        public int ZOrder { get { return Parent.Controls.GetChildIndex(this); } }

        [Category("طرح")]
        [Util.Browsable(false)] [ReadOnly(false)]
        public bool OutOfPage
        {
            get
            {
                return _outOfPage;
            }
            set 
            {
                // Only a false-to-true change saves the current color and switches to the
                // designer's out-of-page color. Setting true again leaves the saved color alone,
                // so it is never overwritten by the out-of-page color. For example, Yellow becomes
                // the saved color when the element goes out of page, and setting false paints it
                // Yellow again.
                if (value && value != _outOfPage)
                {
                   _oldColor = BackColor;
                   BackColor = Designer.Designer.OutPageControlColor;
                }
                else if (!value)
                {
                   // Setting false always restores the saved color, even when the element was
                   // already inside the page.
                   BackColor = _oldColor;
                }
                _outOfPage = value ;
            } 
        }

        [Util.Browsable(false)]
        public Control Control
        {
            get
            {
                return _control;
            }
            set
            {
                // Null is rejected; the assignment to RelativeControlName then runs that setter,
                // which resolves the path back to a control when user panels exist.
                if (value == null) throw new NullReferenceException("Designer value must be a non null refrences.");
                _control = value;
                RelativeControlName = _designer.GetControlPath(value);
            }
        }
        
        [Util.Browsable(true)]
        [Category("ظاهر")]
        [DefaultValue(ContentAlignment.MiddleLeft)]
        [DisplayName("محل قرارگيری متن")]
        public override ContentAlignment TextAlign
        {
            get { return base.TextAlign; }
            set { base.TextAlign = value; }
        }

        public ReadCtrlTextEvenArgs ControlPrintBehaviour
        {
            get
            {
                // A linked element lets the designer decide its print text and behaviour. An
                // unlinked one reports its own Text and Printable flag.
                if (Control != null)
                    return Designer.GetControlPrintBehaviour(this,Control);
                return new ReadCtrlTextEvenArgs(Text,Printable,true,null);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public  bool Selected
        {
            get
            {
                return _selected;
            }
            set
            {
                // Repeated assignments of the same value are no-ops, so calling Selected = true on
                // every mouse move is cheap.
                if (_selected == value) return ;
                // Selecting assumes the parent is a PanelDesign, and the cast throws otherwise.
                // The panel is focused and the tracker is created before the panel is told which
                // control is selected.
                if (value)
                {
                    ((PanelDesign) Parent).Focus();
                    CreateControlSizeTracker();
                    ((PanelDesign)Parent).SelectedControl = this ;
                    _selected = true;
                }
                else
                {
                    RemoveControlSizeTracker();
                    _selected = false;
                }
            }
        }


        /// <summary>
        /// Expects a tracker to exist; it is reached only on a true-to-false change of Selected,
        /// which follows the creation of a tracker.
        /// </summary>
        private void RemoveControlSizeTracker()
        {
            _sizeTracker.Dispose();
            _sizeTracker = null;
        }

        /// <summary>
        /// The tracker becomes a sibling in the same parent and is brought to the front so its
        /// handles draw above the element, then attached to this control.
        /// </summary>
        private void CreateControlSizeTracker()
        {
            _sizeTracker = new CtrlSizeTracker();
            _sizeTracker.Parent = Parent;
            _sizeTracker.BringToFront();
            _sizeTracker.Visible = true;
            _sizeTracker.Control = this;
        }

        #endregion

        internal HeaderFooterDesigner Designer { get { return _designer; } }

        /// <summary>
        /// Removes every control in the panel's SelectedControls, not only this one, iterating
        /// backwards over the array. It does nothing when the parent is not a PanelDesign.
        /// </summary>
        private void RemoveMe()
        {
            if (Parent is PanelDesign)
            {
                var panel = (PanelDesign) Parent;
                for (int i = panel.SelectedControls.Length -1; i >= 0; i--)
                {
                    panel.Controls.Remove(panel.SelectedControls[i]);
                }
            }
        }

        protected virtual void itm_Click(object sender, EventArgs e)
        {
            // The sender is assumed to be a menu item; only the item named "itmDelete" has an
            // action.
            var itm = (ToolStripMenuItem)sender;
            switch (itm.Name)
            {
                case "itmDelete":
                    RemoveMe() ;
                   break ;
            }
        }

        /// <summary>
        /// This member overrides <see cref="Control.OnMouseDown"/>.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Records the grab point and starts dragging, then selects the element whatever button
            // was pressed.
            _downedMouse = true;
            _downPoint.X = e.X;
            _downPoint.Y = e.Y;
            Selected            = true;
            if (e.Button == MouseButtons.Left)
            {
            }
            else
            {
                // For a non-left button, no context menu is attached when the element sits in a
                // DragableContainer. Anywhere else the delete menu is attached.
                if (Parent is DragableContainer)
                {
                    ContextMenuStrip = null;
                }else
                {
                    ContextMenuStrip = MyContextMenu;
                }
            }
        }

        /// <summary>
        /// This member overrides <see cref="Control.OnMouseUp"/>.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Dragging is done in OnMouseMove; this handler only ends the drag.
            _downedMouse = false;

        }
        
        /// <summary>
        /// This member overrides <see cref="Control.OnPaint"/>.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // The base Label draws text and image first, and the design overlay is drawn on top.
            base.OnPaint(e);

            if (AutoSize)
                AutoSize = false;
            Pen p = null;
            // A non-printable element gets light gray dotted horizontal lines every 5 pixels from
            // 0 to Height inclusive, then a solid gray frame. For example, Height 12 gives lines
            // at 0, 5 and 10.
            if (!Printable)
            {
                p = new Pen(Color.LightGray, 1);
                p.DashStyle = DashStyle.Dot;
                for (int i = 0; i <= Height; i += 5)
                    e.Graphics.DrawLine(p, 0, i, Width, i);
                p.Dispose();
                p = new Pen(Color.Gray, 1);
                p.DashStyle = DashStyle.Solid;
                // Width - 1 and Height - 1 keep the right and bottom edges of the one-pixel frame
                // inside the client area.
                e.Graphics.DrawRectangle(p, 0, 0, Width - 1, Height - 1);
            }
            else
                switch (BorderEffect)
                {
                    case EnmBorderEffects.None :
                        // With no border effect, a black dash-dot-dot outline still marks the
                        // element's bounds on the design surface.
                        p = new Pen(Color.Black, 1);
                        p.DashStyle = DashStyle.DashDotDot;
                        e.Graphics.DrawRectangle(p, 0, 0, Width - 1, Height - 1);
                        break;
                    case EnmBorderEffects.Fixed3D :
                        p = new Pen(BorderColor, 1);
                        p.DashStyle = DashStyle.Solid;
                        e.Graphics.DrawRectangle(p, 0, 0, Width - 1, Height - 1);
                        // A second rectangle one pixel smaller doubles the right and bottom edges,
                        // giving a raised look.
                        e.Graphics.DrawRectangle(p, 0, 0, Width - 2, Height - 2);
                        break;
                    case EnmBorderEffects.FixedSingle :
                        p = new Pen(BorderColor, 1);
                        p.DashStyle = DashStyle.Solid;
                        e.Graphics.DrawRectangle(p, 0, 0, Width - 1, Height - 1);
                        break;
                }
            // Border effects without a case leave p null, so only pens that were created are
            // disposed.
            if (p != null)
                p.Dispose();
        }

        /// <summary>
        /// This member overrides <see cref="Control.OnMouseMove"/>.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // Dragging happens only between OnMouseDown and OnMouseUp.
            if (_downedMouse)
            {
                // e is relative to the control, which moves with the mouse, so the offset from the
                // grab point is the delta for this event. For example, a grab at (10,5) and the
                // mouse at (14,3) gives a move of (4,-2).
                int nx = e.X - _downPoint.X;
                int ny = e.Y - _downPoint.Y;
                if (nx != 0 || ny != 0)
                {
                   int x2 = Left; int y2 = Top;

                    y2 += ny; x2 += nx;
                    // The right and bottom edges are clamped first, then the left and top, so an
                    // element wider than its parent ends at 0. For example, Parent.Width 200,
                    // Width 50, Left 160 and nx 5 give x2 165, and 215 >= 200 clamps it to 150.
                    if (x2 + Width >= Parent.Width)
                        x2 = Parent.Width - Width;
                    if (x2 <= 0)
                        x2 = 0;

                    if (y2 + Height >= Parent.Height)
                        y2 = Parent.Height - Height;
                    if (y2 <= 0)
                        y2 = 0;

                    // The event is still raised when clamping cancels the movement, with isMoved
                    // set to false.
                    bool isMoved = x2 != Left || y2 != Top;
                    var moveEventArgs = new MoveEventArgs(this, e.Location, new Point(nx, ny),isMoved);
                    OnMove(this, moveEventArgs, e);
                    // Handlers can veto the move through Accept; only the coordinates that changed
                    // are assigned.
                    if (moveEventArgs.Accept)
                    {
                        if (isMoved)
                        {
                            if (x2 != Left) Left = x2;
                            if (y2 != Top) Top = y2;
                            // Actually moving the element clears its out-of-page state and
                            // restores the saved back color.
                            if (OutOfPage)
                            {
                                OutOfPage = false;
                                BackColor = _oldColor;
                            }
                        }
                    }
                    // Keeps the element selected; this is a no-op when it already is.
                    Selected  = true;
                }
            }
        }
        
        protected virtual void OnMove(object sender, MoveEventArgs e, MouseEventArgs mouseEventArgs)
        {
            ((PanelDesign)Parent).MovingControl(this, e);
            if (Moving != null) Moving(this, e);
        }
        

        /// <summary>
        /// This member overrides <see cref="Control.OnKeyDown"/>.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Delete)
            {
                // The element removes only itself, unlike the context-menu delete, and then
                // deselects, which disposes the size tracker.
                Parent.Controls.Remove(this);
                Selected = false;
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
        }

        /// <summary>
        /// Hides Control.SendToBack so the tracker follows the element. Calls made through a
        /// base-type reference bypass this method and leave the tracker in place.
        /// </summary>
        public void SendToBack()
        {
            base.SendToBack();
            if (_sizeTracker != null)
                _sizeTracker.SendToBack();
        }

        public PrintableControlMemento CreateMemento()
        {
            var memento = new PrintableControlMemento();
            // Text is not captured for PrintableBoundableControl instances.
            if (!(this is PrintableBoundableControl))
                memento.Text = Text;
            memento.ToolTipText                         = ToolTipText;
            // Taken from the getter, so a linked element stores its current path.
            memento.RelativeControlName                 = RelativeControlName;
            memento.Font                                = Font;
            memento.ForeColor                           = ForeColor;
            memento.BackColor                           = BackColor;
            memento.BorderColor                         = BorderColor;
            memento.BorderEffect                        = BorderEffect;
            memento.Anchor                              = Anchor;
            memento.TextAlign                           = TextAlign;
            memento.IsJustLabel                         = IsJustLabel;
            memento.Printable                           = Printable;
            memento.IsUserLabel                         = IsUserLabel;
            memento.Image                               = Image;
            memento.ImageAlign                          = ImageAlign;
            memento.BackgroundImage = BackgroundImage;
            // Location and size are packed into one Rectangle.
            memento.Rectangle                           = new Rectangle(Location, Size);
            memento.Name                                = Name;
            return memento;
        }

        public void SetMemento(PrintableControlMemento memento)
        {
            // Mirrors CreateMemento: Text is not restored for PrintableBoundableControl instances.
            if (!(this is PrintableBoundableControl))
            {
                Text = memento.Text;
            }
            ToolTipText                         = memento.ToolTipText;
            // An empty name is skipped so an existing link survives. A non-empty name is resolved
            // before any visual property, and the element disposes itself if the name does not
            // resolve.
            if (!String.IsNullOrEmpty(memento.RelativeControlName))
                RelativeControlName             = memento.RelativeControlName;
            Font                                = memento.Font;
            ForeColor                           = memento.ForeColor;
            BackColor                           = memento.BackColor;
            BorderColor                         = memento.BorderColor;
            BorderEffect                        = memento.BorderEffect;
            Anchor                 = memento.Anchor;
            TextAlign                           = memento.TextAlign;
            IsJustLabel                         = memento.IsJustLabel;
            Printable                           = memento.Printable;
            IsUserLabel                         = memento.IsUserLabel;
            // Size is applied before Location.
            Size = memento.Rectangle.Size;Location = memento.Rectangle.Location;
            Image = memento.Image;
            ImageAlign = memento.ImageAlign;
            BackgroundImage = memento.BackgroundImage;
            Name                                = memento.Name;
        }

        /// <summary>
        /// Applies the same fields in the same order as SetMemento, including the
        /// PrintableBoundableControl text exception and the skip of empty names.
        /// </summary>
        public void SetMementoFooter(PrintableControlMemento memento)
        {
            if (!(this is PrintableBoundableControl))
                Text                            = memento.Text;
            ToolTipText                         = memento.ToolTipText;
            if (!String.IsNullOrEmpty(memento.RelativeControlName))
                RelativeControlName             = memento.RelativeControlName;
            Font                                = memento.Font;
            ForeColor                           = memento.ForeColor;
            BackColor                           = memento.BackColor;
            BorderColor                         = memento.BorderColor;
            BorderEffect                        = memento.BorderEffect;
            Anchor                 = memento.Anchor;
            TextAlign                           = memento.TextAlign;
            IsJustLabel                         = memento.IsJustLabel;
            Printable                           = memento.Printable;
            IsUserLabel                         = memento.IsUserLabel;
            Size = memento.Rectangle.Size; Location = memento.Rectangle.Location;
            Image = memento.Image;
            ImageAlign = memento.ImageAlign;
            BackgroundImage = memento.BackgroundImage;
            Name                                = memento.Name;
        }
    }
}
