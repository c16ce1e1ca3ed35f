using System;

namespace GALVENO.Services.NonConformity
{
	/// <summary>
	/// How serious a non-conformity is; the values are bits, so a set of severities is one value
	/// (see NonConformitySeverityHelper.IsSubset).
	/// </summary>
	[Flags]
	public enum NonConformitySeverity
	{
		None = 0,
		Info = 1,
		HintMessage = 2,
		Warning = 4,
		Error = 8,
		TerminatedError = 16,
		Critical = 32
	}

	/// <summary>
	/// A problem found in the input or by a check, shown to the user with its severity.
	/// </summary>
	public interface INonConformityIssue
	{
		NonConformitySeverity Severity { get; }

		string Description { get; }
	}
}
