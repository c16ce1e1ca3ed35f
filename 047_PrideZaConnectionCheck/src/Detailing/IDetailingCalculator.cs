/*
 * One void entry point that runs detailing checks.
 */
namespace PrideZa.ConnectionCheck.Detailing;

public interface IDetailingCalculator
{
	void ExecuteChecks();
}
