/*
 * Adapts an IDalWsLibMulti to IDalWsLib by forwarding every call unchanged, with the library id
 * passed through, so the wrapped object tells items apart by that id. Dispose does nothing, so the
 * wrapped object is still owned by whoever passed it in.
 */
using System.Windows.Media.Imaging;
using GALVENO.SceneDrw2D;
using SyneLin.WsLib;

namespace PrideZa.PropertyGrid.WsLib.Dal;

/// <summary>
/// Implementation of <see cref="IDalWsLib"/> for LibItems.
/// </summary>
public sealed class DalWsLibMultiple(IDalWsLibMulti dal) : IDalWsLib
{
    private readonly IDalWsLibMulti _dal = dal;

    /// <inheritdoc/>
    public void Dispose()
    {
    }

    /// <inheritdoc />
    public void CloseLibItem(Guid libID, Action<bool> callBack)
    {
        _dal.CloseLibItem(libID, callBack);
    }

    /// <inheritdoc />
    public void CreateInfoReport<T>(Guid libID, T setup, Action<Uri> callback) where T : class
    {
        _dal.CreateInfoReport(libID, setup, callback);
    }

    /// <inheritdoc/>
    public async Task<Uri?> CreateInfoReportUriAsync<T>(Guid libID, T setup) where T : class
    {
        // Awaits the wrapped task and hands back its Uri, which may be null.
        return await _dal.CreateInfoReportAsync(libID, setup);
    }

    /// <inheritdoc/>
    public void GetHelpPicture(Guid libID, Action<BitmapImage> callBack)
    {
        _dal.GetHelpPicture(libID, callBack);
    }

    /// <inheritdoc />
    public void GetScene2D(Guid libID, LibItemData libData, Action<Scene2D> callBack)
    {
        _dal.GetScene2D(libID, libData, callBack);
    }

    /// <inheritdoc />
    public void OpenLibItem(byte[]? initData, Action<LibItemDefine> callBack)
    {
        _dal.OpenLibItem(initData, callBack);
    }

    /// <inheritdoc />
    public void Validate(Guid libID, bool initial, LibItemData libData, Action<ValidateResult> callBack, object? customParameter)
    {
        // The argument order differs from the interface: customParameter goes before callBack in
        // the wrapped call.
        _dal.Validate(libID, initial, libData, customParameter, callBack);
    }
}
