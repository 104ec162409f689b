/*
 * Handler signature for design-change events; the details travel in ModifyDesignArgs.
 */
using System;
using CydeZo.Deleagates.EventsArgs;

namespace CydeZo.Deleagates
{
    public delegate void ModifyDesign(Object sender, ModifyDesignArgs e);
}
