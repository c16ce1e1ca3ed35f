using PrideZa.ConDesignProposer.Common;
using PrideZa.SolutionRepository;
using Newtonsoft.Json;
using System.Net.Http;

namespace PrideZa.SolutionRepository
{
    /// <summary>
    /// Used to create local con design proposer
    /// </summary>
    public static class ConDesignRepositoryFactory
    {
        /// <summary>
        /// Create COnDesignRepository instance
        /// </summary>
        /// <param name="ideaDSFolderPath">Path to local data source folder</param>
        /// <param name="cachePath">Path to tmeplate cache</param>
        /// <param name="connectionLibraryCloudClient">Cloud client</param>
        /// <returns>IIdeaConDesignRepository instance</returns>
        public static IConDesignRepository CreateLocalRepository(string ideaDSFolderPath, string cachePath, IConnectionLibraryCloudClient connectionLibraryCloudClient)
        {
            // The same folder path feeds both the template storage and the local data source, so
            // templates referenced by GUID resolve against that folder.
            TemplateStorage templateStorage = new TemplateStorage(ideaDSFolderPath);
            IdeaConDesignDataSource localSource = new IdeaConDesignDataSource(ideaDSFolderPath,
                 new ConManufactureCreationConverter(templateStorage));
            // The cloud source never talks to the client directly; every read goes through the
            // cache rooted at cachePath.
            CloudConDesignDataSource cloudSource = new CloudConDesignDataSource(new CloudCache(new CloudCacheStorage(cachePath), connectionLibraryCloudClient));
            return new LocalConDesignRepository(localSource, cloudSource, cachePath);
        }
    }
}
