using System;

namespace GALVENO.Common.Exceptions
{
	/// <summary>
	/// Exception for errors in some of ours methods.
	/// E.g. incorrect behaviour or bad inputs
	/// </summary>
	public class IdeaFatalException : ApplicationException
	{
		/// <summary>
		/// Derives from ApplicationException, so handlers catching that base type also catch this
		/// one.
		/// </summary>
		public IdeaFatalException()
		{
		}

		public IdeaFatalException(string message)
			: base(message)
		{
		}

		public IdeaFatalException(string message, Exception innerException)
			: base(message, innerException)
		{
		}
	}
}
