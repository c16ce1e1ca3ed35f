using System;
using System.Collections.Generic;
using PrideZa.Diagnostics.Serialization;

namespace PrideZa.Diagnostics.Internal
{
	/// <summary>
	/// One Sentry event handed to the out-of-process sender as JSON: the DSN and environment of
	/// the Sentry project, the breadcrumbs, and the message or the exception.
	/// </summary>
	public class OutOfProcessSentryData
	{
		public string SentryDsn { get; set; }

		public string Environment { get; set; }

		public List<BreadcrumbsData> Breadcrumbs { get; set; } = new List<BreadcrumbsData>();

		public MessageData Message { get; set; }

		public ExceptionData Exception { get; set; }

		public string SerializeToJson()
		{
			return DiagnosticsJson.Serialize(this);
		}

		public static OutOfProcessSentryData DeserializeFromJson(string json)
		{
			OutOfProcessSentryData data = DiagnosticsJson.Deserialize<OutOfProcessSentryData>(json);
			if (data == null)
			{
				throw new FormatException("No Sentry data in the input.");
			}
			return data;
		}
	}

	public class BreadcrumbsData
	{
		public string Message { get; set; }

		public string Category { get; set; }

		public LogLevel Level { get; set; }
	}

	public class MessageData
	{
		public string Message { get; set; }

		public LogLevel Level { get; set; }
	}

	/// <summary>
	/// An exception of the reporting process: its type name, message and stack trace.
	/// </summary>
	public class ExceptionData
	{
		public string Type { get; set; }

		public string Message { get; set; }

		public string StackTrace { get; set; }

		public LogLevel Level { get; set; }

		/// <summary>
		/// Makes the exception again: of its own type where that type is known here and takes a
		/// message, else an <see cref="OutOfProcessException"/> naming the type.
		/// </summary>
		public Exception GetException()
		{
			Exception exception = null;
			Type type = string.IsNullOrEmpty(Type) ? null : System.Type.GetType(Type, false);
			if (type != null && typeof(Exception).IsAssignableFrom(type) && type.GetConstructor(new[] { typeof(string) }) != null)
			{
				exception = (Exception)Activator.CreateInstance(type, Message);
			}
			exception = exception ?? new OutOfProcessException(Type, Message);
			if (StackTrace != null)
			{
				exception.Data["StackTrace"] = StackTrace;
			}
			return exception;
		}
	}

	/// <summary>An exception of another process whose type is not known here.</summary>
	public class OutOfProcessException : Exception
	{
		public OutOfProcessException(string typeName, string message)
			: base((typeName ?? "Exception") + ": " + message)
		{
			TypeName = typeName;
		}

		public string TypeName { get; }
	}
}
