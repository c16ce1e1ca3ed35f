namespace GALVENO.Results.Checks
{
	/// <summary>
	/// Outcome of a check; CheckResultHelper orders them by priority.
	/// </summary>
	public enum CheckResult
	{
		NotDone = 0,
		Passed = 1,
		PassedWithWarnings = 2,
		Failed = 3,
		FailedWithError = 4,
		CheckIsNotNecesssary = 5,
		CheckIsOff = 6,
	}
}
