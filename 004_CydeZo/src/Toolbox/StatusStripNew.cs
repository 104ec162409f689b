/*
 * Status strip whose background starts SteelBlue, with item reordering and item tooltips on. The
 * constructor sets these values, and the new properties only pass through to the base class with
 * matching DefaultValue attributes, so the designer omits them unless they are changed.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace CydeZo.Toolbox
{
    [ToolboxItem(false)]
    class StatusStripNew : StatusStrip
    {
        public StatusStripNew()
        {
            this.BackColor = Color.SteelBlue;
            this.AllowItemReorder = true;
            this.ShowItemToolTips = true;

        }

        /// <summary>
        /// This attribute must match the constructor's value; if only one of them changes, the
        /// designer writes or omits the property wrongly.
        /// </summary>
        [DefaultValue(typeof(Color), "SteelBlue")]
        public new Color BackColor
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

        [DefaultValue(true)]
        public new bool AllowItemReorder
        {
            get
            {
                return base.AllowItemReorder;
            }
            set
            {
                base.AllowItemReorder = value;
            }
        }

        [DefaultValue(true)]
        public new bool ShowItemToolTips
        {
            get
            {
                return base.ShowItemToolTips;
            }
            set
            {
                base.ShowItemToolTips = value;
            }
        }
    }

}
