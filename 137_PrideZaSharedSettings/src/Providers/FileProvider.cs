/*
 * Stores settings as JSON in a single file at Path, reading values through the serializer service
 * and handing written items to it together with the file's current text. A missing file or
 * directory is treated as empty: reads return nulls or an empty dictionary, and writes create the
 * folder and the file. Any other read or parse failure copies the current file aside to a .backup
 * file, resets the file to an empty JSON object and then carries on as if it were empty. The async
 * methods follow the same steps as their sync counterparts and add logging, but they read the file
 * synchronously.
 */
using PrideZa.Diagnostics;
using PrideZa.SharedSettings.Extensions;
using PrideZa.SharedSettings.Models;
using PrideZa.SharedSettings.Services;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace PrideZa.SharedSettings.Providers
{
    public class FileProvider : IProvider    //IProvider : IReadOnlyProvider, IWriteOnlyProvider
    {
        /// <summary>
        /// Must be set before any fetch or write. Each call reads it afresh, so changing it
        /// redirects later calls to another file.
        /// </summary>
        public string Path { get; set; }
        private readonly ISerializerService serializerService;
        /// <summary>
        /// Static, so one logger is shared by all instances whatever their Path.
        /// </summary>
        private static IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("sharedsettings.fileprovider", LoggerCreationOptions.SuppressSentryErrorReporting);
        public FileProvider(ISerializerService serializerService)
        {
            this.serializerService = serializerService;
        }

        public List<object> Fetch(SortedSet<KeyWithType> keys)
        {
            try
            {
                var contentToDeserialize = File.ReadAllText(Path);
                return serializerService.Deserialize<object>(contentToDeserialize, keys, (key, value) => value).ToList();
            }
            catch (Exception n) when (n is FileNotFoundException || n is DirectoryNotFoundException)
            {
                // One null per requested key keeps the result as long as keys, so callers can
                // still pair results with keys by position; for three keys, a missing file yields
                // [null, null, null].
                return Enumerable.Repeat((object?)null, keys.Count).ToList();
            }
            catch (Exception exception)
            {
                // Reached for unreadable or malformed content. After the backup the file holds {},
                // so the next read parses instead of failing again.
                PerformBackup(exception);

                return Enumerable.Repeat((object?)null, keys.Count).ToList();
            }
        }

        public async Task<List<object>> FetchAsync(SortedSet<KeyWithType> keys, CancellationToken cancellationToken = default)
        {
            ideaLogger.LogDebug("{Provider} fetching async settings items {Count}", nameof(FileProvider), keys.Count);
            try
            {
                // Task.FromResult wraps a value that is already computed, so the file is read
                // synchronously before the await and the cancellation token plays no part in it.
                var contentToDeserialize = await Task.FromResult(File.ReadAllText(Path));
                var deserializeItems = serializerService.Deserialize<object>(contentToDeserialize, keys, (key, value) => value).ToList();

                ideaLogger.LogDebug("{Provider} return deserialized items from file and readed {Count} items", nameof(FileProvider), deserializeItems.Count);
                return deserializeItems;
            }
            catch (Exception n) when (n is FileNotFoundException || n is DirectoryNotFoundException)
            {
                ideaLogger.LogInformation("File or directory wasn't found from which the settings should be read, return empty list", n);
                return Enumerable.Repeat((object?)null, keys.Count).ToList();
            }
            catch (Exception e)
            {
                ideaLogger.LogInformation("Failed to read the settings from the file, backup is performed, return empty list", e);
                PerformBackup(e);
                return Enumerable.Repeat((object?)null, keys.Count).ToList();
            }
        }

        public SortedDictionary<Key, object> FetchAll()
        {
            try
            {
                var contentToDeserialize = File.ReadAllText(Path);
                // Without a key list the serializer yields every stored entry, and each is paired
                // with its key so the pairs can be turned into a SortedDictionary.
                var deserializedItems = serializerService.Deserialize(contentToDeserialize, (key, value) => new KeyValuePair<Key, object>(key, value));

                return deserializedItems.ToSortedDictionary();
            }
            catch (Exception n) when (n is FileNotFoundException || n is DirectoryNotFoundException)
            {
                // An empty dictionary rather than null, so callers can enumerate the result
                // without checking it.
                return [];
            }
            catch (Exception exception)
            {
                PerformBackup(exception);

                return [];
            }
        }

        public async Task<SortedDictionary<Key, object>> FetchAllAsync(CancellationToken cancellationToken = default)
        {
            ideaLogger.LogDebug("{Provider} fetching all settings items", nameof(FileProvider));
            try
            {
                var contentToDeserialize = await Task.FromResult(File.ReadAllText(Path));
                var deserializedItems = serializerService.Deserialize(contentToDeserialize, (key, value) => new KeyValuePair<Key, object>(key, value)).ToSortedDictionary();

                ideaLogger.LogDebug("{Provider} return deserialized items from file and readed {Count} items", nameof(FileProvider), deserializedItems.Count);
                return deserializedItems;
            }
            catch (Exception n) when (n is FileNotFoundException || n is DirectoryNotFoundException)
            {
                ideaLogger.LogInformation("File or directory wasn't found from which the settings should be read, return empty list", n);
                return [];
            }
            catch (Exception e)
            {
                // Logged as an error here, while FetchAsync logs the same situation as
                // information.
                ideaLogger.LogError("Failed to read the settings from the file, backup is performed, return empty list", e);
                PerformBackup(e);

                return [];
            }
        }

        public void Write(SortedDictionary<Key, object> items)
        {
            string serializedContent;

            try
            {
                var contentFromFile = File.ReadAllText(Path);

                // The current file text goes to the serializer along with items; the fallback
                // branches below use the overload that takes items alone.
                serializedContent = serializerService.Serialize(contentFromFile, items);
            }
            catch (Exception f) when (f is FileNotFoundException || f is DirectoryNotFoundException)
            {
                serializedContent = serializerService.Serialize(items);
            }
            catch (Exception e)
            {
                // Corrupt content is backed up and reset first, so the new text comes from items
                // alone and replaces the whole file.
                PerformBackup(e);
                serializedContent = serializerService.Serialize(items);
            }

            // Needed because the missing-directory branch above still reaches this point;
            // CreateDirectory does nothing when the folder already exists.
            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(Path));
            File.WriteAllText(Path, serializedContent);
        }

        public async Task WriteAsync(SortedDictionary<Key, object> items, CancellationToken cancellationToken = default)
        {
            string serializedContent;
            try
            {
                ideaLogger.LogDebug("{Provider} trying to write settings items {Count} saved on {Path}", nameof(FileProvider), items.Count, Path);
                var contentFromFile = await Task.FromResult(File.ReadAllText(Path));
                ideaLogger.LogDebug("Already stored file content at {Path}", Path);

                serializedContent = serializerService.Serialize(contentFromFile, items);
                ideaLogger.LogDebug("File content serialized with {Count} to Json", items.Count);
            }
            catch (Exception n) when (n is FileNotFoundException || n is DirectoryNotFoundException)
            {
                ideaLogger.LogInformation("File or directory wasn't found into which the settings should be written", n);
                serializedContent = serializerService.Serialize(items);
            }
            catch (Exception e)
            {
                ideaLogger.LogInformation("Failed to read the settings from the file or serialized content with new settings items, backup is performed, return serialized list of new setting items", e);
                PerformBackup(e);
                serializedContent = serializerService.Serialize(items);
            }

            ideaLogger.LogDebug("Creating folder {Path} if it doesn't exist", Path);
            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(Path));

            ideaLogger.LogDebug("Writing Json content to {Path}", Path);
            File.WriteAllText(Path, serializedContent);
        }

        /// <summary>
        /// Overwrites any earlier backup, because the copy passes overwrite true, and then replaces
        /// the file with an empty JSON object. The copy needs the file to exist. If the copy or the
        /// write throws, that exception leaves the catch block and reaches the caller of the fetch
        /// or write.
        /// </summary>
        private void PerformBackup(Exception exceptionToLog)
        {
            var backupPath = Path + ".backup";
            ideaLogger.LogWarning("Read and deserialization of JSON file {Path} failed; trying to create a backup file {BackupPath}", exceptionToLog, Path, backupPath);
            File.Copy(Path, backupPath, true);
            File.WriteAllText(Path, "{}");
            ideaLogger.LogInformation("Succesfully created the backup file {BackupPath}", backupPath);
        }
    }
}
