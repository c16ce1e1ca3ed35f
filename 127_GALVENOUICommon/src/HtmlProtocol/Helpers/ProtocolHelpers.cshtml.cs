/*
 * Builds HTML fragments for protocol reports as HelperResult delegates that write to a TextWriter
 * when they are rendered: a value with a subscript, and tables whose columns come from
 * TableColumnDefinition lists and whose rows come from an object sequence. Both table writers stop
 * when the data source is null or its first item is null. They then let
 * ProtocolHelpersCs.GenerateSimpleTablePropInfo prepare the columns against the first item's type
 * and write the header. Finally they hand the rows to WriteSimpleTableBody with generatePropInfo
 * false, so that the preparation runs only once. Each cell is read through column.Info.GetValue,
 * optionally passed through a converter, and written inside a td element.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Microsoft.AspNetCore.Html;
using GALVENO.UI.Common.HtmlProtocol.Helpers;
using PrideZa.ReportTools.Helpers;

namespace GALVENO.UI.Common.HtmlProtocol.Helpers
{
	/// <summary>
	/// The protocol helpers.
	/// </summary>
	public static class ProtocolHelpers
	{
        #region WriteSubscriptValue
        /// <summary>
        /// Writes value followed by subscript inside a sub element and a CRLF; both strings go to
        /// the writer unchanged, so any markup in them reaches the output as it is.
        /// </summary>
        public static HelperResult WriteSubscriptValue(string value, string subscript)
        {
            return new HelperResult(writer =>
            {
                writer.Write(value);
                writer.Write("<sub>");
                writer.Write(subscript);
                writer.Write("</sub>\r\n");
            });
        }
        #endregion //WriteSubscriptValue

        #region WriteSimpleTable
        /// <summary>
        /// Generates the table source.
        /// </summary>
        /// <returns>The table source.</returns>
        /// <param name="table">SimpleTable definition.</param>
        /// <param name="requiredCulture">Required culture.</param>
        public static HelperResult WriteSimpleTable(SimpleTable table, CultureInfo requiredCulture)
		{
			return new HelperResult(writer =>
            {
                // A null DataSource, an empty one, or one whose first element is null produces no
                // output at all, not even an empty table tag.
                if (table.DataSource == null)
                {
                    return;
                }

                object firstItem = table.DataSource.FirstOrDefault();

                if (firstItem == null)
				{
					return;
				}

				// This step runs against the first item's type only, so every item is expected to
				// share that type; the body is later told not to repeat it.
				ProtocolHelpersCs.GenerateSimpleTablePropInfo(table.ColumnsDefinition, firstItem.GetType());

				HtmlString tableTag = new HtmlString("<table>");
				// Class is placed into the attribute unchanged.
				if (! string.IsNullOrEmpty(table.Class))
				{
					tableTag = new HtmlString($"<table class=\"{table.Class}\">");
				}

                writer.Write(tableTag);
                writer.Write("\t<thead>\r\n\t\t<tr>\r\n");

				// ColumnAsRow columns are rendered below each data row by the body instead, and
				// OnlyForExplanations columns get neither a header nor a cell.
				foreach(TableColumnDefinition column in table.ColumnsDefinition.Where(c => !c.ColumnAsRow && !c.OnlyForExplanations))
				{
					HtmlString width = null;
					// Auto and star widths emit no style; absolute widths use px and any other
					// kind uses %, with at most three decimals, e.g. an absolute 12.34567 becomes
					// style="width: 12.346px".
					if (! column.Width.IsAuto)
					{
						if ((! column.Width.IsStar))
						{
							string suffix = column.Width.IsAbsolute ? "px" : "%";
							string widthValue = string.Format("style=\"width: {0}\"", string.Format("{0:0.###}" + suffix, column.Width.Value));
							width = new HtmlString(widthValue);
						}
					}

					HtmlString tooltip = null;
					if(!string.IsNullOrEmpty(column.Tooltip))
					{
						tooltip = new HtmlString(string.Format("title=\"{0}\"", column.Tooltip));
					}

					// The converter is given the constant 1.0 with the parameter htmlSign, and its
					// result is shown in square brackets in a second div beneath the header text.
					if (column.HeaderConverter != null)
					{
						HtmlString headerConv = new HtmlString(column.HeaderConverter.Convert(1.0, typeof(string), "htmlSign", requiredCulture).ToString());
                        writer.Write("\t\t\t\t\t<th ");
                        writer.Write(width);
                        writer.Write(" ");
                        writer.Write(tooltip);
                        writer.Write("><div>");
                        writer.Write(column.Header);
                        writer.Write("</div><div>[");
                        writer.Write(headerConv);
                        writer.Write("]</div></th>\r\n");
					}
					else
					{
                        writer.Write("\t\t\t\t\t<th ");
                        writer.Write(width);
                        writer.Write(" ");
                        writer.Write(tooltip);
                        writer.Write("><div>");
                        writer.Write(column.Header);
                        writer.Write("</div></th>\r\n");
                    }
                }

                writer.Write("\t\t</tr>\r\n\t</thead>\r\n");

                // generatePropInfo is false because GenerateSimpleTablePropInfo has already run
                // above.
                writer.Write(WriteSimpleTableBody(table.DataSource, table.ColumnsDefinition, table.UseAlternatingRowBackground, requiredCulture, false));

                writer.Write("\t</table>\r\n");
			});
				
		}

		/// <summary>
		/// Generates the table source.
		/// </summary>
		/// <returns>The table source.</returns>
		/// <param name="table">SimpleTable definition.</param>
		/// <param name="requiredCulture">Required culture.</param>
		public static HelperResult WriteSimpleTableMultiHeader(SimpleTable table, CultureInfo requiredCulture)
		{
			return new HelperResult(writer =>
			{
				// As in WriteSimpleTable, a null DataSource renders nothing.
				if (table.DataSource == null)
				{
					return;
				}

				object firstItem = table.DataSource.FirstOrDefault();

				if (firstItem == null)
				{
					return;
				}

                // Header rows come from the dictionary's values in their enumeration order, one tr
                // per entry, while GetFinalColumnsDefinition yields the flat column list used for
                // the cells.
                IDictionary<int, IList<ProtocolHelpersCs.TableColumnDefinitionRef>> dictionary = ProtocolHelpersCs.GetColumnsDefinitionRef(table.ColumnsDefinition);
				IEnumerable<TableColumnDefinition> finalColumnsDefinition = ProtocolHelpersCs.GetFinalColumnsDefinition(dictionary);

				ProtocolHelpersCs.GenerateSimpleTablePropInfo(finalColumnsDefinition, firstItem.GetType());

                // Unlike WriteSimpleTable, this table tag carries no class attribute.
                writer.Write("\t<table>\r\n");
                writer.Write("\t<thead>\r\n");

                foreach (IList<ProtocolHelpersCs.TableColumnDefinitionRef> reference in dictionary.Values)
				{
                    writer.Write("\t\t<tr>\r\n");

					foreach (ProtocolHelpersCs.TableColumnDefinitionRef tableColumnDefinition in reference)
					{
						TableColumnDefinition column = tableColumnDefinition.ColumnDefinition;

						HtmlString width = null;
						if (!column.Width.IsAuto)
						{
							if ((!column.Width.IsStar))
							{
								string suffix = column.Width.IsAbsolute ? "px" : "%";
								string widthValue = string.Format("style=\"width: {0}\"", string.Format("{0:0.###}" + suffix, column.Width.Value));
								width = new HtmlString(widthValue);
							}
						}

						HtmlString tooltip = null;
						if (!string.IsNullOrEmpty(column.Tooltip))
						{
							tooltip = new HtmlString(string.Format("title=\"{0}\"", column.Tooltip));
						}

						HtmlString spans = null;
						// Both attributes are written together as soon as either span exceeds one,
						// e.g. RowSpan 2 and ColSpan 1 give rowspan="2" colspan="1".
						if (tableColumnDefinition.RowSpan > 1 || tableColumnDefinition.ColSpan > 1)
						{
							spans = new HtmlString(string.Format("rowspan=\"{0}\" colspan=\"{1}\"", tableColumnDefinition.RowSpan, tableColumnDefinition.ColSpan));
						}


                        if (column.HeaderConverter != null)
						{
							HtmlString headerConv = new HtmlString(column.HeaderConverter.Convert(1.0, typeof(string), "htmlSign", requiredCulture).ToString());
                            writer.Write("\t\t\t\t\t<th ");
                            writer.Write(width);
                            writer.Write(" ");
                            writer.Write(tooltip);
                            writer.Write(" ");
                            writer.Write(spans);
                            writer.Write("><div>");
                            writer.Write(column.Header);
                            writer.Write("</div><div>[");
                            writer.Write(headerConv);
                            writer.Write("]</div></th>\r\n");
						}
						else
						{
                            writer.Write("\t\t\t\t\t<th ");
                            writer.Write(width);
                            writer.Write(" ");
                            writer.Write(tooltip);
                            writer.Write(" ");
                            writer.Write(spans);
                            writer.Write("><div>");
                            writer.Write(column.Header);
                            writer.Write("</div></th>\r\n");
                        }
                    }

                    writer.Write("\t\t</tr>\r\n");
                }

                writer.Write("\t</thead>\r\n");
                writer.Write("\t");
                // The final columns are used both here and for GenerateSimpleTablePropInfo, so the
                // cell order follows that flat list rather than the nested header definitions.
                writer.Write(WriteSimpleTableBody(table.DataSource, finalColumnsDefinition, table.UseAlternatingRowBackground, requiredCulture, false));
                writer.Write("\r\n\t</table>\r\n");
			});

		}

		/// <summary>
		/// Generates the table source.
		/// </summary>
		/// <returns>The table source.</returns>
		/// <param name="dataSource">Data source.</param>
		/// <param name="columnsDefinition">Columns definition.</param>
		/// <param name="requiredCulture">Required culture.</param>
		/// <param name="useAlternatingRowBackground">Use alternating row background.</param>
		public static HelperResult WriteSimpleTableBody(IEnumerable<object> dataSource
			, IEnumerable<TableColumnDefinition> columnsDefinition
			, bool useAlternatingRowBackground
			, CultureInfo requiredCulture
			, bool generatePropInfo = true)
		{
			return new HelperResult(writer =>
			{
                // Only direct callers need the preparation; when it runs, an empty sequence writes
                // nothing, not even tbody.
                if (generatePropInfo)
				{
					object firstItem = dataSource.FirstOrDefault();

					if (firstItem == null)
					{
						return;
					}

					ProtocolHelpersCs.GenerateSimpleTablePropInfo(columnsDefinition, firstItem.GetType());
				}

                writer.Write("\t<tbody>\r\n");

				bool useRowBackground = true;

				// dataSource is enumerated by FirstOrDefault, by Count and by the loop, so it must
				// yield the same items each time; alternation applies only when there are three or
				// more items.
				useAlternatingRowBackground = useAlternatingRowBackground && dataSource.Count() > 2;

				foreach (object dataItem in dataSource)
				{
					// The flag flips on each item and starts out false, so item 0 gets no class,
					// item 1 gets altRow, item 2 none, and so on; when alternation is off the flag
					// stays true but no class is written.
					if (useAlternatingRowBackground && useRowBackground)
					{
						useRowBackground = false;
					}
					else
					{
						useRowBackground = true;
					}

                    writer.Write("\t\t\t\t\t<tr ");
                    writer.Write((useAlternatingRowBackground && useRowBackground) ? @"class=""altRow""" : null);
                    writer.Write(">\r\n");

					foreach (TableColumnDefinition column in columnsDefinition.Where(c => ! c.ColumnAsRow && ! c.OnlyForExplanations))
					{
						object value;

						try
						{
							object[] indexes = null;
							// A non-negative Index is passed as the indexer argument to GetValue;
							// a negative Index passes null and reads a plain property.
							if (column.Index >= 0)
							{
								indexes = new object[] { column.Index };
							}
							value = column.Info.GetValue(dataItem, indexes);
						}
						catch
						{
                            // Any exception while reading writes an Error cell and moves on to the
                            // next column, so the row keeps its cell count.
                            writer.Write("\t\t\t\t\t\t\t\t<td>Error</td>\r\n");
                            continue;
						}

						// ConverterParameter falls back to the string default; without a
						// converter, a NaN double becomes an empty cell.
						if (column.ValueConverter != null)
						{
							value = column.ValueConverter.Convert(value, typeof(string), column.ConverterParameter ?? "default", requiredCulture);
						}
						else if (value is double && double.IsNaN((double)value))
						{
							value = string.Empty;
						}

						HtmlString tdStyle = null;

						// Only Center and Right map to CSS classes; every other alignment leaves
						// the cell without a class.
						switch (column.HorizontalAlignment)
						{
							case System.Windows.HorizontalAlignment.Center:
								tdStyle = new HtmlString("class=\"center\"");
								break;
							case System.Windows.HorizontalAlignment.Right:
								tdStyle = new HtmlString("class=\"right\"");
								break;
							default:
								break;
						}

						HtmlString rowspan = null;
						// A RowSpanCount above one lets this cell extend over that many table
						// rows.
						if (column.RowSpanCount > 1)
						{
							rowspan = new HtmlString(string.Format("rowspan=\"{0}\"", column.RowSpanCount));
						}

                        writer.Write("\t\t\t\t\t\t<td ");
                        writer.Write(tdStyle);
                        writer.Write(" ");
                        writer.Write(rowspan);
                        writer.Write(">");
                        writer.Write(value);
                        writer.Write("</td>\r\n");
                    }
                    writer.Write("\t\t\t\t\t</tr>\r\n");


					// Each ColumnAsRow column adds its own tr after the data row. That row shares
					// the data row's altRow class, so the two shade together. It holds a single
					// cell whose value is read as above but without the try block or a converter.
					if (columnsDefinition.Any(c => c.ColumnAsRow))
					{
						int colspan = columnsDefinition.Where(c => !c.ColumnAsRow).Count();

						IEnumerable<TableColumnDefinition> columnsAsRowDefs = columnsDefinition.Where(c => c.ColumnAsRow);

						foreach (TableColumnDefinition column in columnsAsRowDefs)
						{
							object value;
							{
								object[] indexes = null;
								if(column.Index >= 0)
								{
									indexes = new object[] { column.Index };
								}
								value = column.Info.GetValue(dataItem, indexes);
							}

							// colspan counts every non-ColumnAsRow column, including
							// OnlyForExplanations ones; e.g. with 5 such columns and
							// ColumnAsRowBegin 2, the cell spans 5 - 2 + 1 = 4 columns.
							int distributeColSpan = (colspan - column.ColumnAsRowBegin + 1);

                            writer.Write("\t\t\t\t\t\t\t\t<tr ");
                            writer.Write((useAlternatingRowBackground && useRowBackground) ? @"class=""altRow""" : null);
                            writer.Write(">\r\n\r\n");
                            writer.Write("\t\t\t\t\t\t\t\t<td colspan=\"");
                            writer.Write(distributeColSpan);
                            writer.Write("\">");
                            writer.Write(value);
                            writer.Write("</td>\r\n\r\n");
                            writer.Write("\t\t\t\t\t\t\t\t</tr>\r\n");


                        }
                    }
                }

                // When preparation is skipped and the sequence is empty, the output is an empty
                // tbody.
                writer.Write("\t</tbody>\r\n");
			});
		}
		#endregion
	}

}
