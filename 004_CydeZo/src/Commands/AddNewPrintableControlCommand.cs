/*
 * Adds a new user label to a designer panel through the ICommand Execute call. Execute fills a
 * memento flagged as a user label with fixed default text, builds a PrintableLabel tied to the
 * designer, applies the memento, names the label, hands it the shared property grid and places it
 * on MyPanel above the other controls. Designer and MyPanel must be set before Execute runs,
 * because the constructor leaves the panel and grid null and Execute dereferences both.
 */
using System.ComponentModel;
using System.Windows.Forms;
using CydeZo.Memento;
using CydeZo.Toolbox;
using System.ComponentModel.Design;

namespace CydeZo.Commands
{
    /// <summary>
    /// Keeps this command component out of the designer toolbox.
    /// </summary>
    [ToolboxItem(false)]
    public class AddNewPrintableControlCommand : Component, ICommand
    {
        private HeaderFooterDesigner _designer;
        private Panel _myPanel;
        private PropertyGrid _myPropertyGrid;

        [DefaultValue(null)]
        public Panel MyPanel
        {
            get { return _myPanel; }
            set { _myPanel = value; }
        }
        [DefaultValue(null)]
        public PropertyGrid MyPropertyGrid
        {
            get { return _myPropertyGrid; }
            set { _myPropertyGrid = value; }
        }
        
        public AddNewPrintableControlCommand()
        {
            MyPanel = null;
            MyPropertyGrid = null;
        }

        #region ICommand Members

        public virtual void Execute()
        {
            PrintableControlMemento memento = new PrintableControlMemento();
            memento.IsUserLabel = true;
            memento.Text = "برچسب کمکی";
            PrintableControl newPrintableControl = new PrintableLabel(this._designer);
            newPrintableControl.SetMemento(memento);
            // The number comes from the designer's MyDesignerPanel, not from MyPanel; with 3
            // controls there, the name becomes "ExtraLabel_4".
            newPrintableControl.Name = "ExtraLabel_" + (_designer.MyDesignerPanel.Controls.Count + 1).ToString();
            newPrintableControl.MyPropertyGrid = MyPropertyGrid;
            MyPanel.Controls.Add(newPrintableControl);
            // Puts the new label on top of the existing controls in z-order so it is visible and
            // selectable.
            newPrintableControl.BringToFront();
        }

        #endregion

        public HeaderFooterDesigner Designer
        {
            get
            {
                return _designer;
            }
            set
            {
                _designer = value;
            }
        }
    }        
}
