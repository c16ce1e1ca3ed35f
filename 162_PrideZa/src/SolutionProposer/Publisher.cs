/*
 * Uploads a design item, together with its picture and project bytes, through the cloud client,
 * then pulls all cloud data through the synchronizer. Both collaborators come in through the
 * constructor. Each awaited step gets the same cancellation token.
 */
using PrideZa.Diagnostics;
using PrideZa.ConDesignProposer.Common;
using System.Threading;
using System.Threading.Tasks;

namespace PrideZa.SolutionProposer
{
    public class Publisher : IPublisher
    {
        private IConnectionLibraryCloudClient myWebApiClient;
        private IDesignSetSynchronizer mySynchronizer;

		private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("con.browser.publisher");

		public async Task<bool> IsAvailableAsync()
        {
            return await myWebApiClient.IsAvailable();
        }

        public Publisher(IConnectionLibraryCloudClient webApiClient, IDesignSetSynchronizer synchronizer)
        {
            myWebApiClient = webApiClient;    
            mySynchronizer = synchronizer; 
        }

        /// <summary>
        /// Steps run in order: the pull starts only after the publish call completes. If publishing
        /// throws or is cancelled, the exception propagates and no pull happens.
        /// </summary>
        public async Task PublishAsync(IConDesignItem designItem, byte[] picture, byte[] publishedProject, CancellationToken cancellationToken, ConDesignSetType type)
        {
				ideaLogger.LogDebug("Publishing design item '{ConBrowser_DesignItemName}' into design set id={ConBrowser_DesignSetId}...", designItem.Name, designItem.ConDesignSetId.ToString());

				// The cast requires designItem to be a ConDesignItem; any other IConDesignItem
				// implementation throws InvalidCastException here.
				CdiPublishData pub = new CdiPublishData()
            {
                Cdi = (ConDesignItem)designItem,
                Picture = picture,
                Project = publishedProject
            };

            await myWebApiClient.PublishFromDesktop_V9_Async(pub, cancellationToken, type);

				ideaLogger.LogDebug("Publishing successful name={ConBrowser_DesignItemName}, design item id={ConBrowser_DesignItemId} and design set ID={ConBrowser_DesignSetId}.", designItem.Name, designItem.ConDesignItemId.ToString(), designItem.ConDesignSetId.ToString());

				ideaLogger.LogDebug("Downloading data from cloud to cache...");

				// Pulls all data from the cloud, not just the published set. Cancelling at this
				// point leaves the item published but the pull unfinished.
				await mySynchronizer.PullAllDataFromCloudAsync(cancellationToken);

				ideaLogger.LogDebug("Publish succeeded.");
			}
	}
}
