namespace Ralnetec.ZALBEVIO.UIA
{
	/// <summary>
	/// A UIA expand/collapse state (0 to 3). Only used as a parameter type; no value of it is
	/// named, so none is listed.
	/// </summary>
	public enum ExpandCollapseState
	{
	}
}
