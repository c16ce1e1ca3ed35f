namespace GALVENO.Services.Steel
{
	/// <summary>
	/// Limit of one deflection criterium of the code.
	/// </summary>
	public interface IDeflectionLimitItem
	{
		int Criterium { get; set; }

		double Limit { get; set; }
	}
}
