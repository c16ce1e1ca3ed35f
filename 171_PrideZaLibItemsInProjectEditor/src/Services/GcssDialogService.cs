/*
 * Opens the general steel cross-section dialog for given data, offering the handler's current
 * materials and its default material for each requested material type. When the dialog completes,
 * any materials it returns are force-added to the shared material handler, and only then is the
 * caller's callback invoked with the edited data.
 */
using SyneLin.WsLibCssService;
using SyneLin.WsLibCssService.Lib;
using PrideZa.CssDialogService;
using PrideZa.LibItemsInProjectEditor.Extensions;
using PrideZa.UserMprl;
using SyneLin.WsLibCssClient;

namespace PrideZa.LibItemsInProjectEditor.Services;

public class GcssDialogService
{
    private readonly MaterialHandler _materialHandler;

    internal GcssDialogService(MaterialHandler materialHandler)
    {
        _materialHandler = materialHandler;
    }

    public void OpenSteel(GeneralCssWsData data, Action<GeneralCssWsData> callback)
    {
        CrossSectionHelper.GcssDialog(
            data,
            CssItem_GUID.GeneralSteel,
            _materialHandler.Materials.Values.Select(x => x.Data).ToList(),
            (matType, cssType) => _materialHandler.GetDefaultMaterial(matType),   
            false, 
            (generalCssWsData, materials) =>
            {
                // The dialog may report no materials; the loop then adds nothing, and the callback
                // still runs.
                if (materials != null)
                {
                    foreach (var material in materials)
                    {
                        _materialHandler.ForceAddMaterial(material);
                    }
                }
                // Runs after the materials are registered, so the callback sees a handler that
                // already holds them.
                callback(generalCssWsData);
            });
    }
}
