/*
 * Drives the selection window, made of a tree of user tables, element categories, systems and
 * tables, the rows of the chosen table, and the element behind the chosen row. Selection cascades
 * through property setters. Setting the table header loads its rows from storage, loading rows
 * selects the first row, and selecting a row loads the element and wraps it in an ElementVM. The
 * constructor either restores a given header by walking the tree down to its table, or falls back
 * to the first branch of the tree.
 */
using SyneLin.MprlModel;
using PrideZa.Mvvm.Vm;
using System.Collections.Generic;
using System.Linq;

namespace SyneLin.MprlClient.ViewModel
{
	public class MainVM : BindableBase
	{
		private TreeItemVM selectedTreeItem;
		private IList<IMprlElementHeader> selectedTable;
		private IMprlElementHeader selectedElementHeader;
		private IStorage storage;
		/// <summary>
		/// Holds the header passed to the constructor; only the public setter changes it
		/// afterwards.
		/// </summary>
		private IMprlElementHeader originalSelectedElementHeader ;

		/// <summary>
		/// Start the viewmodel of selection
		/// </summary>
		/// <param name="storage"></param>
		/// <param name="filter"></param>
		/// <param name="selectedItem"></param>
		public MainVM(IStorage storage, IMprlFilter filter, IMprlElementHeader selectedItem = null)
		{
			this.storage = storage;
			TreeViewModel = new TreeVM(storage, filter, false, null);

			originalSelectedElementHeader = selectedItem;

			// input the values of the selected item if itis the same
			if (selectedItem != null)
			{
				DatabaseTableDescription descr = TreeViewModel.GetTableDescription(selectedItem);
				if (descr != null)
				{
					// The tree is walked by root item matching the user table, then category
					// matching the element table type, then every system's children matching the
					// table ID. A miss at any level falls through to the default selection below.
					TreeItemVM userBase = TreeViewModel.TreeRoot.FirstOrDefault(x => x.Tag.UserTable == descr.UserTable);
					if (userBase != null)
					{
						userBase.IsExpanded = true;

						TreeItemVM userElementcategory = userBase.Children.FirstOrDefault(x => x.Tag.ContainerType == selectedItem.ElementTableType);
						if (userElementcategory != null)
						{
							userElementcategory.IsExpanded = true;

							foreach (TreeItemVM sys in userElementcategory.Children)
							{
								TreeItemVM elementItemVM = sys.Children.FirstOrDefault(z => z.Tag.TableUniqueID == selectedItem.DatabaseTableUniqueId);
								if (elementItemVM != null)
								{
									sys.IsExpanded = true;
									elementItemVM.IsExpanded = true;
									elementItemVM.IsSelected = true;// send to the selection of element

									SelectedTableHeader = elementItemVM;
									// SelectedTableHeader has already selected the first row. If
									// no row matches the unique ID, FirstOrDefault gives null, the
									// setter ignores it, and the first row stays selected.
									SelectedElementHeader = SelectedTable.FirstOrDefault(y => y.UniqueElementId == selectedItem.UniqueElementId);

									return;
								}
							}
						}
					}
				}
			}

			// Default path: expands and selects the first item at each level, and opens a table
			// only when all four levels exist.
			if (TreeViewModel.TreeRoot.Count > 0)
			{
				TreeItemVM rootItem = TreeViewModel.TreeRoot.First();


				rootItem.IsExpanded = true;

				if (rootItem.Children.Count > 0)
				{
					rootItem.Children[0].IsExpanded = true;
					rootItem.Children[0].IsSelected = true;

					if (rootItem.Children[0].Children.Count > 0)
					{
						rootItem.Children[0].Children[0].IsSelected = true;
						rootItem.Children[0].Children[0].IsExpanded= true;

						if (rootItem.Children[0].Children[0].Children.Count > 0)
						{
							rootItem.Children[0].Children[0].Children[0].IsSelected = true;
							SelectedTableHeader = rootItem.Children[0].Children[0].Children[0];
						}
					}
				}
			}
		}

		public TreeVM TreeViewModel { get; set; }
		public TreeItemVM SelectedTableHeader
		{
			get { return selectedTreeItem; }
			set
			{
				selectedTreeItem = value;
				// Assigning SelectedTable selects its first row, so the element view is refreshed
				// before this header's change is raised.
				SelectedTable = storage.GetTable(selectedTreeItem.Tag.TableUniqueID);

				RaisePropertyChanged("SelectedTableHeader");
			}
		}
		public IList<IMprlElementHeader> SelectedTable
		{
			get { return selectedTable; }
			set
			{
				selectedTable = value;

				// An empty table leaves the previous element header and element selected.
				if (selectedTable.Count > 0)
				{
					SelectedElementHeader = selectedTable.First();
				}
				RaisePropertyChanged("SelectedTable");
			}
		}
		public IMprlElementHeader SelectedElementHeader
		{
			get { return selectedElementHeader; }
			set
			{
				// Null is ignored, as is a header equal in table ID, table type, name and element
				// ID, so re-selecting the same row does not reload the element from storage.
				if (value == null)
				{
					return;
				}
				if (selectedElementHeader != null && 
					value.DatabaseTableUniqueId == selectedElementHeader.DatabaseTableUniqueId && 
					value.ElementTableType == selectedElementHeader.ElementTableType &&
					value.Name == selectedElementHeader.Name &&
					value.UniqueElementId == selectedElementHeader.UniqueElementId)
				{ return; }

				selectedElementHeader = value;
				IMprlElement element = storage.GetElement(selectedElementHeader);
				SelectedElement = new ElementVM(element, storage);

				RaisePropertyChanged("SelectedElementHeader");
				RaisePropertyChanged("SelectedElement");
			}
		}

		public IMprlElementHeader OriginalSelectedElementHeader
		{
			get { return originalSelectedElementHeader; }
			set { originalSelectedElementHeader = value; }
		}

		/// <summary>
		/// Has no notification of its own; SelectedElementHeader raises SelectedElement after
		/// replacing it.
		/// </summary>
		public ElementVM SelectedElement { get; set; }
	}
}
