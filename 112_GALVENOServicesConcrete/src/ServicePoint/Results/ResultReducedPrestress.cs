/*
 * Outcome values stored in IResSLSBrittleFailure.CalculationResult for reduced prestress.
 */
namespace GALVENO.Services.Concrete.ServicePoint.Results
{
    public enum ResultReducedPrestress
    {
        NoAdditionalCheck,
        ContinueDesignMinAs,
        ContinueSectionCapacity,
    }
}
