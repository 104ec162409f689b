using System;
using System.ComponentModel;
using System.Drawing;
using CydeZo.Regional;

namespace CydeZo
{
    /// <summary>
    /// Look of one kind of grid row: font, colours, cell lines and height (0 means measured).
    /// </summary>
    [Serializable]
    [CydeZo.Serialization.CustomNestedSerializationAttribut(true)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class RowStyle
    {
        public RowStyle()
        {
            // Each style gets its own Font, so changing or disposing one style's font never
            // touches another's.
            Font = new Font("Tahoma", 8.25F);
            ForeColor = Color.Black;
            BackColor = Color.White;
            VerticalLineWidth = 1;
            VerticalLineColor = Color.Black;
            VerticalLineIsPrintable = true;
            HorizontalLineWidth = 1;
            HorizontalLineColor = Color.Black;
            HorizontalLineIsPrintable = true;
            Height = 0;
        }

        /// <summary>
        /// Font is a reference: assigning one style's Font to another style makes both hold the
        /// same object.
        /// </summary>
        [CydeZo.Util.Browsable(true), DisplayName(DisplayNames.Font)]
        public Font Font { get; set; }

        [CydeZo.Util.Browsable(true), DisplayName(DisplayNames.ForeColor)]
        public Color ForeColor { get; set; }

        [CydeZo.Util.Browsable(true), DisplayName(DisplayNames.BackColor)]
        public Color BackColor { get; set; }

        [CydeZo.Util.Browsable(true), DisplayName(DisplayNames.VerticalLineWidth)]
        public float VerticalLineWidth { get; set; }

        [CydeZo.Util.Browsable(true), DisplayName(DisplayNames.VerticalLineColor)]
        public Color VerticalLineColor { get; set; }

        [CydeZo.Util.Browsable(true), DisplayName(DisplayNames.VerticalLineIsPrintable)]
        public bool VerticalLineIsPrintable { get; set; }

        [CydeZo.Util.Browsable(true), DisplayName(DisplayNames.HorizontalLineWidth)]
        public float HorizontalLineWidth { get; set; }

        [CydeZo.Util.Browsable(true), DisplayName(DisplayNames.HorizontalLineColor)]
        public Color HorizontalLineColor { get; set; }

        [CydeZo.Util.Browsable(true), DisplayName(DisplayNames.HorizontalLineIsPrintable)]
        public bool HorizontalLineIsPrintable { get; set; }

        [CydeZo.Util.Browsable(true), DisplayName(DisplayNames.Height)]
        public int Height { get; set; }
    }
}
