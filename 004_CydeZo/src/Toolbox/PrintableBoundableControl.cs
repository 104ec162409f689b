/*
 * A printable control whose displayed text is looked up from its designer instead of stored. Text
 * and Value both return what the designer reports for this instance and its Control, so writes to
 * Text have no effect. The two label flags forward to the base class and appear read-only in a
 * property grid. UserPanel only holds a panel reference for other code to set and read.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Microsoft.Win32;

namespace CydeZo.Toolbox
{
    [ToolboxItem(false)]
    class PrintableBoundableControl : PrintableControl
    {
        private Panel userPanel;

        /// <summary>
        /// Clears the panel and sets both label flags false through the overrides, matching their
        /// DefaultValue attributes.
        /// </summary>
        public PrintableBoundableControl(HeaderFooterDesigner designer) : base(designer)
        {
            UserPanel = null;
            IsJustLabel = false;
            IsUserLabel = false;
        }

        /// <summary>
        /// ReadOnly limits only property-grid editing; code can still assign through the setter.
        /// </summary>
        [CydeZo.Util.Browsable(true)]
        [System.ComponentModel.DisplayName("عنوان است")]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.DefaultValue(false)]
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

        [CydeZo.Util.Browsable(true)]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.DefaultValue(false)]
        [System.ComponentModel.DisplayName("عنوان درج شده توسط کاربر")]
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

        /// <summary>
        /// The setter discards input, so assigning Text never changes what is shown.
        /// </summary>
        [CydeZo.Util.Browsable(false)]
        public override string Text
        {
            get
            {
                return Value;
            }
            set
            {
                // ignored
            }
        }

        [CydeZo.Util.Browsable(false)]
        public Panel UserPanel
        {
            get
            {
                return userPanel;
            }
            set
            {
                userPanel = value;
            }
        }

        /// <summary>
        /// Recomputed on every read by asking Designer for the text of this control and its
        /// Control.
        /// </summary>
        [CydeZo.Util.Browsable(false)]
        public override string Value
        {
            get
            {
                return Designer.GetControlText(this, Control);
            }
        }
    }
}
