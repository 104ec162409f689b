/*
 * Carries the control whose design changed to event handlers; the control is fixed at construction
 * and read-only afterwards.
 */
using System.Windows.Forms;
using CydeZo.Deleagates.EventsArgs;

namespace CydeZo.Deleagates.EventsArgs
{
    public class ModifyDesignArgs : SyrinexReportEventArgs
    {
        private Control _control = null;

        public Control Control
        {
            get { return this._control; }
            // no setter for this arg
        }

        /// <summary>
        /// Any control is stored as given, including null.
        /// </summary>
        public ModifyDesignArgs (Control control )
        {
            this._control = control;
        }
    }
}
