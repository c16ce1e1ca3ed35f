/*
 * Reads library cross-section elements from the storage returned by StorageManager.Instance when
 * the service is constructed. GetElement finds a header by table id and exact element name, then
 * loads the element. GetElementHeader searches table containers by name, filtered to one
 * cross-section type.
 */
using SyneLin.MprlModel;
using SyneLin.MprlModel.StorageManager;

namespace PrideZa.LibItemsInProjectEditor.Services;

internal class MprlService : IMprlService
{
    private readonly IStorage _storage;

    public MprlService()
    {
        _storage = StorageManager.Instance.GetStorage();
    }

    public IMprlElement? GetElement(Guid tableId, string elementName)
    {
        var mprlElementHeader = GetMprlElementHeader(tableId, elementName);
        if (mprlElementHeader == null)
        {
            return null;
        }
        return _storage.GetElement(mprlElementHeader);
    }

    public IMprlElementHeader? GetElementHeader(string elementName, CssType cssType)
    {
        var filter = new MprlFilter
        {
            ContainerType = TableContainerType.Table,
            CrossSectionTypeFilter = cssType
        };
        // The filter limits the search to table containers of the given cross-section type.
        return _storage.SearchElement(filter, elementName);
    }

    private IMprlElementHeader? GetMprlElementHeader(Guid tableId, string elementName)
    {
        var elements = _storage.GetTable(tableId);
        if (elements == null)
        {
            return null;
        }
        // Name matching uses ordinal string equality, so case must match exactly, and the first
        // match wins when names repeat.
        return elements.FirstOrDefault(x => x.Name == elementName);
    }
}
