/*
 * Defines an event-argument type that adds no data to EventArgs and overrides Equals, GetHashCode
 * and ToString only to call the base implementations.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace CydeZo.Deleagates.EventsArgs
{
    public class SyrinexReportEventArgs : System.EventArgs
    {
        public override bool Equals(object obj)
        {
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override string ToString()
        {
            return base.ToString();
        }
    }
}
