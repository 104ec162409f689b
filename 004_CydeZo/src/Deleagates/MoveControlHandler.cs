/*
 * Handler signature for control-move events; the move details travel in MoveEventArgs.
 */
using System;
using CydeZo.Util;
using CydeZo.Deleagates.EventsArgs;

namespace CydeZo.Deleagates
{
    public delegate void MoveControlHandler(Object sender, MoveEventArgs e);
}
