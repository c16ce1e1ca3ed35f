/*
 * DataGrid that handles Paste itself and can show 1-based row numbers in the row headers. A
 * class-level command binding routes Paste to OnExecutedPaste, which validates the parsed
 * clipboard table and adds rows if allowed. It then writes each cell from the current cell onward
 * through its column's paste hook, selects the start, and raises a commit. Row numbers are set as
 * rows load and are refreshed by one deferred pass after adds, removes and moves.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Controls;

namespace GALVENO.UI.Common
{
    public class ClipboardDataGrid : DataGrid
    {
        /// <summary>
        /// True while a renumbering pass is queued, so a burst of collection changes schedules only
        /// one pass.
        /// </summary>
        bool renumberPending = false;

        #region CanUserPasteToNewRows

        /// <summary>
        /// When true and the grid lets users add rows, a paste that runs past the last row adds
        /// rows to hold it.
        /// </summary>
        public static readonly DependencyProperty CanUserPasteToNewRowsProperty =
            DependencyProperty.Register(nameof(CanUserPasteToNewRows), typeof(bool), typeof(ClipboardDataGrid),
                new FrameworkPropertyMetadata(true));

        public bool CanUserPasteToNewRows
        {
            get => (bool)GetValue(CanUserPasteToNewRowsProperty);
            set => SetValue(CanUserPasteToNewRowsProperty, value);
        }

        #endregion

        #region DisplayRowNumber

        public static readonly DependencyProperty DisplayRowNumberProperty =
            DependencyProperty.Register(nameof(DisplayRowNumber), typeof(bool), typeof(ClipboardDataGrid),
                new FrameworkPropertyMetadata(false));

        public bool DisplayRowNumber
        {
            get => (bool)GetValue(DisplayRowNumberProperty);
            set => SetValue(DisplayRowNumberProperty, value);
        }

        #endregion


        #region ClipboardValidationRule

        /// <summary>
        /// Optional check run on the parsed clipboard table; if it reports the table invalid, the
        /// paste stops without touching the grid.
        /// </summary>
        public static readonly DependencyProperty ClipboardValidationRuleProperty =
            DependencyProperty.Register(nameof(ClipboardValidationRule), typeof(ValidationRule), typeof(ClipboardDataGrid),
                new FrameworkPropertyMetadata(null));

        public ValidationRule ClipboardValidationRule
        {
            get => (ValidationRule)GetValue(ClipboardValidationRuleProperty);
            set => SetValue(ClipboardValidationRuleProperty, value);
        }

        #endregion ClipboardValidationRule

        static ClipboardDataGrid()
        {
            CommandManager.RegisterClassCommandBinding(
                typeof(ClipboardDataGrid),
                new CommandBinding(
                    ApplicationCommands.Paste,
                    OnExecutedPaste,
                    OnCanExecutePaste));
        }

        private static void OnCanExecutePaste(
            object target,
            CanExecuteRoutedEventArgs args)
        {
            ((ClipboardDataGrid)target).OnCanExecutePaste(args);
        }

        protected virtual void OnCanExecutePaste(
           CanExecuteRoutedEventArgs args)
        {
            // Paste is offered whatever the clipboard holds, and an unusable clipboard is dealt
            // with when the command runs.
            args.CanExecute = true;
            args.Handled = true;
        }

        private static void OnExecutedPaste(
            object target,
            ExecutedRoutedEventArgs args)
        {
            ((ClipboardDataGrid)target).OnExecutedPaste(args);
        }

        private bool AddRow()
        {
            // Adds through the collection's default view, so it works only when that view supports
            // editing; the return value says whether a row was added.
            var itemsView = System.Windows.Data.CollectionViewSource.GetDefaultView(Items) as System.ComponentModel.IEditableCollectionView;
            if (itemsView != null)
            {
                itemsView.AddNew();
                return true;
            }
            return false;
        }

        protected virtual void OnExecutedPaste(
           ExecutedRoutedEventArgs args)
        {
            try
            {
                List<string[]> clipboardData = ClipboardHelper.ParseClipboardData();
                if (clipboardData == null)
                {
                    args.Handled = true;
                    return;
                }

                if (ClipboardValidationRule != null && !ClipboardValidationRule.Validate(clipboardData, CultureInfo.CurrentUICulture).IsValid)
                    return;

                // The start cell is the current item and the current column; with no current
                // column the display index is -1.
                int minRowIndex = Items.IndexOf(this.CurrentItem);
                int minColumnDisplayIndex = CurrentColumn != null ? CurrentColumn.DisplayIndex : -1;

                int maxRowIndex = Items.Count;
                int maxColumnDisplayIndex = this.Columns.Count;

                int rowIndex = clipboardData.Count;
                int columIndex = clipboardData[0].Length;

                bool replaceLastRow = CanUserPasteToNewRows && CanUserAddRows;
                bool appendColumn = false;

                // If the start row is the last one, one clipboard row fewer is counted while rows
                // are grown and appendColumn is set; the count is restored before pasting.
                if (replaceLastRow && minRowIndex == maxRowIndex - 1)
                {
                    rowIndex = rowIndex - 1;
                    appendColumn = true;
                }

                // Adjust Row count
                int rowIdx = minRowIndex;
                // Walks the rows the paste will cover and adds a row each time the walk reaches
                // the last one. For example, 3 clipboard rows starting at index 2 of 5 items visit
                // 2, 3 and 4, and at 4 a row is added, so the bound becomes 6.
                for (int i = 0; i < rowIndex; i++)
                {
                    if (rowIdx == maxRowIndex - 1)
                    {
                        if (replaceLastRow && AddRow()) maxRowIndex++;
                    }
                    rowIdx++;
                }

                if (appendColumn)
                {
                    rowIndex++;
                }

                rowIdx = minRowIndex;
                for (int i = 0; i < rowIndex; i++)
                {
                    // Stops once the grid runs out of rows, so if no rows could be added the
                    // clipboard rows below the end are dropped; the inner loop likewise cuts off
                    // clipboard columns past the last grid column.
                    if (rowIdx == maxRowIndex) break;

                    // Paste from clipboard to grid
                    for (int columnIndex = minColumnDisplayIndex, arrayColumnIndex = 0; columnIndex < maxColumnDisplayIndex && arrayColumnIndex < columIndex; columnIndex++, arrayColumnIndex++)
                    {
                        var dataGridColumn = ColumnFromDisplayIndex(columnIndex);

                        dataGridColumn.OnPastingCellClipboardContent(Items[rowIdx], clipboardData[i][arrayColumnIndex]);
                    }

                    // After the first pasted row only, the start column's cell is written again
                    // with that row's first value.
                    if (appendColumn)
                    {
                        var dataGridColumn = ColumnFromDisplayIndex(minColumnDisplayIndex);
                        dataGridColumn.OnPastingCellClipboardContent(Items[rowIdx], clipboardData[i][0]);
                        appendColumn = false;
                    }

                    rowIdx++;
                }

                // Selects the start row in full-row mode, or adds the start cell to the selection
                // in the two cell modes.
                if (SelectionUnit == DataGridSelectionUnit.FullRow)
                {
                    SelectedItem = Items[minRowIndex];
                }
                else if (SelectionUnit == DataGridSelectionUnit.CellOrRowHeader ||
                    SelectionUnit == DataGridSelectionUnit.Cell)
                {
                    SelectedCells.Add(new DataGridCellInfo(Items[minRowIndex], ColumnFromDisplayIndex(minColumnDisplayIndex)));
                }

                DataGridRow rowContainer = ItemContainerGenerator.ContainerFromIndex(minRowIndex) as DataGridRow;
                // Raises the row-edit-ending notification with Commit for the start row only,
                // however many rows were pasted.
                OnRowEditEnding(new DataGridRowEditEndingEventArgs(rowContainer, DataGridEditAction.Commit));
            }
            catch
            {
                // Swallow error
            }
            finally
            {
                // Any failure during the paste is swallowed, and the command is marked handled in
                // every case.
                args.Handled = true;
            }
        }

        #region Handle CanUserRowNumbering

        protected override void OnLoadingRow(DataGridRowEventArgs e)
        {
            if (DisplayRowNumber)
            {
                e.Row.Header = e.Row.GetIndex() + 1;
            }
            base.OnLoadingRow(e);
        }

        protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e)
        {
            base.OnItemsChanged(e);

            bool relevantChange = e.Action == NotifyCollectionChangedAction.Add
                               || e.Action == NotifyCollectionChangedAction.Remove
                               || e.Action == NotifyCollectionChangedAction.Move;

            // Replace and Reset actions cause no renumbering here; only Add, Remove and Move do.
            if (!DisplayRowNumber || !relevantChange || renumberPending)
                return;

            renumberPending = true;

            // Queued at Loaded priority so the pass runs later on the dispatcher rather than
            // inside the change notification.
            Dispatcher.BeginInvoke(new Action(RenumberRows), System.Windows.Threading.DispatcherPriority.Loaded);
        }

        private void RenumberRows()
        {
            // The flag is cleared first so that changes made during the pass can queue another
            // one. Rows without a generated container are skipped, and they get their number from
            // OnLoadingRow when they are created.
            renumberPending = false;
            for (int i = 0; i < Items.Count; i++)
            {
                var row = ItemContainerGenerator.ContainerFromIndex(i) as DataGridRow;
                if (row != null)
                {
                    row.Header = i + 1;
                }
            }
        }

        #endregion
    }
}
