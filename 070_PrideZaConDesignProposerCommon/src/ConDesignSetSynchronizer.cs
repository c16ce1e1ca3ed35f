/*
 * Compares design sets returned by the proposer client with those in the local repository,
 * matching them by Id, to find the remote sets that have no local copy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace PrideZa.ConDesignProposer.Common
{
	public class ConDesignSetSynchronizer : IConDesignSetSynchronizer
	{
		private readonly IConDesignRepository localRepository;
		private readonly IConDesignProposerClient apiClient;

		public ConDesignSetSynchronizer(IConDesignRepository localRepository, IConDesignProposerClient apiClient)
		{
			this.localRepository = localRepository;
			this.apiClient = apiClient;
		}

		public async Task SynchronizeAsync(CancellationToken cancellationToken)
		{
			IQueryable<ConDesignSet> localDesignSets = this.localRepository.ConDesignSets;
			IEnumerable<ConDesignSet> remoteDesignSet = await this.apiClient.GetDesignSetsAsync(cancellationToken);
			// A remote set counts as missing when no local set has its Id, and the local lookup
			// runs once for each remote set.
			IEnumerable<ConDesignSet> missingDesignSets = remoteDesignSet.Where(remote => localDesignSets.FirstOrDefault(local => local.Id == remote.Id) == null);
		}
	}
}
