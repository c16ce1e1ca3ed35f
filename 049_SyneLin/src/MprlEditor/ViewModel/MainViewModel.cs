/*
 * Holds the editor window's state: one storage opened from a type-definitions file under local
 * application data, the table tree built on it, and the import, edit, delete, move, export and
 * save commands that share that storage. Selection flows down a chain. Setting SelectedTableHeader
 * loads that node's rows into SelectedTable. That picks the first row as SelectedElementHeader,
 * which rebuilds SelectedElement and re-queries the element commands. RegenerateView refreshes the
 * tree and walks user table, container type and table levels to reselect a table. Most commands
 * receive this instance so they can drive that chain.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using SyneLin.MprlClient.Editor.Commands;
using SyneLin.MprlClient.View;
using SyneLin.MprlClient.ViewModel;
using SyneLin.MprlEditor.Commands;
using SyneLin.MprlModel;
using SyneLin.MprlModel.StorageManager;
using SyneLin.MprlService.Properties;
using Telerik.Windows.Controls;
using PrideZa.UserMprl;
using PrideZa.Mvvm.Command;
using System.IO;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using PrideZa.UserMprl.Infrastructure.Entities;

namespace SyneLin.MprlEditor.ViewModel;

public partial class MainViewModel : ObservableObject
{
	/// <summary>
	/// Gets the factory of property presenters
	/// </summary>
	public MprlPropertyPresenterFactory PropertyPresenterFactory { get { return _mprlPropertyPresenterFactory; } }

	/// <summary>
	/// The toolkit generates a public TreeViewModel property from this field, which raises change
	/// notification.
	/// </summary>
	[ObservableProperty]
	private TreeVM _treeViewModel;
	/// <summary>
	/// The generated SelectedElement property holds an ElementVM, a CrossSection or null, as set by
	/// RefreshSelectedElement.
	/// </summary>
	[ObservableProperty]
	private object _selectedElement;

	/// <summary>
	/// Backs SelectedTableHeader; RegenerateView reads it as the fallback node to reselect after a
	/// refresh.
	/// </summary>
	private TreeItemVM _selectedTreeItem = null;
	private IList<object> _selectedTable = null;
	private object _selectedElementHeader = null;

	private readonly IStorage _storage;
	private readonly MprlPropertyPresenterFactory _mprlPropertyPresenterFactory;
	private readonly IUserMprlDatabaseService _userMprlDatabaseService;

	/// <summary>
	/// The storage is created first because the tree and every command constructed below take the
	/// same instance. userDBStorageType only chooses which storage StorageManager returns for the
	/// file path.
	/// </summary>
	public MainViewModel(StorageManager.StorageType userDBStorageType)
	{
		//user defined types
		string currentTypeDefinitionsFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "SYNELIN_MPRL", Settings.Default.XamlMprlUserTablesFileName);
		this._mprlPropertyPresenterFactory = new MprlPropertyPresenterFactory();
		this._storage = StorageManager.Instance.GetStorageByType(userDBStorageType, currentTypeDefinitionsFile, null);
		IMprlFilter filter = new MprlFilter();
		_userMprlDatabaseService = new AppDataUserMprlDatabaseService();
		TreeViewModel = new TreeVM(_storage, filter, true, _userMprlDatabaseService);
		ImportContainerCSVCommand = new ImportContainersFromCSVCommand(_storage, this);
		ImportTableGroupNxCommand = new ImportTableGroupNxCommand(_storage, this);
		ImportTableGroupCSVCommand = new ImportTableGroupFromCSVCommand(_storage, this);
		ImportTableNxCommand = new ImportTableNxCommand(_storage, this);
		ImportTableCSVCommand = new ImportTableFromCSVCommand(_storage, this);
		EditTreeItemCommand = new EditTreeItemCommand(_storage, this, _mprlPropertyPresenterFactory);
		DeleteTreeItemCommand = new DeleteTreeItemCommand(_storage, this, _userMprlDatabaseService, true);
		MoveTreeItemCommand = new MoveTreeItemCommand(_storage, this);
		EditElementCommand = new EditMprlElementCommand(_storage, this, _mprlPropertyPresenterFactory);
		DeleteElementCommand = new DeleteMprlElementCommand(_storage, this, _userMprlDatabaseService, true);
		ExportTableCommand = new ExportMprlTableCommand(_storage, this, true);
		SaveCommand = new SaveCommand(_storage);
		SaveAsCommand = new SaveAsCommand(_storage);
		UnitsCommand = new UnitSettingsCommand();
		CSVSettingsCommand = new CSVSettingsCommand();
	}

	/// <summary>
	/// Makes the view still contain the same node, even after update
	/// </summary>
	/// <param name="toBeSelected">From which node to do this, when null, then the currently selected node is taken for refresh</param>
	public void RegenerateView(DatabaseTableDescription toBeSelected)
	{
		// Captured before Refresh so the previous node's Tag can still serve as the lookup key
		// afterwards.
		var selectedTreeItem = _selectedTreeItem;

		IMprlFilter filter = new MprlFilter();//prepare the filter for the databases
		this.TreeViewModel.Refresh(filter);

		if (selectedTreeItem != null || toBeSelected != null)
		{
			// An explicit toBeSelected wins over the current selection; a selected node without a
			// Tag ends the search.
			var descr = toBeSelected ?? selectedTreeItem.Tag;
			if (descr != null)
			{
				// Matching goes one level at a time. UserTable picks the root node, ContainerType
				// picks its child, and TableUniqueID picks a table one level further down.
				TreeItemVM userTableNode = TreeViewModel.TreeRoot.FirstOrDefault(x => x.Tag.UserTable == descr.UserTable);
				if (userTableNode != null)
				{
					userTableNode.IsExpanded = true;
					// The user table node is only expanded, so the table node found below ends up
					// as the selected item.
					userTableNode.IsSelected = false;
					TreeItemVM containerTypeNode = userTableNode.Children.FirstOrDefault(x => x.Tag.ContainerType == descr.ContainerType);
					if (containerTypeNode != null)
					{
						containerTypeNode.IsExpanded = true;
						// Tables sit under an intermediate level, so each intermediate child is
						// searched. The first match returns; with no match the tree stays as
						// Refresh left it.
						foreach (TreeItemVM child in containerTypeNode.Children)
						{
							TreeItemVM tableNode = child.Children.FirstOrDefault(z => z.Tag.TableUniqueID == descr.TableUniqueID);
							if (tableNode != null)
							{
								child.IsExpanded = true;//always expand the parent
								tableNode.IsExpanded = true;
								tableNode.IsSelected = true;
								// Going through the property rather than the field also loads the
								// table rows and the first element.
								SelectedTableHeader = tableNode;

								return;
							}
						}
					}
				}
			}
		}
	}

	public void ReloadDatabase()
	{
		// The storage is closed before it is loaded again.
		_storage.Close();
		_storage.Load(true);
	}

	#region Commands

	public ICommand ImportContainerCSVCommand { get; set; }
	public ICommand ImportTableGroupNxCommand { get; set; }
	public ICommand ImportTableGroupCSVCommand { get; set; }
	public ICommand ImportTableNxCommand { get; set; }
	public ICommand ImportTableCSVCommand { get; set; }

	public ICommand SaveCommand { get; set; }
	public ICommand SaveAsCommand { get; set; }

	public ICommand EditTreeItemCommand { get; set; }
	public ICommand EditElementCommand { get; set; }

	public ICommand DeleteTreeItemCommand { get; set; }
	public ICommand DeleteElementCommand { get; set; }
	public ICommand MoveTreeItemCommand { get; set; }

	public ICommand UnitsCommand { get; set; }
	public ICommand CSVSettingsCommand { get; set; }
	public ICommand ExportTableCommand { get; set; }

	#endregion Commands

	/// <summary>
	/// Always collapsed, so anything bound to it stays hidden.
	/// </summary>
	public Visibility DebugInternalVisibility { get { return Visibility.Collapsed; } }

	public TreeItemVM SelectedTableHeader
	{
		get { return _selectedTreeItem; }
		set
		{
			_selectedTreeItem = value;

			// Three node kinds are handled. Shape and user table nodes query the user database
			// service, blocking until the query completes. Other nodes with a Tag read their table
			// from storage, and anything else clears the table.
			if (_selectedTreeItem is UserMprlTypeTreeItemVM shapeNode)
			{
				SelectedTable = _userMprlDatabaseService.CssQueryService.GetAllByShape(shapeNode.ShapeId).GetAwaiter().GetResult().Cast<object>().ToList();
			}
			else if (_selectedTreeItem is UserMprlTableTreeItemVM tableCssNode)
			{
				SelectedTable = _userMprlDatabaseService.CssQueryService.GetAllByTable(tableCssNode.Table.Id).GetAwaiter().GetResult().Cast<object>().ToList();
			}
			else if (_selectedTreeItem?.Tag != null)
			{
				// Rows are cast to object so all three sources fit the same IList<object>.
				SelectedTable = _storage.GetTable(_selectedTreeItem.Tag.TableUniqueID).Cast<object>().ToList();
			}
			else
			{
				SelectedTable = null;
			}
			(EditElementCommand as CommandBaseWithValidation).RaiseCanExecuteChanged();
			// Raised only after SelectedTable and the element chain below it have already been
			// updated.
			OnPropertyChanged("SelectedTableHeader");
		}
	}

	public IList<object> SelectedTable
	{
		get { return _selectedTable; }
		set
		{
			_selectedTable = value;
			// Both null and an empty list clear the element header; a table of three rows selects
			// the row at index 0.
			if (_selectedTable != null)
			{
				if (_selectedTable.Count > 0)
				{
					SelectedElementHeader = _selectedTable[0];
				}
				else
				{
					SelectedElementHeader = null;
				}
			}
			else
			{
				SelectedElementHeader = null;
			}

			OnPropertyChanged("SelectedTable");
		}
	}

	public object SelectedElementHeader
	{
		get { return _selectedElementHeader; }
		set
		{
			// Two headers count as the same when all four identifying fields match, and then
			// nothing is reloaded or raised. Values that are not IMprlElementHeader, such as
			// CrossSection, always pass this check.
			if (_selectedElementHeader is IMprlElementHeader selectedHeader
				&& value is IMprlElementHeader newHeader
				&& newHeader.DatabaseTableUniqueId == selectedHeader.DatabaseTableUniqueId
				&& newHeader.ElementTableType == selectedHeader.ElementTableType
				&& newHeader.Name == selectedHeader.Name
				&& newHeader.UniqueElementId == selectedHeader.UniqueElementId)
			{
				return;
			}
			_selectedElementHeader = value;
			OnPropertyChanged("SelectedElementHeader");
			// Runs before the CanExecute notifications, so SelectedElement already matches the new
			// header when the commands are re-queried.
			RefreshSelectedElement();
			(EditElementCommand as CommandBaseWithValidation).RaiseCanExecuteChanged();
			(DeleteElementCommand as CommandBaseWithValidation).RaiseCanExecuteChanged();
			(ExportTableCommand as CommandBaseWithValidation).RaiseCanExecuteChanged();
		}
	}

	/// <summary>
	/// Brings the view up to date, so that it shows the actual element
	/// </summary>
	public void RefreshSelectedElement()
	{
		if (_selectedElementHeader is IMprlElementHeader header)
		{
			// The element is read from storage again on each refresh and wrapped in a new
			// ElementVM.
			IMprlElement element = this._storage.GetElement(header);
			this.SelectedElement = new ElementVM(element, _storage);
		}
		else if (_selectedElementHeader is CrossSection cs)
		{
			// Cross sections are shown as they are, without a wrapper.
			this.SelectedElement = cs;
		}
		else
		{
			this.SelectedElement = null;
		}
	}

	public void CloseStorage()
	{
		// Closes every storage StorageManager holds, not just the one this view model uses.
		StorageManager.Instance.CloseAll();
	}
}
