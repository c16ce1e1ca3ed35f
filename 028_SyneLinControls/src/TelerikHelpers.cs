using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using SyneLin.Common;

namespace SyneLin.Controls
{
  /// <summary>
  /// Helper static methods for fast manipulation with newly generated Telerik controls.
  /// </summary>
  public static class TelerikHelpers
  {
    /// <summary>
    /// Shows the rad window represeting PopupUi in the taskboard
    /// </summary>
    /// <param name="control"></param>
    /// <param name="showInTaskbar"></param>
    /// <param name="title"></param>
    public static void ShowInTaskbar(RadWindow control, bool showInTaskbar, string title)
    {
      control.Show();
      // Show must run first, because the hosting Window exists only after the RadWindow is shown.
      var window = control.ParentOfType<Window>();
      window.ShowInTaskbar = showInTaskbar;
      window.Title = title;
    }

    /// <summary>
    /// Sets appropriate default values of all import grid options.
    /// </summary>
    /// <param name="grid">Grid that will have these values.</param>
    public static void DefaultGridViewSkin(RadGridView grid)
    {
      grid.AutoGenerateColumns = false;
      grid.CanUserDeleteRows = false;
      grid.CanUserFreezeColumns = false;
      grid.CanUserInsertRows = true;
      grid.CanUserReorderColumns = false;
      grid.CanUserResizeColumns = true;
      grid.CanUserResizeRows = false;
      grid.CanUserSelect = true;
      grid.CanUserSortColumns = true;
      grid.ClipboardCopyMode = GridViewClipboardCopyMode.Cells;
      grid.ClipboardPasteMode = GridViewClipboardPasteMode.Cells | GridViewClipboardPasteMode.InsertNewRows;
      // Synchronous loading together with deferred scroll updates keeps rows consistent while the
      // user drags the scrollbar.
      grid.DataLoadMode = DataLoadMode.Synchronous;
      grid.EditTriggers = GridViewEditTriggers.CurrentCellClick
                        | GridViewEditTriggers.F2
                        | GridViewEditTriggers.TextInput;
      // Columns are not virtualized, so every column's cells are always realized; this is needed
      // by hosted controls and the row number column.
      grid.EnableColumnVirtualization = false;
      grid.EnableRowVirtualization = true;
      grid.FilteringMode = FilteringMode.Popup;
      grid.FrozenColumnCount = 0;
      grid.FrozenColumnsSplitterVisibility = Visibility.Collapsed;
      grid.HorizontalAlignment = HorizontalAlignment.Stretch;
      grid.IsFilteringAllowed = true;
      grid.IsSynchronizedWithCurrentItem = true;
      grid.ReorderColumnsMode = ColumnReorderOptions.Show;
      grid.RowIndicatorVisibility = Visibility.Visible;
      grid.ScrollMode = ScrollUpdateMode.Deferred;
      grid.SelectionMode = System.Windows.Controls.SelectionMode.Single;
      grid.SelectionUnit = GridViewSelectionUnit.Mixed;
      grid.ShowColumnFooters = false;
      grid.ShowGroupPanel = false;
      grid.NewRowPosition = GridViewNewRowPosition.Bottom;
      grid.ValidatesOnDataErrors = GridViewValidationMode.InViewMode | GridViewValidationMode.InEditMode;
      // Cancelling on focus loss discards any uncommitted edit, for example when the user clicks
      // outside the grid.
      grid.ActionOnLostFocus = ActionOnLostFocus.CancelEdit;      // Why? (last when editing) we either undo the edit or commit the value, but we want to see or not see the changes right away -> arguably the code could attempt to make sure that mouse clicks cause the focus to properly move away from the edited control, then we could commit
      grid.GroupRenderMode = GroupRenderMode.Flat;
      // Catches the key or mouse command and bypass grid handling.
      grid.KeyboardCommandProvider = new CustomKeyboardCommandProvider(grid);
    }

    /// <summary>
    /// Sets default skin for RadGridEditor control
    /// </summary>
    /// <param name="grid">Grid that will have these values.</param>
    public static void DefaultGridEditorSkin(RadGridEditor grid)
    {
      grid.EditTriggers = GridViewEditTriggers.CurrentCellClick
                        | GridViewEditTriggers.F2
                        | GridViewEditTriggers.TextInput;
      grid.ActionOnLostFocus = ActionOnLostFocus.CancelEdit; // Why? put on last line when editing - see memo on other line

      // Catches the key or mouse command and bypass grid handling.
      grid.KeyboardCommandProvider = new CustomKeyboardCommandProvider(grid);
    }

    /// <summary>
    /// Shows BackstageItemContent 
    /// </summary>
    public static void ShowBackstageItemContentOnDemand(RadRibbonBackstageItem bi,
      UIElement element, string header = null, bool scrollViewer = true)
    {
      if (bi != null)
      {
        // The item must stay open and selected to show the content; otherwise a click would close
        // the backstage.
        bi.CloseOnClick = false;
        bi.IsSelectable = true;
        bi.IsSelected = true;

        UIElement el = element;
        if (scrollViewer)
        {
          // Wraps the element so large content scrolls inside the backstage instead of being cut
          // off.
          var sv = new ScrollViewer()
          {
            Content = element,
            Background = Brushes.White,
            VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
            HorizontalScrollBarVisibility = ScrollBarVisibility.Auto
          };
          el = sv;
        }
        bi.Content = new HeaderedPanel { Header = header, Content = el };
      }
    }
  }
}
