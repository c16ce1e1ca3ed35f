/*
 * Callback interface that receives an anchorage calculation and its executable flag.
 */
namespace PrideZa.ConnectionBasicTypes
{
    public interface IAnchorageCalculationHook
	{
		void OnAnchorageCalculationCreation(IAnchorageCalculation calculation, bool isExecutable);
	}
}
