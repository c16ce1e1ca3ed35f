using GALVENO.Results;

namespace GALVENO.UI.Results
{
	/// <summary>
	/// How the results scene draws internal forces: the component and axes, the labels, the check
	/// results range, and the diagram's scale and offset.
	/// </summary>
	public class InternalForcesSettings
	{
		public InternalForces1D Component { get; set; }

		public InternalForceDirection Direction { get; set; }

		public LabelType DrawnLabel { get; set; }

		public CheckResultsSettings Range { get; set; }

		public double Scale { get; set; }

		public double Offset { get; set; }

		/// <summary>
		/// The load (load case or result class) whose internal forces are drawn.
		/// </summary>
		public GALVENO.DataModel.IModelItem SelectedLoad { get; set; }
	}
}
