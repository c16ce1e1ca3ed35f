/*
 * Pairs an integer id with a double coefficient, with no logic or checks.
 */
namespace GALVENO.Results
{
	public class LoadCaseCoeff
	{
		public int Id { get; set; }

		public double Coeff { get; set; }
	}
}
