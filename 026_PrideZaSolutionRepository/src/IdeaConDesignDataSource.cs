namespace PrideZa.SolutionRepository
{
    using PrideZa.ConDesignProposer.Common;
    using PrideZa.Diagnostics;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;
    using System.Threading.Tasks;

    /// <summary>
    /// A design items data source for the IDEA set of items.
    /// </summary>
    public class IdeaConDesignDataSource : IConDesignDataSource
    {
        private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger ( "con.browser.ideastorage" );

        /// <summary>
        /// The name of the json file including design sets
        /// </summary>
        private const string designSetsJsonFileName = "data-sets.json";

        /// <summary>
        /// The name of the json file including design items
        /// </summary>
        private const string designItemsJsonFileName = "data-items.json";

        /// <summary>
        /// Folder with all data
        /// </summary>
        private string ideaDSFolderPath;

        /// <summary>
        /// Design items file name
        /// </summary>
        private string designItemsFileName;

        /// <summary>
        /// Design sets file name
        /// </summary>
        private string designSetsFileName;

        /// <summary>
        /// The serializer
        /// </summary>
        private Newtonsoft.Json.JsonSerializer serializer;

        /// <summary>
        /// Data snapshot
        /// </summary>
        private DataSnapshot dataSnapshot;

        /// <summary>
        /// A set of identifiers of images available in the Idea data set. Images are
        /// stored in separate files with names like {id}.png.
        /// </summary>
        private HashSet<string> knownPictures = new HashSet<string>();

        /// <summary>
        /// Initializes a new instance of the <see cref="IdeaConDesignDataSource"/> class.
        /// </summary>
        /// <param name="ideaDSFolderPath">The folder name with the IDEA Data Set files.</param>
        /// <param name="converters">JSON converters used for reading the design items.</param>
        public IdeaConDesignDataSource(string ideaDSFolderPath, params JsonConverter[] converters)
        {
            ideaLogger.LogDebug($"Create IdeaConDesignDataSource ideaDSFolderPath = '{ideaDSFolderPath}'");

            this.ideaDSFolderPath = ideaDSFolderPath;

            List<ConDesignSet> designSets = null;
            List<ConDesignItem> designItems = null;

            serializer = new JsonSerializer();
            designItemsFileName = Path.Combine(ideaDSFolderPath, designItemsJsonFileName);
            designSetsFileName = Path.Combine(ideaDSFolderPath, designSetsJsonFileName);
            // Sets are read only when both JSON files exist, so a lone sets file or a lone items
            // file leaves both lists empty rather than half-loaded.
            if (File.Exists(designSetsFileName))
            {
                if (File.Exists(designItemsFileName))
                {
                    ideaLogger.LogDebug($"Loading design sets from '{designSetsFileName}'...");
                    // Each stream is opened read-only and disposed right after deserialization; a
                    // malformed file throws out of the constructor, as only the picture scan is
                    // guarded.
                    using (FileStream fileStream = new FileStream(designSetsFileName, FileMode.Open, FileAccess.Read))
                        designSets = ReadFromStream<List<ConDesignSet>>(fileStream);
                    ideaLogger.LogDebug($"Loading design items from '{designItemsFileName}'...");
                    using (FileStream fileStream = new FileStream(designItemsFileName, FileMode.Open, FileAccess.Read))
                        designItems = ReadFromStream<List<ConDesignItem>>(fileStream, converters);
                }
                else
                    ideaLogger.LogDebug($"Design items were not loadeded, the file '{designItemsFileName}' was not found.");
            }
            else
                ideaLogger.LogDebug($"Design sets were not loadeded, the file '{designSetsFileName}' was not found.");
            // Missing files leave the lists null, and the snapshot and its properties call Count
            // on them, so an empty list stands in.
            if (designSets == null)
                designSets = new List<ConDesignSet>();
            if (designItems == null)
                designItems = new List<ConDesignItem>();

            // Look for all image files.
            const string imageFilter = "*.png";
            // A failed directory scan is only logged, which leaves knownPictures empty so that
            // CanGetPicture answers false for every id and pictures fall back to other sources.
            try
            {
                // Only top-level PNG files are registered, and the file name without extension
                // becomes the id, e.g. "3f2a...c1.png" gives "3f2a...c1".
                foreach (var fileName in Directory.EnumerateFiles(ideaDSFolderPath, imageFilter, SearchOption.TopDirectoryOnly))
                {
                    var id = Path.GetFileNameWithoutExtension(fileName);
                    this.knownPictures.Add(id);
                    ideaLogger.LogTrace($"Picture '{id}' is available in the IDEA data set.");
                }
            }
            catch (Exception ex)
            {
                ideaLogger.LogWarning("Getting of the available picture files failed", ex);
            }

            // The snapshot is built once here and never rebuilt, so changes to the folder after
            // construction are not seen.
            dataSnapshot = new DataSnapshot(designSets, designItems);
        }

        /// <summary>
        /// Creates a data snapshot for the IDEA data set.
        /// </summary>
        /// <param name="refreshData">An unused parameter.</param>
        /// <returns>The data from the IDEA data set.</returns>
        public Task<IConDesignDataSnapshot> GetDataSnapshotAsync(bool refreshData)
        {
            ideaLogger.LogDebug($"Returning data snapshot for the IDEA set. refreshData = {refreshData} (ignored).");
            // Every call returns the same snapshot instance, whatever refreshData is.
            return Task.Run<IConDesignDataSnapshot>(() => this.dataSnapshot);
        }

        /// <summary>
        /// Tries to get a picture from the IDEA data set.
        /// </summary>
        /// <param name="pictureId">The picture identifier.</param>
        /// <returns>The picture bytes.</returns>
        public Task<byte[]> GetPictureAsync(Guid pictureId)
        {
            // The name uses Guid.ToString(), the same lowercase hyphenated form that CanGetPicture
            // looks up in knownPictures.
            var fileName = Path.Combine(ideaDSFolderPath, $"{pictureId}.png");

            if (File.Exists(fileName))
            {
                ideaLogger.LogDebug($"Loading of picture with id '{pictureId}' from file '{fileName}'...");
                var data = File.ReadAllBytes(fileName);
                ideaLogger.LogTrace($"Loaded {data.Length} bytes from file '{fileName}'.");
                return Task.FromResult(data);
            }
            else
            {
                // A missing file surfaces as a faulted call rather than null; callers that fall
                // back to another source must catch it.
                throw new FileNotFoundException($"File '{fileName}' was not found.");
            }
        }

        /// <summary>
        /// Deserializes an object of type T from a stream.
        /// </summary>
        /// <typeparam name="T">The result type.</typeparam>
        /// <param name="stream">The stream to be read.</param>
        /// <param name="converters">JSON converters used for deserialization.</param>
        /// <returns>The deserialized object.</returns>
        private T ReadFromStream<T>(Stream stream, params JsonConverter[] converters)
        {
            // Rewinds so the whole content is read even if the stream was already advanced; the
            // stream must therefore be seekable.
            stream.Seek(0, SeekOrigin.Begin);

            // Disposing the reader also closes the underlying stream, so the caller's using block
            // disposes it a second time, which FileStream tolerates.
            using (StreamReader streamReader = new StreamReader(stream, Encoding.UTF8))
                return JsonConvert.DeserializeObject<T>(streamReader.ReadToEnd(), converters);
        }

        /// <inheritdoc/>
        public bool CanGetPicture(Guid pictureId)
        {
            // The match is exact and case-sensitive, so a file named with uppercase hex digits is
            // never reported as available.
            return this.knownPictures.Contains(pictureId.ToString());
        }

        /// <summary>
        /// A class used for returning data from the IDEA data set.
        /// </summary>
        private class DataSnapshot : IConDesignDataSnapshot
        {
            private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger ( "con.browser.ideastorage.datasnapshot" );

            /// <summary>
            /// New design sets.
            /// </summary>
            private List<ConDesignSet> designSets;

            /// <summary>
            /// New design items.
            /// </summary>
            private List<ConDesignItem> designItems;

            /// <inheritdoc/>
            public IList<ConDesignSet> DesignSets
            {
                get
                {
                    ideaLogger.LogTrace($"Returning {designSets.Count} design sets from the IDEA data set data snapshot.");
                    return designSets;
                }
            }

            /// <inheritdoc/>
            public IList<ConDesignItem> DesignItems
            {
                get
                {
                    ideaLogger.LogTrace($"Returning {designItems.Count} design items from the IDEA data set data snapshot.");
                    return designItems;
                }
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="DataSnapshot"/> class.
            /// </summary>
            /// <param name="designSets">Desing sets from the IDEA data set.</param>
            /// <param name="designItems">Desing items from the IDEA data set.</param>
            public DataSnapshot(List<ConDesignSet> designSets, List<ConDesignItem> designItems)
            {
                // The lists are kept by reference, not copied, so the repository sees and shares
                // the same list instances.
                this.designSets = designSets;
                this.designItems = designItems;
                ideaLogger.LogTrace("Created data snapshot for the IDEA set data source with {SetsCount} design sets and {ItemsCount} design items.", designSets.Count, DesignItems.Count);
            }
        }
    }
}
