/*
 * Holds one shortcut: a chord of device key codes, the virtual key sequence it sends, and readable
 * text for both. The owning collection builds the text first; then the device array is sorted in
 * place and kept as Hash for chord lookup.
 */
using System;
using System.Windows.Forms;

namespace Ralnetec.ZALBEVIO
{
    public class DeviceKeyShortcut
    {
        public readonly DeviceKeyShortcutCollection Parent;
        public bool Active;
        public readonly string Name;
        public readonly byte[] DeviceKeys;
        public readonly byte[] VirtualKeys;
        public readonly string DeviceKeysText;
        public readonly string VirtualKeysText;
        public readonly byte[] Hash;
        public int Category;
        public int Condition;

        public DeviceKeyShortcut(DeviceKeyShortcutCollection parent,
                                 string name,
                                 byte[] deviceKeys,
                                 byte[] virtualKeys)
        {
            Parent = parent;
            Active = true;
            Name = name;
            DeviceKeys = deviceKeys;
            VirtualKeys = virtualKeys;

            DeviceKeysText = Parent.CreateDeviceKeysText(deviceKeys);
            VirtualKeysText = Parent.CreateVirtualKeysText(virtualKeys);

            // Sorting reuses the caller's array, so DeviceKeys and Hash are one sorted object;
            // {214, 200} becomes {200, 214}, while DeviceKeysText keeps the given order.
            Array.Sort(deviceKeys);
            Hash = deviceKeys;
        }
        public override string ToString()
        {
            return string.Format("Name='{0}' DeviceKeys='{1}' VirtualKeys='{2}'", Name, DeviceKeysText, VirtualKeysText);
        }

    }   // DeviceKeyShortcut
}   // Ralnetec.ZALBEVIO
