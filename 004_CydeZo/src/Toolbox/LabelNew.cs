/*
 * Label hidden from the toolbox whose text colour defaults to white. The DefaultValue on ForeColor
 * matches the constructor, so the designer treats White as unchanged.
 */
namespace CydeZo.Toolbox
{
    [System.ComponentModel.ToolboxItem(false)]
    class LabelNew: System.Windows.Forms.Label
    {
        public LabelNew()
        {
            this.ForeColor = System.Drawing.Color.White;
        }

        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "White")]
        public override System.Drawing.Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }
            set
            {
                base.ForeColor = value;
            }
        }
    }
}
