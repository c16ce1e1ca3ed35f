/*
 * Maps whole collections between [row, col] int arrays and CellRef, using the same order as
 * IntArrayCellRefConverter, and builds a new List each way.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace GALVENO.UI.Common.Controls
{
	/// <summary>
	/// Converts List<CellRef> to List<int[]> and vice versa.
	/// </summary>
	public class ListOfIntArrayListOfCellRefConverter : IValueConverter
	{

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			IEnumerable<int[]> listOfIntArray = value as IEnumerable<int[]>;

			// Null or any value that is not a sequence of int arrays yields null instead of
			// throwing.
			if (listOfIntArray == null)
			{
				return null;
			}

			// Each inner array needs at least two elements; any extra entries are ignored.
			return listOfIntArray.Select(i => new CellRef(i[0], i[1])).ToList();
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			IEnumerable<CellRef> listOfCellRef = value as IEnumerable<CellRef>;

			if (listOfCellRef == null)
			{
				return null;
			}

			return listOfCellRef.Select(i => new int[] { i.Row, i.Column }).ToList();
		}
	}
}
