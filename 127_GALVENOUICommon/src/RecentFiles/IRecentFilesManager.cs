using System;
using System.Collections.Generic;
using SyneLin.Common;

namespace GALVENO.UI.Common.RecentFiles
{
    /// <summary>
    /// Interface IRecentFilesManager
    /// </summary>
    public interface IRecentFilesManager
    {
        /// <summary>
        /// Gets MyRecentFiles
        /// </summary>
        IEnumerable<RecentFileRecord> MyRecentFiles { get; }

        /// <summary>
        /// Event
        /// </summary>
        event System.EventHandler OnRecentFilesChanged;

        /// <summary>
        /// Gets MaxRecentFileCount
        /// </summary>
        int MaxRecentFileCount { get; }

        /// <summary>
        /// AddRecord
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="type"></param>
        void AddRecord(string fileName, string type);

        /// <summary>
        /// Removes the record from the list and saves the list. Nothing happens when the record is
        /// not present.
        /// </summary>
        void RemoveRecord(RecentFileRecord rfr);
    }
}
