namespace Ralnetec.ZALBEVIO
{
    /// <summary>
    /// Series of a display model. The value sits in bits 12 to 15 and is OR-ed with the model
    /// number into <see cref="DeviceType.ID"/>, so bits 8 to 15 of the ID name the group.
    /// </summary>
    public enum DeviceSerie
    {
        BD = 0x1000,
        BrailleDis = 0x2000,
        HyperBraille = 0x3000,
        II = 0x4000,
        Blue = 0x5000,
        HyperBrailleS = 0x6000,
        Hyperflat = 0x7000,
        Virtual = 0x8000,
        Tactile2D = 0x9000,
        III = 0xA000
    }
}
