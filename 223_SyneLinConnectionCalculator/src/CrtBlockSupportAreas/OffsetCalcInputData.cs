namespace SyneLin.ConnectionCalculator.CrtBlockSupportAreas
{
	/// <summary>
	/// Input of the effective area offset c around a base plate: the plate's thickness and yield
	/// strength and the concrete block's strength.
	/// </summary>
	public class OffsetCalcInputData
	{
		public double BasePlateThickness { get; set; }

		public double BasePlateFy { get; set; }

		public double CrtBlockFck { get; set; }
	}
}
