using System;
using System.Collections.Generic;

namespace GALVENO.Services.NonConformity
{
	/// <summary>
	/// A finding of a check that does not conform to the code (a warning, an error ...).
	/// </summary>
	public interface INonConformity
	{
		/// <summary>
		/// Key of the finding in the list of the check's findings.
		/// </summary>
		string Key { get; }

		NonConformitySeverity Severity { get; }

		/// <summary>
		/// Which issue it is: the GUID of the type, by which the setup's catalogue gives
		/// the issue (its description).
		/// </summary>
		Guid Purpose { get; }
	}

	/// <summary>
	/// The non-conformities found in one section.
	/// </summary>
	public interface INonConformityInSection
	{
		IList<INonConformity> Items { get; }

		void AddNonConformity(INonConformity nonConformity);
	}
}
