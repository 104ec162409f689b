/*
 * Base event data for events about a PrintableControl, holding the control concerned and an Accept
 * flag, both settable by a handler. The two-argument constructor chains to the empty one, which
 * adds nothing beyond the SyrinexReportEventArgs base constructor, and then sets both values.
 */
using CydeZo.Toolbox;

namespace CydeZo.Deleagates.EventsArgs
{
    public class PrintableControlEventArgs:SyrinexReportEventArgs
    {
        public PrintableControlEventArgs()
        {
             
            
        }
        public PrintableControlEventArgs(PrintableControl control,bool accept):this()
        {
            this.TargetControl = control;
            this.Accept = accept;
        }

        #region REGION FileName : PrintableControlEventArgs.cs
        private PrintableControl _targetControl;
        private bool _accept;

        #region Properties
        public PrintableControl TargetControl
        {
            get { return _targetControl; }
            set { _targetControl = value; }
        }

        public bool Accept
        {
            get { return _accept; }
            set { _accept = value; }
        }

        #endregion

        #endregion
    }
}
