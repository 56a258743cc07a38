using System;
using System.Drawing;

namespace Ralnetec.ZALBEVIO {
    public delegate void PointEventHandler(object sender, PointEventArgs e);

    public class PointEventArgs : EventArgs {

        protected Point _point;
        protected bool _checked;

        public PointEventArgs(Point point, bool check) {
            _point = point;
            _checked = check;
        }

        public Point Point {
            get { return _point; }
        }

        public bool Checked {
            get { return _checked; }
        }
    }
}
