/*
 * A rectangular element on the pin display with a name, a visibility flag, a pressed state and a
 * touch area. Its default drawing walks the border of Rectangle and sets each pin along it.
 * Subclasses such as Cell call this Draw and then add their own marks.
 */
using System;
using System.Drawing;

namespace Ralnetec.ZALBEVIO.Controls
{
    public class PinControl
    {
        protected String _name;
        protected bool _visible;
        protected bool _pressed;

        public Rectangle Rectangle;
        public Rectangle TouchRectangle;

        public PinControl()
        {
            _visible = true;
        }

        public String Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public int Left { get { return Rectangle.Left; } }
        public int Top { get { return Rectangle.Top; } }
        public int Width { get { return Rectangle.Width; } }
        public int Height { get { return Rectangle.Height; } }

        public bool Pressed
        {
            get { return _pressed; }
            set { _pressed = value; }
        }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; }
        }

        public virtual void Draw(PinArray pins)
        {
            // The four loops go clockwise, and each one stops a pin short of the next corner,
            // which the following loop then sets. Right and Bottom are both included, so
            // FromLTRB(3,3,7,7) lights a closed 5 by 5 ring of 16 pins.
            int left = Rectangle.Left;
            int top = Rectangle.Top;

            while (left < Rectangle.Right)
            {
                pins[left, top] = true;
                left++;
            }

            while (top < Rectangle.Bottom)
            {
                pins[left, top] = true;
                top++;
            }

            while (left > Rectangle.Left)
            {
                pins[left, top] = true;
                left--;
            }


            while (top > Rectangle.Top)
            {
                pins[left, top] = true;
                top--;
            }
        }
    }
}
