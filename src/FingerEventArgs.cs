/*
 * Wraps one Finger as event data. The constructor stores it, Finger returns it unchanged, and
 * ToString returns the Finger's own text.
 */
using System;

namespace Ralnetec.ZALBEVIO {
    public class FingerEventArgs : EventArgs {

        protected Finger _finger;

        public FingerEventArgs(Finger finger) {
            _finger = finger;
        }

        public Finger Finger {
            get { return _finger; }
        }

        public override string ToString() {
            return _finger.ToString();
        }
    }
}
