using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    /// <summary>
    /// Sections interface contains function to handle with sections.
    /// </summary>
    [ComImport, Guid("5B497F62-9C2C-43FC-A8E9-EB957888F077")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISections
    {
        /// <summary>
        /// Prepares sections table for modification.
        /// </summary>
        void
        PrepareModification();

        /// <summary>
        /// Finishes modification.
        /// </summary>
        void
        FinishModification();

        /// <summary>
        /// Cancels modification.
        /// </summary>
        void
        CancelModification();

        /// <summary>
        /// Cleans all sections.
        /// </summary>
        void
        Clean();

        /// <summary>
        /// Deletes single or multiple objects sections.
        /// </summary>
        /// <param name="List">List of numbers for objects to delete</param>
        void
        DeleteObjects(
            [In] [MarshalAs(UnmanagedType.BStr)]
            string List);

        /// <summary>
        /// Sets ID of section.
        /// </summary>
        /// <param name="No">Section number</param>
        /// <param name="At">Determines how section record will be set</param>
        /// <param name="ID">Section Id to be set</param>
        void
        SetObjectID(
            [In] int No,
            [In] ItemAt At,
            [In] [MarshalAs(UnmanagedType.BStr)]
            string ID);

        /// <summary>
        /// Gets number of sections.
        /// </summary>
        /// <returns>
        /// Number of sections
        /// </returns>
        int
        GetSectionCount();

        /// <summary>
        /// Gets specified section interface.
        /// </summary>
        /// <param name="No">Section number</param>
        /// <param name="At">Determines how section record will be returned</param>
        /// <returns>
        /// ISection interface
        /// </returns>
        [return:MarshalAs(UnmanagedType.Interface)]
        ISection
        GetSection(
            [In] int No,
            [In] ItemAt At);

        /// <summary>
        /// Sets specified section.
        /// </summary>
        /// <param name="Section">Section data structure</param>
        /// <returns>
        /// ISection interface
        /// </returns>
        [return:MarshalAs(UnmanagedType.Interface)]
        ISection
        SetSection(
            [In] ref Section Section);

        /// <summary>
        /// Gets table of sections.
        /// </summary>
        /// <returns>
        /// Array of Section data structures
        /// </returns>
        Section[]
        GetSections();

        /// <summary>
        /// Sets table of sections.
        /// </summary>
        /// <param name="Sections">Array of Section data structures</param>
        void
        SetSections(
            [In] ref Section[] Sections);
    }
}
