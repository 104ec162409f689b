namespace CydeZo.Toolbox
{
    /// <summary>
    /// Hidden from the designer's Toolbox and adds nothing to Panel.
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    class PanelNew : System.Windows.Forms.Panel
    {
    }
}
