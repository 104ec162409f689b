using System;
using System.Drawing;
using System.Windows.Forms;

namespace CydeZo.Memento
{
    /// <summary>
    /// Saved state of one printable element of the header or footer. A new memento gives a
    /// printable, visible 100x23 label (bound to no host control) in black on white.
    /// </summary>
    [Serializable]
    public class PrintableControlMemento
    {
        public PrintableControlMemento()
        {
            Text = "";
            ToolTipText = "";
            RelativeControlName = "";
            Font = new Font("Tahoma", 8.25F);
            ForeColor = Color.Black;
            BackColor = Color.White;
            BorderColor = Color.Black;
            BorderEffect = Enums.EnmBorderEffects.None;
            Anchor = AnchorStyles.Top | AnchorStyles.Left;
            TextAlign = ContentAlignment.MiddleLeft;
            ImageAlign = ContentAlignment.MiddleCenter;
            IsJustLabel = true;
            Printable = true;
            Rectangle = new Rectangle(0, 0, 100, 23);
            Name = "";
        }

        /// <summary>
        /// The state of a copy of a host control placed at point on the designer page: a label
        /// becomes a plain label, any other control a copy bound to it.
        /// </summary>
        public PrintableControlMemento(Control control, Control parentControl, Panel designerPanel, Point point)
            : this()
        {
            IsJustLabel = control is Label;
            TextAlign = control is Label ? ((Label)control).TextAlign
                : control is ListBox ? ContentAlignment.TopLeft : ContentAlignment.MiddleLeft;
            Font = control.Font;
            Anchor = AnchorStyles.Top | AnchorStyles.Right;
            ToolTipText = IsJustLabel ? control.Text : "Value of:" + control.Name;
            Rectangle = new Rectangle(point, control.Size);
        }

        public string Text { get; set; }
        public string ToolTipText { get; set; }
        public string RelativeControlName { get; set; }
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public Color BorderColor { get; set; }
        public Enums.EnmBorderEffects BorderEffect { get; set; }
        public AnchorStyles Anchor { get; set; }
        public ContentAlignment TextAlign { get; set; }
        public bool IsJustLabel { get; set; }
        public bool Printable { get; set; }
        public bool IsUserLabel { get; set; }
        public Image Image { get; set; }
        public ContentAlignment ImageAlign { get; set; }
        public Image BackgroundImage { get; set; }
        public Rectangle Rectangle { get; set; }
        public string Name { get; set; }
    }
}
