using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SyneLin.OpenModel.Message
{
	/// <summary>
	/// Number of a message raised while a model is written.
	/// </summary>
	public enum MessageNumber
	{
		ERR_ERROR_BASE,
		UnknownLoadType,
		CSS_NOT_RECOGNIZED,
		E040_crosssection_not_read_from_general_section,
		Mess_0004_002_005,
	}

	/// <summary>
	/// Kind of an error message.
	/// </summary>
	public enum ErrorType
	{
		BIMSTDCSS,
	}

	/// <summary>
	/// Message about an item of the model, raised while the model is written.
	/// </summary>
	public class OpenMessage
	{
		public MessageNumber Number { get; set; }

		/// <summary>
		/// Name of the type of the item the message is about.
		/// </summary>
		public string ObjectType { get; set; }

		/// <summary>
		/// Id of the item the message is about, when it has one.
		/// </summary>
		public int ObjectId { get; set; }

		public string PropertyName { get; set; }

		public string Text { get; set; }

		public string Details { get; set; }

		/// <summary>
		/// The item the message is about.
		/// </summary>
		[XmlIgnore]
		public object Object { get; set; }

		public static OpenMessage Create(MessageNumber number, object obj, string propertyName, string text, string details = null)
		{
			return new OpenMessage
			{
				Number = number,
				Object = obj,
				ObjectType = obj?.GetType().Name,
				ObjectId = obj is OpenElementId element ? element.Id : 0,
				PropertyName = propertyName,
				Text = text,
				Details = details,
			};
		}
	}

	/// <summary>
	/// Error found in the model, pointing at an item by its Id.
	/// </summary>
	public class ErrorMessage
	{
		/// <summary>
		/// Key of the message text.
		/// </summary>
		public string Id { get; set; }

		public ErrorType ErrorCode { get; set; }

		/// <summary>
		/// Id of the item the error is about.
		/// </summary>
		public int ErrRef { get; set; }
	}

	/// <summary>
	/// Messages and errors raised while a model is written.
	/// </summary>
	public class OpenMessages
	{
		public List<OpenMessage> Messages { get; set; } = new List<OpenMessage>();

		public List<ErrorMessage> ErrorMessages { get; set; } = new List<ErrorMessage>();

		public void Add(OpenMessage message)
		{
			Messages.Add(message);
		}

		public bool Remove(ErrorMessage error)
		{
			return ErrorMessages.Remove(error);
		}
	}

	/// <summary>
	/// Progress of writing a model.
	/// </summary>
	public class IDEAProgressReport
	{
		/// <summary>
		/// Percent done.
		/// </summary>
		public int CurrentProgressAmount { get; set; }
	}

	/// <summary>
	/// Reports progress to a handler on the calling thread.
	/// </summary>
	public class IDEAProgress : IProgress<IDEAProgressReport>
	{
		private readonly Action<IDEAProgressReport> handler;

		public IDEAProgress(Action<IDEAProgressReport> handler)
		{
			this.handler = handler;
		}

		public void Report(IDEAProgressReport value)
		{
			handler?.Invoke(value);
		}
	}

	/// <summary>
	/// Settings a link gets when asked to write a model: the file to write, the design code, and whether it succeeded.
	/// </summary>
	public interface IIOMSettings
	{
		CountryCode CountryCode { get; set; }

		string FileName { get; set; }

		bool CreatedSuccessfully { get; set; }
	}

	public class IOMSettings : IIOMSettings
	{
		public CountryCode CountryCode { get; set; }

		public string FileName { get; set; }

		public bool CreatedSuccessfully { get; set; }
	}
}

namespace SyneLin.OpenModel.Message
{
	/// <summary>
	/// An issue of the check engine's non-conformity catalogue, as a check result names it by its Guid.
	/// </summary>
	public class NonConformityIssue
	{
		public Guid Guid { get; set; }

		public string Description { get; set; }
	}
}
