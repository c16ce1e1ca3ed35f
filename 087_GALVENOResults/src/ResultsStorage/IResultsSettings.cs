namespace GALVENO.Results
{
	/// <summary>
	/// What results are read and shown: the kind of results (TypeResults) a results provider
	/// gives its storage for.
	/// </summary>
	public interface IResultsSettings
	{
		TypeResults TypeResults { get; set; }
	}

	/// <summary>
	/// Settings of the results; the results of a new one are the internal forces of the linear
	/// analysis (RO), which the providers and protocols read by default.
	/// </summary>
	public class ResultsSettings : IResultsSettings
	{
		public ResultsSettings()
		{
			TypeResults = TypeResults.RO;
		}

		public TypeResults TypeResults { get; set; }
	}
}
