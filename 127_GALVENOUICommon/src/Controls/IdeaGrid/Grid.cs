using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;

namespace GALVENO.UI.Common.Controls.IdeaGrid
{
	/// <summary>
	/// Extended grid with supporting of definition collections.
	/// </summary>
	/// <remarks>
	/// WORKAROUND: http://code.msdn.microsoft.com/Intercepting-PropertyChanged-5f1df46f
	/// </remarks>
	[TemplatePart(Name = PART_Grid, Type = typeof(System.Windows.Controls.Grid))]
	public class Grid : Control, IEditableObject
	{
		private const string PART_Grid = "PART_Grid";

		private ColumnDefinitionCollection columnDefinitions;
		private RowDefinitionCollection rowDefinitions;

		/// <summary>
		/// While true, UpdateGrid does nothing; EndEdit clears it and applies the update.
		/// </summary>
		private bool edited;
		private System.Windows.Controls.Grid grid;

		static Grid()
		{
			DefaultStyleKeyProperty.OverrideMetadata(typeof(Grid), new FrameworkPropertyMetadata(typeof(Grid)));
		}

		/// <summary>
		/// Column definition collection.
		/// </summary>
		public ColumnDefinitionCollection ColumnDefinitions
		{
			get
			{
				if (this.columnDefinitions == null)
				{
					this.columnDefinitions = new ColumnDefinitionCollection();
				}

				return this.columnDefinitions;
			}
		}

		/// <summary>
		/// Row definition collection.
		/// </summary>
		public RowDefinitionCollection RowDefinitions
		{
			get
			{
				if (this.rowDefinitions == null)
				{
					this.rowDefinitions = new RowDefinitionCollection();
				}

				return this.rowDefinitions;
			}
		}

		/// <summary>
		/// Gets or sets horizontal line style.
		/// </summary>
		public Style HorizontalLineStyle { get; set; }

		/// <summary>
		/// Gets or sets vertical line style.
		/// </summary>
		public Style VerticalLineStyle { get; set; }

		/// <summary>
		/// Gets or sets whether to show grid lines.
		/// </summary>
		public bool ShowGridLines { get; set; }

		/// <summary>
		/// Gets or sets margin of all elements in row definitions.
		/// </summary>
		/// <remarks>
		/// This property support displaying old style of PropertyGrid.
		/// </remarks>
		public Thickness ChildrenMargin { get; set; }

		/// <summary>
		/// Was called when template has been applied.
		/// </summary>
		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();

			// Without a PART_Grid in the template, grid stays null and both CreateGrid and
			// UpdateGrid return without doing anything.
			this.grid = Template.FindName(PART_Grid, this) as System.Windows.Controls.Grid;

			this.CreateGrid();
		}

		/// <summary>
		/// Begin multiple update.
		/// </summary>
		public void BeginEdit() => this.edited = true;

		/// <summary>
		/// Cancel multiple update.
		/// </summary>
		public void CancelEdit() => this.edited = false;

		/// <summary>
		/// End multiple update and update grid.
		/// </summary>
		public void EndEdit()
		{
			// Must be cleared before UpdateGrid, which returns early while edited is set.
			this.edited = false;
			this.UpdateGrid();
		}

		/// <summary>
		/// Updates grid.
		/// </summary>
		/// <remarks>
		/// This method updates only visibility of rows.
		/// </remarks>
		internal void UpdateGrid()
		{
			// WORKAROUND: if grid is in edit mode or grid row counters are incorrect then break update
			if (this.grid == null ||
			    this.edited ||
			    this.RowDefinitions.Count != this.grid.RowDefinitions.Count)
			{
				return;
			}

			// Indexes line up only because CreateGrid adds exactly one grid row per definition, in
			// the same order.
			for (int i = this.RowDefinitions.Count - 1; i >= 0; i--)
			{
				var definition = this.RowDefinitions[i];
				// Hidden rows collapse to zero height instead of being removed, so the row indexes
				// of children and lines stay valid.
				this.grid.RowDefinitions[i].Height = definition.IsVisible
					                                     ? definition.Height
					                                     : new GridLength(0);

				foreach (UIElement element in definition.Children)
				{
					// Children of hidden rows are taken out of tab navigation.
					KeyboardNavigation.SetIsTabStop(element, definition.IsVisible);
				}

				// Show or hide grid line
				if (this.ShowGridLines && definition.Line != null)
				{
					// Only rows that got a Line while building (all but the last, when lines were
					// shown) are touched.
					definition.Line.Visibility = definition.IsVisible
						                             ? Visibility.Visible
						                             : Visibility.Collapsed;
				}
			}
		}

		/// <summary>
		/// Create grid structure.
		/// </summary>
		private void CreateGrid()
		{
			if (this.grid == null)
			{
				return;
			}

			// Blocks UpdateGrid until the structure is complete; EndEdit at the end applies
			// visibility once.
			this.BeginEdit();

			// Grid columns
			this.grid.ColumnDefinitions.Clear();

			foreach (System.Windows.Controls.ColumnDefinition columnDefinition in this.ColumnDefinitions)
			{
				this.grid.ColumnDefinitions.Add(columnDefinition);
			}

			// An all-zero Thickness means each child keeps its own margin.
			bool childrenMarginSet = this.ChildrenMargin != new Thickness();

			// Grid rows
			this.grid.RowDefinitions.Clear();
			// Cleared so a rebuild does not add children or lines twice.
			this.grid.Children.Clear();

			bool[,] columnSpans = null;

			int row = -1;

			foreach (var rowDefinition in this.RowDefinitions)
			{
				rowDefinition.Parent = this;

				row++;

				int column = -1;
				this.grid.RowDefinitions.Add(GetRowDefinition(rowDefinition, rowDefinition.IsVisible));

				foreach (UIElement element in rowDefinition.Children)
				{
					column++;

					// Children map to columns by position; extras beyond the column count are
					// never added, e.g. with 3 columns a fourth child is dropped.
					if (column >= this.grid.ColumnDefinitions.Count)
					{
						continue;
					}

					int span = System.Windows.Controls.Grid.GetColumnSpan(element);

					System.Windows.Controls.Grid.SetRow(element, row);
					System.Windows.Controls.Grid.SetColumn(element, column);

					this.grid.Children.Add(element);

					if (childrenMarginSet && element is FrameworkElement)
					{
						(element as FrameworkElement).Margin = this.ChildrenMargin;
					}

					if (span <= 1)
					{
						continue;
					}

					// Update span for grid line
					if (columnSpans == null)
					{
						// columnSpans[r, c] true hides the divider right of column c in row r;
						// there are columns - 1 dividers. Allocated only once some child spans.
						columnSpans = new bool[this.RowDefinitions.Count, this.grid.ColumnDefinitions.Count - 1];
					}

					// Capped at the last divider index, e.g. 3 columns, child at column 0 with
					// span 5: min(4, 2) = 2, so dividers 0 and 1 are marked. The loop also
					// advances column, so later children in this row are placed after the marked
					// dividers.
					span = Math.Min(column + span - 1, this.grid.ColumnDefinitions.Count - 1);

					for (; column < span; column++)
					{
						columnSpans[row, column] = true;
					}
				}
			}

			// Grid lines
			if (this.ShowGridLines)
			{
				// One line for every row but the last, at the bottom of the row across all
				// columns; stored in Line so UpdateGrid can toggle it.
				for (int rowIndex = this.RowDefinitions.Count - 2;
				     rowIndex >= 0;
				     rowIndex--)
				{
					UIElement element = CreateHorizontalLine(rowIndex, this.grid.ColumnDefinitions.Count, this.HorizontalLineStyle);
					element.Visibility = this.RowDefinitions[rowIndex].IsVisible
						                     ? Visibility.Visible
						                     : Visibility.Collapsed;

					this.grid.Children.Add(element);
					this.RowDefinitions[rowIndex].Line = element;
				}

				// With no spanning child, each divider runs the full height; otherwise dividers
				// are split around spans.
				if (columnSpans != null)
				{
					this.CreateVerticalLines(columnSpans);
				}
				else
				{
					for (int columnIndex = this.grid.ColumnDefinitions.Count - 2;
					     columnIndex >= 0;
					     columnIndex--)
					{
						this.grid.Children.Add(CreateVerticalLine(columnIndex, this.RowDefinitions.Count, this.VerticalLineStyle));
					}
				}
			}

			this.EndEdit();
		}

		/// <summary>
		/// Create vertical grid line with correct row span.
		/// </summary>
		/// <param name="columnSpans">The column spans.</param>
		private void CreateVerticalLines(bool[,] columnSpans)
		{
			int rowsCounter = columnSpans.GetLength(0);
			int columnsCounter = columnSpans.GetLength(1);

			for (int columnIndex = 0; columnIndex < columnsCounter; columnIndex++)
			{
				int linesCounter = 0;
				int lineRow = 0;

				// Consecutive unmarked rows form one line starting at lineRow, e.g. rows 0-1 free,
				// row 2 marked, rows 3-4 free gives a line at row 0 spanning 2 and one at row 3
				// spanning 2.
				for (int rowIndex = 0; rowIndex < rowsCounter; rowIndex++)
				{
					if (columnSpans[rowIndex, columnIndex] == false)
					{
						linesCounter++;
						continue;
					}

					if (linesCounter > 0)
					{
						UIElement element = CreateVerticalLine(columnIndex, linesCounter, this.VerticalLineStyle);
						System.Windows.Controls.Grid.SetRow(element, lineRow);
						this.grid.Children.Add(element);

						linesCounter = 0;
					}

					lineRow = rowIndex + 1;
				}

				// Emits the segment that runs to the last row.
				if (linesCounter > 0)
				{
					UIElement element = CreateVerticalLine(columnIndex, linesCounter, this.VerticalLineStyle);
					System.Windows.Controls.Grid.SetRow(element, lineRow);
					this.grid.Children.Add(element);
				}
			}
		}

		/// <summary>
		/// Gets row definition.
		/// </summary>
		private static System.Windows.Controls.RowDefinition GetRowDefinition(RowDefinition definition, bool visible)
		{
			return new System.Windows.Controls.RowDefinition
			{
				Height = visible ? definition.Height : new GridLength(0),
				MaxHeight = definition.MaxHeight,
				MinHeight = definition.MinHeight,
				SharedSizeGroup = definition.SharedSizeGroup
			};
		}

		/// <summary>
		/// Create horizontal grid line.
		/// </summary>
		private static UIElement CreateHorizontalLine(int row, int columnSpan, Style style)
		{
			var line = new Line();

			// A given style replaces the gray 1-pixel default entirely, so Stretch then comes only
			// from the style.
			if (style == null)
			{
				line.StrokeThickness = 1;
				line.Stroke = Brushes.Gray;
				line.Stretch = Stretch.Fill;
			}
			else
			{
				line.Style = style;
			}

			// A unit-length line that Stretch.Fill scales across the whole span, drawn along the
			// row's bottom edge.
			line.X2 = 1;
			line.VerticalAlignment = VerticalAlignment.Bottom;
			System.Windows.Controls.Grid.SetRow(line, row);
			System.Windows.Controls.Grid.SetColumnSpan(line, columnSpan);

			return line;
		}

		/// <summary>
		/// Create vertical grid line.
		/// </summary>
		private static UIElement CreateVerticalLine(int column, int rowSpan, Style style)
		{
			var line = new Line();

			if (style == null)
			{
				line.StrokeThickness = 1;
				line.Stroke = Brushes.Gray;
				line.Stretch = Stretch.Fill;
			}
			else
			{
				line.Style = style;
			}

			// A unit-length line that Stretch.Fill scales down the whole span, drawn along the
			// column's right edge.
			line.Y2 = 1;
			line.HorizontalAlignment = HorizontalAlignment.Right;
			System.Windows.Controls.Grid.SetColumn(line, column);
			System.Windows.Controls.Grid.SetRowSpan(line, rowSpan);

			return line;
		}
	}

	/// <summary>
	/// Represents collections of ColumnDefinition.
	/// </summary>
	public sealed class ColumnDefinitionCollection : List<System.Windows.Controls.ColumnDefinition>
	{
	}

	/// <summary>
	/// Represents collections of RowDefinition.
	/// </summary>
	public sealed class RowDefinitionCollection : List<RowDefinition>
	{
	}
}
