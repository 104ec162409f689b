/*
 * A print document whose page graphics origin is not shifted to the margins.
 */
using System.Drawing.Printing;
using System.ComponentModel;

namespace CydeZo.Toolbox
{
    [ToolboxItem(false)]
    class PrintDocumentNew : PrintDocument
    {
        public PrintDocumentNew()
        {
            this.OriginAtMargins = false;
        }
    }
}
