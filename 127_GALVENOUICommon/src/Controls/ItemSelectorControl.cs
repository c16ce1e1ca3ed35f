/*
 * Edits an ItemSelectorBase model through an inner ItemSelector and keeps copies of the model's
 * lists so edits can be undone. The selector is bound to the model's own list objects, so edits
 * change the model directly. Cancel refills those lists from the backup, and Commit only reports
 * whether anything changed.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows;

namespace GALVENO.UI.Common.Controls;

public class ItemSelectorControl : ObjectViewModelControlBase
{
    public ItemSelectorControl() : base()
    {
        selector = new ItemSelector();
        Content = selector;
        HorizontalAlignment = HorizontalAlignment.Stretch;
        HorizontalContentAlignment = HorizontalAlignment.Stretch;        
    }

    protected override void OnModelChanged(object oldValue, object newValue)
    {
        // Reassigning the same model is ignored, so the backup is not overwritten with lists that
        // were already edited.
        if (newValue == null || oldValue == newValue)
            return;

        if (newValue is not ItemSelectorBase item)
            return;

        if (backup == null)
            backup = new ItemSelectorBase();

        backup.AvailableItems = CreateNewList(item.AvailableItems);
        backup.SelectedItems = CreateNewList(item.SelectedItems);

        selector.Header = item.Header;
        selector.DisplayMemberPaths = item.DisplayMemberPaths;
        selector.AvailableItems = item.AvailableItems;
        selector.SelectedItems = item.SelectedItems;
    }

    /// <summary>
    /// Shallow copy: the elements are shared and only the list object is new, so later adds and
    /// removes on the model leave the backup intact.
    /// </summary>
    private IList CreateNewList(IList list)
    {
        if (list == null)
            return null;

        List<object> newList = new List<object>(list.Count);

        foreach (object obj in list)
            newList.Add(obj);

        return newList;
    }

    public override bool Commit()
    {
        return selector.IsModified;
    }

    public override void Cancel()
    {
        if (selector.IsModified)
        {
            ItemSelectorBase item = Model as ItemSelectorBase;

            // The lists are cleared and refilled in place rather than replaced, so the selector,
            // which holds the same list instances, shows the restored content.
            item.SelectedItems?.Clear();
            item.AvailableItems?.Clear();

            CopyList(backup.AvailableItems, item.AvailableItems);
            CopyList(backup.SelectedItems, item.SelectedItems);
        }
    }

    void CopyList(IList from, IList to)
    {
        if (from == null || to == null)
            return;

        foreach (object obj in from)
        {
            to.Add(obj);
        }
    }

    private ItemSelectorBase backup;
    private ItemSelector selector;
}
