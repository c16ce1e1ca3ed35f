/*
 * Wraps one cache file held open through an ExclusiveFileStream from construction until Dispose.
 * On top of that it offers whole-file byte reads and writes, plus JSON reading and writing of
 * design set lists. A stopwatch times how long opening took and, at disposal, how long the file
 * was held.
 */
using PrideZa.ConDesignProposer.Common;
using PrideZa.Diagnostics;
using PrideZa.FileLocking;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading.Tasks;

namespace PrideZa.SolutionRepository
{
	public class CloudCacheStorageFile : ICloudCacheStorageFile, IDisposable
	{
		private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("con.browser.cache.storage.file", default(LoggerCreationOptions));
		/// <summary>
		/// Shared by all instances and used by StoreDesignSetsAsync.
		/// </summary>
		private static readonly JsonSerializer jsonSerializer = new JsonSerializer();

		private string cacheFilePath;
		private ExclusiveFileStream exclusiveFileStream;
		private Stopwatch stopwatch = new Stopwatch();
        
        private CloudCacheStorageFile()
		{
		}

		/// <summary>
		/// The default OpenOrCreate mode means opening a missing file creates an empty one, which
		/// IsEmpty then reports as empty.
		/// </summary>
		public CloudCacheStorageFile(string cacheFilePath, System.IO.FileOptions options = System.IO.FileOptions.None, System.IO.FileMode mode = System.IO.FileMode.OpenOrCreate)
		{
			this.cacheFilePath = cacheFilePath;
			stopwatch.Start();
			ideaLogger.LogTrace($"Openning the cache file storage '{cacheFilePath}'...");
			exclusiveFileStream = new ExclusiveFileStream(cacheFilePath, mode, options);
			stopwatch.Stop();
			TimeSpan elapsed = stopwatch.Elapsed;
			ideaLogger.LogTrace($"The cache file storage '{cacheFilePath}' successfully opened, waiting time {elapsed.Milliseconds} ms.");
			// Start resumes without resetting, so the lock time logged in Dispose includes the
			// opening time.
			stopwatch.Start();
		}

		public void Dispose()
		{
			// The null check plus clearing the field makes a second Dispose call do nothing.
			if (exclusiveFileStream != null)
			{
				stopwatch.Stop();
				TimeSpan elapsed = stopwatch.Elapsed;
				ideaLogger.LogTrace($"Closing the cache file storage '{cacheFilePath}', lock time {elapsed.Milliseconds} ms.");
				exclusiveFileStream.Dispose();
				exclusiveFileStream = null;
			}
		}

		public bool IsEmpty()
		{
			// Length, not content, decides emptiness: a file holding zero bytes counts as empty.
			long fileLength = exclusiveFileStream.Length;
			bool isEmpty = fileLength == 0;
			ideaLogger.LogTrace($"IsEmpty for cache file storage '{cacheFilePath}' returning {isEmpty} (file length is {fileLength}).");
			return isEmpty;
		}

		public async Task<byte[]> ReadDataAsync()
		{
			long fileLength = exclusiveFileStream.Length;
			ideaLogger.LogTrace($"Reading data from cache file storage '{cacheFilePath}' (file length is {fileLength})...");
			// A zero-length file yields an empty array without any read call.
			var result = new byte[fileLength];
			if (fileLength > 0)
				await exclusiveFileStream.ReadAsync(result, 0, (int)fileLength);

			ideaLogger.LogTrace($"Returning {result.Length} bytes of data.");
			return result;
		}

		public async Task StoreDataAsync(byte[] data)
		{
			ideaLogger.LogDebug($"Storing {data.Length} bytes of data into cache file storage '{cacheFilePath}'.");
			// Writes always start at offset 0, whatever position earlier reads left.
			exclusiveFileStream.Seek(0, SeekOrigin.Begin);
			await exclusiveFileStream.WriteAsync(data, 0, data.Length);
			// Truncates leftovers from longer earlier content: 100 old bytes overwritten with 60
			// new ones leave a 60-byte file.
			exclusiveFileStream.SetLength(data.Length);
		}

		public async Task<List<ConDesignSet>> ReadDesignSetsAsync()
		{
			ideaLogger.LogTrace($"Loading design sets from cache file storage '{cacheFilePath}'.");
			return await Task.Run(() =>
			{
				exclusiveFileStream.Seek(0, SeekOrigin.Begin);
				// The last argument leaves the file stream open when the reader is disposed, so
				// the file stays usable until Dispose. The reader detects encoding from a byte
				// order mark and otherwise uses UTF-8.
				using (StreamReader sr = new StreamReader(exclusiveFileStream, Encoding.UTF8, true, 1024, true))
				{
					var result = JsonConvert.DeserializeObject<List<ConDesignSet>>(sr.ReadToEnd());
					ideaLogger.LogDebug($"Loaded {result.Count} design sets from cache file storage '{cacheFilePath}'.");
					return result;
				}
			});
		}

		public async Task StoreDesignSetsAsync(List<ConDesignSet> designSets)
		{
			ideaLogger.LogDebug($"Storing {designSets.Count} design sets into cache file storage '{cacheFilePath}'.");
			using (var memoryStream = new MemoryStream())
			{
				ideaLogger.LogTrace($"Serializing {designSets.Count} design sets into a memory stream...");
				// CloseOutput closes the memory stream along with the writer, but
				// MemoryStream.ToArray still returns the content after closing.
				using (JsonTextWriter jsonTextWriter = new JsonTextWriter(new StreamWriter(memoryStream, Encoding.UTF8)) {CloseOutput = true})
				{
					jsonSerializer.Serialize(jsonTextWriter, designSets);
					jsonTextWriter.Flush();
				}
				// Goes through StoreDataAsync, so the file is overwritten from the start and
				// truncated to the length of the JSON.
				await StoreDataAsync(memoryStream.ToArray());
			}
		}
	}
}
