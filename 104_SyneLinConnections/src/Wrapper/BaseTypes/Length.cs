using SyneLin.Connections.Model;

namespace SyneLin.Connections.BaseTypes.Geometry
{
	/// <summary>
	/// A length attribute (a thickness, a width, an offset ...), in metres.
	/// </summary>
	public class Length : Attribute<double>
	{
		public Length()
		{
		}

		public Length(double value) : base(value)
		{
		}
	}
}
