/*
 * Collects explanation entries and renders them as a flow-document Section with a section header
 * and a two-column Symbol/Explanation table. The flag passed to the constructor picks the source.
 * When it is true, stored header items are de-duplicated and turned into rows. When it is false,
 * stored row groups are appended unchanged. Callers add entries through AddRange, then call
 * GenerateExplanationTable, and only then read Table and IsTableEmpty; Table stays null until that
 * call. Header items can be harvested from finished tables with GetExplanationsFromTable, which
 * picks header rows and keeps HeaderCell cells that have AddExplanation set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Media;
using GALVENO.UI.Common.Properties;

namespace GALVENO.UI.Common
{
	/// <summary>
	/// Class to generate table with explanations
	/// </summary>
	public class ExplanationTable
	{
		/// <summary>
		/// Filled only by AddRange with a header item list and used only when
		/// isGeneratedExplanations is true; it stays null until the first such add.
		/// </summary>
		private List<HeaderItem> explanationChapter;
		/// <summary>
		/// Filled by AddRange with a row group or a list of them, and used only when
		/// isGeneratedExplanations is false.
		/// </summary>
		private List<TableRowGroup> explanationTableRowGroup;
		/// <summary>
		/// Fixed at construction because no setter exists, so the branch GenerateExplanationTable
		/// takes never changes for an instance.
		/// </summary>
		private bool isGeneratedExplanations;
		/// <summary>
		/// Starts true and is recomputed on every GenerateExplanationTable call from whichever
		/// source the flag selects.
		/// </summary>
		private bool tableIsEmpty;

		/// <summary>
		/// AddRange which handles the multiple types
		/// </summary>
		/// <param name="explanations">This param can be List of HeaderItem, List of TableRowGroup or TableRowGroup</param>
		public void AddRange(object explanations)
		{
			// The three type checks are independent, so null or an argument of any other type is
			// silently ignored.
			if (explanations is List<HeaderItem>)
			{
				AddRangeHeaderItem(explanations as List<HeaderItem>);
			}

			if (explanations is List<TableRowGroup>)
			{
				AddRangeTableRowGroupList(explanations as List<TableRowGroup>);
			}

			if (explanations is TableRowGroup)
			{
				AddTableRowGroup(explanations as TableRowGroup);
			}
		}

		private void AddRangeHeaderItem(List<HeaderItem> explanations)
		{
			if (explanationChapter == null)
			{
				explanationChapter = new List<HeaderItem>();
			}

			explanationChapter.AddRange(explanations);
		}

		private void AddRangeTableRowGroupList(List<TableRowGroup> explanations)
		{
			if (explanationTableRowGroup == null)
			{
				explanationTableRowGroup = new List<TableRowGroup>();
			}

			explanationTableRowGroup.AddRange(explanations);
		}

		private void AddTableRowGroup(TableRowGroup tableRowGroup)
		{
			if (explanationTableRowGroup == null)
			{
				explanationTableRowGroup = new List<TableRowGroup>();
			}

			explanationTableRowGroup.Add(tableRowGroup);
		}

		/// <summary>
		/// Architectonical Section with Explanation table
		/// </summary>
		public Section Table { get; internal set; }

		/// <summary>
		/// For chapter Appendix - Explanation must be IsExplanation == false
		/// </summary>
		public bool IsGeneratedExplanations { get => isGeneratedExplanations; }

		/// <summary>
		/// Full constructor
		/// </summary>
		/// <param name="isGeneratedExplanations">Param for generate explanation table (for appendix chapter <br/> must be <b>false</b>) </param>
		public ExplanationTable(bool isGeneratedExplanations)
		{
			this.isGeneratedExplanations = isGeneratedExplanations;
			tableIsEmpty = true;
		}

		/// <summary>
		/// Constructor for default attributes
		/// </summary>
		public ExplanationTable()
		{
			isGeneratedExplanations = false;
			tableIsEmpty = true;
		}

		/// <summary>
		/// Indicat that table is empty
		/// </summary>
		public bool IsTableEmpty { get => tableIsEmpty; }

		/// <summary>
		/// Generate Table
		/// </summary>
		public void GenerateExplanationTable()
		{
			Section table = new Section();

			if (isGeneratedExplanations)
			{
				if (explanationChapter != null && explanationChapter.Count > 0)
				{
					tableIsEmpty = false;
					DocumentTable documentTable = GetTable();
					// Distinct uses HeaderItem's default equality, so duplicates drop out only as
					// far as that equality recognises them; with plain reference equality only
					// repeated instances are removed.
					documentTable.RowGroups.Add(PrintExplanationTable(explanationChapter.Distinct()));

					table.Blocks.Add(FlowDocumentHelpers.CreateSectionHeader(Resources.TableNameExplanation));
					table.Blocks.Add(documentTable);
				}
				else
				{
					tableIsEmpty = true;
				}
			}
			else
			{
				if (explanationTableRowGroup != null)
				{
					if (explanationTableRowGroup.Count > 0)
					{
						tableIsEmpty = false;
						DocumentTable documentTable = GetTable();
						foreach (TableRowGroup tableRowGroup in explanationTableRowGroup)
						{
							// Each stored group is added after the bold header group that GetTable
							// already placed first, so the header row always leads.
							documentTable.RowGroups.Add(tableRowGroup);
						}

						table.Blocks.Add(FlowDocumentHelpers.CreateSectionHeader(Resources.TableNameExplanation));
						table.Blocks.Add(documentTable);
					}
					else
					{
						tableIsEmpty = true;
					}
				}
				else
				{
					tableIsEmpty = true;
				}
			}

			// Table is replaced even when nothing was generated, leaving an empty Section whenever
			// IsTableEmpty is true.
			Table = table;
		}

		/// <summary>
		/// Returns string value from converter with passed parameter
		/// </summary>
		/// <param name="value">Value to convert</param>
		/// <param name="converter">Converter to convert to string</param>
		/// <param name="parameter">Parameter for converter</param>
		public static string ConvertToString(object value, IValueConverter converter, object parameter = null)
		{
			// The cast with as yields null when the converter returns anything other than a
			// string.
			return converter.Convert(value, typeof(double), parameter, null) as string;
		}

		/// <summary>
		/// Builds an empty bordered table with two columns, 100 and 548 units wide, whose first row
		/// group holds only the localized header row.
		/// </summary>
		private static DocumentTable GetTable()
		{
			DocumentTable documentTable = new DocumentTable();
			documentTable.BorderThickness = new Thickness(1);
			documentTable.BorderBrush = Brushes.Black;
			documentTable.Margin = new Thickness(0, 2, 0, 0);
			documentTable.Columns.Add(new TableColumn { Width = new GridLength(100) });
			documentTable.Columns.Add(new TableColumn { Width = new GridLength(548) });
			TableRow row = new TableRow();
			row.Background = Brushes.LightGray;
			row.FontWeight = FontWeights.Bold;
			string header1 = Resources.TableExplanationSymbol;
			string header2 = Resources.TableExplanationExplanation;
			row.Cells.Add(new TableCell(new Paragraph(new Run(header1))));
			row.Cells.Add(new TableCell(new Paragraph(new Run(header2))));
			TableRowGroup rowGroup = new TableRowGroup();
			rowGroup.Rows.Add(row);
			documentTable.RowGroups.Add(rowGroup);
			return documentTable;
		}

		public static Section GetExplanationTableFromTableRowGroup(TableRowGroup tableRowGroup)
		{
			Section table = new Section();
			DocumentTable documentTable = GetTable();
			documentTable.RowGroups.Add(tableRowGroup);
			table.Blocks.Add(FlowDocumentHelpers.CreateSectionHeader(Resources.TableNameExplanation));
			table.Blocks.Add(documentTable);
			return table;
		}

		public static Section GetExplanationTableFromTableRowGroup(TableRowGroupCollection tableRowGroupCollection)
		{
			Section table = new Section();
			DocumentTable documentTable = GetTable();
			// ToList takes a snapshot first, because removing from the collection while
			// enumerating it directly would break the enumeration; afterwards the source
			// collection is empty.
			foreach (var tableRowGroup in tableRowGroupCollection.ToList())
			{
				// The group is detached from its source collection before it is added to the new
				// table, so it belongs to only one table.
				tableRowGroupCollection.Remove(tableRowGroup);
				documentTable.RowGroups.Add(tableRowGroup);
			}

			table.Blocks.Add(FlowDocumentHelpers.CreateSectionHeader(Resources.TableNameExplanation));
			table.Blocks.Add(documentTable);
			return table;
		}

		private static TableRowGroup PrintExplanationTable(IEnumerable<HeaderItem> explanations)
		{
			TableRowGroup tableRowGroup = new TableRowGroup();
			foreach (HeaderItem item in explanations)
			{
				tableRowGroup.Rows.Add(ExplanationLine(item));
			}

			return tableRowGroup;
		}

		private static TableRow ExplanationLine(HeaderItem item)
		{
			TableRow tableRow = new TableRow();
			// Two slots match the table's two columns.
			tableRow.Cells.Capacity = 2;
			// The first column receives the cell returned by ExplanationTableCell, and the second
			// shows ExplanationValue as plain text.
			tableRow.Cells.Add(item.ExplanationItem.ExplanationTableCell);
			tableRow.Cells.Add(new TableCell(new Paragraph(new Run(item.ExplanationItem.ExplanationValue))));
			return tableRow;
		}

		/// <summary>
		/// Return List of <see cref="HeaderItem">HeaderItems</see> with 'AddExplanation' property
		/// </summary>
		/// <param name="table">Generated Table</param>
		public List<HeaderItem> GetExplanationsFromTable(Table table)
		{
			// Without generated explanations the collected header items are never used, so an
			// empty list is returned instead of scanning.
			if (IsGeneratedExplanations == false)
			{
				return new List<HeaderItem>();
			}

			return GetExplanationsHeader(GetListOfTableRow(table));
		}

		/// <summary>
		/// Return List of <see cref="HeaderItem">HeaderItems</see> with 'AddExplanation' property
		/// </summary>
		/// <param name="itemsContent">Generated Table</param>
		public List<HeaderItem> GetExplanationsFromTable(ItemsContent itemsContent)
		{
			if (IsGeneratedExplanations == false)
			{
				return new List<HeaderItem>();
			}

			// Content is generated first so that Blocks holds the produced tables; only top-level
			// DocumentTable blocks are scanned.
			itemsContent.GenerateContent();
			var tables = itemsContent.Blocks.OfType<DocumentTable>();
			List<TableRow> headers = new List<TableRow>();
			foreach (var table in tables)
			{
				headers.AddRange(GetListOfTableRow(table));
			}

			return GetExplanationsHeader(headers);
		}

		private static List<TableRow> GetListOfTableRow(Table table)
		{
			List<TableRow> tableRows = new List<TableRow>();

			foreach (var item in table.RowGroups)
			{
				// Rows are chosen by substring, so names such as "TableHeader1" or
				// "MainTableHeader" both qualify.
				tableRows.AddRange(item.Rows.Where(c => c.Name.Contains("TableHeader")));
			}

			return tableRows;
		}

		private static List<HeaderItem> GetExplanationsHeader(List<TableRow> headers)
		{
			List<HeaderItem> headerItems = new List<HeaderItem>();
			foreach (var item in headers)
			{
				// The foreach casts each cell, so every cell in a selected row must be a
				// HeaderCell.
				foreach (HeaderCell cell in item.Cells)
				{
					// HeaderCell sets AddExplanation to true in its constructor, so a cell counts
					// unless it was explicitly switched off.
					if (cell.AddExplanation == true)
					{
						headerItems.Add(new HeaderItem(cell));
					}
				}
			}

			return headerItems;
		}
	}
}
