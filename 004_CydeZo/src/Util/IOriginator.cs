/*
 * Memento contract: CreateMemento captures state as T and SetMemento restores from T.
 */
namespace CydeZo.Util
{
    internal interface IOriginator<T>
    {
        T CreateMemento();
        void SetMemento(T memento);
    }
}
