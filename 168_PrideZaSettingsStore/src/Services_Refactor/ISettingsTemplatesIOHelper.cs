/*
 * Declares serializing an object to a file path, returning a bool, and writing or reading blob
 * storage content by content id.
 */
using PrideZa.Public;

namespace PrideZa.SettingsStore.Services_Refactor;

public interface ISettingsTemplatesIOHelper
{
    bool SerializeData(object data, string filePath);

    void SerializeDataToBlobStorage(object data, IBlobStorage blobStorage, string contentId);

    public T DeserializeDataFromBlobStorage<T>(IBlobStorage blobStorage, string contentId);
}
