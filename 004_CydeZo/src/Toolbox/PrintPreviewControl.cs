/*
 * Subclasses the WinForms print preview control, keeps it out of the designer toolbox, and raises
 * Rep_Layout after every layout pass so that owners can react once the base control has arranged
 * its pages.
 */
using System;
using System.Windows.Forms;

namespace CydeZo.Toolbox
{
    [System.ComponentModel.ToolboxItem(false)]
    internal class PrintPreviewControl : System.Windows.Forms.PrintPreviewControl
    {
        public event EventHandler Rep_Layout;

        public PrintPreviewControl() : base()
        {
            RtlTranslateContent(System.Drawing.ContentAlignment.MiddleCenter);
            RtlTranslateAlignment(System.Drawing.ContentAlignment.MiddleCenter);
            RtlTranslateLeftRight(System.Windows.Forms.LeftRightAlignment.Left);
            RtlTranslateHorizontal(System.Windows.Forms.HorizontalAlignment.Center);
        }

        protected override void OnLayout(System.Windows.Forms.LayoutEventArgs e)
        {
            base.OnLayout(e);

            // Fires only after base.OnLayout has finished; with no subscribers, nothing is raised.
            if (Rep_Layout != null)
            {
                Rep_Layout(this, new EventArgs());
            }
        }
    }
}
