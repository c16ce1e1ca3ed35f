/*
 * Builds the header block of an HTML protocol by returning a HelperResult around a lambda that
 * writes the markup when it is invoked with a TextWriter. The lambda writes fixed markup fragments
 * and inserted values in document order, producing three label/value rows beside one logo cell.
 * Labels come from resources in the requested culture and are written raw, while view-model values
 * are HTML-encoded first.
 */
using SyneLin.OpenModel;
using PrideZa.ReportTools.Helpers;
using System.Globalization;

namespace GALVENO.UI.Common.HtmlProtocol.Helpers
{
	/// <summary>
	/// Class is responsible to write protocol header
	/// </summary>
	public static class ProtocolHeaderView
	{
        /// <summary>
        /// Emits nothing when headerFooterVM is null; the labels are taken in requiredCulture, and the
        /// project name, number and author of the view model are written HTML-encoded beside them.
        /// </summary>
        public static PrideZa.ReportTools.Helpers.HelperResult WriteDocumentHeader(IHeaderFooterViewModel headerFooterVM, System.Globalization.CultureInfo requiredCulture)
        {
            return new PrideZa.ReportTools.Helpers.HelperResult((__razor_template_writer) => {
	// The null check runs inside the lambda, so a HelperResult is still returned for a null view
	// model and it simply writes nothing.
	if (headerFooterVM != null)
	{
// Each row holds a label cell and the view-model value beside it.
WriteLiteralTo(__razor_template_writer, "<thead class=\"mainTable\">\r\n\t<tr class=\"mainTable\">\r\n\t\t<th class=\"mainTable\">\r\n\t\t\t<table>\r\n\t\t\t\t<tbody>\r\n\t\t\t\t\t<tr class=\"mainTable\">\r\n\t\t\t\t\t\t<td class=\"mainTable\" style=\"width: 100px; text-align: left;\">");
// ResourceManager falls back through parent cultures to the neutral resources, and a null culture
// means the current UI culture.
WriteLiteralTo(__razor_template_writer, GALVENO.UI.Common.Properties.Resources.ResourceManager.GetString("ProjectName", requiredCulture));
WriteLiteralTo(__razor_template_writer, "</td>\r\n\t\t\t\t\t\t<td class=\"mainTable\" style=\"width: auto; text-align: left\">");
WriteLiteralTo(__razor_template_writer, System.Net.WebUtility.HtmlEncode(headerFooterVM.ProjectName));
// With rowspan="3" the logo cell spans the name, number and author rows, so the two later rows
// carry only two cells each.
WriteLiteralTo(__razor_template_writer, "</td>\r\n\t\t\t\t\t\t<td class=\"mainTable\" rowspan=\"3\" style=\"max-width: 100px; text-align: right; padding: 3px 5px;\"><img src=\"");
// A relative file name, so the image is resolved against wherever the HTML is loaded from.
WriteLiteralTo(__razor_template_writer, "CustomerLogo.png");
WriteLiteralTo(__razor_template_writer, "\" alt=\"Logo\" style=\"margin:0; max-height:40px;\"/></td>\r\n\t\t\t\t\t</tr>\r\n\t\t\t\t\t<tr class=\"mainTable\">\r\n\t\t\t\t\t\t<td class=\"mainTable\" style=\"text-align: left;\">");
WriteLiteralTo(__razor_template_writer, GALVENO.UI.Common.Properties.Resources.ResourceManager.GetString("ProjectNumber", requiredCulture));
WriteLiteralTo(__razor_template_writer, "</td>\r\n\t\t\t\t\t\t<td class=\"mainTable\" style=\"text-align: left;\">");
WriteLiteralTo(__razor_template_writer, System.Net.WebUtility.HtmlEncode(headerFooterVM.ProjectNumber));
WriteLiteralTo(__razor_template_writer, "</td>\r\n\t\t\t\t\t</tr>\r\n\t\t\t\t\t<tr class=\"mainTable\">\r\n\t\t\t\t\t\t<td class=\"mainTable\" style=\"text-align: left;\">");
WriteLiteralTo(__razor_template_writer, GALVENO.UI.Common.Properties.Resources.ResourceManager.GetString("Author", requiredCulture));
WriteLiteralTo(__razor_template_writer, "</td>\r\n\t\t\t\t\t\t<td class=\"mainTable\" style=\"text-align: left;\">");
WriteLiteralTo(__razor_template_writer, System.Net.WebUtility.HtmlEncode(headerFooterVM.Author));
WriteLiteralTo(__razor_template_writer, "</td>\r\n\t\t\t\t\t</tr>\r\n\t\t\t\t</tbody>\r\n\t\t\t</table>\r\n\t\t</th>\r\n\t</tr>\r\n</thead>\r\n");
	}
}
			);
        }

        /// <summary>
        /// Every fragment passes through unchanged, so encoding must happen before the call.
        /// </summary>
        private static void WriteLiteralTo(System.IO.TextWriter writer, string literal)
        {
            writer.Write(literal);
        }

    }
}
