/*
 * Converts between a byte bit mask and a string of digits '1' to '8', where digit n stands for bit
 * n-1. A BitString holds both forms, set once by a constructor. Implicit conversions let a string
 * stand in for a BitString and a BitString for a byte.
 */
using System;
using System.Text;

namespace Ralnetec.ZALBEVIO
{
    public class BitString
    {
        /// <summary>
        /// Holds the string as given, so "31" keeps its order even though Value equals that of
        /// "13".
        /// </summary>
        protected string _keys;

        protected byte _value;

        public static implicit operator byte( BitString bs )
        {
            return bs.Value;
        }

        public static implicit operator BitString( string keys )
        {
            return new BitString( keys );
        }

        public static byte ToByte( string keys )
        {
            int value = 0;

            // Each digit ORs in its bit, so order and repeats don't change the result: "311" gives
            // 0x05. An empty string gives 0, and any other character throws ArgumentException.
            foreach ( char c in keys.ToCharArray() )
                if ( c == '1' )
                    value |= 0x01;
                else if ( c == '2' )
                    value |= 0x02;
                else if ( c == '3' )
                    value |= 0x04;
                else if ( c == '4' )
                    value |= 0x08;
                else if ( c == '5' )
                    value |= 0x10;
                else if ( c == '6' )
                    value |= 0x20;
                else if ( c == '7' )
                    value |= 0x40;
                else if ( c == '8' )
                    value |= 0x80;
                else
                    throw new ArgumentException();

            return (byte)value;
        }


        /// <summary>
        /// Appends digits in ascending bit order, so 0x05 gives "13" and 0 gives an empty string.
        /// </summary>
        public static string ToString( byte value )
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();


            if ( ( value & 0x01 ) != 0 ) sb.Append( "1" );
            if ( ( value & 0x02 ) != 0 ) sb.Append( "2" );
            if ( ( value & 0x04 ) != 0 ) sb.Append( "3" );
            if ( ( value & 0x08 ) != 0 ) sb.Append( "4" );
            if ( ( value & 0x10 ) != 0 ) sb.Append( "5" );
            if ( ( value & 0x20 ) != 0 ) sb.Append( "6" );
            if ( ( value & 0x40 ) != 0 ) sb.Append( "7" );
            if ( ( value & 0x80 ) != 0 ) sb.Append( "8" );

            return sb.ToString();
        }

        public BitString( string keys )
        {
            // Parsing comes first, so invalid keys throw before any field is set.
            this._value = ToByte( keys );
            this._keys = keys;
        }

        public BitString( byte value )
        {
            this._value = value;
            this._keys = ToString( value );
        }

        public string Keys
        {
            get
            {
               return  _keys;
            }
        }

        public byte Value
        {
            get
            {
               return  _value;
            }
        }

        public override string ToString()
        {
            return this._keys;
        }
    }
}
