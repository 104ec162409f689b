using System;

namespace CydeZo.Toolbox.UserControls
{
    /// <summary>
    /// Which way the user wants to turn the page.
    /// </summary>
    public class XEventArgs : EventArgs
    {
        public XEventArgs(Enums.EnmDirections direction)
        {
            Direction = direction;
        }

        public Enums.EnmDirections Direction { get; private set; }
    }
}
