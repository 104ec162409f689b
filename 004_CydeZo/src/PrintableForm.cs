using System.Windows.Forms;

namespace CydeZo
{
    /// <summary>
    /// The host form that holds a printed grid or panel. It is minimized while a report is made
    /// and restored afterwards.
    /// </summary>
    public class PrintableForm
    {
        private readonly Control _control;
        private FormWindowState _windowState = FormWindowState.Normal;

        public PrintableForm(Control control)
        {
            _control = control;
        }

        public Form MyForm
        {
            get { return _control.FindForm(); }
        }

        public void Minimize()
        {
            _windowState = MyForm.WindowState;
            MyForm.WindowState = FormWindowState.Minimized;
        }

        public void Restore()
        {
            MyForm.WindowState = _windowState;
        }
    }
}
