/*
 * Holds a Bluetooth device address as a 64-bit integer and converts it to and from colon-separated
 * hex text. Implicit casts let an address stand in for a long or a string, and back. Only the low
 * 48 bits appear in the text form.
 */
using System;
using System.Globalization;

namespace Ralnetec.ZALBEVIO
{
    public class BluetoothAddress
    {
        protected Int64 _address;

        public BluetoothAddress( ) : this( 0 ) { }

        public BluetoothAddress( Int64 address )
        {
            this._address = address;
        }

        public BluetoothAddress( string s )
        {
            s = s.Replace( ":", "" );
            // Example: "01:02:03:04:05:06" becomes "010203040506" after the colons are stripped,
            // and is then parsed as 0x010203040506.
            _address = Int64.Parse( s, NumberStyles.HexNumber );
        }

        public Int64 Address { get { return _address; } set { _address = value; } }

        public override string ToString()
        {
            // Prints six bytes, high to low; bits above 47 are dropped, so 0x0102030405060708
            // prints as "03:04:05:06:07:08".
            return string.Format( "{0:x2}:{1:x2}:{2:x2}:{3:x2}:{4:x2}:{5:x2}",
                ( _address >> 40 ) & 255, ( _address >> 32 ) & 255, ( _address >> 24 ) & 255,
                ( _address >> 16 ) & 255, ( _address >> 8 ) & 255, ( _address ) & 255 ).ToUpper( );
        }

        public static implicit operator Int64( BluetoothAddress bta ) { return bta._address; }
        public static implicit operator BluetoothAddress( Int64 address ) { return new BluetoothAddress( address ); }
        public static implicit operator string( BluetoothAddress bta ) { return bta.ToString( ); }
        public static implicit operator BluetoothAddress( string address ) { return new BluetoothAddress( address ); }

        /// <summary>
        /// Returns null for null input rather than reaching the constructor, where Replace on null
        /// would throw.
        /// </summary>
        public static BluetoothAddress Parse( string s ) { return s == null ? null : new BluetoothAddress( s ); }

    }
}
