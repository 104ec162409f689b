/*
 * Event data for a moved PrintableControl: it carries the new location and the offset of the move.
 * Its Moved flag, unlike the two points, can be changed by a handler after construction. The base
 * is always created with Accept set to true.
 */
using System.Drawing;
using CydeZo.Toolbox;

namespace CydeZo.Deleagates.EventsArgs
{
    public class MoveEventArgs:PrintableControlEventArgs
    {
        public Point Delta
        {
            get { return _delta; }
        }

        public Point Location
        {
            get { return _location; }
        }

        public MoveEventArgs(PrintableControl control, Point location,Point delta,bool moved)
            :base(control,true)
        {
            this._location = location;
            this._delta = delta;
            this.Moved = moved;
        }

        public bool Moved
        {
            get { return _moved; }
            set { this._moved = value; }
        }

        private Point _location;
        private Point _delta;
        private bool _moved;
    }
}
