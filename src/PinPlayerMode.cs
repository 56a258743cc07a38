namespace Ralnetec.ZALBEVIO
{
	/// <summary>
	/// Order in which the PinPlayer shows the pictures. The values are the item indexes of the
	/// mode combo boxes (PageMain, PageTest).
	/// </summary>
	public enum PinPlayerMode
	{
		Up = 0,
		Down = 1,
		UpDown = 2,
		Random = 3
	}
}
