/*
 * Plain container of three double values, with no logic or validation.
 */
namespace GALVENO.Results
{
	public class RawEigenValueData
	{
		public double Factor { get; set; }

		public double GlobalBucklingCriterion { get; set; }

		public double EquivalentEnergyImperfectionAmplitude { get; set; }
	}
}
