using System;
using System.Text;

namespace GALVENO
{
	/// <summary>
	/// Text of an exception for logs.
	/// </summary>
	public static class ExceptionExtension
	{
		/// <summary>
		/// Type and message of the exception and of its inner exceptions, at most maxDepth of them,
		/// one per line, then the stack trace of the outer one.
		/// </summary>
		public static string GetDescription(this Exception exception, int maxDepth = 10)
		{
			var text = new StringBuilder();
			Exception e = exception;
			for (int depth = 0; e != null && depth < maxDepth; depth++, e = e.InnerException)
			{
				text.AppendLine($"{e.GetType().FullName}: {e.Message}");
			}

			text.Append(exception.StackTrace);
			return text.ToString();
		}
	}
}
