using System.Collections.Immutable;
using System.Collections.ObjectModel;
using GALVENO.UI.Common.Dialogs;
using PrideZa.SharedSettings.Providers;
using PrideZa.SharedSettings.Services;
using PrideZa.SharedSettings.UI.Models;

namespace PrideZa.SharedSettings.UI.Services
{
	/// <summary>
	/// The code options of a settings menu (set by the menu of each kind of settings), with the
	/// file dialogs, copy service and file/JSON providers its menu works with.
	/// </summary>
	public abstract class BaseMenuOptionsService
	{
		protected readonly IFileFolderDialogService fileFolderDialogService;

		protected readonly IDataCopyService dataCopyService;

		protected readonly JsonProvider jsonProvider;

		protected readonly FileProvider fileProvider;

		protected BaseMenuOptionsService(IFileFolderDialogService fileFolderDialogService, IDataCopyService dataCopyService, JsonProvider jsonProvider, FileProvider fileProvider)
		{
			this.fileFolderDialogService = fileFolderDialogService;
			this.dataCopyService = dataCopyService;
			this.jsonProvider = jsonProvider;
			this.fileProvider = fileProvider;
		}

		public ObservableCollection<BaseCodeMenuOption> CodeOptions { get; protected set; } = new ObservableCollection<BaseCodeMenuOption>();

		/// <summary>
		/// The options as they are now; adding to the result (ImmutableList.AddRange) gives a new
		/// list and leaves this menu's options as they are.
		/// </summary>
		public ImmutableList<BaseCodeMenuOption> GetCodeOptions()
		{
			return CodeOptions.ToImmutableList();
		}
	}
}
