/*
 * Stores one flag; files aliasing BrowsableAttribute to this type apply it instead of
 * System.ComponentModel's.
 */
using System;

namespace CydeZo.Util
{
    class BrowsableAttribute : Attribute
    {
        private bool _browsable;
        public bool Browsable
        {
            get { return _browsable; }
            set { _browsable = value; }
        }
        public BrowsableAttribute(bool browsable)
        {
            Browsable = browsable;
        }
    }
}
