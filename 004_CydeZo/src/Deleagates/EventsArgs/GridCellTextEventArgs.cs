/*
 * Carries a grid cell's text to handlers, with printing, display and horizontal-extension flags;
 * the printed argument fills IsPrintable and display fills DisplayText.
 */
namespace CydeZo.Deleagates.EventsArgs
{
    public class GridCellTextEventArgs : SyrinexReportEventArgs
    {
        public string Text;
        public bool IsPrintable;
        public bool DisplayText;
        public bool ExtendHorizontally;

        public GridCellTextEventArgs(string text, bool printed, bool display, bool extendHorizontally)
        {
            Text = text;
            DisplayText = display;
            IsPrintable = printed;
            this.ExtendHorizontally = extendHorizontally;
        }
    }
}
