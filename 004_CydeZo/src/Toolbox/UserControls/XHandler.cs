/*
 * Handler signature for events that carry XEventArgs.
 */
namespace CydeZo.Toolbox.UserControls
{
    public delegate void XHandler(object sender, XEventArgs e);

}
