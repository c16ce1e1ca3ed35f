/*
 * List view that builds its grid columns from key/description pairs and sorts by a column when its
 * header is clicked. Each header carries its binding path in Tag, which Sort uses as the sort
 * property. The last header and direction are kept so repeated clicks toggle the direction and
 * Refresh can reapply the current sort.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Controls;
using System.Windows.Data;

namespace GALVENO.UI.Common.Controls;

public class ItemSelectorListView : ListView
{
    public ItemSelectorListView()
    {
        Loaded += ItemSelectorListView_Loaded;
    }

    public IEnumerable<ValueDescriptionPair> DisplayMemberPaths
    {
        set { SetDisplayMemberPath(value); }
    }

    private bool IsSorted
    {
        get { return lastSortHeader != null; }
    }

    internal void Refresh()
    {
        // Sort flips the direction when it is given the same header again, so the direction is
        // reversed first here; the call then keeps the current direction.
        if (IsSorted)
        {
            lastSortDir = RevertSortDirection(lastSortDir);
            Sort(lastSortHeader);
        }

        Items.Refresh();
    }

    void ItemSelectorListView_Loaded(object sender, System.Windows.RoutedEventArgs e)
    {
        // If no columns have been defined by load time, a single column bound to Name is shown,
        // with a whitespace-only header.
        if (View == null)
            SetDisplayMemberPath(new ValueDescriptionPair[] { new ValueDescriptionPair { Key = "Name", Description = "                        " } });
    }

    void SetDisplayMemberPath(IEnumerable<ValueDescriptionPair> paths)
    {
        if (paths == null)
            return;

        GridView gridView = new GridView { AllowsColumnReorder = true };

        foreach (ValueDescriptionPair pair in paths)
        {
            GridViewColumn gridViewColumn = new GridViewColumn();

            gridViewColumn.DisplayMemberBinding = new Binding(pair.Key.ToString());
            // A NaN width makes the column size itself to its content.
            gridViewColumn.Width = double.NaN;

            GridViewColumnHeader gridViewColumnHeader = new GridViewColumnHeader();
            gridViewColumnHeader.Content = pair.Description;
            gridViewColumnHeader.Click += new System.Windows.RoutedEventHandler(SortClick);
            gridViewColumnHeader.Tag = pair.Key;
            gridViewColumn.Header = gridViewColumnHeader;

            gridView.Columns.Add(gridViewColumn);
        }

        View = gridView;
    }

    private void SortClick(object sender, System.Windows.RoutedEventArgs e)
    {
        // Get clicked column.
        GridViewColumnHeader currentSortHeader = sender as GridViewColumnHeader;

        // Sort
        Sort(currentSortHeader);

        e.Handled = true;
    }

    void Sort(GridViewColumnHeader currentSortHeader)
    {
        // Determine direction.
        ListSortDirection direction = (currentSortHeader != lastSortHeader) ? ListSortDirection.Ascending
                                                                            : RevertSortDirection(lastSortDir);
        lastSortHeader = currentSortHeader;
        lastSortDir = direction;

        // DeferRefresh makes clearing and adding the sort description cause one view refresh
        // instead of two.
        using (Items.DeferRefresh())
        {
            Items.SortDescriptions.Clear();
            Items.SortDescriptions.Add(new SortDescription(currentSortHeader.Tag.ToString(), direction));
        }
    }

    ListSortDirection RevertSortDirection(ListSortDirection dir)
    {
        return (dir == ListSortDirection.Ascending) ? ListSortDirection.Descending : ListSortDirection.Ascending;
    }

    private ListSortDirection lastSortDir;
    GridViewColumnHeader lastSortHeader;
}
