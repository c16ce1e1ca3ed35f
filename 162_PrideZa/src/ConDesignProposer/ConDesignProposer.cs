/*
 * Serves design sets from an injected repository. ProposeDesignSets hands back the repository's
 * query unchanged, and GetDesignSet picks one set from it by Id. Static members supply folder
 * names and the cache and assembly paths.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using PrideZa.Diagnostics;
using PrideZa.ConDesignProposer.Common;

namespace PrideZa.ConDesignProposer
{
    public class ConDesignProposer : IConDesignProposer
    {
        public static string IdeaConDesignSetFolderName = "IdeaConDesignSet";
        public static string CacheFolderName = "ConDesignSetCache";
        /// <summary>
        /// Resolved once, when the class is first used, by joining the per-user local application
        /// data folder, a fixed subfolder and CacheFolderName.
        /// </summary>
        public static string CacheFolderPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "SYNELIN", CacheFolderName);

        private IConDesignRepository repo;
        private readonly ProposalFilter proposalFilter = new ProposalFilter();

        private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("con.browser.proposer");

        public ConDesignProposer(IConDesignRepository repository)
        {
            repo = repository;
        }


        /// <summary>
        /// Returns the repository's query as is, with no filtering or ordering, so callers can
        /// compose further operators onto it.
        /// </summary>
        public IQueryable<ConDesignSet> ProposeDesignSets()
        {
            return repo.ConDesignSets;
        }

        public ConDesignSet GetDesignSet(Guid id)
        {
            // Returns the first set whose Id matches, or null when none does.
            return repo.ConDesignSets.FirstOrDefault(cds => cds.Id.Equals(id));
        }

        public IConDesignRepository Repository { get { return repo; } }

        public static string AssemblyDirectory
        {
            get
            {
                UriBuilder uri = new UriBuilder(Assembly.GetExecutingAssembly().CodeBase);
                string path = Uri.UnescapeDataString(uri.Path);
                return Path.GetDirectoryName(path);
            }
        }
    }
}
