/*
 * Windows Forms context menu strip, hidden from the toolbox and the property browser.
 */
using System.ComponentModel;

namespace CydeZo.Toolbox
{
    [ToolboxItem(false)]
    [Browsable(false)]
    public class ContextMenuStrip : System.Windows.Forms.ContextMenuStrip 
    {
    }
}
