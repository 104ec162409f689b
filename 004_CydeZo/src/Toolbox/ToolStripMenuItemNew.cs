/*
 * A menu strip item that holds an ICommand through ICommandHolder; Command is a plain stored
 * reference, and nothing here runs it on click.
 */
using System.Windows.Forms;
using CydeZo.Commands;
using System.ComponentModel;

namespace CydeZo.Toolbox
{
    [ToolboxItem(false)]
    public class ToolStripMenuItemNew : ToolStripMenuItem, CydeZo.Commands.ICommandHolder
    {
        private ICommand _command=null;

        public ToolStripMenuItemNew()
        {

        }

        [DefaultValue(null)]
        public ICommand Command
        {
            get
            {
                return _command;
            }
            set
            {
                _command = value;
            }
        }
    }
}
