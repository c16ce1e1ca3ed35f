/*
 * Report header and footer data: application, project, author and two logo file names, all
 * settable, plus a read-only culture.
 */
using System.Globalization;

namespace GALVENO.UI.Common.HtmlProtocol
{
    public interface IHeaderFooterViewModel
    {
        string ApplicationName { get; set; }

        string ProjectName { get; set; }

        string ProjectNumber { get; set; }

        string Author { get; set; }

        string CustLogoFileName { get; set; }

        string IdeaLogoFileName { get; set; }

        CultureInfo RequiredCulture { get; }
    }
}
