using System.Drawing;
using System.Windows.Forms;

namespace CydeZo.Toolbox
{
    /// <summary>
    /// A label with a see-through background, such as the rubber-band area of a multi-select.
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    class TransparentLabel : LabelNew
    {
        public TransparentLabel()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;
        }
    }
}
