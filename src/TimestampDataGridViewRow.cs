/*
 * Extends a grid row with a settable DateTime, so each row carries its own timestamp alongside its
 * cells.
 */
using System;
using System.Windows.Forms;

namespace Ralnetec.ZALBEVIO {
    public class TimestampDataGridViewRow : DataGridViewRow {

        protected DateTime _dtTimestamp;
        public DateTime Timestamp {
            get { return _dtTimestamp; }
            set { _dtTimestamp = value; }
        }

        public TimestampDataGridViewRow() : base() { }
    }
}
