/*
 * Declares a command whose Execute does nothing unless overridden. The Designer property throws an
 * Exception on both get and set, so any access to it fails.
 */
using System;

namespace CydeZo.Commands
{
    public class SaveCommand : ICommand
    {
        public int Identity{ get; set; }
        public string PathName { get; set; }
        public virtual void Execute() { }
        public HeaderFooterDesigner Designer
        {
            get
            {
                throw new Exception("Can't access this property.");
            }
            set
            {
                throw new Exception("Can't set this property.");
            }
        }
    }
}
