/*
 * Member-application variant of the steel menu options service. It only changes IsMember to true,
 * which leaves the loads, cost and output sections out of each code's tree view. All twelve
 * dependencies pass to the base constructor unchanged.
 */
using GALVENO.UI.Common.Dialogs;
using PrideZa.ConnectionSharedSettings.UI.ViewModels;
using PrideZa.SharedSettings.Providers;
using PrideZa.SharedSettings.Services;

namespace PrideZa.ConnectionSharedSettings.UI;

public class SteelMemberMenuOptionsService : SteelMenuOptionsService
{
    /// <summary>
    /// Read inside the base constructor through CreateTreeView. Because this override returns a
    /// constant, the virtual call already sees true before this class's constructor body runs.
    /// </summary>
    protected override bool IsMember => true;

    public SteelMemberMenuOptionsService(
        SteelENSettingsFormViewModel steelENViewModel,
        SteelAUSSettingsFormViewModel steelAUSViewModel,
        SteelCANSettingsFormViewModel steelCANViewModel,
        SteelCHNSettingsFormViewModel steelCHNViewModel,
        SteelHKGSettingsFormViewModel steelHKGViewModel,
        SteelINDSettingsFormViewModel steelINDViewModel,
        SteelRUSettingsFormViewModel steelRUViewModel,
        SteelUSSettingsFormViewModel steelUSViewModel,
        IFileFolderDialogService fileFolderDialogService,
        IDataCopyService dataCopyService,
        JsonProvider jsonProvider,
        FileProvider fileProvider) :
        base(steelENViewModel,
            steelAUSViewModel,
            steelCANViewModel,
            steelCHNViewModel,
            steelHKGViewModel,
            steelINDViewModel,
            steelRUViewModel,
            steelUSViewModel,
            fileFolderDialogService,
            dataCopyService,
            jsonProvider,
            fileProvider)
    {
    }
}
