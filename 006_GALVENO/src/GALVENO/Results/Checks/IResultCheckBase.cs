namespace GALVENO.Results.Checks
{
	/// <summary>
	/// Result of one check: its outcome and its check value (utilization).
	/// </summary>
	public interface IResultCheckBase
	{
		CheckResult Result { get; }

		double CheckValue { get; }
	}
}
