/*
 * A PrintableControl used as a fixed caption: the constructor empties Text, sets IsJustLabel to
 * true and IsUserLabel to false. The three overrides only forward to the base members; they exist
 * to attach property-grid attributes, showing the text as editable and both flags as read-only,
 * with declared defaults matching what the constructor assigns.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CydeZo.Util;
using BrowsableAttribute = CydeZo.Util.BrowsableAttribute;

namespace CydeZo.Toolbox
{
    class PrintableLabel : PrintableControl
    {
        [ToolboxItem(false)]
        public PrintableLabel(HeaderFooterDesigner designer)
            : base(designer)
        {
            Text = "";
            IsJustLabel = true;
            IsUserLabel = false;
        }

        [BrowsableAttribute(true)]
        [DefaultValue(typeof(string), "")]
        [DisplayName("متن")]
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
        /// <summary>
        /// ReadOnly only fixes the flag in the property grid; code can still assign it through the
        /// base setter.
        /// </summary>
        [BrowsableAttribute(true)]
        [DefaultValue(typeof(Boolean), "True")]
        [ReadOnly(true)]
        [DisplayName("عنوان است")]
        public override bool IsJustLabel
        {
            get
            {
                return base.IsJustLabel;
            }
            set
            {
                base.IsJustLabel = value;
            }
        }

        [BrowsableAttribute(true)]
        [DefaultValue(typeof(Boolean), "False")]
        [ReadOnly(true)]
        [DisplayName("عنوان درج شده توسط کاربر")]
        public override bool IsUserLabel
        {
            get
            {
                return base.IsUserLabel;
            }
            set
            {
                base.IsUserLabel = value;
            }
        }

    }
}
