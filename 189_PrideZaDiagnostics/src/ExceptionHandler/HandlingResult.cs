namespace PrideZa.Diagnostics.ExceptionHandler
{
	/// <summary>
	/// What an exception handler did with an exception.
	/// </summary>
	public enum HandlingResult
	{
		/// <summary>The handler dealt with the exception; no further handler runs.</summary>
		DIAGNOSTIC_HANDLED,

		/// <summary>The handler did not end the handling; the next handler gets the exception.</summary>
		DIAGNOSTIC_SKIP_TO_NEXT_HANDLER
	}
}
