/*
 * Marks an object that holds one ICommand, which can be read and replaced.
 */
namespace CydeZo.Commands
{
    public interface ICommandHolder
    {
        ICommand Command { get; set; }

    }
}
