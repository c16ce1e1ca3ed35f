using SyneLin.Connections.Model;

namespace SyneLin.Connections.BaseTypes.CommonTypes
{
	/// <summary>
	/// A plain number attribute (a count, a position, an angle ...).
	/// </summary>
	public class NumericalData : Attribute<double>
	{
		public NumericalData()
		{
		}

		public NumericalData(double value) : base(value)
		{
		}
	}
}
