/*
 * A Splitter subclass with no members of its own, hidden from the designer toolbox.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;

namespace CydeZo.Toolbox
{
    [ToolboxItem(false)]

    class SplitterNew : Splitter
    {
    }
}
