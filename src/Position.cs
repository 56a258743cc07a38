namespace Ralnetec.ZALBEVIO
{
    /// <summary>
    /// Side of the device the user sits at. The value counts quarter turns (value x 90 degrees)
    /// and is stored as a byte.
    /// </summary>
    public enum Position : byte
    {
        Front = 0,
        Right = 1,
        Rear = 2,
        Left = 3
    }
}
