using System;
using System.ComponentModel;
using System.Drawing;
using CydeZo.Regional;

namespace CydeZo.Toolbox
{
    /// <summary>
    /// Look and place of the page number. MaskText takes the tokens {PageText} {P} {SeriText} {S};
    /// an empty mask uses DefaultMask.
    /// </summary>
    [Serializable]
    [CydeZo.Serialization.CustomNestedSerializationAttribut(true)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class PageNoStyle
    {
        public const string DefaultMask = "{PageText} {P} {SeriText} {S}";

        public PageNoStyle()
        {
            // Each style gets its own Font instance, so no two styles share one.
            Font = new Font("Tahoma", 8.25F);
            ForeColor = Color.Black;
            BackColor = Color.White;
            BorderEffects = Enums.EnmBorderEffects.None;
            LineWidth = 1;
            LineColor = Color.Black;
            // By default only the text prints. The box around it stays off until IsPrintableBox is
            // set.
            IsPrintableBox = false;
            IsPrintable = true;
            Position = EnmPageNoPositions.BottomCenter;
            // Margins takes left, right, top and bottom, so the default is 5 above and below the
            // number and none at the sides.
            Margin = new System.Drawing.Printing.Margins(0, 0, 5, 5);
            // The default box is 200 wide and 20 high.
            Size = new Size(200, 20);
            MaskText = DefaultMask;
            // These are the default words put in place of {PageText} and {SeriText}. A report can
            // set its own.
            PageText = "صفحه";
            SeriText = "سری";
        }

        [CydeZo.Util.Browsable(true), DisplayName(DisplayNames.Font)]
        public Font Font { get; set; }

        [CydeZo.Util.Browsable(true), DisplayName(DisplayNames.ForeColor)]
        public Color ForeColor { get; set; }

        [CydeZo.Util.Browsable(true), DisplayName(DisplayNames.BackColor)]
        public Color BackColor { get; set; }

        [CydeZo.Util.Browsable(true), DisplayName(DisplayNames.BorderEffect)]
        public Enums.EnmBorderEffects BorderEffects { get; set; }

        [CydeZo.Util.Browsable(true), DisplayName(DisplayNames.LineWidth)]
        public float LineWidth { get; set; }

        [CydeZo.Util.Browsable(true), DisplayName(DisplayNames.LineColor)]
        public Color LineColor { get; set; }

        [CydeZo.Util.Browsable(true), DisplayName(DisplayNames.IsPrintableBox)]
        public bool IsPrintableBox { get; set; }

        [CydeZo.Util.Browsable(true), DisplayName(DisplayNames.IsPrintable)]
        public bool IsPrintable { get; set; }

        [CydeZo.Util.Browsable(true), DisplayName(DisplayNames.Position)]
        public EnmPageNoPositions Position { get; set; }

        [CydeZo.Util.Browsable(true), DisplayName(DisplayNames.Margins)]
        public System.Drawing.Printing.Margins Margin { get; set; }

        [CydeZo.Util.Browsable(true), DisplayName(DisplayNames.Size)]
        public Size Size { get; set; }

        [CydeZo.Util.Browsable(true), DisplayName(DisplayNames.MaskText)]
        public string MaskText { get; set; }

        [CydeZo.Util.Browsable(true), DisplayName(DisplayNames.PageText)]
        public string PageText { get; set; }

        [CydeZo.Util.Browsable(true), DisplayName(DisplayNames.SeriText)]
        public string SeriText { get; set; }
    }
}
