using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Windows;
using System.Windows.Data;

namespace GALVENO.UI.Common.HtmlProtocol
{
	/// <summary>
	/// A table of a protocol written from a data source: one row per item, one cell per column
	/// definition (the column's property of the item).
	/// </summary>
	public class SimpleTable
	{
		/// <summary>
		/// The items, one per row.
		/// </summary>
		public IEnumerable<object> DataSource { get; set; }

		public IEnumerable<TableColumnDefinition> ColumnsDefinition { get; set; }

		/// <summary>
		/// CSS class of the table; none when empty.
		/// </summary>
		public string StyleKey { get; set; }

		/// <summary>
		/// Caption of the table; none when empty.
		/// </summary>
		public string Header { get; set; }

		/// <summary>
		/// Name of the property the rows are grouped by; no grouping when empty.
		/// </summary>
		public string GroupBy { get; set; }

		public bool UseAlternatingRowBackground { get; set; }
	}

	/// <summary>
	/// A column of a <see cref="SimpleTable"/>: the item's property it shows (a dotted path for a
	/// nested one, Index for an element of a list or an indexer), its header and unit, width,
	/// alignment, value converter, min/max marking, and its sub-columns when it heads a group.
	/// </summary>
	public class TableColumnDefinition
	{
		public string PropertyName { get; set; }

		/// <summary>
		/// The property read for the cells; found from PropertyName when the table is written.
		/// </summary>
		public PropertyInfo Info { get; set; }

		/// <summary>
		/// Header: a text or a <see cref="FormattedText"/>.
		/// </summary>
		public object Header { get; set; }

		public string Tooltip { get; set; }

		/// <summary>
		/// Alignment of the cells; when null, taken from the property's type.
		/// </summary>
		public HorizontalAlignment? HorizontalAlignment { get; set; }

		public GridLength Width { get; set; } = GridLength.Auto;

		/// <summary>
		/// Converts the cell values (and gives the unit of the header from 1.0 and "htmlSign").
		/// </summary>
		public IValueConverter ValueConverter { get; set; }

		public object ConverterParameter { get; set; }

		/// <summary>
		/// Last step of a cell's value: gives what is written for the converted value.
		/// </summary>
		public Func<object, object> DataTemplateSelector { get; set; }

		/// <summary>
		/// Index of the element of a list property (or the indexer's argument); -1 for none.
		/// </summary>
		public int Index { get; set; } = -1;

		public MinMaxType FindMinMax { get; set; }

		/// <summary>
		/// The column is written as a row of its own under each item's row, spanning from the
		/// column ColumnAsRowBegin (from 1) to the last.
		/// </summary>
		public bool ColumnAsRow { get; set; }

		public int ColumnAsRowBegin { get; set; } = 1;

		/// <summary>
		/// The column is not written; its header and tooltip only explain a symbol.
		/// </summary>
		public bool OnlyForExplanations { get; set; }

		/// <summary>
		/// Rows a cell of this column spans.
		/// </summary>
		public int RowSpanCount { get; set; } = 1;

		/// <summary>
		/// The sub-columns of a group column (null for a column of values).
		/// </summary>
		public IEnumerable<TableColumnDefinition> ColumnsDefinition { get; set; }

		/// <summary>
		/// A column's property that gives the row number: 1 for the first row read after
		/// <see cref="ResetCounter"/>, then 2, 3 ...
		/// </summary>
		public class RowNumberPropertyInfo : PropertyInfo
		{
			private int counter;

			public void ResetCounter()
			{
				counter = 0;
			}

			public override object GetValue(object obj, BindingFlags invokeAttr, Binder binder, object[] index, CultureInfo culture)
			{
				return ++counter;
			}

			public override void SetValue(object obj, object value, BindingFlags invokeAttr, Binder binder, object[] index, CultureInfo culture)
			{
				throw new NotSupportedException();
			}

			public override Type PropertyType => typeof(int);

			public override PropertyAttributes Attributes => PropertyAttributes.None;

			public override bool CanRead => true;

			public override bool CanWrite => false;

			public override string Name => "RowNumber";

			public override Type DeclaringType => typeof(RowNumberPropertyInfo);

			public override Type ReflectedType => typeof(RowNumberPropertyInfo);

			public override MethodInfo[] GetAccessors(bool nonPublic) => new MethodInfo[0];

			public override MethodInfo GetGetMethod(bool nonPublic) => null;

			public override MethodInfo GetSetMethod(bool nonPublic) => null;

			public override ParameterInfo[] GetIndexParameters() => new ParameterInfo[0];

			public override object[] GetCustomAttributes(bool inherit) => new object[0];

			public override object[] GetCustomAttributes(Type attributeType, bool inherit) => new object[0];

			public override bool IsDefined(Type attributeType, bool inherit) => false;
		}
	}

	/// <summary>
	/// A header cell of a multi-row header: its column, the group column above it, its place and
	/// spans.
	/// </summary>
	public class TableColumnDefinitionRef
	{
		public TableColumnDefinition ColumnDefinition { get; set; }

		public TableColumnDefinitionRef MasterColumn { get; set; }

		public int RowSpan { get; set; }

		public int ColSpan { get; set; }

		/// <summary>
		/// Position (from 0) of a bottom header cell among the data columns.
		/// </summary>
		public int Column { get; set; }

		/// <summary>
		/// The cell heads a data column (it reaches the last header row).
		/// </summary>
		public bool LastRow { get; set; }
	}

	/// <summary>
	/// The rows (from 0; -1 for none) holding a column's smallest and largest value.
	/// </summary>
	public class TableColumnMinMax
	{
		public TableColumnDefinition Column { get; set; }

		public int MinRowIndex { get; set; }

		public int MaxRowIndex { get; set; }
	}
}
