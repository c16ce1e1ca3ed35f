/*
 * Binding converter between a CellRef and a two-element int array ordered row first, then column.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace GALVENO.UI.Common.Controls
{
	/// <summary>
	/// Converts int[] in [row, col] format to CellRef.
	/// </summary>
	public class IntArrayCellRefConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// The value must be an int[] with at least two entries; a null value or any other type
			// throws here.
			int[] array = (int[])value;
			return new CellRef(array[0], array[1]);
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			CellRef cell = (CellRef)value;
			return new int[] { cell.Row, cell.Column };
		}
	}
}
