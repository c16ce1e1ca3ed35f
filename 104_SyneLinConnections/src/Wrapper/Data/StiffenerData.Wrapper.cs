using SyneLin.Connections.BaseTypes.CommonTypes;

namespace SyneLin.Connections.Data
{
	/// <summary>
	/// The stiffener data's values that its wrapper (StiffenerParamWrp) sets as number attributes.
	/// </summary>
	public partial class StiffenerData
	{
		public NumericalData PosOnMember { get; set; }

		public NumericalData Rotation { get; set; }

		public NumericalData NumberOfStiffeners { get; set; }

		public NumericalData TubeRectStiffRotation { get; set; }
	}
}
