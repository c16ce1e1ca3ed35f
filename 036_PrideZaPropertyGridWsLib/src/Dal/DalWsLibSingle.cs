/*
 * Adapts a single-item IDalLibModel to IDalWsLib by dropping the libID argument on every call, so
 * one instance stands for one library item. The first LibItemDefine from OpenLibItem is cached and
 * replayed to later opens until CloseLibItem clears it. Dispose disposes the wrapped model, so
 * this adapter owns it.
 */
using System.Windows.Media.Imaging;
using GALVENO.SceneDrw2D;
using SyneLin.WsLib;

namespace PrideZa.PropertyGrid.WsLib.Dal;

/// <summary>
/// Implementation of <see cref="IDalWsLib"/> for LibItems.
/// </summary>
public sealed class DalWsLibSingle(IDalLibModel dal) : IDalWsLib
{
    private LibItemDefine? _define;
    private readonly IDalLibModel _dal = dal;

    /// <inheritdoc/>
    public void Dispose()
    {
        ((IDisposable)_dal).Dispose();
    }

    /// <inheritdoc />
    public void OpenLibItem(byte[]? initData, Action<LibItemDefine> callBack)
    {
        //Temporary workaround to call multiple OpenLibItem calls
        if (_define != null)
        {
            // A cached define is returned synchronously, and initData is ignored even if it
            // differs from the first call's.
            callBack(_define);
            return;
        }

        _dal.OpenLibItem(initData, x =>
        {
            // The define is cached only once the model calls back, so two opens issued before that
            // both reach the model.
            _define = x;
            callBack(x);
        });
    }

    /// <inheritdoc />
    public void CloseLibItem(Guid libID, Action<bool> callBack)
    {
        _dal.CloseLibItem(callBack);
        // The cache is cleared right after the close is issued, without waiting for callBack, so
        // the next OpenLibItem goes to the model again.
        _define = null;
    }

    /// <inheritdoc />
    public void Validate(Guid libID, bool initial, LibItemData libData, Action<ValidateResult> callBack, object? customParameter = null)
    {
        _dal.Validate(initial, libData, callBack, customParameter);
    }

    /// <inheritdoc />
    public void GetScene2D(Guid libID, LibItemData libData, Action<Scene2D> callBack)
    {
        // libID and libData are not passed on; only the callback reaches the model.
        _dal.GetScene2D(callBack);
    }

    /// <inheritdoc/>
    public void GetHelpPicture(Guid libID, Action<BitmapImage> callBack)
    {
        _dal.GetHelpPicture(callBack);
    }

    /// <inheritdoc/>
    public void CreateInfoReport<T>(Guid libID, T setup, Action<Uri> callback) where T : class
    {
        _dal.CreateInfoReport(setup, callback);
    }

    /// <inheritdoc/>
    public async Task<Uri?> CreateInfoReportUriAsync<T>(Guid libID, T setup) where T : class
    {
        return await _dal.CreateInfoReportUriAsync(setup);
    }
}
