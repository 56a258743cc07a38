/*
 * Carries one DeviceKey as event data for DeviceKeyEventHandler. Key returns the value given to
 * the constructor, and ToString returns that key's own text.
 */
using System;

namespace Ralnetec.ZALBEVIO {
    public delegate void DeviceKeyEventHandler(object sender, DeviceKeyEventArgs e);

    public class DeviceKeyEventArgs : EventArgs {

        protected DeviceKey _key;
        
        public DeviceKeyEventArgs(DeviceKey key) {
            _key = key;
        }

        public DeviceKey Key {
            get { return _key; }
        }

        public override string ToString() {
            return _key.ToString();
        }
    }
}
