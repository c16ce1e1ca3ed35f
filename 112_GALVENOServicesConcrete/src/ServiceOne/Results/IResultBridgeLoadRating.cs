/*
 * Exposes a bridge load rating check result: a numeric rating together with its
 * BridgeLoadRatingType, added to the IResultCheckBase members.
 */
using GALVENO.Results.Checks;
using GALVENO.StructModel.Loading;
using System.Runtime.InteropServices;

namespace GALVENO.Services.Concrete.ServiceOne.Results
{
    [Guid("D0E5E890-7FB9-4B69-9CCE-D904DE2D71B2")]
    public interface IResultBridgeLoadRating : IResultCheckBase
    {
        double BridgeLoadRating { get; }
        BridgeLoadRatingType BridgeLoadRatingType { get; }
    }
}
