namespace CydeZo.Toolbox
{
    /// <summary>
    /// Hidden from the designer's Toolbox and adds nothing to MenuStrip.
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    class MenuStripNew : System.Windows.Forms.MenuStrip
    {
    }
}
