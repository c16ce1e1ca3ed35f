/*
 * Three permanent load coefficients, each defaulting to zero when unset.
 */
namespace GALVENO.StructModel.Loading
{
	public class PermanentLoadKoefData
	{
		public double GammaGSup { get; set; }
		public double GammaGInf { get; set; }
		public double Dzeta { get; set; }
	}
}
