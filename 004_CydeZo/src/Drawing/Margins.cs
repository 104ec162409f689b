/*
 * Print margins whose parameterless constructor sets all four sides to zero instead of the base
 * defaults; the other constructor passes values straight through.
 */
using System;

namespace CydeZo.Drawing
{
    [Serializable]
    class Margins : System.Drawing.Printing.Margins
    {
        public Margins()
        {
            this.Top = 0;
            this.Left = 0;
            this.Right = 0;
            this.Bottom = 0;
        }
        public Margins(int left, int right, int top, int bottom)
            : base(left, right, top, bottom)
        { 
        }
    }
}
