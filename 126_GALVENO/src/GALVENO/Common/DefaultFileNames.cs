namespace GALVENO.Common
{
	/// <summary>
	/// Names of the files and folders of a project.
	/// </summary>
	public static class DefaultFileNames
	{
		/// <summary>
		/// Folder of the project (relative to it) that holds the connection files (conn-&lt;id&gt;.ideaCon).
		/// </summary>
		public const string ConnectionDir = "Connections";

		/// <summary>
		/// Database of the structural model in the project's working directory (its manifest is kept
		/// beside it).
		/// </summary>
		public const string StructModelDatabase = "StructModel.dbs";

		/// <summary>
		/// Folder of the project (relative to it) that holds its analysis models; each model is in
		/// the sub-folder its descriptor names (IAnalysisModelDescriptor.RelativePath).
		/// </summary>
		public const string AnalysisModelDirectory = "AnalysisModels";

		/// <summary>
		/// Sub-folder of <see cref="AnalysisModelDirectory"/> holding the linear analysis model of
		/// the K2 solver and its results.
		/// </summary>
		public const string K2SolverRelativeResultLocation = "K2Solver";

		/// <summary>
		/// Sub-folder (of a connection's output root, or of the structural model's working
		/// directory) holding the calculation results summaries, one &lt;id&gt;.xml each; the name is
		/// chosen, no file shows it.
		/// </summary>
		public const string SummaryDirectory = "Summary";

		/// <summary>
		/// Prefix of the folder beside an outside program's model that holds a link's files for it
		/// (the prefix followed by the model's name: the exported open model, the conversion table,
		/// the connection projects); the name is chosen, no file shows it.
		/// </summary>
		public const string PrideZaDir = "PrideZa-";
	}
}
