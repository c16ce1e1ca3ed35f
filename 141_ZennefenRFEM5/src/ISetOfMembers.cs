using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    /// <summary>
    /// Interface for "SetOfMembers" object.
    /// </summary>
    [ComImport, Guid("9ED9030A-B3EB-43D2-9DAF-4575A2B19B88")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISetOfMembers
    {
        /// <summary>
        /// Gets parameters of set of objects.
        /// </summary>
        /// <returns>
        /// SetOfMembers data structure
        /// </returns>
        SetOfMembers
        GetData();

        /// <summary>
        /// Sets parameters of set of members.
        /// </summary>
        /// <param name="Set">SetOfMembers data structure</param>
        void
        SetData(
            [In] ref SetOfMembers Set);

        /// <summary>
        /// Deletes current set of members model.
        /// </summary>
        void
        Delete();
    }
}
