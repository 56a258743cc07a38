/*
 * Scroll step sizes. NoAmount (2) sits between the decrements and the increments.
 */
namespace Ralnetec.ZALBEVIO.UIA
{
	public enum ScrollAmount
	{
		ScrollAmount_LargeDecrement = 0,
		ScrollAmount_SmallDecrement = 1,
		ScrollAmount_NoAmount = 2,
		ScrollAmount_LargeIncrement = 3,
		ScrollAmount_SmallIncrement = 4
	}
}
