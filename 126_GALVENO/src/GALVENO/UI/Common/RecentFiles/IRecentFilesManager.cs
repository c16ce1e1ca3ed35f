/*
 * Declares a recent-files manager that lists, adds and removes records, exposes a maximum count
 * and raises a change event.
 */
using System;
using System.Collections.Generic;
using SyneLin.Common;

namespace GALVENO.UI.Common.RecentFiles
{
	public interface IRecentFilesManager
	{
		IEnumerable<RecentFileRecord> MyRecentFiles { get; }

		event EventHandler OnRecentFilesChanged;

		int MaxRecentFileCount { get; }

		void AddRecord(string fileName, string type);

		void RemoveRecord(RecentFileRecord rfr);
	}
}
