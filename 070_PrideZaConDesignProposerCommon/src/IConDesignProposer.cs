using System;
using System.Linq;

namespace PrideZa.ConDesignProposer.Common
{
    /// <summary>
    /// Proposes design sets of a repository.
    /// </summary>
    public interface IConDesignProposer
    {
        IQueryable<ConDesignSet> ProposeDesignSets();

        /// <summary>
        /// The design set of the id, or null.
        /// </summary>
        ConDesignSet GetDesignSet(Guid id);

        IConDesignRepository Repository { get; }
    }
}
