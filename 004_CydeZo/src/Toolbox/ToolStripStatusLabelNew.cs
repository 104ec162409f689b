/*
 * Status label type kept out of the toolbox; it adds nothing to its base class.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace CydeZo.Toolbox
{
    [ToolboxItem(false)]
    class ToolStripStatusLabelNew : ToolStripStatusLabel
    {
    }
}
