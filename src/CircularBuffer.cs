/*
 * Stores objects in a fixed array of four slots, placing each new item after the last filled
 * position, modulo the array length; ToString shows the slots as characters.
 */
namespace Ralnetec.ZALBEVIO
{
    public class CircularBuffer
    {
        protected object[] data;
        protected int size;
        protected int startPos;


        public CircularBuffer()
        {
            data = new object[4];
            size = 0;
            startPos = 0;
        }



        public void Add(object o)
        {

            int pos = getFirstFreePos();

            data[pos] = o;
            size++;
        }

        /// <summary>
        /// Example for an empty buffer: getLastFilledPos gives (0 + 0 - 1) % 4 = -1, since C# keeps
        /// the sign, and the first free slot is (-1 + 1) % 4 = 0.
        /// </summary>
        private int getFirstFreePos()
        {
            return (getLastFilledPos() + 1) % data.Length;
        }

        private int getLastFilledPos()
        {
            return (startPos + size - 1) % data.Length;
        }

        /// <summary>
        /// Shows null slots as '.' and casts every other slot to char, so only boxed char values
        /// can be printed without an InvalidCastException.
        /// </summary>
        public override string ToString()
        {
            int len = data.Length;
            char[] chars = new char[len];
            for (int i = 0; i < len; i++)
            {
                object o = data[i];
                if (o == null)
                    chars[i] = '.';
                else
                    chars[i] = (char)o;
            }

            return new string(chars);
        }
    }

}
