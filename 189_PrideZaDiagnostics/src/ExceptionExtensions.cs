using System;
using System.Text;

namespace PrideZa.Diagnostics
{
	public static class ExceptionExtensions
	{
		/// <summary>
		/// The exception an AggregateException stands for: the only one it holds (through nested
		/// aggregates); an aggregate of several stays as it is.
		/// </summary>
		public static Exception GetNonAggregatedException(this Exception exception)
		{
			while (exception is AggregateException aggregate)
			{
				AggregateException flat = aggregate.Flatten();
				if (flat.InnerExceptions.Count != 1)
				{
					return flat;
				}
				exception = flat.InnerExceptions[0];
			}
			return exception;
		}

		/// <summary>The type, message and stack trace of the exception and of each inner one.</summary>
		public static string GetAllInnerExceptionsIntoString(this Exception exception)
		{
			var text = new StringBuilder();
			for (Exception e = exception; e != null; e = e.InnerException)
			{
				if (text.Length > 0)
				{
					text.AppendLine().AppendLine("---> Inner exception:");
				}
				text.Append(e.GetType().FullName).Append(": ").AppendLine(e.Message);
				text.Append(e.StackTrace);
			}
			return text.ToString();
		}
	}
}
