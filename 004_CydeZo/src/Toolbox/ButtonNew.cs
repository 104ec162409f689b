namespace CydeZo.Toolbox
{
    /// <summary>
    /// Hidden from the designer's Toolbox and adds nothing to Button.
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    class ButtonNew : System.Windows.Forms.Button
    {
    }
}
