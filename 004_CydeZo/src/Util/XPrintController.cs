/*
 * A PrintController subclass that adds nothing, so every member keeps its base behaviour.
 */
using System.Drawing.Printing;

namespace CydeZo.Util
{
    public class XPrintController : PrintController
    {
        public XPrintController()
        {
        }
    }
}
