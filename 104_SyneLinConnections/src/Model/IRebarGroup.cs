using System.Collections.Generic;

namespace SyneLin.Connections.Model
{
    /// <summary>
    /// Represents a rebar group, that is no single rebar.
    /// </summary>
    public interface IRebarGroup : IRebar
    {
        /// <summary>
        /// List of rebar bars.
        /// </summary>
        IList<IRebarSingle> Rebars { get; }
    }
}
