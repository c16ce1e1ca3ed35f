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
    }
}
