/*
 * Four states of a board cell, with Unknown as the zero default.
 */
namespace Ralnetec.ZALBEVIO.Battleship
{
    public enum CellStatus
    {
        Unknown = 0,
        Water = 1,
        Hit = 2,
        Sunken = 3
    }
}
