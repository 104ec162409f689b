/*
 * Handler signature that asks for one grid cell's text, given the grid, row and column indexes,
 * the cell data and its row.
 */
namespace CydeZo.Deleagates
{
    using System.Windows.Forms;
    using CydeZo.Deleagates.EventsArgs;

    public delegate void ReadGridCellText(object sender, int gridIndex, int rowIndex, int coloumnIndex, object cellData, DataGridViewRow row, GridCellTextEventArgs e);
}
