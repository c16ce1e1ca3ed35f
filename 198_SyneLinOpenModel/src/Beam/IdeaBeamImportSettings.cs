namespace SyneLin.OpenModel.Beam
{
	/// <summary>
	/// Settings a link passes when it asks for a beam project to be made from a model.
	/// </summary>
	public class IdeaBeamImportSettings
	{
		public string BeamFileName { get; set; }

		public string DesignCode { get; set; }

		public bool CanChangeDesignCodeInWizard { get; set; }

		public bool UseWizard { get; set; }

		public string UserWizardBrand { get; set; }
	}
}
