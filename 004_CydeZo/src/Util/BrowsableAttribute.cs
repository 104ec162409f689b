using System;

namespace CydeZo.Util
{
    /// <summary>
    /// Shadows System.ComponentModel.BrowsableAttribute where imported by alias, so standard
    /// property grids will not honour it.
    /// </summary>
    class BrowsableAttribute : Attribute
    {
        private bool ba;
        public bool Browsable
        {
            get { return ba; }
            set { ba = value; }
        }
        public BrowsableAttribute(bool browsable)
        {
            Browsable = browsable;
        }
    }
}
