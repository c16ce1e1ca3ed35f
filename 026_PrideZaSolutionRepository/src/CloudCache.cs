/*
 * Serves design sets, design items per design set, connection templates per design item, and
 * pictures as raw bytes. It prefers files kept by the cache storage and falls back to the cloud
 * client. Each lookup opens one named cache file through the storage and keeps it open in a using
 * block for the whole operation. If the file has content it is read; otherwise the data is
 * downloaded, written into that same file and returned. The GetUpdated methods skip the read and
 * always download and overwrite, while cleanup of stale files is delegated to the storage with a
 * snapshot of the cloud data.
 */
using PrideZa.ConDesignProposer.Common;
using PrideZa.Diagnostics;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace PrideZa.SolutionRepository
{
	public class CloudCache : ICloudCache
	{
		/// <summary>
		/// Static, so all instances share this one logger.
		/// </summary>
		private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("con.browser.cache", default(LoggerCreationOptions));

		private ICloudCacheStorage cloudCacheStorage;
		private IConnectionLibraryCloudClient connectionLibraryCloudClient;

		public CloudCache(ICloudCacheStorage cloudCacheStorage, IConnectionLibraryCloudClient connectionLibraryCloudClient)
		{
			this.cloudCacheStorage = cloudCacheStorage;
			this.connectionLibraryCloudClient = connectionLibraryCloudClient;
		}

		/// <summary>
		/// With fallbackDownload false, this returns null instead of downloading when the file is
		/// empty or reading it fails. With the default true, it behaves like the other cached
		/// getters.
		/// </summary>
		public async Task<byte[]> GetCachedDesignSetsAsync(CancellationToken cancellationToken, bool fallbackDownload = true)
		{
			// GetUpdatedDesignSetsAsync uses the same name, so both methods read and write one
			// file; change both together.
			string cacheFileName = "data-sets_v7.json";
			ideaLogger.LogTrace("Opennig cache file " + cacheFileName + "...");
			using (ICloudCacheStorageFile fileStorage = await cloudCacheStorage.OpenFileStorageAsync(cacheFileName, cancellationToken))
			{
				// Only a non-empty file counts as a hit. An empty file, including one just created
				// by opening it, goes to the download path.
				if (!fileStorage.IsEmpty())
				{
					try
					{
						ideaLogger.LogDebug("Loading cached content for data-set...");
						byte[] fileContent = await fileStorage.ReadDataAsync();
						ideaLogger.LogTrace($"Successfully loaded {fileContent.Length} bytes.");
						return fileContent;
					}
					catch (Exception ex)
					{
						// A failed read is logged and swallowed, so control falls through to the
						// download below, which overwrites the file.
						ideaLogger.LogInformation("Loading of the cached data sets failed", ex);
					}
				}

				if (!fallbackDownload)
					return null;

				// Passes the already open file, so the download is written into it within the same
				// using block.
				return await DownloadAndStoreDesignSetsAsync(fileStorage, cancellationToken);
			}
		}

		/// <summary>
		/// Ignores any cached content: it always downloads, overwrites the file and returns the new
		/// bytes.
		/// </summary>
		public async Task<byte[]> GetUpdatedDesignSetsAsync(CancellationToken cancellationToken)
		{
			string cacheFileName = "data-sets_v7.json";
			ideaLogger.LogTrace("Opennig cache file " + cacheFileName + "...");
			using (ICloudCacheStorageFile cacheStorageFile = await cloudCacheStorage.OpenFileStorageAsync(cacheFileName, cancellationToken))
			{
				return await DownloadAndStoreDesignSetsAsync(cacheStorageFile, cancellationToken);
			}
		}

		/// <summary>
		/// Download errors propagate and nothing is stored. On success, StoreDataAsync replaces the
		/// file content before the bytes are returned.
		/// </summary>
		private async Task<byte[]> DownloadAndStoreDesignSetsAsync(ICloudCacheStorageFile cacheStorageFile, CancellationToken cancellationToken)
		{
			ideaLogger.LogDebug("Downloading the list of data sets from cloud...");
			byte[] updatedSets = await connectionLibraryCloudClient.GetDesignSetsAsync(cancellationToken);
			ideaLogger.LogTrace($"Downloaded {updatedSets.Length} bytes of data sets data. Storing into the cache...");
			await cacheStorageFile.StoreDataAsync(updatedSets);
			return updatedSets;
		}

		public async Task<byte[]> GetCachedDesignItemsAsync(Guid designSetId, CancellationToken cancellationToken)
		{
			ideaLogger.LogTrace("Loading design items for design set id '{ConBrowser_DesignSetId}' from cache...", designSetId);

			// Each design set gets its own cache file, named after its id.
			string cacheFileName = $"design-items_{designSetId}_v7.json";
			ideaLogger.LogTrace("Opennig cache file " + cacheFileName + "...");
			using (ICloudCacheStorageFile cacheStorageFile = await cloudCacheStorage.OpenFileStorageAsync(cacheFileName, cancellationToken))
			{
				if (!cacheStorageFile.IsEmpty())
				{
					try
					{
						ideaLogger.LogTrace("Loading cached content for design items...");
						byte[] fileContent = await cacheStorageFile.ReadDataAsync();
						ideaLogger.LogTrace($"Successfully loaded {fileContent.Length} bytes.");
						return fileContent;
					}
					catch (Exception ex)
					{
						ideaLogger.LogInformation("Loading of the cached data sets failed", ex);
					}
				}

				// Reached when the file is empty or its read failed. This mirrors the design set
				// path but has no option to skip the download.
				return await DownloadDesignItemsAsync(cacheStorageFile, designSetId, cancellationToken);
			}
		}

		public async Task<byte[]> GetUpdatedDesignItemsAsync(Guid designSetId, CancellationToken cancellationToken)
		{
			string cacheFileName = $"design-items_{designSetId}_v7.json";
			ideaLogger.LogTrace("Opennig cache file " + cacheFileName + "...");
			using (ICloudCacheStorageFile cacheStorageFile = await cloudCacheStorage.OpenFileStorageAsync(cacheFileName, cancellationToken))
			{
				return await DownloadDesignItemsAsync(cacheStorageFile, designSetId, cancellationToken);
			}
		}

		/// <summary>
		/// Same download, store and return order as for design sets, keyed by the design set id.
		/// </summary>
		private async Task<byte[]> DownloadDesignItemsAsync(ICloudCacheStorageFile cacheStorageFile, Guid designSetId, CancellationToken cancellationToken)
		{
			ideaLogger.LogDebug("Downloading the design items for design set id '{ConBrowser_DesignSetId}' from cloud...", designSetId);
			byte[] downloadedtemsData = await connectionLibraryCloudClient.GetDesignItemsAsync(designSetId, cancellationToken);
			ideaLogger.LogTrace($"Downloaded {downloadedtemsData.Length} bytes of data sets data. Storing into the cache...");
			await cacheStorageFile.StoreDataAsync(downloadedtemsData);
			return downloadedtemsData;
		}

		/// <summary>
		/// Unlike the other cached getters, the read of a cached picture sits outside any
		/// try/catch. A read failure therefore propagates to the caller rather than triggering a
		/// download.
		/// </summary>
		public async Task<byte[]> GetCachedPictureAsync(Guid pictureId, CancellationToken cancellationToken)
		{
			byte[] downloadedFileContent = await DownloadPictureWhenNeededAsync(pictureId, cancellationToken, async cacheStorageFile =>
			{
				// Cache contains the content
				ideaLogger.LogTrace($"Reading cached content for picture with id {pictureId}...");
				byte[] fileContent = await cacheStorageFile.ReadDataAsync();
				ideaLogger.LogTrace($"Returning cached content for picture with id {pictureId} ({fileContent.Length} bytes).");
				return fileContent;
			});

			ideaLogger.LogDebug($"Returning content for picture with id {pictureId} ({downloadedFileContent.Length} bytes).");
			return downloadedFileContent;
		}

		public async Task PrefetchPictureToCacheAsync(Guid pictureId, CancellationToken cancellationToken)
		{
			// The callback returns null without reading, so a cached picture costs only the open
			// and the length check. An uncached picture is downloaded and stored, and the returned
			// bytes are discarded.
			await DownloadPictureWhenNeededAsync(pictureId, cancellationToken, cacheStorageFile => Task.FromResult<byte[]>(null));
		}

		public async Task<byte[]> GetCachedDesignItemTemplateAsync(Guid designItemId, CancellationToken cancellationToken)
		{
			ideaLogger.LogTrace("Loading template for design item with id '{ConBrowser_DesignItemId}' from cache...", designItemId);

			// The design item id in this name is what lets the storage's obsolete-item cleanup
			// keep the file while the item is still in the cloud snapshot.
			string cacheFileName = $"template_{designItemId}_v7.contemp";
			ideaLogger.LogTrace("Opennig cache file " + cacheFileName + "...");
			using (ICloudCacheStorageFile cacheStorageFile = await cloudCacheStorage.OpenFileStorageAsync(cacheFileName, cancellationToken))
			{
				if (!cacheStorageFile.IsEmpty())
				{
					try
					{
						ideaLogger.LogTrace("Loading cached template for the design item...");
						byte[] fileContent = await cacheStorageFile.ReadDataAsync();
						ideaLogger.LogTrace($"Successfully loaded template for {designItemId}.");
						return fileContent;
					}
					catch (Exception ex)
					{
						ideaLogger.LogInformation("Loading of the cached connection template failed", ex);
					}
				}

				return await DownloadTemplateAsync(cacheStorageFile, designItemId, cancellationToken);
			}
		}

		public async Task<byte[]> GetUpdatedDesignItemTemplateAsync(Guid designItemId, CancellationToken cancellationToken)
		{
			string cacheFileName = $"template_{designItemId}_v7.contemp";
			ideaLogger.LogTrace("Opennig cache file " + cacheFileName + "...");
			using (ICloudCacheStorageFile cacheStorageFile = await cloudCacheStorage.OpenFileStorageAsync(cacheFileName, cancellationToken))
			{
				return await DownloadTemplateAsync(cacheStorageFile, designItemId, cancellationToken);
			}
		}

		/// <summary>
		/// Pass-through: which files are removed is decided entirely by the storage.
		/// </summary>
		public void DeleteObsoleteItems(IConDesignDataSnapshot cloudSnapshot)
		{
			cloudCacheStorage.DeleteObsoleteItems(cloudSnapshot);
		}

		/// <summary>
		/// Shared by both picture entry points. The callback decides what a cache hit returns,
		/// while a miss is always downloaded, stored and returned.
		/// </summary>
		private async Task<byte[]> DownloadPictureWhenNeededAsync(
			Guid pictureId,
			CancellationToken cancellationToken,
			Func<ICloudCacheStorageFile, Task<byte[]>> handleCachedPicture)
		{
			ideaLogger.LogTrace($"Opening the cache file storage for picture with id: {pictureId}...");

			// Picture file names have no version suffix, unlike the other cache files.
			using (ICloudCacheStorageFile cacheStorageFile = await cloudCacheStorage.OpenFileStorageAsync($"picture_{pictureId}.png", cancellationToken))
			{
				if (!cacheStorageFile.IsEmpty())
				{
					ideaLogger.LogTrace($"Content of the picture with id {pictureId} is available in cache.");
					return await handleCachedPicture(cacheStorageFile);
				}

				ideaLogger.LogTrace($"Content of the picture with id {pictureId} is not cached, downloading from web service...");
				// The download happens while the cache file is still held open by the using block.
				byte[] downloadedFileContent = await connectionLibraryCloudClient.GetDesignItemPictureAsync(pictureId, cancellationToken);

				ideaLogger.LogTrace($"Obtained {downloadedFileContent.Length} bytes for the picture, storing into the cache...");
				// Save to cache
				await cacheStorageFile.StoreDataAsync(downloadedFileContent);
				ideaLogger.LogTrace($"Returning downloaded content for picture with id {pictureId} ({downloadedFileContent.Length} bytes).");
				return downloadedFileContent;
			}
		}

		private async Task<byte[]> DownloadTemplateAsync(ICloudCacheStorageFile cacheStorageFile, Guid designItemId, CancellationToken cancellationToken)
		{
			ideaLogger.LogDebug("Downloading the template for design item with id '{ConBrowser_DesignItemId}' from cloud...", designItemId);
			byte[] downloadedTemplate = await connectionLibraryCloudClient.GetDesignItemTemplateAsync(designItemId, cancellationToken);
			ideaLogger.LogTrace($"Template downloaded for design item with id {designItemId}. Storing into the cache...");
			await cacheStorageFile.StoreDataAsync(downloadedTemplate);
			return downloadedTemplate;
		}
	}
}
