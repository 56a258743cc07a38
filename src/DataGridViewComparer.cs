using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.Collections;

namespace Ralnetec.ZALBEVIO
{
    /// <summary>
    /// This class can compare the values of two cells of a column in a DataGridView.
    /// It is used to allow e.g. proper sorting of a column (with equally named Columns)
    /// </summary>
    public class DataGridViewComparer : IComparer
    {
        // The DataGridView column we want to sort on (can be set externally)
        protected DataGridViewColumn _column;

        // The sort direction (can be set externally)
        protected ListSortDirection _direction;

        /// <summary>
        /// Creates a new DataGridViewComparer
        /// </summary>
        public DataGridViewComparer()
        {
        }

        /// <summary>
        /// The column on which we are going to sort
        /// </summary>
        public DataGridViewColumn Column
        {
            get
            {
                return _column;
            }
            set
            {
                _column = value;
            }
        }

        /// <summary>
        /// The sort direction we want to use
        /// </summary>
        public ListSortDirection Direction
        {
            get
            {
                return _direction;
            }
            set
            {
                _direction = value;
            }
        }

        /// <summary>
        /// Compares cells in a column of a DataGridView object. This is used to
        /// help to create a sorted column
        /// </summary>
        /// <param name="x">Contains the first row to compare</param>
        /// <param name="y">Contains the second row to compare</param>
        public int Compare(Object x, Object y)
        {
            // Both arguments must be DataGridViewRow objects, or the casts throw
            // InvalidCastException.
            DataGridViewRow first = (DataGridViewRow)x;
            DataGridViewRow second = (DataGridViewRow)y;

            // The column's Index picks the same cell in both rows, so Column must be set before
            // any sort starts.
            // An empty cell of an unbound grid holds null: it is taken as the DBNull of a bound one.
            object firstValue = first.Cells[_column.Index].Value ?? System.DBNull.Value;
            object secondValue = second.Cells[_column.Index].Value ?? System.DBNull.Value;

            int result = 0; // result of comparing 

            //
            //Simple comparing of all "simple" types.
            //
            if (_column.ValueType == typeof(string))    // string
            {
                String firstString = null;
                String secondString = null;
                // A DBNull cell becomes a null string. String.Compare orders null before every
                // string, including the empty string, so empty cells come first in ascending
                // order.
                if (firstValue != System.DBNull.Value)
                    firstString = (String)firstValue;
                if (secondValue != System.DBNull.Value)
                    secondString = (String)secondValue;
                result = String.Compare(firstString, secondString);
            }
            else if (_column.ValueType == typeof(DateTime))    // DateTime
            {
                // An empty date counts as DateTime.MinValue, so it sorts before every real date in
                // ascending order.
                DateTime firstDate = default(System.DateTime);
                DateTime secondDate = default(System.DateTime);
                if (firstValue != System.DBNull.Value)
                    firstDate = (DateTime)firstValue;
                if (secondValue != System.DBNull.Value)
                    secondDate = (DateTime)secondValue;
                result = DateTime.Compare(firstDate, secondDate);
            }
            else if (_column.ValueType == typeof(TimeSpan))    // TimeSpan
            {
                // An empty duration counts as zero. It therefore sorts after negative spans and
                // before positive ones.
                TimeSpan firstSpan = TimeSpan.Zero;
                TimeSpan secondSpan = TimeSpan.Zero;
                if (firstValue != System.DBNull.Value)
                    firstSpan = (TimeSpan)firstValue;
                if (secondValue != System.DBNull.Value)
                    secondSpan = (TimeSpan)secondValue;
                result = TimeSpan.Compare(firstSpan, secondSpan);
            }
            else if (_column.ValueType == typeof(int))    // int
            {
                // Empty cells count as 0 and sort among the real values. This comparison only ever
                // yields -1, 0 or 1.
                int firstInt = 0;
                int secondInt = 0;
                if (firstValue != System.DBNull.Value)
                    firstInt = (int)firstValue;
                if (secondValue != System.DBNull.Value)
                    secondInt = (int)secondValue;
                if (firstInt > secondInt)
                    result = 1;
                else
                    if (firstInt < secondInt)
                        result = -1;
                    else
                        result = 0;
            }
            else if (_column.ValueType == typeof(decimal))    // decimal
            {
                // An empty cell counts as 0m, so for example -2.5 sorts before an empty cell,
                // which sorts before 1.
                decimal firstValueDecimal = 0;
                decimal secondValueDecimal = 0;
                if (firstValue != System.DBNull.Value)
                    firstValueDecimal = (decimal)firstValue;
                if (secondValue != System.DBNull.Value)
                    secondValueDecimal = (decimal)secondValue;
                result = decimal.Compare(firstValueDecimal, secondValueDecimal);
            }
            else if (_column.ValueType == typeof(bool))    // bool
            {
                // An empty cell counts as false. Below, false orders before true, so false and
                // empty rows come first in ascending order.
                bool firstBool = false;
                bool secondBool = false;
                if (firstValue != System.DBNull.Value)
                    firstBool = (bool)firstValue;
                if (secondValue != System.DBNull.Value)
                    secondBool = (bool)secondValue;
                if (firstBool == true && secondBool == false)
                    result = 1;
                else
                    if (firstBool == false && secondBool == true)
                    result = -1;
                else
                    result = 0;
            }
            else if (_column.ValueType == typeof(float))    // float
            {
                // An empty cell counts as 0. When either value is NaN, neither test below holds,
                // so the pair compares as equal.
                float firstFloat = 0;
                float secondFloat = 0;
                if (firstValue != System.DBNull.Value)
                    firstFloat = (float)firstValue;
                if (secondValue != System.DBNull.Value)
                    secondFloat = (float)secondValue;
                if (firstFloat > secondFloat)
                    result = 1;
                else
                    if (firstFloat < secondFloat)
                    result = -1;
                else
                    result = 0;
            }
            else if (_column.ValueType == typeof(double))    // double
            {
                // As with float, an empty cell counts as 0, and a NaN value compares as equal to
                // anything.
                double firstDouble = 0;
                double secondDouble = 0;
                if (firstValue != System.DBNull.Value)
                    firstDouble = (double)firstValue;
                if (secondValue != System.DBNull.Value)
                    secondDouble = (double)secondValue;
                if (firstDouble > secondDouble)
                    result = 1;
                else
                    if (firstDouble < secondDouble)
                    result = -1;
                else
                    result = 0;
            }
            else if (_column.ValueType.IsEnum)    // enums
            {
                // Enum values are ordered alphabetically by name, not by their numeric value. A
                // value with no defined name gets a null name and sorts like an empty cell.
                String firstString = null;
                String secondString = null;
                if (firstValue != System.DBNull.Value)
                    firstString = System.Enum.GetName(_column.ValueType, firstValue);
                if (secondValue != System.DBNull.Value)
                    secondString = System.Enum.GetName(_column.ValueType, secondValue);
                result = String.Compare(firstString, secondString);
            }
            else
            {
                // For any other value type, result stays 0, so all rows compare as equal on this
                // column.
                Debug.Print("TODO. Unknown ValueType in sorting: {0}", _column.ValueType); // just in case
            }

            // Equal rows return 0 in both directions. Otherwise descending order just negates the
            // result, so 3 against 5 gives -1 ascending and 1 descending.
            if (result == 0)
            {
                return 0;
            }
            else if (_direction == ListSortDirection.Ascending)
            {
                return result;
            }
            else
            {
                return -result;
            }
        }
    }
}
