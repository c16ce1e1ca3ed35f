namespace PrideZa.ConnectionBasicTypes
{
	/// <summary>
	/// Interface of general data per each result item used in serialization of calculation results.
	/// </summary>
	public interface IBaseCheckResData
	{
		/// <summary>
		/// Id
		/// </summary>
		int Id { get; set; }

		/// <summary>
		/// Name
		/// </summary>
		string Name { get; set; }

		/// <summary>
		/// Check status
		/// </summary>
		bool CheckStatus { get; set; }

		/// <summary>
		/// Limit check status
		/// </summary>
		bool LimitCheckStatus { get; set; }

		/// <summary>
		/// ID of load case
		/// </summary>
		int LoadCaseId { get; set; }

		/// <summary>
		/// Load case
		/// </summary>
		string LoadCase { get; set; }

		/// <summary>
		/// Unity       
		/// </summary>
		double MaxUnityCheck { get; set; }

		/// <summary>
		/// Form
		/// </summary>
		string Form { get; set; }
	}
}
