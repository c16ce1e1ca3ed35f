/*
 * Maps cache file names to files in a single folder and creates the folder on construction. It
 * hands out one opened CloudCacheStorageFile per request, and the caller owns and must dispose it.
 * It also removes cached files whose names no longer mention any design item id from a cloud
 * snapshot.
 */
using PrideZa.ConDesignProposer.Common;
using PrideZa.Diagnostics;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace PrideZa.SolutionRepository
{
	public class CloudCacheStorage : ICloudCacheStorage
	{
		private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("con.browser.cache.storage", default(LoggerCreationOptions));

		private string cacheFolderPath;

		/// <summary>
		/// Creates the folder if it is missing, so later opens have a directory to create files in.
		/// </summary>
		public CloudCacheStorage(string cacheFolderPath)
		{
			ideaLogger.LogDebug("Initializing Connection Browser cache storage to '" + cacheFolderPath + "'.");

			this.cacheFolderPath = cacheFolderPath;

			if (!Directory.Exists(cacheFolderPath))
			{
				ideaLogger.LogDebug("Creating directory '" + cacheFolderPath + "'...");
				Directory.CreateDirectory(cacheFolderPath);
			}
		}

		public async Task<ICloudCacheStorageFile> OpenFileStorageAsync(string fileName, CancellationToken cancellationToken)
		{
			// The open runs on a thread-pool thread through Task.Run, so a blocking open in the
			// file constructor does not block the caller.
			return await Task.Run((Func<ICloudCacheStorageFile>)(() =>
			{
				var cacheFilePath = Path.Combine(cacheFolderPath, fileName);
				ideaLogger.LogTrace("Openning exclusive file storage '" + cacheFilePath + "'...");
				var cacheStorageFile = new CloudCacheStorageFile(cacheFilePath);
				return cacheStorageFile;
			}));
		}

		public void DeleteObsoleteItems(IConDesignDataSnapshot conDesignDataSnapshot)
		{
			// Files whose names contain "data-sets" or "design-items" are never candidates for
			// deletion.
			List<string> dataSetsFilesName = System.IO.Directory
				.GetFiles(cacheFolderPath)
				.Select(x => x = System.IO.Path.GetFileName(x))
				.Where(fileName => !fileName.Contains("data-sets") && !fileName.Contains("design-items")).ToList();

			// Guid.ToString gives the same hyphenated form that interpolated cache file names use,
			// which is what makes the substring match below work.
			var cloudConDesignItemsId =
				conDesignDataSnapshot.DesignItems.Select(x => x.ConDesignItemId.ToString()).ToList();

			// A file is kept if its name contains any snapshot design item id. For example,
			// template_{id}_v7.contemp survives while id is in the snapshot and is deleted once it
			// is not.
			var toBeDeleted = dataSetsFilesName.Where(file => !cloudConDesignItemsId.Any(item => file.Contains(item))).ToList();

			ideaLogger.LogDebug($"Found '{toBeDeleted.Count}' number of obsolete items in the cache.");
			foreach (string itemFileName in toBeDeleted)
			{
				string cacheFilePath = Path.Combine(cacheFolderPath, itemFileName);
				// Deletion works by opening the file with DeleteOnClose and closing it immediately
				// at the end of the using block.
				using (new CloudCacheStorageFile(cacheFilePath, System.IO.FileOptions.DeleteOnClose))
				{
					ideaLogger.LogDebug($"Opening cache file {cacheFilePath} in order to delete it.");
				}
				ideaLogger.LogDebug($"Deletion of cache file {cacheFilePath} was completed.");
			}
		}

	}
}
