/*
 * Handler signature that asks for the text of one control, with the reply carried in
 * ReadCtrlTextEvenArgs.
 */
namespace CydeZo.Deleagates
{
    using System.Windows.Forms;
    using CydeZo.Deleagates.EventsArgs;

    public delegate void ReadPrintableControlText(object sender, Control control, ReadCtrlTextEvenArgs e);
}
