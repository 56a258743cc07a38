/*
 * Holds one ship's length and the cells it covers, which Game.CreateShip fills in, and decides
 * from their statuses whether the ship has sunk.
 */
using System;
using Ralnetec.ZALBEVIO.Controls;

namespace Ralnetec.ZALBEVIO.Battleship
{
    public class Ship
    {
        public int Index;
        public int Length;
        public Cell[] Cells;
        public bool IsValid;
        public bool IsSunken;

        public Ship(int index, int length)
        {
            Index = index;
            Length = length;

            Cells = new Cell[Length];
        }

        public override string ToString()
        {
            return String.Format("Index:{0} Length:{1}, IsValid:{2} IsSunken:{3}", 
                Index, Length, IsValid, IsSunken);
        }


        public void Refresh()
        {
            // Any Unknown or Water cell means the ship is still afloat. Every entry of Cells must
            // already be set, so this needs placement to have happened first.
            for (int i = 0; i < Cells.Length; i++)
            {
                if (Cells[i].Status == CellStatus.Unknown | Cells[i].Status == CellStatus.Water)
                {
                    IsSunken = false;
                    return;
                }
            }

            // Once every cell is Hit or Sunken, all of them are switched to Sunken so that they
            // draw as filled blocks.
            for (int i = 0; i < Cells.Length; i++)
            {
                Cells[i].Status = CellStatus.Sunken;
            }
            IsSunken = true;
        }
    }
}
