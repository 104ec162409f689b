namespace CydeZo.Toolbox
{
    /// <summary>
    /// Hidden from the designer's Toolbox and adds nothing to TextBox.
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    class TextBoxNew : System.Windows.Forms.TextBox
    {
    }
}
