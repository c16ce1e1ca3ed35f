using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace SyneLin.TemplateFileManagerUI.VM
{
    /// <summary>
    /// A screen with a template tree as its commands see it: the tree, its selection (one item or
    /// the tree view's selected items) and its folder commands.
    /// </summary>
    public interface ICommandContext
    {
        List<TreeItem> Tree { get; }

        TreeItem SelectedTreeItem { get; set; }

        ObservableCollection<object> SelectedItemsLst { get; set; }

        ICommand CreateTreeFolderCmd { get; set; }

        ICommand DeleteTreeFolderCmd { get; set; }

        ICommand UpdateTreeFolderCmd { get; set; }

        /// <summary>Depth-first search below tree (tree itself is not compared).</summary>
        TreeItem FindTreeItem(TreeItem tree, Guid ID);

        /// <summary>Builds the tree anew from the store.</summary>
        void RegenerateView();
    }

    /// <summary>
    /// A screen's data that writes its pending changes when its window closes; false keeps the
    /// window open.
    /// </summary>
    public interface ICommitable
    {
        bool Commit();
    }

    /// <summary>
    /// Model of the busy indicator: the text it shows and the work it starts once shown.
    /// </summary>
    public interface IIAmBusyVM
    {
        string BusyContent { get; set; }

        void Execute(object context);
    }
}
