namespace CydeZo.Toolbox
{
    /// <summary>
    /// A container whose printable elements are dragged without the delete context menu.
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    class DragableContainer : System.Windows.Forms.Panel
    {
    }
}
