using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    /// <summary>
    /// Interface for "Section" object.
    /// </summary>
    [ComImport, Guid("5ABEBEB6-8B77-4CA6-A8A8-4F0E07C32ECE")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISection
    {
        /// <summary>
        /// Gets parameters of section.
        /// </summary>
        /// <returns>
        /// Section data structure
        /// </returns>
        Section
        GetData();

        /// <summary>
        /// Sets parameters of section.
        /// </summary>
        /// <param name="Section">Section data structure</param>
        void
        SetData(
            [In] ref Section Section);

        /// <summary>
        /// Deletes current section model
        /// </summary>
        void
        Delete();
    }
}
