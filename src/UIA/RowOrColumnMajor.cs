/*
 * Tells whether table data runs row by row, column by column, or neither.
 */
namespace Ralnetec.ZALBEVIO.UIA
{
	public enum RowOrColumnMajor
	{
		RowMajor = 0,
		ColumnMajor = 1,
		Indeterminate = 2
	}
}
