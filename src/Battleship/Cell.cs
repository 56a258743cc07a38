/*
 * A grid square that is also a drawable pin control. It records its grid coordinates, the ship
 * placed on it and its shot status, and draws that status inside its outline. DoShot updates the
 * status when the square is fired at and then asks the owning ship to recheck whether it has sunk,
 * which can rewrite this cell's status a second time.
 */
using System;
using System.Drawing;
using Ralnetec.ZALBEVIO.Controls;

namespace Ralnetec.ZALBEVIO.Battleship
{
    public class Cell:PinControl
    {
        /// <summary>
        /// Grid column and row, fixed at construction; the pin coordinates are kept in Position
        /// instead and are set by Game.Resize.
        /// </summary>
        public int X;
        public int Y;
        /// <summary>
        /// Null means open water; Game.CreateShip sets it when a ship is placed on this square.
        /// </summary>
        public Ship Ship;

        public CellStatus Status;
        public Point Position;

        public Cell(int x, int y)
        {
            X = x;
            Y = y;
        }

        public override string ToString()
        {
            return String.Format("X:{0} Y:{1}, Ship:{2} Status:{3}", 
                X, Y, Ship, Status);
        }

        public override void Draw(PinArray pins)
        {
            // The base call draws the rectangle outline first, and the status mark then goes
            // inside it; an Unknown status adds nothing.
            base.Draw(pins);
            if (Status == CellStatus.Unknown)
            {
            }
            else if (Status == CellStatus.Water)
            {
                pins[Position.X, Position.Y] = true;
            }
            else if (Status == CellStatus.Hit)
            {
                // Hit sets the 3x3 block around Position but clears its centre, which leaves a
                // ring, while Sunken below fills the same block solid; both touch one pin on each
                // side of Position.
                pins[Position.X - 1, Position.Y - 1] = true;
                pins[Position.X - 1, Position.Y] = true;
                pins[Position.X - 1, Position.Y + 1] = true;

                pins[Position.X, Position.Y - 1] = true;
                pins[Position.X, Position.Y] = false;
                pins[Position.X, Position.Y + 1] = true;

                pins[Position.X + 1, Position.Y - 1] = true;
                pins[Position.X + 1, Position.Y] = true;
                pins[Position.X + 1, Position.Y + 1] = true;
            }
            else if (Status == CellStatus.Sunken)
            {
                pins[Position.X - 1, Position.Y - 1] = true;
                pins[Position.X - 1, Position.Y] = true;
                pins[Position.X - 1, Position.Y + 1] = true;

                pins[Position.X, Position.Y - 1] = true;
                pins[Position.X, Position.Y] = true;
                pins[Position.X, Position.Y + 1] = true;

                pins[Position.X + 1, Position.Y - 1] = true;
                pins[Position.X + 1, Position.Y] = true;
                pins[Position.X + 1, Position.Y + 1] = true;
            }
        }

        public void DoShot()
        {
            if (Ship == null)
            {
                Status = CellStatus.Water;
            }
            else
            {
                // Only an Unknown cell becomes Hit, so shooting a Hit or Sunken cell again keeps
                // its status, though the ship is still refreshed.
                if (Status == CellStatus.Unknown)
                {
                    Status = CellStatus.Hit;
                }

                Ship.Refresh();
            }
        }


    }
}
