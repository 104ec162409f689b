/*
 * A PropertyGrid subclass that fixes its defaults in the constructor: flat small toolbar, hidden
 * help pane and command links, and properties grouped by category.
 */
namespace CydeZo.Toolbox
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using CydeZo.Util;

    [ToolboxItem(false)]
    internal class PropertyGridNew : PropertyGrid
    {
        public PropertyGridNew()
        {
            // DisplayCultureForm sets ToolbarVisible back to false after construction, so these
            // are only defaults that a form can change.
            base.ToolbarVisible = true;
            base.DrawFlatToolbar = true;
            base.HelpVisible = false;
            base.LargeButtons = false;
            base.CommandsVisibleIfAvailable = false;
            base.PropertySort = PropertySort.Categorized;
            // Shows only the properties that carry CydeZo.Util.BrowsableAttribute(true),
            // replacing the grid's default System.ComponentModel filter.
            base.BrowsableAttributes = new AttributeCollection(new Attribute[] { new CydeZo.Util.BrowsableAttribute(true) });
        }
    }
}
