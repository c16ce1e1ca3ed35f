using GALVENO.DataModel;
using GALVENO.UI.Common;
using SyneLin.MPRL;
using SyneLin.MprlClient.ViewModel;
using SyneLin.MprlModel;
using SyneLin.MprlModel.StorageManager;
using SyneLin.MprlModel.StructuralSteel;
using System;
using System.Windows;

namespace SyneLin.MprlClient
{
	/// <summary>
	/// Class represents client of the MPRL. This class provide user access to use the MPRL database.
	/// </summary>
	public class MprlClient : IMprlClient, IMprlClientCore
	{
		private readonly IStorage _storage;

		/// <summary>
		/// Gets or sets selected item.
		/// </summary>
		public IMprlElementHeader SelectedItem { get; set; }

		/// <summary>
		/// Creates instance of the class. 
		/// </summary>
		/// <param name="type">Type of the storage.</param>
		/// <param name="databaseFileName">Name of database file name.</param>
		/// <param name="userTableType">Type of the storage for user tables.</param>
		/// <param name="userTablesFileName">Name of Xml file with user tables.</param>
		public MprlClient(StorageType type, string databaseFileName = null, StorageType userTableType = StorageType.TemporaryXml, string userTablesFileName = null)
		{
			// The storage is resolved once and shared by every dialog this client opens.
			_storage = StorageManager.Instance.GetStorageByType(type, databaseFileName, null);
			// HTTP storage keeps user tables apart, so a second storage of the user table type is
			// attached to it; the cast assumes HTTP storage implements IAssignableUserTables.
			if (type == StorageType.HttpClient)
			{
				var httpStorage = _storage as IAssignableUserTables;
				httpStorage.AssignUserTables(StorageManager.Instance.GetStorageByType(userTableType, userTablesFileName, null));
			}
		}

		/// <summary>
		/// Shows MPRL.
		/// </summary>
		/// <param name="filter">MPRL filter.</param>
		/// <param name="header">Mprl header.</param>
		public void ShowMprl(IMprlFilter filter, IMprlElementHeader header, bool maximized = true, Window parentWnd = null)
		{
			// The header becomes the initial selection passed to the dialog; the maximized flag is
			// not used.
			this.SelectedItem = header;
			ShowDialog(filter, parentWnd);
		}

		/// <summary>
		/// Shows MPRL as a dialog.
		/// </summary>
		/// <param name="filter">MPRL filter.</param>
        /// <param name="owner">Parent window where dialog is show. Required for correct scalling of dialog window</param>
		public void ShowDialog(IMprlFilter filter=null, Window owner=null)
		{
			// A new window and view model are made on each call, so no dialog state carries over
			// between calls.
			var mainWindow = new MainWindow();
			var mainVM = new MainVM(_storage, filter, SelectedItem);
			mainWindow.DataContext = mainVM;
			if (owner != null)
			{
				mainWindow.Owner = owner;
			}
			
			// Only an explicit true result keeps the chosen item; cancelling or closing clears
			// SelectedItem, including the header given to ShowMprl.
			var dialogResult=mainWindow.ShowDialog();
			if (dialogResult != null && dialogResult.Value)
			{
				//save selected item
				SelectedItem = mainVM.SelectedElementHeader;
			}
			else
			{
				SelectedItem = null;
			}
		}
	}
}
