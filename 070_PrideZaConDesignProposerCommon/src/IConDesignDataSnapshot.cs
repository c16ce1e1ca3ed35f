using System.Collections.Generic;

namespace PrideZa.ConDesignProposer.Common
{
    /// <summary>
    /// The design sets and design items a data source held at one time.
    /// </summary>
    public interface IConDesignDataSnapshot
    {
        IList<ConDesignSet> DesignSets { get; }

        IList<ConDesignItem> DesignItems { get; }
    }
}
