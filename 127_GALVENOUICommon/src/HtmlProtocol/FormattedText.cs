using System.Collections.Generic;
using System.Net;
using System.Text;

namespace GALVENO.UI.Common.HtmlProtocol
{
	/// <summary>
	/// A text made of parts, each written plain, as a subscript or as a superscript (a symbol such
	/// as f with subscript y).
	/// </summary>
	public class FormattedText
	{
		public List<FormattedTextPart> Parts { get; } = new List<FormattedTextPart>();
	}

	public class FormattedTextPart
	{
		public string Text { get; set; }

		public FormattedTextPartKind Kind { get; set; }
	}

	public enum FormattedTextPartKind
	{
		Normal,
		Subscript,
		Superscript
	}

	/// <summary>
	/// Writes a <see cref="FormattedText"/> as HTML: its parts' texts encoded, the sub- and
	/// superscripts in sub and sup.
	/// </summary>
	public static class FormattedTextBuilderHtml
	{
		public static string Convert(FormattedText text)
		{
			var sb = new StringBuilder();
			foreach (FormattedTextPart part in text.Parts)
			{
				string encoded = WebUtility.HtmlEncode(part.Text ?? string.Empty);
				switch (part.Kind)
				{
					case FormattedTextPartKind.Subscript:
						sb.Append("<sub>").Append(encoded).Append("</sub>");
						break;
					case FormattedTextPartKind.Superscript:
						sb.Append("<sup>").Append(encoded).Append("</sup>");
						break;
					default:
						sb.Append(encoded);
						break;
				}
			}
			return sb.ToString();
		}
	}
}
