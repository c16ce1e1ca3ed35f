namespace GALVENO.ServiceTypes
{
	/// <summary>
	/// Which chapters the tendon designer document holds.
	/// </summary>
	public interface ITendonDesignerDocumentSetting
	{
		bool ProjectDataEx { get; set; }

		bool SummaryEx { get; set; }

		bool ConstructionStagesEx { get; set; }

		bool DesignBeamsListEx { get; set; }

		bool TendonsListEx { get; set; }

		bool TableOfContentsEx { get; set; }

		bool PrestressMatListEx { get; set; }

		/// <summary>
		/// Tells the listeners that the settings changed.
		/// </summary>
		void SomePropertyChanged();
	}
}
