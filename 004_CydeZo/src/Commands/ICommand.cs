/*
 * A command that carries the HeaderFooterDesigner it works on and runs when Execute is called.
 */
using CydeZo.Util;

namespace CydeZo.Commands
{
    public interface ICommand
    {
        HeaderFooterDesigner Designer
        {
            get;
            set;

        }
        void Execute();
    }
}
