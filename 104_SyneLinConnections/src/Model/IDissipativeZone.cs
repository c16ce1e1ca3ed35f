/*
 * Groups the connection parts of a dissipative zone with its design-value settings.
 */
using System.Collections.Generic;

namespace SyneLin.Connections.Model
{
    public interface IDissipativeZone
    {
        IList<IConnectionPart> DissipativeParts { get; }

        IDissipativeZoneDesignValues Setting { get; set; }
    }
}
