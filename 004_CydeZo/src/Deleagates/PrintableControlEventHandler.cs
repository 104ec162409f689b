/*
 * Handler signature for events about a printable control, described by PrintableControlEventArgs.
 */
using System;
using System.Windows.Forms;
using CydeZo.Deleagates.EventsArgs;

namespace CydeZo.Deleagates
{
    public delegate void PrintableControlEventHandler(Object sender, PrintableControlEventArgs e);
}
