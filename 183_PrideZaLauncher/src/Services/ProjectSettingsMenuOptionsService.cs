/*
 * Builds the launcher's project settings menu from the code options of the steel and concrete
 * services. The dialog, copy, JSON and file services are passed on to the base class.
 */
using System.Collections.ObjectModel;
using GALVENO.UI.Common.Dialogs;
using PrideZa.ConnectionSharedSettings.UI;
using PrideZa.DetailSharedSettings.UI;
using PrideZa.SharedSettings.UI.Services;
using PrideZa.SharedSettings;
using PrideZa.SharedSettings.Providers;
using PrideZa.SharedSettings.Services;
using PrideZa.SharedSettings.UI.Models;

namespace PrideZa.Launcher.Services;

public class ProjectSettingsMenuOptionsService : BaseMenuOptionsService
{
    /// <summary>
    /// The base constructor runs first, so any CodeOptions collection it set up is replaced here by
    /// the combined list, with steel options before concrete ones.
    /// </summary>
    public ProjectSettingsMenuOptionsService(SteelMenuOptionsService steelMenuOptionsService,
        ConcreteMenuOptionsService concreteMenuOptionsService, IFileFolderDialogService fileFolderDialogService,
        IDataCopyService dataCopyService, JsonProvider jsonProvider, FileProvider fileProvider) : base(
        fileFolderDialogService, dataCopyService, jsonProvider, fileProvider)
    {
        // Add the code options from the steel and concrete menu options, steel first
        CodeOptions = new ObservableCollection<BaseCodeMenuOption>(steelMenuOptionsService.GetCodeOptions()
            .AddRange(concreteMenuOptionsService.GetCodeOptions()));
    }
}
