namespace Ralnetec.ZALBEVIO.Touch
{
	/// <summary>
	/// A touch area on the pins. It is a PinControl (Left, Top, Width, Height, Pressed); the
	/// TouchCollection sets Pressed from the contacts it finds.
	/// </summary>
	public class TouchControl : Ralnetec.ZALBEVIO.PinControls.PinControl
	{
	}
}
