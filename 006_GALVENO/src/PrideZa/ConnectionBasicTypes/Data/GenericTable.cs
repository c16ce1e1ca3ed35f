/*
 * Stores loosely typed cells keyed by a row name and a column name, and reads them back as T
 * through a two-string indexer. The table keeps its cells in a flat list that is searched linearly
 * on every get and set.
 */
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.ConnectionBasicTypes.Data
{
    public class GenericCell
    {
		public string RowName;
		public string ColumnName;
		public object Value;

        public GenericCell(string rowName, string columnName, object value)
		{
			RowName = rowName;
			ColumnName = columnName;
			Value = value;
        }
    }

	public class GenericTable<T>
	{
		IList<GenericCell> cells;

		public GenericTable()
        {
			cells = new List< GenericCell>();
        }

		public T this[string rowName, string columnName]
		{
			get
			{
				// Copies the list and gathers that row's cells; a row with no cells gives
				// default(T).
				var rowCells = cells.ToList().FindAll(c => c.RowName == rowName);
				if (rowCells == null || rowCells.Count == 0)
                {
					return default(T);
                }

				// A missing column and a stored null both give default(T).
				var value = rowCells.FirstOrDefault(c => c.ColumnName == columnName)?.Value;
				if (value != null)
				{
					// A stored value of another type throws InvalidCastException at this cast.
					return (T)value;
				}
				return default(T);
			}
			set
			{
				// Setting the same row and column again replaces the stored value of that cell.
				var existing = cells.FirstOrDefault(c => c.RowName == rowName && c.ColumnName == columnName);
				if (existing != null)
				{
					existing.Value = value;
					return;
				}
				cells.Add(new GenericCell(rowName, columnName, value));
			}
		}
	}
}
