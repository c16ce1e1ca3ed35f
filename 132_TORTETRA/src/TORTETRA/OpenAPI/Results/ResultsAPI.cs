using Results64Bind;

namespace TORTETRA.OpenAPI.Results
{
	/// <summary>The results of the analysis program for a structure, opened by Structure.InitializeResultsAPI.</summary>
	public class ResultsAPI
	{
		private readonly CXEP_SimpleResultsAPI resultsApi;
		private readonly Structure structure;

		public ResultsAPI(CXEP_SimpleResultsAPI resultsApi, Structure structure)
		{
			this.resultsApi = resultsApi;
			this.structure = structure;
		}
	}
}
