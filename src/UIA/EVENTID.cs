namespace Ralnetec.ZALBEVIO.UIA
{
	/// <summary>
	/// A UIA event identifier (20000 and up). Only used as a parameter type; no value of it is
	/// named, so none is listed.
	/// </summary>
	public enum EVENTID
	{
	}
}
