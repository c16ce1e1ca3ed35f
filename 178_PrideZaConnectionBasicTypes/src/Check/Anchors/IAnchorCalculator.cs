/*
 * Exposes a single parameterless ExecuteChecks entry point. Callers get no return value, so they
 * must read outcomes from the implementer.
 */
namespace PrideZa.ConnectionBasicTypes.Check.Anchors
{
    public interface IAnchorCalculator
    {
        void ExecuteChecks();
    }
}
