/*
 * A disc blob storage whose working folder is a new GUID-named folder under the temp path, deleted
 * on Dispose.
 */
using PrideZa.Common;
using System;
using System.IO;

namespace GALVENO.Common.BlobStorage;

public class TemporaryBlobStorageOnDisk : BlobStorageOnDisc, IDisposable
{
    public TemporaryBlobStorageOnDisk()
    {
        // A fresh GUID per instance keeps instances from sharing a folder.
        string workingDirectory = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

        Directory.CreateDirectory(workingDirectory);

        Init(workingDirectory);
    }

    public void Dispose()
    {
        Delete(WorkingDirectory);
    }
}
