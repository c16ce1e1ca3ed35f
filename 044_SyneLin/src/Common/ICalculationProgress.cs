namespace SyneLin.Common
{
	/// <summary>
	/// Adds free-text messages and an end-of-calculation signal to the progress callback.
	/// </summary>
	public interface ICalculationProgress : IWsCallback
	{
		void RaiseMessage(string message);
		// probuzen timeru pro vystup CombinationProgress Calculation is Nonlinear
		void RaiseFinishCalculation();
	}
}
