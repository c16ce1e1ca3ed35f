namespace IdeaStaadProPlugin
{
	/// <summary>
	/// How the STAAD model's values are read: its vertical axis and its length unit.
	/// </summary>
	internal interface IImportContext
	{
		/// <summary>
		/// True when the model's vertical axis is Z (else Y, STAAD's default).
		/// </summary>
		bool IsZup { get; }

		/// <summary>
		/// Metres in one length unit of the model.
		/// </summary>
		double LengthFactor { get; }
	}

	internal class ImportContext : IImportContext
	{
		/// <summary>
		/// The context of the open model: base unit 1 English (lengths in inches), 2 metric (metres).
		/// </summary>
		public ImportContext(dynamic openStaad)
		{
			IsZup = (bool)openStaad.Geometry.IsZUp();
			LengthFactor = (int)openStaad.GetBaseUnit() == 1 ? 0.0254 : 1.0;
		}

		public bool IsZup { get; }

		public double LengthFactor { get; }
	}
}
