/*
 * Owns a 10 by 10 board of cells and a fleet of ten ships, places the fleet at random and lays the
 * cells out on the pin display. The constructor builds the cells, registers each with the control
 * collection and positions them; Start must then run to clear the board and place every ship
 * before play. TryCreateShip tests each candidate square with CheckSquare before CreateShip links
 * the ship and its cells together. Drawing is forwarded to the control collection that holds the
 * cells.
 */
using System;
using System.Drawing;
using Ralnetec.ZALBEVIO.Controls;

namespace Ralnetec.ZALBEVIO.Battleship
{
    public class Game
    {
        public int CountX;
        public int CountY;

        public Ship[] Ships;
        public Cell[,] Cells;

        public PinControlCollection Controls;

        public int TryCounter;
        
        protected Random _rnd;

        public Game()
        {
            _rnd = new Random();

            CountX = 10;
            CountY = 10;
            Controls = new PinControlCollection();
            Cells = new Cell[CountX, CountY];

            for (int y = 0; y < CountY; y++)
            {
                for (int x = 0; x < CountX; x++)
                {
                    Cell cell = new Cell(x,y);
                    Controls.Add(cell);
                    Cells[x, y] = cell;
                }
            }

            // Fleet lengths are 5, 4, 4, 3, 3, 3, 2, 2, 2, 2, and Start places the ships in this
            // order, longest first.
            Ships = new Ship[10];
            Ships[0] = new Ship(0, 5);

            Ships[1] = new Ship(1, 4);
            Ships[2] = new Ship(2, 4);

            Ships[3] = new Ship(3, 3);
            Ships[4] = new Ship(4, 3);
            Ships[5] = new Ship(5, 3);

            Ships[6] = new Ship(6, 2);
            Ships[7] = new Ship(7, 2);
            Ships[8] = new Ship(8, 2);
            Ships[9] = new Ship(9, 2);

            Resize(3,3);
        }

        public void Start()
        {
            TryCounter = 0;

            // init cells
            foreach (Cell cell in Cells)
            {
                cell.Status = CellStatus.Unknown;
                cell.Ship = null;
            }

            foreach (Ship ship in Ships)
            {
                ship.IsValid = false;
                ship.IsSunken = false;
            }

            // Cells.Length is the total cell count, 100, so rnd spans 0 to 198. Values below 100
            // choose a vertical ship starting at that cell index, and higher values choose a
            // horizontal one after 100 is subtracted; for example, 137 gives horizontal and 37, so
            // x = 7 and y = 3.
            int cntX = Cells.Length;
            int cntC = cntX * 2 - 1;

            foreach (Ship ship in Ships)
            {
                // Each ship gets up to 500 random starts; if none fits, IsValid stays false and
                // the exception below ends Start with the board only partly filled.
                for (int tryIndex = 0; tryIndex < 500; tryIndex++)
                {
                    int rnd = _rnd.Next(cntC);

                    bool horizontal;
                    if (rnd >= cntX)
                    {
                        horizontal = true;
                        rnd -= cntX;
                    }
                    else
                    {
                        horizontal = false;
                    }

                    int x = rnd % CountX;
                    int y = rnd / CountX;

                    if (TryCreateShip(ship, x, y, horizontal)) 
                    {
                        CreateShip(ship, x, y, horizontal);
                        break;
                    }
                }

                if (ship.IsValid == false) 
                {
                    throw new Exception("Error TryCreateShip");
                }
            }
        }

        protected bool TryCreateShip(Ship ship, int x, int y, bool horizontal) 
        {
            for (int i = 0; i < ship.Length; i++)
            {
                if (horizontal)
                {
                    if (CheckSquare(x + i, y) == false) return false;
                }
                else
                {
                    if (CheckSquare(x, y + i) == false) return false;
                }
            }
            return true;
        }

        protected bool CheckSquare(int x, int y)
        {
            // A square is usable only if it is on the board, free, and has no ship on any of its
            // four side neighbours. As a result ships never touch along an edge, though diagonal
            // contact still passes this check.
            if (x < 0 | x >= CountX | y < 0 | y >= CountY) return false;
            if (Cells[x, y].Ship != null) return false;
            if (x > 0 && Cells[x - 1, y].Ship != null) return false;
            if (x < CountX - 1 && Cells[x + 1, y].Ship != null) return false;
            if (y > 0 && Cells[x, y - 1].Ship != null) return false;
            if (y < CountY - 1 && Cells[x, y + 1].Ship != null) return false;
            return true;
        }

        protected void CreateShip(Ship ship, int x, int y, bool horizontal)
        {
            for (int i = 0; i < ship.Length; i++)
            {
                if (horizontal)
                {
                    ship.Cells[i] = Cells[x + i, y];
                }
                else
                {
                    ship.Cells[i] = Cells[x, y + i];
                }
            }

            // This back-link from cell to ship lets Cell.DoShot refresh the ship, and it lets
            // CheckSquare reject squares next to the ship.
            foreach (Cell cell in ship.Cells)
            {
                cell.Ship = ship;
            }

            ship.IsValid = true;
        }

        public void Resize(int dx, int dy)
        {
            const int r = 2;
            const int cell = 4;

            // Cells sit four pins apart, each centred two pins in from its corner. With the
            // constructor's Resize(3,3), cell (0,0) gets Position (5,5), an outline from (3,3) to
            // (7,7) and a touch area from (4,4) to (6,6); cell (1,0) starts at x = 7, so
            // neighbouring outlines share an edge.
            dx += r;
            dy += r;

            for (int y = 0; y < CountY; y++)
            {
                int y2 = dy + y * cell;
                for (int x = 0; x < CountX; x++)
                {
                    int x2 = dx + x * cell;

                    Cell c = Cells[x, y];
                    c.Position = new Point(x2, y2);
                    c.Rectangle = Rectangle.FromLTRB(x2 - r, y2 - r, x2 + r, y2 + r);
                    c.TouchRectangle = Rectangle.FromLTRB(x2 - 1, y2 - 1, x2 + 1, y2 + 1);
                }
            }
        }

        public void Draw(PinArray pins)
        {
            Controls.Draw(pins);
        }
    }
}
