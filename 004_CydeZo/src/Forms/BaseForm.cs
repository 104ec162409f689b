/*
 * Provides a base WinForms form with a default client size and font-based scaling. It also offers
 * overridable hooks: InitializeCulture switches the form to a Tahoma font with right-to-left
 * layout, while Initialize and Finalize are empty for subclasses to fill.
 */
namespace CydeZo.Forms
{
    using System.Drawing;
    using System.Windows.Forms;

    public class BaseForm : Form
    {
        #region IContainer components
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion


        private void InitializeComponent()
        {
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Name = "BaseForm";
            this.Text = "BaseForm";
        }


        /// <summary>
        /// Runs the layout setup so that every derived form starts from the same size and scaling.
        /// </summary>
        public BaseForm()
        {
           
            this.InitializeComponent();
        }

       
        protected virtual void InitializeCulture()
        {
          
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular);
            

            this.RightToLeft = RightToLeft.Yes;
            // RightToLeftLayout mirrors the form only together with RightToLeft.Yes, which is set
            // just above.
            RightToLeftLayout = true;
            
        }

        public virtual void Initialize()
        {
        }

        public virtual void Finalize()
        {
        }
    }
}
