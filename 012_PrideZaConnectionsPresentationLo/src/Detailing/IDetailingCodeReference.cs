/*
 * Contract for resolving a detailing check's code reference text within its check set.
 */
using GALVENO.Connections.Data.Detailing;

namespace PrideZa.Connections.PresentationLogic.Detailing
{
    public interface IDetailingCodeReference
    {
        string GetReference(IDetailingChecks detailingChecks, IDetailingCheck detailingCheck);
    }
}
