/*
 * Converts between a spreadsheet-style name such as "B3" and a CellRef. ConvertBack reuses
 * Convert, so targetType alone sets the direction: a string target gets ToString output, and a
 * CellRef target gets a parsed name.
 */
using System;
using System.Globalization;
using System.Text;
using System.Windows.Data;

namespace GALVENO.UI.Common.Controls
{
    [ValueConversion(typeof(string), typeof(CellRef))]
    public class CellRefConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (targetType == typeof(string) && value != null)
			{
				return value.ToString();
			}
			else if (targetType != typeof(CellRef))
			{
				return Binding.DoNothing;
			}

			if (value == null)
			{
				// A null source becomes row 0, column 0 (A1).
				return new CellRef(0, 0);
			}

			var cellName = value.ToString().ToUpperInvariant();

			// find the row and column specification
			string rowText = string.Empty;
			string colText = string.Empty;

			// Sorts characters by kind rather than position: every digit goes to the row text and
			// everything else to the column text, so "b3" gives row "3" and column "B".
			foreach (var chr in cellName)
			{
				if (char.IsDigit(chr))
				{
					rowText += chr;
				}
				else
				{
					colText += chr;
				}
			}

			if (rowText.Length == 0)
			{
				return Binding.DoNothing;
			}

			int row = (int.Parse(rowText) - 1);
			int col = 0;

			// calculate the actual column number
		    for (var i = 0; i < colText.Length; i++)
		    {
		        // Reads letters as base 26 with A=1, so "AB" is 1*26+2=28, and the next step makes
		        // it 27, matching ToColumnName(27). Row "3" becomes 2.
		        col = col * 26 + colText[i] - 'A' + 1;
		    }

		    col = Math.Max(col - 1, 0);

		    return new CellRef(row, col);
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return this.Convert(value, targetType, parameter, culture);
		}
	}
}
