/*
 * Lets a user lay out printable copies of form controls on a page canvas (pnlDesigner) for a
 * report header or footer. The controls inside the panels in MyUserPanels are listed in
 * tvControls. Dropping one of those nodes on the canvas, or running ResetHeaderFooterDefinitions,
 * goes through CreatePrintableControl: it builds a PrintableControlMemento, wraps it in a
 * PrintableLabel or a PrintableBoundableControl, names it, adds it to the canvas and adds a node
 * under the root of tvReportControls. Text and ignore rules come from the ReportDesignerAdapter in
 * _reportDesigner, so it must be set before Load fills the tree from non-empty panels and before
 * any reset. CreateMemento and SetMemento save and rebuild the whole layout.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using CydeZo.Util;
using System.Data;
using CydeZo.Commands;
using CydeZo.Memento;
using CydeZo.Toolbox;
using CydeZo.Deleagates.EventsArgs;
using CydeZo.Settings;
using CydeZo.Enums;
using CydeZo.Serialization;
using BrowsableAttribute = System.ComponentModel.BrowsableAttribute;

namespace CydeZo
{
  [CustomNestedSerializationAttribut(true)] 
    [Serializable]
     [ToolboxItem(false)]
    public partial class HeaderFooterDesigner : UserControl, IOriginator<DesignHeaderFooterMemento>
    {
        /// <summary>
        /// Maps each name given by CreatePrintableControl to its copy. Entries are only ever added
        /// here, never removed, so the names of copies disposed later still count as taken when the
        /// next name is chosen.
        /// </summary>
        private Dictionary<string, PrintableControl> _printableControls = new Dictionary<string, PrintableControl>();
        /// <summary>
        /// Free is the starting type. SetMemento overwrites it with the saved type, or with a type
        /// inferred from the saved panel names.
        /// </summary>
        private EnmHeaderFooterDesignerType _designerType = EnmHeaderFooterDesignerType.Free;
        
        /// <summary>
        /// Supplies the ignore list (IgnoreControl), the text callback and the header and footer
        /// panel lists. It is left out of serialization, so SetMemento falls back to a static
        /// adapter when it is null.
        /// </summary>
        [NonSerialized]
        private ReportDesignerAdapter _reportDesigner;
       
        /// <summary>
        /// Offset used by the mirrored layout of _ResetAllControls: X is the gap kept to the left
        /// of a copy and Y the gap below it.
        /// </summary>
        private Point _shiftControl;

        /// <summary>
        /// Source panels whose controls can be copied onto the page. The constructor sets an empty
        /// list, and SetMemento may replace it with the adapter's own list object.
        /// </summary>
        [DefaultValue(null)]
        [Browsable(false)]
        public List<Panel> MyUserPanels;

        /// <summary>
        /// InitializeComponent has to run first, because InitializeCulture sets text on the tabs,
        /// trees and panels it creates.
        /// </summary>
        public HeaderFooterDesigner()
        {
            InitializeComponent();
            InitializeCulture();

            // The type is set again after InitializeCulture, which has already set the report
            // root's caption directly.
            DesignerType = CydeZo.Enums.EnmHeaderFooterDesignerType.Free;

            // X is reset to -5 by every call to _RelativeControlPoint, so only Y keeps whatever
            // value is set here.
            _shiftControl = new Point(-5, 5);

            MyUserPanels = new List<Panel>();

        }

        /// <summary>
        /// Exposes the canvas itself, not a copy. It is hidden from the grid and from XML so that
        /// the page is not serialized as a property.
        /// </summary>
        [DefaultValue(null)]
        [Browsable(false)]
        [XmlIgnore]
        public Panel MyDesignerPanel
        {
            get
            {
                return pnlDesigner;
            }
            
        }

        [Browsable(true)]
        [Category("SYRINEX")]
        public EnmHeaderFooterDesignerType DesignerType
        {
            get { return _designerType; }
            set { _designerType = value; }
        }
      
        /// <summary>
        /// Keys each PrintableControl on the canvas by its child index and returns them in
        /// ascending index order. Child index 0 is the topmost control, so the sequence runs from
        /// front to back. Example: copies at indexes 2, 0 and 1 come back in the order 0, 1, 2.
        /// Indexes are unique, so Add cannot collide, and an empty canvas yields an empty sequence.
        /// </summary>
        [XmlIgnore()]
        [Browsable(false)]
        public IEnumerable<PrintableControl> PrintableControlaOnZOrder
        {
            get
            {
                SortedDictionary<int, PrintableControl>  sorted = null;
                Dictionary<int, PrintableControl> controlsByIndex = new Dictionary<int, PrintableControl>();
                PrintableControl ctrl;
                int index;
                foreach (Control control in pnlDesigner.Controls)
                    if (control is PrintableControl)
                    {
                        ctrl = control as PrintableControl;
                        index = pnlDesigner.Controls.GetChildIndex(ctrl);
                        controlsByIndex.Add(index, ctrl);
                    }

                if (controlsByIndex != null) sorted = new SortedDictionary<int, PrintableControl>(controlsByIndex);

                return sorted.Values;
            }
        }

      
        /// <summary>
        /// Set by the host before Load. LoadControlsTree and every reset read IgnoreControl through
        /// it.
        /// </summary>
        internal ReportDesignerAdapter Designer
        {
            get { return _reportDesigner; }
            set { _reportDesigner = value; }
        }

       

        /// <summary>
        /// Looks a copy up by name anywhere under the canvas, searching recursively, and takes the
        /// first match. A null or empty name, or no match, gives null.
        /// </summary>
        private PrintableControl this[string name]
        {
            get
            {  
                if (!String.IsNullOrEmpty(name))
                {
                    Control[] cntrls = pnlDesigner.Controls.Find(name, true);
                    if (cntrls.Length > 0)
                        return (PrintableControl)cntrls[0];
                    else return null;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Only nodes with a non-empty Name start a drag. The node itself is the drag data, and
        /// DragEnter and DragDrop look for it under the TreeNode type name.
        /// </summary>
        private void tvControls_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if (e.Item is TreeNode)
            {
                TreeNode node = e.Item as TreeNode;
                if (!String.IsNullOrEmpty(node.Name))
                {
                    tvControls.DoDragDrop(e.Item, DragDropEffects.Copy);
                }
            }
        }

        /// <summary>
        /// The source tree decides the action: a node from tvControls creates a new copy, and a
        /// node from tvReportControls moves the copy it names. e.X and e.Y are screen coordinates,
        /// and both helpers convert them to canvas coordinates.
        /// </summary>
        private void pnlDesigner_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent("System.Windows.Forms.TreeNode"))
            {
                TreeNode node = e.Data.GetData("System.Windows.Forms.TreeNode") as TreeNode;
                if (node == null)
                {
                    e.Effect = DragDropEffects.None;
                }
                else
                {
                    TreeView treeview = node.TreeView;
                    if (treeview.Equals(tvControls))
                    {
                        DragAndCreateControlOnPage(new Point(e.X, e.Y), node.Name, node.Text);
                    }
                    else if (treeview.Equals(tvReportControls))
                    {
                        DragPrintableControlOnPage(new Point(e.X, e.Y), node.Name);
                    }
                }
            }
        }

        /// <summary>
        /// Moves the copy so that its top-left corner sits at the drop point. A name with no copy
        /// leaves the page unchanged.
        /// </summary>
        private void DragPrintableControlOnPage(Point point, string ctrlName)
        {
            PrintableControl printableCtrl = this[ctrlName];
            if (printableCtrl != null)
            {
                point = pnlDesigner.PointToClient(point);
                printableCtrl.Top = point.Y;
                printableCtrl.Left = point.X;
            }
        }

        /// <summary>
        /// Finds the source control from the node's key and text, then makes a copy at the drop
        /// point. Location is set again after creation, so the drop point wins over the position
        /// stored in the memento.
        /// </summary>
        private void DragAndCreateControlOnPage(Point point, string ctrlName, string ctrText)
        {
            Control ctrl = GetControlByName(ctrlName, ctrText);
            if (ctrl != null)
            {
                Control ctrlp = ctrl.Parent;
                point = pnlDesigner.PointToClient(point);
                PrintableControl printCtrl = CreatePrintableControl(ctrl, ctrlp, point);
                printCtrl.Location = point;
            }
        }

        /// <summary>
        /// Offers Copy only when the node resolves to something: a source control for tvControls,
        /// or an existing copy for tvReportControls. In every other case the effect is left as it
        /// came in.
        /// </summary>
        private void pnlDesigner_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent("System.Windows.Forms.TreeNode"))
            {
                TreeNode node = e.Data.GetData("System.Windows.Forms.TreeNode") as TreeNode;
                if (node == null)
                {
                    e.Effect = DragDropEffects.None;
                }
                else
                {
                    TreeView treeview = node.TreeView;
                    if (treeview.Equals(tvControls))
                    {
                        Control ctrl = GetControlByName(node.Name, node.Text);
                        if (ctrl != null)
                        {
                            e.Effect = DragDropEffects.Copy;
                        }
                    }
                    else if (treeview.Equals(tvReportControls))
                    {
                        PrintableControl printableCtrl = this[node.Name];
                        if (printableCtrl != null) e.Effect = DragDropEffects.Copy;
                    }
                }
            }
        }
              
        /// <summary>
        /// The command is created with no Designer, so it is pointed at this control here. Before
        /// this handler runs, neither menu item can add a copy through it. With nothing selected,
        /// the grid shows the canvas.
        /// </summary>
        private void DesignHeaderFooter_Load(object sender, EventArgs e)
        {
            mnuTools.Text = "ابزار";
            myAddNewPrintableControlCommand.Designer = this;
            itmAddNewPrintableControl1.Text = "درج عنوان";
            itmAddNewPrintableControl2.Text = "درج عنوان";
            pnlBack.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            pnlDesigner.RightToLeft = System.Windows.Forms.RightToLeft.Yes;

            // AddControlToTree reads _reportDesigner, so Designer must already be set when
            // MyUserPanels holds panels.
            LoadControlsTree();
            myPropertyGrid.SelectedObject = this.pnlDesigner; 
        }

        /// <summary>
        /// Rebuilds tvControls under a single root keyed "MyUserPanel", with one subtree for each
        /// source panel, in list order.
        /// </summary>
        private void LoadControlsTree()
        {
            if (MyUserPanels != null)
            {
                tvControls.Nodes.Clear();
                TreeNode node = tvControls.Nodes.Add("MyUserPanel", "Controls");

                tvControls.Nodes[0].Text = "کنترلها";

                Control ctrl;
                foreach (Panel panel in MyUserPanels)
                {
                    ctrl = panel;
                    AddControlToTree(node, ctrl);
                }
            }
            tvControls.Nodes[0].Expand();
        }

        /// <summary>
        /// Each node is keyed by the control's Name and shows "Name-Text", or just the Name when
        /// Text is empty. Example: lblTitle with text Total becomes "lblTitle-Total".
        /// GetControlByName later splits this text on '-', so only controls with a non-empty Text
        /// that contains no '-' can be dragged onto the page.
        /// </summary>
        private void AddControlToTree(TreeNode parent, Control control)
        {
            string text = control.Name;
            if (!String.IsNullOrEmpty(control.Text))
                text += String.Format("-{0}", control.Text);

            // IgnoreControl is a ';'-separated list of full type names. A control of a listed type
            // is left out together with its whole subtree.
            string[] ignoreCntrls = _reportDesigner.IgnoreControl.Split(';');
            List<string> allIgnoredCntrls = new List<string>();
            foreach (string s in ignoreCntrls)
                allIgnoredCntrls.Add(s);

            string cntrlClassName = control.GetType().FullName;

            if (!allIgnoredCntrls.Contains(cntrlClassName))
            {
                TreeNode node = parent.Nodes.Add(control.Name, text);
                node.Name = control.Name;
                if (control.Controls.Count != 0)
                {
                    for (int i = 0; i < control.Controls.Count; i++)
                        if (!allIgnoredCntrls.Contains(control.Controls[i].GetType().FullName))
                        {
                            AddControlToTree(node, control.Controls[i]);
                        }
                }
            }
        }
        /// <summary>
        /// Both "add" menu items share this handler and the same command object, so the sender is
        /// cast to ICommandHolder to reach the command.
        /// </summary>
        private void ICommandHolder_Click(object sender, EventArgs e)
        {
            ICommandHolder commandHolder = (ICommandHolder)sender;
            commandHolder.Command.Execute();
        }

        private void pnlDesigner_Leave(object sender, EventArgs e)
        {
        }

        private void splPropertyGrid_SplitterMoving(object sender, SplitterEventArgs e)
        {
        }

        /// <summary>
        /// Returns the root of the report tree. Each call renames it to match DesignerType; for
        /// Free the text is left as it is. Every copy's node hangs directly under this root.
        /// </summary>
        private TreeNode GetMasterReportNode()
        {
            TreeNode rptNode = tvReportControls.Nodes[0];
            if (rptNode != null && DesignerType == EnmHeaderFooterDesignerType.Header)
            {
                rptNode.Text = "سربرگ گزارش";
                return rptNode;
            }
            else if (rptNode != null && DesignerType == EnmHeaderFooterDesignerType.Footer)
            {
                rptNode.Text = "پاورقی گزارش";
                return rptNode;
            }
            else
            {
                if (rptNode == null)
                    throw new Exception("Report Footer Tree Node Not Found");
                return rptNode;
            }
        }

        /// <summary>
        /// A click on the root does nothing. Any other node's Name is a copy's name, so selecting
        /// the node selects that copy on the canvas.
        /// </summary>
        private void tvReportControls_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node == GetMasterReportNode()) return;
            string ctrlPath = e.Node.Name;
            PrintableControl printCtrl = this[ctrlPath];
            if (printCtrl != null) printCtrl.Selected = true;
        }

        /// <summary>
        /// Finds the copy's node among the root's direct children only, by the copy's name. It
        /// throws when the root has no children, or when the name matches no node or more than one.
        /// </summary>
        private TreeNode GetPrintableControlNode(PrintableControl control)
        {
            if (control == null)
                return null;
            else
            {
                TreeNodeCollection nodeCol = null;

                nodeCol = GetMasterReportNode().Nodes;

                if (nodeCol != null && nodeCol.Count > 0)
                {
                    TreeNode[] nodes = nodeCol.Find(control.Name, false);
                    if (nodes != null && nodes.Length == 1)
                        return nodes[0];
                    else throw new Exception("Control Report Node Error!");

                }
                else
                {
                    throw new Exception("Control Report Node Error!");
                }
            }
        }

        /// <summary>
        /// A copy that is not yet on the canvas gets no node, so callers add it to the canvas
        /// first. The node shows the copy's name and uses its colours and font.
        /// </summary>
        private void CreateControlTreeNode(PrintableControl control)
        {
            if (control == null) return;
            if (control.Parent == null) return;
            TreeNode node = null;
            node = GetMasterReportNode().Nodes.Add(control.Name, control.Name);

            if (node != null)
            {
                node.BackColor = control.BackColor;
                node.ForeColor= control.ForeColor;
                node.NodeFont = control.Font;
            }
        }

        /// <summary>
        /// Stacks the panels top to bottom, right-aligned on the page. Each panel starts one panel
        /// width left of the right edge, and the next one starts 5 below the lowest point the
        /// previous panel returned. Example: on a 600-wide canvas, a 200-wide panel starts at (395,
        /// 5); if its lowest point has Y 120, the next panel starts at Y 125.
        /// </summary>
        protected void ResetPanels()
        {
            Point beginPoint = GetResetPoint();
            Point shift = new Point(5,5);
            foreach (Panel containerPanel in MyUserPanels)
            {
                Point shiftedBeginPoint = beginPoint;
                shiftedBeginPoint.X -= containerPanel.Width;
                shiftedBeginPoint = ResetPanel(containerPanel, shiftedBeginPoint);
                beginPoint.Y = shiftedBeginPoint.Y + shift.Y;
            }
        }

        /// <summary>
        /// Top-right starting corner of the page, 5 in from the right edge and 5 down from the top:
        /// (Width - 5, 5).
        /// </summary>
        private Point GetResetPoint()
        {
            Point designerPoint = new Point(5, 5);
            designerPoint.X = MyDesignerPanel.Width - 5;
            return designerPoint;
        }

        /// <summary>
        /// Returns the point with the greatest Y among the panel's non-ignored controls, or
        /// resetPoint if the panel has none. The caller uses it to place the next panel.
        /// </summary>
        protected Point ResetPanel(Panel panel, Point resetPoint)
        {
            string[] ignoreCntrls = _reportDesigner.IgnoreControl.Split(';');
            List<string> allIgnoredCntrls = new List<string>();
            foreach (string s in ignoreCntrls)
                allIgnoredCntrls.Add(s);

            Point maxPoint = resetPoint;
            // Every top-level control is offset from the same resetPoint; only maxPoint carries
            // over from one control to the next.
            foreach (Control control in panel.Controls)
            {
                if (allIgnoredCntrls.Contains(control.GetType().FullName))
                    continue;
                else
                    maxPoint = ResetControls(control, resetPoint, maxPoint);
            }
            return maxPoint;
        }

        /// <summary>
        /// Recurses through containers and makes a copy only of leaf controls; a container shifts
        /// its children by its own location. It returns whichever point has the greater Y, and X
        /// travels with that Y. Example: beginPoint (395, 5) and a control at (10, 20) give
        /// cntrlBeginPoint (405, 25).
        /// </summary>
        protected Point ResetControls(Control control, Point beginPoint, Point maxPoint)
        {
            Point cntrlBeginPoint = control.Location;
            cntrlBeginPoint.Offset(beginPoint);
            Point locationToShow;
           
            if (control.Controls.Count == 0)
            {
                locationToShow = LocationToShowControl(control, cntrlBeginPoint);
                if (locationToShow.Y > maxPoint.Y)
                {
                    maxPoint.Y = locationToShow.Y;
                    maxPoint.X = locationToShow.X;
                }

                return maxPoint;
            }
            else
            {
                foreach (Control childControl in control.Controls)
                {
                    // The running maximum is passed down, so the value returned already includes
                    // it. The comparison only accepts a deeper point that is lower on the page.
                    locationToShow = ResetControls(childControl, cntrlBeginPoint, maxPoint);
                    if (locationToShow.Y > maxPoint.Y)
                    {
                        maxPoint.Y = locationToShow.Y;
                        maxPoint.X = locationToShow.X;
                    }
                }
                return maxPoint;
            }
        }

        /// <summary>
        /// Ignored types get no copy and return (0, 0). That Y never beats a running maximum, which
        /// starts at 5 or below.
        /// </summary>
        protected Point LocationToShowControl(Control control, Point offsetPoint)
        {
            string[] ignoreCntrls = _reportDesigner.IgnoreControl.Split(';');
            List<string> allIgnoredCntrls = new List<string>();
            foreach (string s in ignoreCntrls)
                allIgnoredCntrls.Add(s);

            if (allIgnoredCntrls.Contains(control.GetType().FullName))
                return new Point(0, 0);

            Rectangle cntrlRectangle = control.ClientRectangle;
            cntrlRectangle.Offset(offsetPoint);

            bool outOfPage = false;
            // A copy that would stick out of the page is moved to the right edge and pushed down
            // by its own height, clamped so it stays above the page bottom, and flagged OutOfPage.
            // Example: on a 600x300 page, a 100x20 control offset to (650, 40) is moved to (495,
            // 60).
            if (!pnlDesigner.ClientRectangle.Contains(cntrlRectangle))
            {
                int yOffsetPoint = offsetPoint.Y;
                offsetPoint = GetResetPoint();
                offsetPoint.X -= cntrlRectangle.Width;
                offsetPoint.Y = yOffsetPoint + cntrlRectangle.Height;
                if (offsetPoint.Y > pnlDesigner.ClientRectangle.Height)
                    offsetPoint.Y = pnlDesigner.ClientRectangle.Height - control.ClientRectangle.Height;
                outOfPage = true;
            }
            PrintableControl printCtrl = CreatePrintableControl(control, control.Parent, offsetPoint);
            if (outOfPage) printCtrl.OutOfPage = true;
            Point newPoint = printCtrl.Location;
            newPoint = GetAreaPointControl(printCtrl, newPoint);

            return newPoint;
        }

        /// <summary>
        /// Converts a copy's top-left into its bottom-left, minus its width, which is the point the
        /// reset loops compare. Example: location (495, 60) and size 100x20 give (395, 80).
        /// </summary>
        private Point GetAreaPointControl(PrintableControl printControl, Point areaPoint)
        {
            areaPoint.X -= printControl.Width;
            areaPoint.Y += printControl.Height;
            return areaPoint;
        }
    

        /// <summary>
        /// Alternative mirrored layout. It starts at (canvas width, 5), and each panel continues
        /// below the Y returned for the panel before it; X never changes from one panel to the
        /// next.
        /// </summary>
        protected virtual void _ResetAllControls()
        {
            Point beginPoint = new Point(0, 0);
            beginPoint.Offset(_shiftControl);
            beginPoint.X = MyDesignerPanel.Width;
            foreach (Panel containerPanel in MyUserPanels)
            {
                beginPoint = _ResetControls(containerPanel, beginPoint);
            }
        }

        /// <summary>
        /// Places each child at its mirrored point (_RelativeControlPoint). Leaves get a copy, and
        /// the result's Y is raised to the leaf's bottom plus the Y gap; containers recurse from
        /// their own point. The return value is beginPoint with only its Y raised.
        /// </summary>
        protected virtual Point _ResetControls(Control control, Point beginPoint)
        {
            Point retPoint = beginPoint;
            Point lastPoint = new Point(0, 0);
            foreach (Control childControl in control.Controls)
            {
                Point point = _RelativeControlPoint(beginPoint, childControl);
                if (childControl.Controls.Count == 0)
                {
                    _ResetControl(childControl, control, point);
                    lastPoint = point;
                    if(lastPoint.Y + childControl.Height  > retPoint.Y)
                        retPoint.Y = lastPoint.Y + childControl.Height + _shiftControl.Y;
                }
                else
                {
                    lastPoint = _ResetControls(childControl, point);
                    if(lastPoint.Y > retPoint.Y)
                        retPoint.Y = lastPoint.Y;
                }
            }
            return retPoint;
        }

        /// <summary>
        /// Returns point2 with each coordinate raised to point1's where point1's is larger.
        /// Example: (3, 9) and (5, 2) give (5, 9).
        /// </summary>
        private Point MaxPoint(Point point1, Point point2)
        {
            if (point1.Y > point2.Y) point2.Y = point1.Y;
            if (point1.X > point2.X) point2.X = point1.X;
            return point2;
        }

        /// <summary>
        /// Mirrors a child horizontally: X = begin.X - (left + width) - 5 and Y = begin.Y + top + Y
        /// gap. Example: begin (600, 5), a child at (10, 20) with width 100 and the gap at 5 gives
        /// (485, 30).
        /// </summary>
        private Point _RelativeControlPoint(Point beginPoint, Control ctrl)
        {
            Point cntrlPoint = beginPoint;
            Point ctrlLocation = ctrl.Location;
            ctrlLocation.X = -(ctrlLocation.X + ctrl.Width);
            // This writes the shared field, so every call restores the -5 horizontal gap before it
            // is used.
            _shiftControl.X = -5;
            cntrlPoint.Offset(ctrlLocation);
            cntrlPoint.Offset(_shiftControl);
            return cntrlPoint;
        }

        protected virtual Point _ResetControl(Control control, Control parentControl, Point point)
        {

            PrintableControl printableControl = CreatePrintableControl(control, parentControl, point);
            return printableControl.Location;
        }

        /// <summary>
        /// The memento decides the kind of copy: a plain label, or a copy bound to the source
        /// control. The name is the source name plus "_" plus a number that starts at the canvas
        /// child count + 1. Example: with 3 children and no clash, txtName becomes txtName_4.
        /// </summary>
        protected virtual PrintableControl CreatePrintableControl(Control control, Control parentControl, Point point)
        {
            PrintableControlMemento printableControlMemento = CreateResetMemento(control, parentControl, point);
            PrintableControl printableCtrl;
            if (printableControlMemento.IsJustLabel)
            {
                printableCtrl = new PrintableLabel(this);
            }
            else
            {
               
                printableCtrl = new PrintableBoundableControl(this);
                ((PrintableBoundableControl)printableCtrl).Control = control;
            }
            printableCtrl.SetMemento(printableControlMemento);
            // The number is raised past any name still in use, so a copy made after a delete gets a
            // name of its own.
            int number = pnlDesigner.Controls.Count + 1;
            while (pnlDesigner.Controls.ContainsKey(control.Name + "_" + number) || _printableControls.ContainsKey(control.Name + "_" + number))
                number++;
            printableCtrl.Name = control.Name + "_" + number.ToString();
            printableCtrl.MyPropertyGrid = myPropertyGrid;
            // The copy must be on the canvas before its tree node is made, because
            // CreateControlTreeNode skips controls that have no parent.
            pnlDesigner.Controls.Add(printableCtrl);
            CreateControlTreeNode(printableCtrl);
            if(!_printableControls.ContainsKey(printableCtrl.Name))
                _printableControls.Add(printableCtrl.Name, printableCtrl);
            return printableCtrl;
        }

        /// <summary>
        /// Disposes the canvas children from the last index down. Disposing a child removes it from
        /// the collection, so counting downward keeps the remaining indexes valid. The size tracker
        /// and TransparentLabel children are kept, and the report tree is emptied, but
        /// _printableControls is left as it is.
        /// </summary>
        protected virtual void DisposeAllControls()
        {
            pnlDesigner.SelectedControl = null;
            int counter = pnlDesigner.Controls.Count;

            for (int i = counter - 1; i >= 0; i--)
            {
                if (pnlDesigner.Controls[i] is Toolbox.SizeTracker.CtrlSizeTracker ||
                    pnlDesigner.Controls[i] is TransparentLabel)
                    continue;
                pnlDesigner.Controls[i].Dispose();
            }
            GetMasterReportNode().Nodes.Clear();
        }

        /// <summary>
        /// Stores the dotted index path from GetControlPath, which SetMemento later resolves with
        /// GetControlByPath, together with the text the adapter allows for the control.
        /// </summary>
        protected virtual PrintableControlMemento CreateResetMemento(Control control, Control parentControl, Point point)
        {
            PrintableControlMemento printCtrlMemento = new PrintableControlMemento(control, parentControl, pnlDesigner, point);
            printCtrlMemento.RelativeControlName = GetControlPath(control);
            printCtrlMemento.Text = GetControlText(printCtrlMemento, control);
            return printCtrlMemento;
        }

        /// <summary>
        /// Builds a memento whose name joins the panel name and the control name with "_%_", for
        /// example pnlA_%_txtB.
        /// </summary>
        protected virtual PrintableControlMemento CreateMementoPrintCtrl(Panel userPanel, Control control)
        {
            return new PrintableControlMemento
                {
                    IsUserLabel = false,
                    RelativeControlName = userPanel.Name + "_%_" + control.Name
                };
        }

        protected override void OnKeyDown(KeyEventArgs e) {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Delete)
            {
                // Runs from the last selected copy down. Each copy's tree node goes first, because
                // GetPrintableControlNode throws when the copy has no node.
                for (int i = pnlDesigner.SelectedControls.Length - 1; i >= 0; i--)
                {
                    RemovePrintableControlNode(pnlDesigner.SelectedControls[i]);
                    pnlDesigner.Controls.Remove(pnlDesigner.SelectedControls[i]);
                }
            }
        }

        /// <summary>
        /// A copy with no unique node under the root makes GetPrintableControlNode throw, so this
        /// removal does not fail quietly for such copies.
        /// </summary>
        private void RemovePrintableControlNode(PrintableControl control)
        {
            if (control == null) return;
            TreeNode node = GetPrintableControlNode(control);
            // The node found is a child of the root node, so it is removed from its parent.
            if (node != null) node.Remove();
        }

        /// <summary>
        /// Sets fixed captions and right-to-left layout on the tabs, trees and canvas. The root
        /// gets the same text GetMasterReportNode gives it for Header.
        /// </summary>
        protected virtual void InitializeCulture()
        {
            tpControls.Text = "درخت پانل ها";
            tpReport.Text = "درخت گزارش";
            tpProperties.Text = "ویژگی ها";
            tcDesigner.RightToLeftLayout = true;
            tvReportControls.RightToLeftLayout = true;
           
            tcDesigner.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            pnlBack.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            pnlDesigner.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            tvControls.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            tvReportControls.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            tvReportControls.Nodes[0].Text = "سربرگ گزارش";
        }
        /// <summary>
        /// Resolves a path of dot-separated indexes as made by GetControlPath: the first index
        /// picks the panel in MyUserPanels, and each following index picks a child. Example:
        /// "1.0.3" is MyUserPanels[1].Controls[0].Controls[3]. A child index that is out of range
        /// is skipped and the walk stays where it is. A non-numeric part, or a first index out of
        /// range, throws.
        /// </summary>
        public Control GetControlByPath(string path)
        {
            if (MyUserPanels == null || MyUserPanels.Count == 0)
                return null;
            string[] splitPath = path.Split('.');
            List<int> lstPath = splitPath.Select(s => Convert.ToInt32(s)).ToList();
            Panel panel = MyUserPanels[lstPath[0]];
            Control ctrl = panel;
            if (panel != null)
            {
                for (int i = 1; i < lstPath.Count; i++)
                {
                    Control child = lstPath[i] < ctrl.Controls.Count ? ctrl.Controls[lstPath[i]] : null;
                    if (child != null)
                    {
                        ctrl = child;
                    }
                }
                return ctrl;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Expects the "Name-Text" form made by AddControlToTree. It searches every panel
        /// recursively for the name and returns the first match whose Text equals the part after
        /// '-'. Empty text, or text without exactly one '-', gives null.
        /// </summary>
        public Control GetControlByName(string name, string text)
        {
            if (!String.IsNullOrEmpty(text))
            {
                string textName = "";
                if (text.Split('-').Length == 2)
                {
                    textName = text.Split('-')[1];
                    foreach (Panel listTab in MyUserPanels)
                    {
                        Control[] ctrl = listTab.Controls.Find(name, true);
                        foreach (Control found in ctrl)
                        {
                            if (found.Text == textName)
                            {
                                return found;
                            }
                        }
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// The arguments start with the control's text, both flags set to true, and the copy's
        /// image when the sender is a PrintableControl. The adapter may change any of them, and the
        /// caller receives them as the adapter left them.
        /// </summary>
        public CydeZo.Deleagates.EventsArgs.ReadCtrlTextEvenArgs GetControlPrintBehaviour(
            object sender, Control control)
        {
            Image imgCtrl = null;
            if (sender is PrintableControl)
            {
                imgCtrl = (sender as PrintableControl).Image;
            }
            ReadCtrlTextEvenArgs readEventArgs = new ReadCtrlTextEvenArgs(control.Text, true, true, imgCtrl);
            _reportDesigner.GetControlText(sender, control, readEventArgs);
            return readEventArgs;
        }
        /// <summary>
        /// The text is blanked only when the adapter clears both IsPrintable and DisplayText. If
        /// only one of the two is cleared, the text is kept.
        /// </summary>
        public string GetControlText(object sender, Control control)
        {
            ReadCtrlTextEvenArgs readEventArgs = new ReadCtrlTextEvenArgs(control.Text, true, true, null);
            _reportDesigner.GetControlText(sender, control, readEventArgs);
            if (!readEventArgs.IsPrintable && !readEventArgs.DisplayText)
                readEventArgs.Text = "";
            return readEventArgs.Text;
        }

        /// <summary>
        /// Same call as GetControlPrintBehaviour but with no image. The result is returned without
        /// filtering.
        /// </summary>
        public CydeZo.Deleagates.EventsArgs.ReadCtrlTextEvenArgs GetControlBehavior(object sender, Control control)
        {
            ReadCtrlTextEvenArgs readEventArgs = new ReadCtrlTextEvenArgs(control.Text, true, true, null);
            _reportDesigner.GetControlText(sender, control, readEventArgs);
            return readEventArgs;
        }

        /// <summary>
        /// The page sits at (20, 20), matching pnlBack's padding. Its size is the paper minus the
        /// margins, with width and height swapped in landscape. Example: 827x1169 paper with
        /// margins of 100 gives 627x969 in portrait, or 969x627 in landscape.
        /// </summary>
        public void NotifyPageSettingsChanged(PrintingPageSettings pageSettings, bool arrangeControls)
        {
            pnlDesigner.Top = 20;
            pnlDesigner.Left = 20;
            if (pageSettings.Landscape)
            {
                pnlDesigner.Height = pageSettings.PaperSize.Width 
                    - pageSettings.Margins.Left - pageSettings.Margins.Right;
                pnlDesigner.Width = pageSettings.PaperSize.Height 
                    - pageSettings.Margins.Top - pageSettings.Margins.Bottom;
            }
            else
            {
                pnlDesigner.Width = pageSettings.PaperSize.Width 
                    - pageSettings.Margins.Left - pageSettings.Margins.Right;
                pnlDesigner.Height = pageSettings.PaperSize.Height 
                    - pageSettings.Margins.Top - pageSettings.Margins.Bottom;
            }

            // Only when arrangeControls is true are copies pulled back onto the resized page;
            // otherwise they keep their positions.
            if (arrangeControls)
            {
                CheckControlsXYLocation();
            }
        }

        /// <summary>
        /// Flags every copy that is not fully inside the page as OutOfPage. A copy is only moved
        /// when its X or Y lies past an edge or below 0; one that merely overlaps an edge is
        /// flagged but stays where it is. Example: a 100-wide copy at X 650 on a 600-wide page
        /// moves to Left 500.
        /// </summary>
        protected void CheckControlsXYLocation()
        {
            PrintableControl printableCtrl;
            foreach (Control control in pnlDesigner.Controls)
            {
                if (!(control is PrintableControl)) continue;
                printableCtrl = control as PrintableControl;
                Rectangle rect = control.Bounds;
                Rectangle pnlDesignerRectangle = pnlDesigner.ClientRectangle;
                if (!pnlDesigner.ClientRectangle.Contains(rect))
                {
                    printableCtrl.OutOfPage = true;
                    if (rect.X > pnlDesignerRectangle.Right) printableCtrl.Left = pnlDesignerRectangle.Right - rect.Width;
                    if (rect.X < 0) printableCtrl.Left = 0;
                    if (rect.Y > pnlDesignerRectangle.Bottom) printableCtrl.Top = pnlDesignerRectangle.Bottom - rect.Height;
                    if (rect.Y < 0) printableCtrl.Top = 0;
                }
            }
        }

        public void ResetHeaderFooterDefinitions()
        {
            if (MyUserPanels != null)
            {
                // The finally block resumes layout and repaints even when disposing or rebuilding
                // throws.
                try
                {
                    pnlDesigner.SuspendLayout();
                    this.DisposeAllControls();
                    this.ResetPanels();
                }
                finally
                {
                    pnlDesigner.ResumeLayout();
                    pnlDesigner.Refresh();
                }
            }
        }

        /// <summary>
        /// Alternative rebuild that handles only the direct children of each panel, with no
        /// recursion and no ignore list. Copies keep their distance from the panel's right edge,
        /// measured from the page's right edge, and each panel's block starts 5 below the lowest
        /// copy of the panel before it.
        /// </summary>
        public void ResetHeaderFooterDefinitions2()
        {
            if (MyUserPanels != null)
            {
                pnlDesigner.SuspendLayout();
                this.DisposeAllControls();

                int y = 5;
                int startY = 0;
                foreach (Panel tmp in MyUserPanels)
                {
                    int x = 0; int width =0; int height = 0;
                    int maxPanelHeight = 0;
                    foreach (Control tmpControl in tmp.Controls)
                    {
                        PrintableControlMemento newMemento = new PrintableControlMemento ();
                        newMemento.IsUserLabel = false;
                        newMemento.RelativeControlName = tmpControl.Name;
                        // offset is the gap from the control's right edge to the panel's right
                        // edge, and dSide is the left position that keeps the same gap on the
                        // page. Example: panel width 300, Left 200, width 80 and page width 600
                        // give offset 20 and dSide 500.
                        int offset = tmp.Width - tmpControl.Left - tmpControl.Width;
                        int dSide = pnlDesigner.Width - tmpControl.Width - offset;
                        int newX =0; int newWidth =0;int newY = 5;

                        // The variable x holds the vertical position: the block's start plus the
                        // control's Top plus 5.
                        x = startY;
                        string toolTipText = "";
                        if (tmpControl is Label)
                        {
                            toolTipText = tmpControl.Text;
                            newMemento.IsJustLabel = true;
                            newMemento.Text = GetControlText(newMemento, tmpControl);
                            newMemento.ToolTipText = toolTipText;
                            newMemento.TextAlign = ((Label)tmpControl).TextAlign;
                            // Labels get 4 more width and 8 more height and are moved up 4 and
                            // left 2 extra, so that their text box surrounds the source label.
                            newWidth = tmpControl.Width + 4;
                            height = tmpControl.Height + 8;
                            newX = 0;
                            x += tmpControl.Top + y - 4;
                            newX = dSide - newY - 2;
                            newMemento.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                        }
                        else
                        {
                            if (tmpControl is ListBox)
                            {
                                newMemento.TextAlign = ContentAlignment.TopLeft;
                            }
                            else
                            {
                                newMemento.TextAlign = ContentAlignment.MiddleLeft;
                            }
                            // The tooltip drops the first three characters of the name; a name
                            // shorter than three characters makes Substring throw.
                            toolTipText = "Value of:" + tmpControl.Name.Substring(3);
                            newMemento.Text = GetControlText(this, tmpControl);
                            newMemento.IsJustLabel = false;
                            newMemento.ToolTipText = toolTipText;
                            newWidth = tmpControl.Width;
                            height = tmpControl.Height;
                            newX = 0;
                            x += tmpControl.Top + y;
                            newX = dSide - newY;
                            newMemento.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                        }
                        newMemento.Rectangle = new Rectangle(newX, x, newWidth, height);

                        PrintableControl printableCtrl = null;
                        if (newMemento.IsJustLabel)
                        {
                            printableCtrl = new PrintableLabel(this);
                        }
                        else
                        {
                            printableCtrl = new PrintableBoundableControl(this);
                            ((PrintableBoundableControl)printableCtrl).Control = tmpControl;
                        }
                        printableCtrl.SetMemento(newMemento);
                        printableCtrl.MyPropertyGrid = myPropertyGrid;
                        pnlDesigner.Controls.Add(printableCtrl);
                        CreateControlTreeNode(printableCtrl);
                        
                        if (maxPanelHeight < (x + height))
                        {
                            maxPanelHeight = x + height;
                        }
                    }
                    // The next panel starts 5 below the lowest bottom edge seen in this panel; a
                    // panel with no children starts the next one at Y 5.
                    startY = maxPanelHeight + y;
                }
                pnlDesigner.ResumeLayout();
                pnlDesigner.Refresh();
            }
        }


        /// <summary>
        /// Saves the page width, the type, one container per user panel and one memento per copy.
        /// Copies are saved in canvas child order; SetMemento adds them back in that same order, so
        /// their stacking is kept.
        /// </summary>
        public DesignHeaderFooterMemento CreateMemento()
        {
            DesignHeaderFooterMemento designHeaderFooterMemento = new DesignHeaderFooterMemento();
            designHeaderFooterMemento.DesignerWidth = pnlDesigner.Width;
            designHeaderFooterMemento.DesignerType = DesignerType;
            PanelContainer panelContainer;
            foreach (Panel panel in MyUserPanels)
            {
                panelContainer = new PanelContainer();
                panelContainer.MyPanel = panel;
                designHeaderFooterMemento.PanelContainersMementos.Add(panelContainer);
                
            }
            PrintableControl printableCtrl;
            foreach (Control control in pnlDesigner.Controls)
            {
                printableCtrl = control as PrintableControl;
                if (printableCtrl != null)
                {
                    designHeaderFooterMemento.PrintableControlMementos.Add(printableCtrl.CreateMemento());
                }
            }
            return designHeaderFooterMemento;
        }

        /// <summary>
        /// Rebuilds the page from a saved layout. Every child of the canvas is disposed, including
        /// the size tracker that DisposeAllControls keeps. When no panels are set yet, DesignerType
        /// is inferred from whether the saved panel names match the adapter's header or footer
        /// panels, and the panels are taken from the adapter. Bound copies whose path no longer
        /// resolves are skipped silently. The report tree gets a node for each element again.
        /// </summary>
        public void SetMemento(DesignHeaderFooterMemento memento)
        {
            pnlDesigner.SuspendLayout();
            int counter = pnlDesigner.Controls.Count;

            for (int i = counter - 1; i >= 0; i--)
            {
                pnlDesigner.Controls[i].Dispose();
            }
            GetMasterReportNode().Nodes.Clear();
            // Falls back to the adapter held statically by Report when none was set on this
            // control.
            if (_reportDesigner == null)
            {
                _reportDesigner = Report._designerStatic;
            }
            DesignerType = memento.DesignerType;
            // The type and the panels are worked out only when no panels have been set yet. A
            // saved Footer type skips the header check, and a Header type, saved or just found,
            // skips the footer check. If nothing matches, the footer panels are used.
            if (MyUserPanels.Count == 0)
            {
                bool isHeaderPanel = DesignerType == EnmHeaderFooterDesignerType.Header;
                bool isFooterPanel = DesignerType == EnmHeaderFooterDesignerType.Footer;
                if (!isFooterPanel)
                {
                    foreach (PanelContainer panelContainer in memento.PanelContainersMementos)
                    {
                        for (counter = 0; counter < _reportDesigner.HeaderPanels.Count; counter++) if (_reportDesigner.HeaderPanels[counter].Name == panelContainer.PanelName)
                            {
                                DesignerType = EnmHeaderFooterDesignerType.Header;
                                isHeaderPanel = true;
                            }
                    }
                }
                if (!isHeaderPanel)
                {
                    foreach (PanelContainer panelContainer in memento.PanelContainersMementos)
                    {
                        for (counter = 0; counter < _reportDesigner.FooterPanels.Count; counter++) if (_reportDesigner.FooterPanels[counter].Name == panelContainer.PanelName)
                            {
                                DesignerType = EnmHeaderFooterDesignerType.Footer;
                                isFooterPanel = true;
                            }
                    }
                }
                // This assigns the adapter's own list object, so later changes to either one are
                // seen by both.
                if (isHeaderPanel) MyUserPanels = _reportDesigner.HeaderPanels;
                else
                {
                    MyUserPanels = _reportDesigner.FooterPanels;
                }
            }
           
            PrintableControl printableCtrl;
            // The elements are anchored to the page's top right: they are placed in a page of the
            // width they were saved in, so a later page resize moves them as it should.
            pnlDesigner.Width = memento.DesignerWidth;

            // Labels are always restored. A bound copy needs its saved path to resolve against the
            // current panels.
            foreach (PrintableControlMemento printCtrlMemento in memento.PrintableControlMementos)
            {
                printableCtrl = null;
                if (printCtrlMemento.IsJustLabel)
                {
                    printableCtrl = new PrintableLabel(this);
                }
                else
                {
                    string path = printCtrlMemento.RelativeControlName;
                    Control control = GetControlByPath(path);
                    if (control == null)
                    {
                        continue;
                    }
                    printableCtrl = new PrintableBoundableControl(this);
                    printableCtrl.RelativeControlName = printCtrlMemento.RelativeControlName;
                }
                printableCtrl.SetMemento(printCtrlMemento);
                printableCtrl.MyPropertyGrid = myPropertyGrid;
                pnlDesigner.Controls.Add(printableCtrl);
                CreateControlTreeNode(printableCtrl);
            }
            pnlDesigner.ResumeLayout();
            
            pnlDesigner.Refresh();

        }

        /// <summary>
        /// The grid edits all selected copies at once, or shows the page itself when nothing is
        /// selected.
        /// </summary>
        private void pnlDesigner_SelectControls(PrintableControl[] controls, EventArgs e)
        {
            if (controls != null && controls.Length != 0)
                myPropertyGrid.SelectedObjects = controls;
            else myPropertyGrid.SelectedObject = MyDesignerPanel;
        }

        /// <summary>
        /// Builds a path of child indexes up to the first ancestor found in MyUserPanels, whose
        /// list index comes first. Example: index 3 inside a group at index 0 of MyUserPanels[1]
        /// gives "1.0.3". A control with no parent gives an empty string. Without such an ancestor,
        /// the walk stops at the top parent and the path holds only child indexes.
        /// </summary>
        public string GetControlPath(Control control)
        {
            string path = "";
            Control parentCtrl = control.Parent;
            if (parentCtrl != null) path = parentCtrl.Controls.IndexOf(control).ToString();
            else
            {
                return path;
            }
            while (true)
            {
                if (parentCtrl is Panel && MyUserPanels.IndexOf((Panel)parentCtrl) >= 0)
                {
                    path = MyUserPanels.IndexOf((Panel)parentCtrl).ToString() + '.' + path;
                    break;
                }
                if (path != null && parentCtrl.Parent != null)
                {
                    path = parentCtrl.Parent.Controls.IndexOf(parentCtrl).ToString() + '.' + path;
                    parentCtrl = parentCtrl.Parent;
                }
                else
                {
                    break;
                }
            }
            return path;
        }

        /// <summary>
        /// Only named nodes start a drag; dropping one on the page moves the copy it names.
        /// </summary>
        private void tvReportControls_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if (e.Item is TreeNode)
            {
                TreeNode node = e.Item as TreeNode;
                if (!String.IsNullOrEmpty(node.Name))
                {
                    tvReportControls.DoDragDrop(e.Item, DragDropEffects.Copy);
                }
            }
        }

        /// <summary>
        /// Each selected copy in turn is moved to the top, so the last one in the selection ends up
        /// frontmost.
        /// </summary>
        private void beginToFrontToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (pnlDesigner.SelectedControls.Length == 0) return;
            foreach (PrintableControl printCtrl in pnlDesigner.SelectedControls)
            {
                printCtrl.BringToFront();
            }
        }

        /// <summary>
        /// Each selected copy in turn is sent to the bottom, so the last one in the selection ends
        /// up backmost.
        /// </summary>
        private void sendToBackToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (pnlDesigner.SelectedControls.Length == 0) return;

            foreach (PrintableControl printCtrl in pnlDesigner.SelectedControls)
            {
                printCtrl.SendToBack();
            }

        }

        /// <summary>
        /// Search state for the controls tree. The same text on repeated Go clicks steps through
        /// the matches found earlier. After the last match, further clicks do nothing until the
        /// text changes or Clear is pressed.
        /// </summary>
        string LastSearchText;

        List<TreeNode> CurrentNodeMatches = new List<TreeNode>();
        int LastNodeIndex = 0;

        /// <summary>
        /// Changed text starts a fresh search from the root; unchanged text selects the next stored
        /// match, expands it and gives the tree focus.
        /// </summary>
        private void btnGo_Click(object sender, EventArgs e)
        {
            string textToFind = txtGo.Text;
            if (String.IsNullOrEmpty(textToFind)) return;
            
            if (LastSearchText != textToFind)
            {
                CurrentNodeMatches.Clear();
                LastSearchText = textToFind;
                LastNodeIndex = 0;

                SearchNodes(textToFind, tvControls.Nodes[0]);
            }
            if (LastNodeIndex >= 0  && CurrentNodeMatches.Count > 0 && LastNodeIndex < CurrentNodeMatches.Count)
            {
                TreeNode matchNode =  CurrentNodeMatches[LastNodeIndex];
                LastNodeIndex ++;
                tvControls.SelectedNode = matchNode;
                tvControls.SelectedNode.Expand();
                tvControls.Select();
            }
        }

        /// <summary>
        /// Case-insensitive substring search of StartNode, its subtree and its following siblings,
        /// depth first. Matches are stored in tree order.
        /// </summary>
        private void SearchNodes(string SearchText, TreeNode StartNode)
        {
            while (StartNode != null)
            {
                if (StartNode.Text.ToLower().Contains(SearchText.ToLower()))
                {
                    CurrentNodeMatches.Add(StartNode);
                }
                if (StartNode.Nodes.Count != 0)
                {
                    SearchNodes(SearchText, StartNode.Nodes[0]);
                }
                StartNode = StartNode.NextNode;  
            }
        }

        /// <summary>
        /// Setting LastSearchText to "" means the next non-empty text always starts a new search,
        /// even if it is the same as before.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            txtGo.Text = "";
            LastSearchText = "";
            tvControls.SelectedNode = null;
        }
    }
}
