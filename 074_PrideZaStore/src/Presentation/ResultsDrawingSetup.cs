/*
 * Holds the settings for drawing results: which internal force component, direction, label, range,
 * scale and offset to show, and which concrete check type and section to display. The constructor
 * fills both with defaults, such as FX along the member and section 1.
 */
using GALVENO.UI.Results;
using GALVENO.UI.Services.Concrete.Results;

namespace PrideZa.Store.Presentation
{
	public class ResultsDrawingSetup
	{
		public ResultsDrawingSetup()
		{
			this.InternalForcesSettings = new InternalForcesSettings
			{
				Component = GALVENO.Results.InternalForces1D.FX,
				Direction = GALVENO.Results.InternalForceDirection.IFD_Member,
				DrawnLabel = GALVENO.Results.LabelType.Value,
				Range = GALVENO.Results.CheckResultsSettings.Ratio_And_Checked_Plates,
				Scale = 1.0,
				Offset = 0.0
			};

			this.ConcreteDrawingSettings = new ConcreteDrawingSettings()
			{
				CalculationType = CheckResultInx.MemberConnection,
				SectionId = 1
			};
		}

		#region PROPERTIES
		public InternalForcesSettings InternalForcesSettings { get; set; }

		public ConcreteDrawingSettings ConcreteDrawingSettings { get; set; }

		#endregion


		public ResultsDrawingSetup GetShallowCopy()
		{
			return MemberwiseClone() as ResultsDrawingSetup;
		}
	}

	/// <summary>
	/// As a struct, it is copied on each read of the property, so changing one field means
	/// assigning a whole modified value back to ConcreteDrawingSettings.
	/// </summary>
	public struct ConcreteDrawingSettings
	{
		public CheckResultInx CalculationType { get; set; }

		public CheckResultInx SelectedSceneType { get; set; }

		public int SectionId { get; set; }

		public bool EditResultTable { get; set; }
	}
}
