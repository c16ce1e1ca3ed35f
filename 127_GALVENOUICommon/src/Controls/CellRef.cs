/*
 * Mutable, zero-based row/column value type for a grid cell. It formats as a spreadsheet-style
 * name, so row 0, column 0 prints as A1. Its TypeConverter attribute points at CellRefConverter.
 */
using System.ComponentModel;

namespace GALVENO.UI.Common.Controls
{
	[System.ComponentModel.TypeConverter(typeof(CellRefConverter))]
	public struct CellRef
	{
		private int column;

		private int row;

		public CellRef(int row, int column)
		{
			this.row = row;
			this.column = column;
		}

		public int Column
		{
			get
			{
				return this.column;
			}

			set
			{
				this.column = value;
			}
		}

		public int Row
		{
			get
			{
				return this.row;
			}

			set
			{
				this.row = value;
			}
		}

		/// <summary>
		/// Builds letters from the leading position down. For 27: div is 1, which adds 'A' and
		/// leaves 1, which adds 'B', giving "AB". For 26 the result is "AA".
		/// </summary>
		public static string ToColumnName(int column)
		{
			string columnName = string.Empty;
			int div;
			
			while (column >= 26)
			{
				div = column / 26;
				columnName += (char)('A' + div - 1);
				column -= div * 26;
			}

			columnName += (char)('A' + column);
			return columnName;
		}

		public static string ToRowName(int row)
		{
			return (row + 1).ToString();
		}

		public override int GetHashCode()
		{
			// Puts column in the upper 16 bits and adds row, so row 2, column 1 hashes to 65538.
			return (int)((((long)column) << 16) + row);
		}

		/// <summary>
		/// Returns human readable equivalent of this instance.
		/// </summary>
		/// <returns>Returns human readable equivalent of this instance.</returns>
		public override string ToString()
		{
			return string.Format("{0}{1}", CellRef.ToColumnName(this.Column), this.Row + 1); // columns: A, B, C,..., rows: 1, 2, 3....
		}
	}
}
