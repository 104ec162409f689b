/*
 * Carries a control's text and optional image to handlers, with printing and display flags; the
 * printed argument fills IsPrintable and display fills DisplayText.
 */
using CydeZo;

namespace CydeZo.Deleagates.EventsArgs
{
    public class ReadCtrlTextEvenArgs : SyrinexReportEventArgs
    {
        public bool DisplayText;
        public System.Drawing.Image Image;

        public bool IsPrintable;

        public string Text;

        public ReadCtrlTextEvenArgs(string text, bool printed, bool display, System.Drawing.Image image)
        {
            this.Text = text;
            this.DisplayText = display;
            this.IsPrintable = printed;
            this.Image = image;
        }
    }
}
