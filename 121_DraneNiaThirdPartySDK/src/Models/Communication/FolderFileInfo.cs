/*
 * Pairs an ApiBase-derived data object with a FileInfo, both set once in the constructor and then
 * read-only.
 */
using DraneNia.ThirdParty.SDK.Models.Commands;
using System.IO;

namespace DraneNia.ThirdParty.SDK.Models.Communication
{
    internal sealed class FolderFileInfo<T> where T : ApiBase
    {
        public FolderFileInfo(T data, FileInfo fileInfo) 
        {
            Data = data;
            FileInfo = fileInfo;
        }

        public T Data { get; }

        public FileInfo FileInfo { get; }
    }
}
