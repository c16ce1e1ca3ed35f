using System;

namespace GALVENO.Common
{
	/// <summary>
	/// Base of the application's own exceptions (calculation failures, missing data ...).
	/// </summary>
	[Serializable]
	public class IdeaException : Exception
	{
		public IdeaException() : base()
		{
		}

		public IdeaException(string message) : base(message)
		{
		}

		public IdeaException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}
}
