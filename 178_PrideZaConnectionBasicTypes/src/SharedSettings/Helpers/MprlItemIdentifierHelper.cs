using SyneLin.MprlModel;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;

namespace PrideZa.ConnectionBasicTypes.SharedSettings.Helpers
{
    /// <summary>
    /// Helpers for <see cref="MprlItemIdentifier"/>.
    /// </summary>
    public static class MprlItemIdentifierHelper
    {
        /// <summary>
        /// Get <see cref="MprlItemIdentifier"/> from <see cref="IMprlElementHeader"/>
        /// </summary>
        public static MprlItemIdentifier GetMprlItemIdentifier(this IMprlElementHeader elementHeader)
        {
            // Only the table and element ids are copied; other header data is dropped.
            return new MprlItemIdentifier { TableId = elementHeader.DatabaseTableUniqueId, ItemId = elementHeader.UniqueElementId };
        }
    }
}
