namespace CydeZo.Toolbox
{
    /// <summary>
    /// Control that supplies its own text for printing.
    /// </summary>
    public interface IPrintableControl
    {
        string PrintText { get;}

    }
}
