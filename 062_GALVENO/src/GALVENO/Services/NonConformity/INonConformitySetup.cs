using System;
using System.Collections.Generic;

namespace GALVENO.Services.NonConformity
{
	/// <summary>
	/// The catalogue of the issues a check can raise, by their purpose (the GUID of the issue's
	/// type).
	/// </summary>
	public interface INonConformitySetup
	{
		INonConformityIssue GetNonConformityIssue(Guid purpose);
	}

	/// <summary>
	/// The non-conformities of a detail (DRD) check: the findings, with their severities and the
	/// names of the items they concern, in the same order.
	/// </summary>
	public interface INonConformityDRD
	{
		IEnumerable<INonConformity> Items { get; }

		IEnumerable<NonConformitySeverity> Severities { get; }

		IEnumerable<string> Names { get; }
	}
}
