/*
 * Handler signature that receives an array of selected PrintableControl items rather than a
 * sender.
 */
using System;
using CydeZo.Toolbox;

namespace CydeZo.Deleagates
{
    public delegate void SelectControlsHandler(PrintableControl[] controls, EventArgs e);
}
