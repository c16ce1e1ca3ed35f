using System;
using LoadTransferType = SyneLin.OpenModel.Connection.LoadTransferType;

namespace PrideZa.ConDesignProposer.Common
{
    /// <summary>
    /// A connection design item (a published connection design), as the proposal filter, the
    /// publisher and the clients read it.
    /// </summary>
    public interface IConDesignItem
    {
        string Name { get; set; }

        Guid ConDesignItemId { get; set; }

        /// <summary>
        /// The design set the item belongs to.
        /// </summary>
        Guid ConDesignSetId { get; set; }

        string DesignCode { get; set; }

        ConDesignData DesignData { get; set; }

        LoadTransferType LoadTransferType { get; set; }

        bool IsParametric { get; set; }

        /// <summary>
        /// Version of the item's data (ConDesignItem.CDI_Data_CurrentVersion when written now).
        /// </summary>
        string Version { get; set; }

        DateTime Created { get; set; }

        /// <summary>
        /// Id of the user who owns the item.
        /// </summary>
        string OwnerId { get; set; }

        /// <summary>
        /// Id of the item's picture.
        /// </summary>
        Guid PictureId { get; set; }
    }
}
