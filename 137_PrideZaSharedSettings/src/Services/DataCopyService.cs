/*
 * Copies every setting from one provider to another and then notifies subscribers of the copied
 * keys.
 */
using PrideZa.SharedSettings.Providers;
using System.Threading;
using System.Threading.Tasks;

namespace PrideZa.SharedSettings.Services
{
    public class DataCopyService : IDataCopyService
    {
        private readonly ISubscribersManager subscribersManager;
        public DataCopyService(ISubscribersManager subscribersManager)
        {
            this.subscribersManager = subscribersManager;
        }

        public void Copy(IReadOnlyProvider sourceProvider, IWriteOnlyProvider destinationProvider)
        {
            var itemsToWrite = sourceProvider.FetchAll();
            destinationProvider.Write(itemsToWrite);

            // Subscribers are triggered only after the write returns, and they get the destination
            // provider. A fetch or write that throws skips the notification.
            subscribersManager.Trigger(itemsToWrite.Keys, destinationProvider);
        }

        public async Task CopyAsync(IReadOnlyProvider sourceProvider, IWriteOnlyProvider destinationProvider, CancellationToken cancellationToken = default)
        {
            var itemsToWrite = await sourceProvider.FetchAllAsync(cancellationToken);
            await destinationProvider.WriteAsync(itemsToWrite, cancellationToken);

            // The async path keeps the same order: the notification follows the awaited write.
            subscribersManager.Trigger(itemsToWrite.Keys, destinationProvider);
        }
    }
}
