using System.ComponentModel;
using System.Windows.Forms;

namespace CydeZo.Toolbox.UserControls
{
    /// <summary>
    /// A picture box that zooms by percent of the image size. The mouse wheel turns the page: down
    /// asks for the next page, up for the previous one.
    /// </summary>
    [ToolboxItem(false)]
    public class XPictureBoxUserControl : PictureBoxUserControl
    {
        private int _zoomInPercent = 100;

        public event XHandler UserWantsChangePage;

        [DefaultValue(100)]
        public int ZoomInPercent
        {
            get { return _zoomInPercent; }
            set
            {
                _zoomInPercent = value;
                if (Image == null) return;
                CurrentWidth = Image.Width * value / 100;
                CurrentHeight = Image.Height * value / 100;
                SetWidthAndHeight(CurrentWidth, CurrentHeight);
            }
        }

        protected override void WheelingMouse(object sender, MouseEventArgs e)
        {
            if (e.Delta != 0 && UserWantsChangePage != null)
                UserWantsChangePage(this, new XEventArgs(e.Delta < 0 ? Enums.EnmDirections.Forward : Enums.EnmDirections.Backward));
        }
    }
}
