using System;

namespace CydeZo.Toolbox
{
    /// <summary>
    /// Where the page number is placed. Order matters if values are stored numerically.
    /// </summary>
    [Serializable]
    public enum EnmPageNoPositions
    {
        TopLeft,
        TopCenter,
        TopRight,
        BottomLeft,
        BottomCenter,
        BottomRight
    }
}
