using System;
using System.Threading.Tasks;

namespace PrideZa.ConDesignProposer.Common
{
    /// <summary>
    /// A source of design sets, design items and their pictures (the built-in set, the cloud).
    /// </summary>
    public interface IConDesignDataSource
    {
        /// <summary>
        /// The data of the source; refreshData asks the source to bring its data up to date first.
        /// </summary>
        Task<IConDesignDataSnapshot> GetDataSnapshotAsync(bool refreshData);

        Task<byte[]> GetPictureAsync(Guid pictureId);

        /// <summary>
        /// Whether the source may have the picture.
        /// </summary>
        bool CanGetPicture(Guid pictureId);
    }
}
