using System.Collections.Generic;
using GALVENO.Services.NonConformity;

namespace CI.Imports
{
	/// <summary>
	/// How an import ended. The importers name the same outcome in several ways; those names stand
	/// for the same values.
	/// </summary>
	public enum ImportStatus
	{
		OK,
		Fail,
		Canceled,
		GeneralError,
		Succeeded = OK,
		NoErrors = OK,
		Cancelled = Canceled,
		Error = Fail,
		ErrorOccured = Fail,
	}

	/// <summary>
	/// Why an import failed.
	/// </summary>
	public enum ImportError
	{
		None,
		GeneralError,
		UnknownException,
		NonSupportedMaterial,
		GeneralFailure = GeneralError,
		ExceptionOccured = UnknownException,
	}

	/// <summary>
	/// Outcome of an import: whether a structural model and results were made, and the issues met.
	/// </summary>
	public interface IImportResult
	{
		bool IsStructModel { get; set; }

		bool AreResults { get; set; }

		ImportStatus Status { get; set; }

		ImportError Error { get; set; }

		string ErrorMessage { get; set; }

		IList<INonConformityIssue> NonConfEntities { get; set; }
	}

	public class ImportResult : IImportResult
	{
		public bool IsStructModel { get; set; }

		public bool AreResults { get; set; }

		public ImportStatus Status { get; set; }

		public ImportError Error { get; set; }

		public string ErrorMessage { get; set; }

		/// <summary>
		/// Not in the result's XML (the importer's report over its pipe): a list of an interface
		/// can't be written by XmlSerializer.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public IList<INonConformityIssue> NonConfEntities { get; set; } = new List<INonConformityIssue>();
	}
}
