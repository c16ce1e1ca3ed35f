/*
 * Builds XHTML report pages as text: the document prolog and head, a page-header table, chapters
 * with collapsible content, plain tables, tables driven by column definitions and read through
 * reflection, and nonconformity tables with severity icons. Most writers either return a fragment
 * or append to a StringBuilder the caller owns. The caller joins the fragments in document order
 * and must pair each Begin or Add call with its End call, because the closers are bare "</div>" or
 * "</table>" strings. A chapter header and its content div are linked by id: the content div gets
 * the header's id plus "1", and the collapse image passes that id to the page script.
 * CopyResourceFiles writes the stylesheet, several scripts and the status and logo images into the
 * output folder, since the generated head and img tags refer to them by relative file name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Dynamic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows;
using System.Xml;
using System.Xml.Linq;
using System.Xml.XPath;
using GALVENO.Services.NonConformity;
using PrideZa.ReportTools.Properties;
using PrideZa.SharedSettings.Helpers;
using Microsoft.AspNetCore.Html;
using GALVENO.BasicTypes;
using GALVENO.UI.Common.HtmlProtocol;

namespace PrideZa.ReportTools
{
    /// <summary>
    /// Holds only constants, a few static settings and static writers. No writer keeps state
    /// between calls except what it reads from App and from the column definitions it annotates.
    /// </summary>
    public static class ProtocolHelpers
    {
        /// <summary>
        /// One width serves two uses: FirstColumnWidth turns it into the CSS value "150px", and
        /// FirstColumnGridLength turns it into a WPF grid length of 150 device-independent units.
        /// </summary>
        public const int FirstColumnWidthValue = 150;

        /// <summary>
        /// Includes non-public instance members, so TryGetValue can follow nested property paths
        /// through private properties as well. GetPropertyInfo declares a local constant with the
        /// same value.
        /// </summary>
        private const BindingFlags bindingFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        private const string xhtmlNs = "http://www.w3.org/1999/xhtml";

        public const string CombinedReportFileName = "CombinedReport.html";

        public const string CustLogoImg = "CustomerLogo.png";

        /// <summary>
        /// Only used as a prefix in markup built by callers; every writer here that closes a div
        /// appends HeaderFooterContentDivEnd instead.
        /// </summary>
        public const string HeaderFooterContentDivBegin = "<div id=\"container\">";

        /// <summary>
        /// Reused across the class as the generic "&lt;/div&gt;" closer for chapters, chapter
        /// content, chapter headers, image captions and the page-header container, so changing it
        /// changes all of them.
        /// </summary>
        public const string HeaderFooterContentDivEnd = "</div>";

        public const string HeaderFooterFileName = "CombinedReportHeader.html";

        public const string LogoImg = "IdeaLogo136.png";

        public const string OutProtocol = "Protocol.html";

        private const string CollapseImg = "collapse.png";

        public const string ErrorImg = "onebit_35.png";

        private const string ExpanderJs = "Expander.js";

        private const string ExpandImg = "expand.png";

        private const string InfoImg = "onebit_38.png";

        /// <summary>
        /// The embedded stylesheet has this name, but CopyResourceFiles writes it to the output
        /// folder as "Styles.css", which is the name WriteHead links.
        /// </summary>
        public const string MainCss = "StylesGray.css";

        public const string Scripts = "Scripts.js";

        private const string DomToImage = "dom-to-image.min.js";

        private const string TableOfContentJs = "TableOfContent.js";

        private const string TopImg = "top.png";

        public const string WarningImg = "onebit_36.png";

        public const string OkImg = "onebit_34.png";

        public const string NotDoneImg = "onebit_37.png";
        
        public const string AddNonbreakDivs = "AddNonbreakDivs.js";

        /// <summary>
        /// Empty until the host sets it. GetAppName maps "CON" and "DRD" to generator names, and
        /// WriteSimpleTable gives a fixed first-column width only when it is "CON"; any other value
        /// falls back to the defaults.
        /// </summary>
        public static string App = string.Empty;

        /// <summary>
        /// Computed once from FirstColumnWidthValue by string concatenation, giving "150px".
        /// </summary>
        public static string FirstColumnWidth = FirstColumnWidthValue + "px";

        public static GridLength FirstColumnGridLength = new GridLength(FirstColumnWidthValue);

        /// <summary>
        /// The div id is the given id with "1" appended, the same rule WriteBeginChapterContent
        /// uses, so a collapse image made by WriteChapterHeader with the same id toggles this
        /// block. Close it with EndExpanded.
        /// </summary>
        public static void AddExpanded(StringBuilder sb, string id)
        {
            sb.AppendFormat("<div class=\"expanded\" id=\"{0}1\">\r\n", id);
        }

        /// <summary>
        /// Opens a div whose CSS class is the given name; EndHeader closes it.
        /// </summary>
        public static void AddHeader(StringBuilder sb, string name)
        {
            sb.AppendFormat("<div class=\"{0}\">\r\n", name);
        }

        /// <summary>
        /// Writes a level-4 heading, then opens a table and writes its thead with one th per
        /// argument. The table is left open: the caller appends body rows, for example with
        /// AppendTableLine, and then closes it with WriteEndTable.
        /// </summary>
        public static void AppendHeaderTableLine(StringBuilder sb, string header, CultureInfo rc, params object[] args)
        {
            // A fresh GUID on each call keeps heading ids unique even when the same header text
            // appears several times in one page.
            string id = "ChapterHeader" + Guid.NewGuid().ToString();
            // Collapse and scroll-to-top are both off, so the culture is never used for resource
            // text. An empty header yields no heading at all, and only the table is opened.
            sb.Append(WriteChapterHeader(4, header, id,false,false, rc));
            sb.AppendLine("<table>");
            sb.AppendLine("<thead>");
            sb.AppendLine("<tr>");
            object[] array = args;
            foreach (object o in array)
            {
                sb.AppendFormat("<th>{0}</th>\r\n", o);
            }
            sb.AppendLine("</tr>");
            sb.AppendLine("</thead>");
        }

        /// <param name="headerLevel">1-6</param>
        public static void AppendHeaderTableLine2(int headerLevel, StringBuilder sb, string header, CultureInfo rc, string[] args)
        {
            string id = "ChapterHeader" + Guid.NewGuid().ToString();
            sb.Append(WriteChapterHeader(headerLevel, header, id, false, false, rc));
            sb.AppendLine("<table style=\"position: relative\">");
            sb.AppendLine("<thead>");
            sb.AppendLine("<tr>");
            var array = args;
            foreach (var o in array)
            {
                sb.AppendFormat("<th>{0}</th>\r\n", o);
            }
            sb.AppendLine("</tr>");
            sb.AppendLine("</thead>");
        }

        /// <summary>
        /// Same as AppendHeaderTableLine, but the heading div uses the caller's id. An empty id
        /// makes WriteChapterHeader generate one from a GUID.
        /// </summary>
        public static void AppendHeaderTableLineWithID(StringBuilder sb, string header, string id, CultureInfo rc, params object[] args)
        {
            sb.Append(WriteChapterHeader(4, header, id, false, false, rc));
            sb.AppendLine("<table>");
            sb.AppendLine("<thead>");
            sb.AppendLine("<tr>");
            object[] array = args;
            foreach (object o in array)
            {
                sb.AppendFormat("<th>{0}</th>\r\n", o);
            }
            sb.AppendLine("</tr>");
            sb.AppendLine("</thead>");
        }

        /// <summary>
        /// Opens a table and writes only its thead, with no heading above it. The caller closes the
        /// table.
        /// </summary>
        public static void AppendHeaderTableLine(StringBuilder sb, params object[] args)
        {
            sb.AppendLine("<table>");
            sb.AppendLine("<thead>");
            sb.AppendLine("<tr>");
            object[] array = args;
            foreach (object o in array)
            {
                sb.AppendFormat("<th>{0}</th>\r\n", o);
            }
            sb.AppendLine("</tr>");
            sb.AppendLine("</thead>");
        }

        /// <summary>
        /// Writes just the thead, for a table the caller has already opened with WriteBeginTable or
        /// by hand.
        /// </summary>
        public static void AppendTableHead(StringBuilder sb, params object[] args)
        {
            sb.AppendLine("<thead>");
            sb.AppendLine("<tr>");
            object[] array = args;
            foreach (object o in array)
            {
                sb.AppendFormat("<th>{0}</th>\r\n", o);
            }
            sb.AppendLine("</tr>");
            sb.AppendLine("</thead>");
        }

        /// <summary>
        /// Each inner array is a pair of header text and tooltip. When the tooltip is missing,
        /// empty or not a string, the th gets no title attribute. Every inner array needs at least
        /// two elements, or indexing it throws.
        /// </summary>
        public static void AppendHeaderTableLineWithToolTips(StringBuilder sb, params object[][] args)
        {
            sb.AppendLine("<table>");
            sb.AppendLine("<thead>");
            sb.AppendLine("<tr>");
            foreach (object[] arg in args)
            {
                // Example: new object[] { "Fy", "Yield strength" } gives <th title="Yield
                // strength">Fy</th>, and new object[] { "Fy", null } gives <th>Fy</th>.
                if (string.IsNullOrEmpty(arg[1] as string))
                {
                    sb.AppendFormat("<th>{0}</th>\r\n", arg[0]);
                }
                else
                {
                    sb.AppendFormat("<th title=\"{0}\">{1}</th>\r\n", arg[1], arg[0]);
                }
            }
            sb.AppendLine("</tr>");
            sb.AppendLine("</thead>");
        }

        /// <summary>
        /// Produces the same markup as the header-less AppendHeaderTableLine overload; the culture
        /// is not used.
        /// </summary>
        public static void AppendHeaderTableLineNoHeader(StringBuilder sb, CultureInfo rc, params object[] args)
        {
            sb.AppendLine("<table>");
            sb.AppendLine("<thead>");
            sb.AppendLine("<tr>");
            object[] array = args;
            foreach (object o in array)
            {
                sb.AppendFormat("<th>{0}</th>\r\n", o, args.Length);
            }
            sb.AppendLine("</tr>");
            sb.AppendLine("</thead>");
        }

        /// <summary>
        /// Each call wraps its row in its own tbody, so a table built from many calls has one tbody
        /// per row, which is valid HTML. Every cell gets the "right" class; values are inserted as
        /// given, without encoding.
        /// </summary>
        public static void AppendTableLine(StringBuilder sb, params object[] args)
        {
            sb.AppendLine("<tbody><tr>");
            object[] array = args;
            foreach (object o in array)
            {
                sb.AppendFormat("<td class=\"right\">{0}</td>\r\n", o);
            }
            sb.AppendLine("</tr></tbody>");
        }

        /// <summary>
        /// Same as AppendTableLine, with every cell marked "left" instead of "right".
        /// </summary>
        public static void AppendTableLineLeftAlign(StringBuilder sb, params object[] args)
        {
            sb.AppendLine("<tbody><tr>");
            object[] array = args;
            foreach (object o in array)
            {
                sb.AppendFormat("<td class=\"left\">{0}</td>\r\n", o);
            }
            sb.AppendLine("</tr></tbody>");
        }

        /// <summary>
        /// The caller decides striping row by row: when the flag is set, the row gets the "altRow"
        /// class. Cells are right-aligned.
        /// </summary>
        public static void AppendTableLine(StringBuilder sb, bool alternatingRowBackground, params object[] args)
        {
            // The opening tag is completed after the optional class. The line break AppendLine
            // adds here falls inside the tag, which HTML treats as whitespace.
            sb.AppendLine("<tbody><tr");
            if (alternatingRowBackground)
            {
                sb.Append(" class=\"altRow\"");
            }
            sb.AppendLine(">");
            object[] array = args;
            foreach (object o in array)
            {
                sb.AppendFormat("<td class=\"right\">{0}</td>\r\n", o);
            }
            sb.AppendLine("</tr></tbody>");
        }

        /// <summary>
        /// Creates the output folder if needed and writes the embedded stylesheet, scripts and
        /// status icons into it, overwriting any existing files. It then writes the customer logo
        /// as CustLogoImg: a copy of the configured logo file when one exists, otherwise the
        /// default logo.
        /// </summary>
        public static void CopyResourceFiles(string protocolDir)
        {
            string baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
            if (!Directory.Exists(protocolDir))
            {
                Directory.CreateDirectory(protocolDir);
            }

            // Copy styles CSS and scripts
            ProtocolHelpers.WriteResource("PrideZa.ReportTools.Styles.StylesGray.css",Path.Combine(protocolDir, "Styles.css"));
            // The stylesheet goes out under the name "Styles.css" because that is the href
            // WriteHead uses.
            ProtocolHelpers.WriteResource("PrideZa.ReportTools.Scripts.dom-to-image.min.js", Path.Combine(protocolDir, DomToImage));
            ProtocolHelpers.WriteResource("PrideZa.ReportTools.Scripts.Scripts.js", Path.Combine(protocolDir, Scripts));
            ProtocolHelpers.WriteResource("PrideZa.ReportTools.Scripts.AddNonbreakDivs.js", Path.Combine(protocolDir, AddNonbreakDivs));

            // Write ok, warning, error statuses
            ProtocolHelpers.WriteResource("PrideZa.ReportTools.Images.onebit_34.png", Path.Combine(protocolDir, ProtocolHelpers.OkImg));
            ProtocolHelpers.WriteResource("PrideZa.ReportTools.Images.onebit_35.png", Path.Combine(protocolDir, ProtocolHelpers.ErrorImg));
            ProtocolHelpers.WriteResource("PrideZa.ReportTools.Images.onebit_36.png", Path.Combine(protocolDir, ProtocolHelpers.WarningImg));
            ProtocolHelpers.WriteResource("PrideZa.ReportTools.Images.onebit_37.png", Path.Combine(protocolDir, ProtocolHelpers.NotDoneImg));

            // Write customer logo, if provided
            var customerLogoFilePath = CustomerLogoHelpers.GetCustomerLogoFilePath();

            // If the path does not point to an existing file, nothing is copied here and the
            // default logo is written below instead.
            if (File.Exists(customerLogoFilePath))
            {
                using (FileStream sourceStream = new FileStream(customerLogoFilePath, FileMode.Open, FileAccess.Read))
                {
                    using (FileStream outputImageStream = new FileStream(Path.Combine(protocolDir, CustLogoImg), FileMode.Create, FileAccess.Write))
                    {
                        sourceStream.CopyTo(outputImageStream);
                        // Returning inside the using blocks still disposes both streams, and it
                        // skips the default logo, so only one file is written under CustLogoImg.
                        return;
                    }
                    
                }
            }

            WriteDefaultCustomerLogo(protocolDir);
        }

        /// <summary>
        /// Null or empty input gives an empty string. The ampersand is replaced first, so the
        /// "&amp;" inside the entities added for "&lt;" and "&gt;" is not encoded again. Example:
        /// "a&lt;b&amp;c" becomes "a&amp;#60;b&amp;#38;c". Quotes are left unchanged.
        /// </summary>
        public static string EncodeSpecialCharacters(string input)
        {
            if (string.IsNullOrEmpty(input))
            {
                input = string.Empty;
            }

            input = input.Replace("&", "&#38;");
            input = input.Replace("<", "&#60;");
            input = input.Replace(">", "&#62;");
            return input;
        }

        /// <summary>
        /// Closes the div opened by AddExpanded.
        /// </summary>
        public static void EndExpanded(StringBuilder sb)
        {
            sb.AppendLine("</div>");
        }

        /// <summary>
        /// Closes the div opened by AddHeader.
        /// </summary>
        public static void EndHeader(StringBuilder sb)
        {
            sb.AppendLine("</div>");
        }

        /// <summary>
        /// Returns an inline &lt;style&gt; block holding the embedded stylesheet, the same text
        /// WriteHeadSimple embeds.
        /// </summary>
        public static string GetStyle()
        {
            return GetStyleString();
        }

        /// <summary>
        /// Rewrites the given protocol in place, removing every img found anywhere inside a div
        /// with class "chapter". It returns false without touching anything when the file does not
        /// exist. The file must be well-formed XML, which the XHTML prolog from WriteBeginHtml and
        /// the self-closing tags make possible.
        /// </summary>
        public static bool RemoveMarks(string sourceProtocolFile)
        {
            if (!File.Exists(sourceProtocolFile))
            {
                return false;
            }

            XDocument xDoc = XDocument.Load(sourceProtocolFile);
            // The prefix is needed because the XHTML elements sit in the default namespace
            // declared by WriteBeginHtml, and an XPath name without a prefix matches only elements
            // with no namespace.
            XmlNamespaceManager manager = new XmlNamespaceManager(xDoc.CreateReader().NameTable);
            manager.AddNamespace("htm", "http://www.w3.org/1999/xhtml");
            IEnumerable<XElement> results = xDoc.Root.XPathSelectElements("//htm:div[@class='chapter']//htm:img", manager);
            // The query result is evaluated lazily, and removing elements while walking it can end
            // the walk early. The loop therefore queries again after each pass and stops only when
            // no matching image is left.
            while (results.FirstOrDefault() != null)
            {
                foreach (XElement result in results)
                {
                    result.Remove();
                }
                results = xDoc.Root.XPathSelectElements("//htm:div[@class='chapter']//htm:img", manager);
            }
            // Saves over the source file; images outside chapter divs are kept.
            xDoc.Save(sourceProtocolFile);
            return true;
        }

        /// <summary>
        /// Create IMG tag
        /// </summary>
        public static string WriteImg(string pictureFileName, string tooltip = "", string alt = "", string width = "", string height = "")
        {
            if (width == string.Empty && height == string.Empty)
            {
                return $"<img src=\"{ProtocolHelpers.EscapeUrl(pictureFileName)}\" alt=\"{alt}\" title=\"{tooltip}\" />";
            }
            else
            {
                return $"<img src=\"{ProtocolHelpers.EscapeUrl(pictureFileName)}\" alt=\"{alt}\" title=\"{tooltip}\" width=\"{width}\" height=\"{height}\"/>";
            }
        }

        /// <summary>
        /// HTML-encodes the path so characters such as "&amp;" or a quote cannot break the
        /// attribute, then turns backslashes into slashes. Example: "img\a&amp;b.png" becomes
        /// "img/a&amp;amp;b.png".
        /// </summary>
        public static string EscapeUrl(string url)
        {
            url = WebUtility.HtmlEncode(url);
            // src of img allows only "/", do not use Path.DirectorySeparatorChar
            return url.Replace('\\', '/');
        }        

        #region Write

        /// <summary>
        /// Writes the XML declaration, the XHTML 1.0 Transitional doctype and the opening html tag
        /// with the XHTML namespace. RemoveMarks relies on that namespace. WriteEndHtml closes the
        /// tag.
        /// </summary>
        public static string WriteBeginHtml()
        {
            StringBuilder sb = new StringBuilder(110 + 100);
            sb.AppendLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
            sb.AppendLine("<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">");
            sb.AppendLine("<html xmlns=\"http://www.w3.org/1999/xhtml\">");
            return sb.ToString();
        }

        public static string WriteBeginBody()
        {
            return "<body>";
        }

        /// <summary>
        /// Opens an outer table whose thead holds a small table with three label and value rows:
        /// project name, project number and author. The labels come from resources and the values
        /// are HTML-encoded. The body is left open inside a td and a "container" div, where the
        /// page content goes; WriteEndPageWithHeader closes everything.
        /// </summary>
        public static string WriteBeginPageWithHeader(string projectName, string projectNumber, string author)
        {
            var sb = new StringBuilder();
            sb.AppendLine("<table class='mainTable'>");
            sb.AppendLine("<thead class='mainTable'>");
            sb.AppendLine("\t<tr class='mainTable'>");
            sb.AppendLine("\t<th class='mainTable'>");
            sb.AppendLine("\t\t<table>");
            sb.AppendLine("\t\t\t<tbody>");
            sb.AppendLine("\t\t\t\t<tr class='mainTable'>");
            sb.AppendFormat("\t\t\t\t\t<td class='mainTable' style='width: 100px; text-align: left'>{0}</td>\n", Properties.Resources.ProjectName);
            sb.AppendFormat("\t\t\t\t\t<td class='mainTable' style='width: auto; text-align: left'>{0}</td>\n", WebUtility.HtmlEncode(projectName));
            // The logo cell spans all three rows and points to CustLogoImg, which
            // CopyResourceFiles writes. Unlike the other cells it is appended without a line
            // break.
            sb.AppendFormat("\t\t\t\t\t<td class='mainTable' rowspan='3' style='max-width: 100px; text-align: right; padding: 3px 5px'><img src = '{0}' alt='Logo' style='margin: 0; max-height: 40px'/></td>", ProtocolHelpers.CustLogoImg);
            sb.AppendLine("\t\t\t\t</tr>");
            sb.AppendLine("\t\t\t\t<tr class='mainTable'>");
            sb.AppendFormat("\t\t\t\t\t<td class='mainTable' style='width: 100px; text-align: left'>{0}</td>\n", Properties.Resources.ProjectNumber);
            sb.AppendFormat("\t\t\t\t\t<td class='mainTable' style='width: auto; text-align: left'>{0}</td>\n", WebUtility.HtmlEncode(projectNumber));
            sb.AppendLine("\t\t\t\t</tr>");
            sb.AppendLine("\t\t\t\t<tr class='mainTable'>");
            sb.AppendFormat("\t\t\t\t\t<td class='mainTable' style='width: 100px; text-align: left'>{0}</td>\n", Properties.Resources.Author);
            sb.AppendFormat("\t\t\t\t\t<td class='mainTable' style='width: auto; text-align: left'>{0}</td>\n", WebUtility.HtmlEncode(author));
            sb.AppendLine("\t\t\t\t</tr>");
            sb.AppendLine("\t\t\t</tbody>");
            sb.AppendLine("\t\t</table>");
            sb.AppendLine("\t</th>");
            sb.AppendLine("\t</tr>");
            sb.AppendLine("</thead>");
            sb.AppendLine("<tbody class='mainTable'>");
            sb.AppendLine("<tr class='mainTable'>");
            sb.AppendLine("<td class='mainTable'>");
            sb.AppendLine("<div class='container'>"); 
            return sb.ToString();
        }

        /// <summary>
        /// Closes, in reverse order, the div, td, tr, tbody and table left open by
        /// WriteBeginPageWithHeader.
        /// </summary>
        public static string WriteEndPageWithHeader()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(ProtocolHelpers.HeaderFooterContentDivEnd);
            sb.AppendLine("</td>");
            sb.AppendLine("</tr>");
            sb.AppendLine("</tbody>");
            sb.AppendLine("</table>");            
            return sb.ToString();
        }

        /// <summary>
        /// Opens the "chapter" div. RemoveMarks removes images inside it, and WriteEndChapter
        /// closes it.
        /// </summary>
        public static string WriteBeginChapter()
        {
            return string.Format("<div class=\"{0}\">\r\n", "chapter");
        }

        /// <summary>
        /// The content div gets the id chapterId + "1", so the collapse image from
        /// WriteChapterHeader with the same chapterId toggles it. Example: chapterId "C5" gives id
        /// "C51". The "expanded" class is added only when canCollapse is true. The constructor
        /// argument only sets the buffer capacity.
        /// </summary>
        public static string WriteBeginChapterContent(string chapterId, bool canCollapse)
        {
            StringBuilder sb = new StringBuilder(26 + 48 + 10);
            sb.AppendFormat("<div class=\"{0}", "chapterContent");
            if (canCollapse)
            {
                sb.Append(" expanded");
            }
            sb.AppendFormat("\" id=\"{0}1\">\r\n", chapterId);
            return sb.ToString();
        }

        /// <summary>
        /// Writes a bar with two image and label pairs that call the page function toggleAllImage:
        /// false with "expand.png" to collapse all, true with "collapse.png" to expand all. The
        /// labels come from resources for the given culture; a null culture makes ResourceManager
        /// use the current UI culture.
        /// </summary>
        public static string WriteCollapseExpandAll(CultureInfo requiredCulture)
        {
            StringBuilder sb = new StringBuilder(11 + 36 * 2 + HeaderFooterContentDivEnd.Length + 3);
            sb.AppendLine("<div class=\"toggleAll\">");
            sb.AppendFormat("\t<img src=\"collapse.png\" alt=\"{0}\" onclick=\"toggleAllImage(false, 'expand.png')\" /><span onclick=\"toggleAllImage(false, 'expand.png')\">{0}</span>\r\n", Properties.Resources.ResourceManager.GetString("CollapseAll", requiredCulture));
            sb.AppendFormat("\t<img src=\"expand.png\" alt=\"{0}\" onclick=\"toggleAllImage(true, 'collapse.png')\" /><span onclick=\"toggleAllImage(true, 'collapse.png')\">{0}</span>\r\n", Properties.Resources.ResourceManager.GetString("ExpandAll", requiredCulture));
            sb.AppendLine(HeaderFooterContentDivEnd);
            return sb.ToString();
        }

        /// <summary>
        /// An empty div with page-break-after: always, so printing continues on a new page after
        /// it.
        /// </summary>
        public static string WritePageBreak()
        {
            return "<div style=\"page-break-after: always;\"></div>";
        }

        /// <summary>
        /// A self-closing br, as XHTML requires.
        /// </summary>
        public static string NewLine
        {
            get { return "<br/>"; }
        }
        /// <summary>
        /// Writes the default logo under the given name, or under CustLogoImg when the name is null
        /// or empty. It reads the WPF application resource "TDName", so Application.Current must be
        /// set. When that resource's text contains the fixed marker, an alternative logo is taken
        /// from this assembly. Otherwise it loads another assembly from this assembly's folder and
        /// takes the default logo from there; the load throws if that file is missing.
        /// </summary>
        public static void WriteDefaultCustomerLogo(string protocolDir, string imageFileName = null)
        {
            object resource = Application.Current.TryFindResource("TDName");
            if (resource != null)
            {
                var part = resource.ToString();        // RF-TENDON, CON, DRD, RXN
                if (part != null && part.Contains("RF-TENDON"))
                {
                    var resourceName = "CI.UI.Common.HtmlProtocol.Pictures.ZennefenLogo.png";
                    var protocolImagePath = string.IsNullOrEmpty(imageFileName) ? ProtocolHelpers.CustLogoImg : imageFileName;
                    ProtocolHelpers.WriteResource(resourceName, Path.Combine(protocolDir, protocolImagePath));
                    return;
                }
            }

            var baseExecutingAssemblyDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            var commonUIDll = Path.Combine(baseExecutingAssemblyDir, "CI.CommonUI.dll");
            var commonUIAssembly = Assembly.LoadFrom(commonUIDll);

            var defaultResourceName = "CI.UI.Common.HtmlProtocol.Pictures.IdeaLogo136.png";
            var defaultImagePath = string.IsNullOrEmpty(imageFileName) ? ProtocolHelpers.CustLogoImg : imageFileName;
            ProtocolHelpers.WriteResource(defaultResourceName, Path.Combine(protocolDir, defaultImagePath), commonUIAssembly);
        }

        /// <summary>
        /// Closes the tag returned by WriteBeginBody.
        /// </summary>
        public static string WriteEndBody()
        {
            return "</body>";
        }

        /// <summary>
        /// Closes the tag opened by WriteBeginHtml.
        /// </summary>
        public static string WriteEndHtml()
        {
            return "</html>";
        }

        /// <summary>
        /// Closes the div from WriteBeginChapter.
        /// </summary>
        public static string WriteEndChapter()
        {
            return HeaderFooterContentDivEnd;
        }

        /// <summary>
        /// Closes the div from WriteBeginChapterContent.
        /// </summary>
        public static string WriteEndChapterContent()
        {
            return HeaderFooterContentDivEnd;
        }

        /// <summary>
        /// The message is inserted as given, so plain text that may contain "&lt;" or "&amp;"
        /// should be passed through EncodeSpecialCharacters first.
        /// </summary>
        public static string WriteErrorMessage(string message)
        {
            return string.Format("<div class=\"{0}\">{1}</div>\r\n", "error", message);
        }

        /// <summary>
        /// Like WriteErrorMessage, it inserts the message without encoding, in a span with the
        /// "bold" class.
        /// </summary>
        public static string WriteBoldSpan(string message)
        {
            return string.Format("<span class=\"{0}\">{1}</span>\r\n", "bold", message);

        }
        /// <summary>
        /// Builds the head for the full protocol: the title as given, meta tags, links to
        /// Styles.css and the scripts CopyResourceFiles writes, plus an inline scrollToTop function
        /// that the scroll image from WriteChapterHeader calls. Markup passed in
        /// additionalPartInsideHeader goes in last, just before &lt;/head&gt;.
        /// </summary>
        public static string WriteHead(string title, CultureInfo requiredCulture, string additionalPartInsideHeader = null)
        {
            StringBuilder sb = new StringBuilder(500);
            sb.AppendLine("<head>");
            sb.AppendFormat("<title>{0}</title>", title);
            sb.AppendLine();
            sb.AppendLine("<meta http-equiv=\"X-UA-Compatible\" content=\"IE=9\" />");
            sb.AppendLine("<meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\" />");
            sb.AppendLine("<meta http-equiv=\"imagetoolbar\" content=\"no\" />");
            sb.AppendLine("<meta name=\"copyright\" content=\"© 2017 PrideZa\" />");
            // Only the culture name is used here, for example "de-DE"; the culture affects nothing
            // else in the head.
            sb.AppendFormat("<meta http-equiv=\"Content-Language\" content=\"{0}\" />", requiredCulture.Name).AppendLine();
            // The timestamp is formatted with the thread's current culture, not with
            // requiredCulture.
            sb.AppendFormat("<meta name=\"date\" content=\"{0} UTC\" />", DateTime.UtcNow).AppendLine();
            sb.AppendFormat("<meta name=\"generator\" content=\"{0}\" />", GetAppName()).AppendLine();
            sb.AppendLine("<link rel='stylesheet' type='text/css' href=\"Styles.css\" />");
            sb.AppendLine("<script type=\"text/javascript\" src=\"dom-to-image.min.js\"></script>");
            sb.AppendLine("<script type=\"text/javascript\" src=\"Scripts.js\"></script>");
            sb.AppendLine("<script type=\"text/javascript\" src=\"AddNonbreakDivs.js\"></script>");
            sb.AppendLine("<script type=\"text/javascript\" src=\"Expander.js\"></script>");
            sb.AppendLine("<script type=\"text/javascript\">function scrollToTop() { document.body.scrollTop = document.documentElement.scrollTop = 0; }</script>");
            if (additionalPartInsideHeader != null)
            {
                sb.AppendLine(additionalPartInsideHeader);
            }

            sb.AppendLine("</head>");
            return sb.ToString();
        }

        /// <summary>
        /// A self-contained head with the stylesheet embedded inline and no external scripts or
        /// stylesheet links. It suits pages written without CopyResourceFiles that use no collapse
        /// or scroll images.
        /// </summary>
        public static string WriteHeadSimple(string title, CultureInfo requiredCulture)
        {
            string styleString = GetStyleStringSimple();
            StringBuilder sb = new StringBuilder(500 + styleString.Length);
            sb.AppendLine("<head>");
            sb.AppendFormat("<title>{0}</title>", title);
            sb.AppendLine();
            sb.AppendLine("<meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\" />");
            sb.AppendLine("<meta http-equiv=\"imagetoolbar\" content=\"no\" />");
            sb.AppendLine("<meta name=\"copyright\" content=\"© 2017 PrideZa\" />");
            sb.AppendFormat("<meta http-equiv=\"Content-Language\" content=\"{0}\" />", requiredCulture.Name);
            sb.AppendLine();
            sb.AppendFormat("<meta name=\"date\" content=\"{0} UTC\" />", DateTime.UtcNow);
            sb.AppendLine();
            sb.Append(styleString);
            sb.AppendLine("</head>");
            return sb.ToString();
        }

        /// <summary>
        /// Chooses the generator name written into the head from App; any value other than the two
        /// known ones gives the general name.
        /// </summary>
        private static string GetAppName()
        {
            switch (ProtocolHelpers.App)
            {
                case "CON":
                    return "PrideZa Connection";
                case "DRD":
                    return "PrideZa Detail";
                default:
                    return "PrideZa";
            }
        }

        /// <summary>
        /// Returns an empty string when the header is null or empty, even if collapse or scroll is
        /// requested. A missing id becomes "ID" plus the GUID in "N" format, which is 32 hex digits
        /// without hyphens. Levels above 6 are capped to h6. The header text goes in unencoded.
        /// </summary>
        public static string WriteChapterHeader(int level, string header, string chapterId, bool canCollapse, bool canScrollTop, CultureInfo requiredCulture)
        {
            if (string.IsNullOrEmpty(header))
            {
                return string.Empty;
            }

            if (string.IsNullOrEmpty(chapterId))
            {
                chapterId = "ID" + Guid.NewGuid().ToString("N");
            }

            StringBuilder sb = new StringBuilder(500);
            sb.AppendFormat("<div id=\"{0}\" class=\"{1}\">\r\n", chapterId, "chapterHeader");
            sb.AppendFormat("<h{0}>{1}</h{0}>", Math.Min(6, level), header);
            if (canScrollTop)
            {
                // Calls scrollToTop, which is defined inline by WriteHead.
                sb.AppendFormat("<img src=\"top.png\" alt=\"{0}\" onclick=\"scrollToTop();\"/>", Properties.Resources.ResourceManager.GetString("ScrollTop", requiredCulture));
            }
            if (canCollapse)
            {
                // Passes chapterId + "1", the content-div id built by WriteBeginChapterContent or
                // AddExpanded, together with the two image names the script swaps between.
                sb.AppendFormat("<img src=\"collapse.png\" class=\"expander\" alt=\"{0}\" onclick=\"toggleBlockImage('{1}1', this, 'expand.png', 'collapse.png');\"/>", Properties.Resources.ResourceManager.GetString("CollapseExpandChapter", requiredCulture), chapterId);
            }

            sb.AppendLine(HeaderFooterContentDivEnd);
            return sb.ToString();
        }

        /// <summary>
        /// WriteChapterHeader1 to WriteChapterHeader6 only fix the heading level and forward
        /// everything else to WriteChapterHeader.
        /// </summary>
        public static string WriteChapterHeader1(string header, string chapterId, bool canCollapse, bool canScrollTop, CultureInfo requiredCulture)
        {
            return WriteChapterHeader(1, header, chapterId, canCollapse, canScrollTop, requiredCulture);
        }

        public static string WriteChapterHeader2(string header, string chapterId, bool canCollapse, bool canScrollTop, CultureInfo requiredCulture)
        {
            return WriteChapterHeader(2, header, chapterId, canCollapse, canScrollTop, requiredCulture);
        }

        public static string WriteChapterHeader3(string header, string chapterId, bool canCollapse, bool canScrollTop, CultureInfo requiredCulture)
        {
            return WriteChapterHeader(3, header, chapterId, canCollapse, canScrollTop, requiredCulture);
        }

        public static string WriteChapterHeader4(string header, string chapterId, bool canCollapse, bool canScrollTop, CultureInfo requiredCulture)
        {
            return WriteChapterHeader(4, header, chapterId, canCollapse, canScrollTop, requiredCulture);
        }

        public static string WriteChapterHeader5(string header, string chapterId, bool canCollapse, bool canScrollTop, CultureInfo requiredCulture)
        {
            return WriteChapterHeader(5, header, chapterId, canCollapse, canScrollTop, requiredCulture);
        }

        public static string WriteChapterHeader6(string header, string chapterId, bool canCollapse, bool canScrollTop, CultureInfo requiredCulture)
        {
            return WriteChapterHeader(6, header, chapterId, canCollapse, canScrollTop, requiredCulture);
        }

        /// <summary>
        /// The caption is used both as the image tooltip and, when not empty, as a span under the
        /// image, unencoded in both places. The wrapper is an inline-block div limited to the full
        /// width, so wide images shrink to fit.
        /// </summary>
        public static string WriteImageWithCaption(string filePath, string caption, string alt = "", string width = "", string height = "")
        {
            StringBuilder sb = new StringBuilder(200);
            sb.Append("<div class=\"image\" style=\"display: inline-block; max-width:100%\" >" + WriteImg(filePath, caption, alt, width,height));
            if (!string.IsNullOrEmpty(caption))
            {
                sb.AppendFormat("<br /><span>{0}</span>", caption);
            }
            sb.AppendLine(HeaderFooterContentDivEnd);
            return sb.ToString();
        }

        /// <summary>
        /// Inserts value and subscript without encoding.
        /// </summary>
        public static string WriteSubscriptValue(string value, string subscript)
        {
            return string.Format("{0}<sub>{1}</sub>", value, subscript);
        }
        
        /// <summary>
        /// Inserts value and superscript without encoding.
        /// </summary>
        public static string WriteSuperscriptValue(string value, string superscript)
        {
            return string.Format("{0}<sup>{1}</sup>", value, superscript);
        }

        /// <summary>
        /// Reads a whole embedded text resource of this assembly. For an unknown name the manifest
        /// stream is null and the StreamReader constructor throws.
        /// </summary>
        public static string GetResourceString(string resourceName)
        {
            Assembly myAssembly = Assembly.GetExecutingAssembly();
            using (Stream stream = myAssembly.GetManifestResourceStream(resourceName))
            using (StreamReader reader = new StreamReader(stream))
            {
                return reader.ReadToEnd();
            }
        }

        private static string GetStyleString()
        {
            return GetStyleStringSimple();
        }

        /// <summary>
        /// Embeds the stylesheet resource inside a &lt;style&gt; element. Line breaks matching
        /// Environment.NewLine are removed, so with Windows line endings the CSS ends up on one
        /// line.
        /// </summary>
        private static string GetStyleStringSimple()
        {
            StringBuilder sb = new StringBuilder(4500);
            sb.AppendLine("<style type=\"text/css\">");
            string styles = GetResourceString("CI.UI.Common.HtmlProtocol.Styles.StylesGray.css");
            sb.AppendLine(styles.Replace(Environment.NewLine, ""));
            sb.AppendLine("</style>");
            return sb.ToString();
        }

        /// <param name="path">Output path</param>
        private static void WriteResource(string resourceName, string path, Assembly assembly = null)
        {
            Assembly myAssembly = assembly ?? Assembly.GetExecutingAssembly();
            using (Stream stream = myAssembly.GetManifestResourceStream(resourceName))
            using (Stream destStream = File.Create(path))
            {
                int len;
                byte[] buffer = new byte[8192];
                while ((len = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    destStream.Write(buffer, 0, len);
                }
            }
        }

        #endregion


        #region Simple table

        /// <summary>
        /// Small optimization for method <see cref="GenerateSimpleTablePropInfo"/>, speed depends on number of columns
        /// </summary>
        public static void GenerateSimpleTablePropInfo(IEnumerable<TableColumnDefinition> columnsDefinition, Type type)
        {
            // Only definitions without cached Info are resolved, so calling this again for the
            // same definitions does no more reflection. Alignment is filled in only when the
            // definition leaves it unset: right when the property cannot be found, otherwise by
            // type, for example right for a double and left for an int or string.
            foreach (TableColumnDefinition columnDefinition in columnsDefinition)
            {
                if (columnDefinition.Info == null)
                {
                    PropertyInfo propInfo = GetPropertyInfo(columnDefinition.PropertyName, type);
                    columnDefinition.Info = propInfo;
                    if (!columnDefinition.HorizontalAlignment.HasValue)
                    {
                        if (propInfo == null || propInfo.PropertyType == null)
                        {
                            columnDefinition.HorizontalAlignment = HorizontalAlignment.Right;
                        }
                        else
                        {
                            columnDefinition.HorizontalAlignment = GetHorizontalAlignment(propInfo.PropertyType);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A dotted name is walked one segment at a time through declared property types. Example:
        /// "Section.Area" on Beam finds Beam.Section, then Area on the type of Section. The
        /// PropertyInfo of the last segment is returned, or null as soon as a segment is missing.
        /// Non-public properties are found too.
        /// </summary>
        private static PropertyInfo GetPropertyInfo(string propertyName, Type type)
        {
            PropertyInfo info = null;
            const BindingFlags bindingFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            if (propertyName.Contains("."))
            {
                string[] split = propertyName.Split('.');
                Type prevType = type;
                foreach (string sp in split)
                {
                    info = prevType.GetProperty(sp, bindingFlags);
                    if (info == null)
                    {
                        break;
                    }
                    prevType = info.PropertyType;
                }
            }
            else
            {
                info = type.GetProperty(propertyName, bindingFlags);

            }

            return info;
        }

        /// <summary>
        /// WriteBeginTable, WriteBeginTableBody, WriteEndTable and WriteEndTableBody are bare tag
        /// strings; callers pair them.
        /// </summary>
        public static string WriteBeginTable()
        {
            return "<table>";
        }

        public static string WriteBeginTableBody()
        {
            return "<tbody>";
        }

        public static string WriteEndTable()
        {
            return "</table>";
        }

        public static string WriteEndTableBody()
        {
            return "</tbody>";
        }

        /// <summary>
        /// Builds a two-column symbol and meaning table from the tooltips of all columns in the
        /// given tables. It returns null, not an empty string, when there is nothing to explain.
        /// The optional header is written as a level-4 heading.
        /// </summary>
        public static string WriteExplanationTable(IEnumerable<SimpleTable> tables, string header, bool useAlternatingRowBackground)
        {
            Dictionary<object, string> explanations = CreateExplanations(tables);
            if (explanations == null || !explanations.Any())
            {
                return null;
            }

            StringBuilder sb = new StringBuilder(64 * explanations.Count);
            if (!string.IsNullOrEmpty(header))
            {
                sb.AppendLine(ProtocolHelpers.WriteHeader4(header).ToString());
            }

            sb.AppendFormat("<table><thead><tr><th>{0}</th><th>{1}</th></tr></thead>", Properties.Resources.TableExplanationSymbol, Properties.Resources.TableNameExplanation);
            sb.AppendLine("<tbody>");
            bool alternatingRowBackgroundState = true;
            // Striping applies only to more than two entries. Because the flag starts true and is
            // flipped before each row, the second, fourth and later even rows get "altRow"; with
            // three entries only the second is striped.
            useAlternatingRowBackground = useAlternatingRowBackground && explanations.Count > 2;
            foreach (KeyValuePair<object, string> explanation in explanations)
            {
                sb.Append("<tr");
                alternatingRowBackgroundState = !alternatingRowBackgroundState;
                if (useAlternatingRowBackground && alternatingRowBackgroundState)
                {
                    sb.Append(" class=\"altRow\"");
                }
                sb.AppendLine(">");
                sb.AppendFormat("<td>{0}</td><td>{1}</td></tr>\r\n", explanation.Key, explanation.Value);
            }

            sb.AppendLine("</tbody>");
            sb.AppendLine("</table>");
            return sb.ToString();
        }

        /// <summary>
        /// Turns the three parallel sequences of the object into dictionaries keyed by position, so
        /// item i is paired with severity i and name i. The description comes from the setup's
        /// issue for the item's Purpose. The names are passed in the second argument slot and the
        /// descriptions in the third, so each cell shows the name, a line break, then the
        /// description. Nothing is written unless the severity and item counts match.
        /// </summary>
        public static IHtmlContent WriteNonconformityTable(INonConformityDRD nc, INonConformitySetup setup)
        {
            IDictionary<int, NonConformitySeverity> noncSeverity = nc.Severities.Select((x, i) => new { x, i }).ToDictionary(a => a.i, a => a.x);
            IEnumerable<string> noncDecriptions = nc.Items.Select(x => setup.GetNonConformityIssue(x.Purpose).Description);
            IDictionary<int, string> noncNames = nc.Names.Select((x, i) => new { x, i }).ToDictionary(a => a.i, a => a.x);
            IDictionary<int, string> noncDecriptionsDictionary = noncDecriptions.Select((x, i) => new { x, i }).ToDictionary(a => a.i, a => a.x);

            
            return WriteNonconformityTable(noncSeverity, noncNames, noncDecriptionsDictionary);
        }

        /// <summary>
        /// Forwards the object's Items to the list overload.
        /// </summary>
        public static IHtmlContent WriteNonconformityTable(INonConformityInSection nc, INonConformitySetup setup, bool displayIcons, bool writeEmptyTable)
        {
            return ProtocolHelpers.WriteNonconformityTable(nc.Items, setup, displayIcons, writeEmptyTable);
        }

        /// <summary>
        /// For an empty list it writes either a one-cell table holding the "no nonconformities"
        /// text or an empty string. Otherwise it writes one row per nonconformity, with an optional
        /// severity icon and the issue description HTML-encoded. The issue is looked up through
        /// setup by Purpose and must not be null.
        /// </summary>
        public static IHtmlContent WriteNonconformityTable(IEnumerable<INonConformity> nonconformities, INonConformitySetup setup, bool displayIcons, bool writeEmptyTable)
        {
            string content;
            if (!nonconformities.Any())
            {
                if (writeEmptyTable)
                {
                    StringBuilder sbEmpty = new StringBuilder(20 + 38 + ProtocolHelpers.HeaderFooterContentDivEnd.Length + 2);
                    sbEmpty.AppendLine("<table>");
                    sbEmpty.AppendFormat("\t<tbody><tr><td>{0}</td></tr></tbody>\r\n", Properties.Resources.NoNonconformities);
                    sbEmpty.AppendLine("</table>");
                    content = sbEmpty.ToString();
                }
                else
                {
                    content = string.Empty;
                }
            }
            else
            {

                StringBuilder sb = new StringBuilder(1000);
                sb.AppendLine("<div class=\"nonConformity\"> <table>");

                WriteNonconformityTableHeader(sb, displayIcons,string.Empty); // hlavicka
               
                sb.AppendLine("\t<tbody>");
                // Unlike the simple tables, striping here has no minimum row count: even rows are
                // striped from the second row on.
                var alternatingRowBackgroundState = true;
                foreach (INonConformity nonconformity in nonconformities)
                {
                    sb.Append("\t\t<tr");
                    alternatingRowBackgroundState = !alternatingRowBackgroundState;
                    if (alternatingRowBackgroundState)
                    {
                        sb.Append(" class=\"altRow\"");
                    }
                    sb.AppendLine(">");
                    if(displayIcons)
                        sb.AppendFormat("\t\t\t<td>{0}</td>\r\n", GetNonconformityImage(nonconformity.Severity));
                    INonConformityIssue nonConformityIssue = setup.GetNonConformityIssue(nonconformity.Purpose);
                    sb.AppendFormat("\t\t\t<td>{0}</td>\r\n\t\t</tr>\r\n", WebUtility.HtmlEncode(nonConformityIssue.Description));
                }

                sb.AppendLine("\t</tbody>");
                sb.AppendLine("</table></div>");
                content = sb.ToString();
            }
            return new HtmlString(content);
        }

        /// <summary>
        /// Writes nothing when severities are null or empty, or when the severity count differs
        /// from the count of the third dictionary. Rows follow the severity dictionary's keys; the
        /// other two dictionaries are looked up by the same key. This table has no thead, no tbody
        /// and no striping, and always shows the icon.
        /// </summary>
        public static IHtmlContent WriteNonconformityTable(IDictionary<int, NonConformitySeverity> noncSeverity, IDictionary<int, string> noncDecription, IDictionary<int, string> noncNode)
        {
            string content;
            if (noncSeverity == null || noncSeverity.Count < 1 || noncSeverity.Count != noncNode.Count)
            {
                content = string.Empty;
            }
            else
            {
                StringBuilder sb = new StringBuilder(1000);
                sb.AppendLine("<div class=\"nonConformity\"> <table>");

                string _noncDecriptions = string.Empty;
                string _nodes = string.Empty;
                foreach (var nonconformity in noncSeverity)
                {
                    // A missing key leaves the out value null. Encoding null yields null, which
                    // the format writes as an empty cell part.
                    noncDecription.TryGetValue(nonconformity.Key, out _noncDecriptions);
                    noncNode.TryGetValue(nonconformity.Key, out _nodes);
                    sb.Append("\t\t<tr");
                    sb.AppendLine(">");
                    sb.AppendFormat("\t\t\t<td>{0}</td>\r\n", GetNonconformityImage(nonconformity.Value));
                    // With no second value, only the third is shown. Otherwise the cell holds the
                    // second value, a line break and the third, both HTML-encoded.
                    if(string.IsNullOrEmpty(_noncDecriptions))
                        sb.AppendFormat("\t\t\t<td>{0}</td>\r\n\t\t</tr>\r\n", WebUtility.HtmlEncode(_nodes));
                    else
                        sb.AppendFormat("\t\t\t<td>{0}<br />{1}</td>\r\n\t\t</tr>\r\n", WebUtility.HtmlEncode(_noncDecriptions), WebUtility.HtmlEncode(_nodes));
                }

                sb.AppendLine("</table></div>");
                content = sb.ToString();
            }
            return new HtmlString(content);
        }

        /// <summary>
        /// Adds a column headed with the resource text for the check type, filled from checkNames
        /// by issue key.
        /// </summary>
        public static IHtmlContent WriteNonconformityTableInclCheckType(IDictionary<int, INonConformityIssue> noncConfIssues, IDictionary<int, string> checkNames, bool displayIcons, bool writeEmptyTable)
        {
            return WriteNonconformityTableInclAddColumnNames(noncConfIssues, checkNames, Properties.Resources.TypeOfCheck, displayIcons, writeEmptyTable);
        }

        /// <summary>
        /// Writes an empty string for an empty dictionary; otherwise it writes one striped row per
        /// issue with an optional icon, the extra name and the description. writeEmptyTable is not
        /// used. The extra column's heading is written only when addNamesHeader is not empty, so an
        /// empty heading with names present gives rows one cell wider than the header.
        /// </summary>
        public static IHtmlContent WriteNonconformityTableInclAddColumnNames(IDictionary<int, INonConformityIssue> noncConfIssues, IDictionary<int, string> addNames, string addNamesHeader, bool displayIcons, bool writeEmptyTable)
        {
            string content;
            if (noncConfIssues.Count < 1)
            {
                content = string.Empty;
            }
            else
            {
                StringBuilder sb = new StringBuilder(1000);
                sb.AppendLine("<div class=\"nonConformity\"> <table>");

                WriteNonconformityTableHeader(sb, displayIcons, addNamesHeader); // hlavicka

                sb.AppendLine("\t<tbody>");
                var alternatingRowBackgroundState = true;
                foreach (KeyValuePair<int, INonConformityIssue> noncConfIssueKvp in noncConfIssues)
                {
                    sb.Append("\t\t<tr");
                    alternatingRowBackgroundState = !alternatingRowBackgroundState;
                    if (alternatingRowBackgroundState)
                    {
                        sb.Append(" class=\"altRow\"");
                    }
                    INonConformityIssue noncConfIssue = noncConfIssueKvp.Value;
                    sb.AppendLine(">");
                    if (displayIcons)
                        sb.AppendFormat("\t\t\t<td>{0}</td>\r\n", GetNonconformityImage(noncConfIssue.Severity));
                    string addName = string.Empty;
                    // A failed lookup sets the out value to null, so it is reset to an empty cell.
                    // Names are inserted unencoded, while descriptions are HTML-encoded.
                    if (!addNames.TryGetValue(noncConfIssueKvp.Key, out addName))
                    {
                        addName = string.Empty;
                    }

                    sb.AppendFormat("\t\t\t<td>{0}</td>\r\n", addName);
                    sb.AppendFormat("\t\t\t<td>{0}</td>\r\n\t\t</tr>\r\n", WebUtility.HtmlEncode(noncConfIssue.Description));
                }

                sb.AppendLine("\t</tbody>");
                sb.AppendLine("</table></div>");
                content = sb.ToString();
            }
            return new HtmlString(content);
        }
        /// <summary>
        /// Each issue takes one row for its description. When a name exists, a second row with the
        /// same stripe holds the name. The icon cell spans the name row only when there is one.
        /// </summary>
        public static string WriteNonconformityTableInclAddColumnNamesTwoLines(IDictionary<int, INonConformityIssue> noncConfIssues, IDictionary<int, string> addNames,  bool displayIcons)
        {
            // Writes an empty string when there are no issues. The header never has an extra
            // column, because the name takes its own row. Unlike the other overloads this returns
            // a plain string.
            string content;
            if (noncConfIssues.Count < 1)
            {
                content = string.Empty;
            }
            else
            {
                StringBuilder sb = new StringBuilder(1000);
                sb.AppendLine("<div class=\"nonConformity\"> <table>");
                WriteNonconformityTableHeader(sb, displayIcons, string.Empty); // hlavicka
                sb.AppendLine("\t<tbody>");
                var alternatingRowBackgroundState = true;
                foreach (KeyValuePair<int, INonConformityIssue> noncConfIssueKvp in noncConfIssues)
                {
                    sb.Append("\t\t<tr");
                    alternatingRowBackgroundState = !alternatingRowBackgroundState;
                    if (alternatingRowBackgroundState)
                    {
                        sb.Append(" class=\"altRow\"");
                    }
                    INonConformityIssue noncConfIssue = noncConfIssueKvp.Value;
                    sb.AppendLine(">");
                    string addName = string.Empty;
                    if (!addNames.TryGetValue(noncConfIssueKvp.Key, out addName))
                    {
                        addName = string.Empty;
                    }                  
                    // With a name the icon cell spans two rows, so the name row needs no icon cell
                    // of its own and its single cell lines up under the description.
                    if(displayIcons)
                        sb.AppendFormat("\t\t\t<td rowspan=\"{1}\">{0}</td>\r\n", GetNonconformityImage(noncConfIssue.Severity), !string.IsNullOrEmpty(addName) ? 2 : 1);
                    sb.AppendFormat("\t\t\t<td>{0}</td>\r\n\t\t</tr>\r\n", WebUtility.HtmlEncode(noncConfIssue.Description));
                    if (!string.IsNullOrEmpty(addName))
                    { 
                        sb.Append("\t\t<tr");
                        // The stripe flag is not flipped for the name row, so it shares its
                        // issue's stripe; names are inserted unencoded.
                        if (alternatingRowBackgroundState)
                        {
                            sb.Append(" class=\"altRow\"");
                        }
                        sb.AppendLine(">");
                        sb.AppendFormat("\t\t\t<td>{0}</td>\r\n", addName);
                        sb.AppendLine("</tr>");
                    }
                }
                sb.AppendLine("\t</tbody>");
                sb.AppendLine("</table></div>");
                content = sb.ToString();
            }
            return content;
        }
             


        /// <summary>
        /// Write complete table from a data source
        /// </summary>
        public static string WriteSimpleTable(SimpleTable table, CultureInfo requiredCulture)
        {
            // Writes nothing when there is no data source, or when no item type can be found, for
            // example an empty source that does not implement IList<T>. Otherwise the column
            // definitions are resolved against the item type before any header or body is written.
            if (table.DataSource == null)
            {
                return string.Empty;
            }

            Type itemType = GetItemsType(table.DataSource);
            if (itemType == null)
            {
                return string.Empty;
            }

            ProtocolHelpers.GenerateSimpleTablePropInfo(table.ColumnsDefinition, itemType);

            StringBuilder sb = new StringBuilder();
            sb.Append("<table");
            if (!string.IsNullOrEmpty(table.StyleKey))
            {
                sb.AppendFormat(" class=\"{0}\"", table.StyleKey);
            }
            sb.AppendLine(">");

            if (!string.IsNullOrEmpty(table.Header))
            {
                sb.AppendFormat("\t<caption>{0}</caption>\r\n", table.Header);
            }

            // The min/max flags are collected in the header loop below. That loop runs only when
            // every column definition, hidden ones included, has a non-empty string or
            // FormattedText header. If any header is missing, no thead is written and the flag
            // stays No, so the plain body is used even for columns that ask for min/max.
            MinMaxType minMaxFlag = MinMaxType.No;


            // Write header
            if (table.ColumnsDefinition.All(c =>
            {
                string header = c.Header as string;
                if (header != null && !string.IsNullOrEmpty(header))
                {
                    return true;
                }
                if (c.Header is FormattedText)
                {
                    return true;
                }
                return false;
            }))
            {
                sb.AppendLine("\t<thead>\r\n\t\t<tr>");
                bool firstColumn = true;
                // ColumnAsRow and OnlyForExplanations columns get no header cell; the body writers
                // filter them the same way.
                TableColumnDefinition[] columns = table.ColumnsDefinition.Where(c => !c.ColumnAsRow && !c.OnlyForExplanations).ToArray();
                foreach (TableColumnDefinition column in columns)
                {
                    minMaxFlag |= column.FindMinMax;
                    sb.Append("\t\t\t<th");
                    // A non-auto width is written in pixels when absolute and otherwise as a
                    // percentage of its value, up to three decimals. Example: an absolute 80 gives
                    // "80px" and a star 2 gives "2%".
                    if (!column.Width.IsAuto)
                    {
                        sb.AppendFormat(" style=\"width: {0}\"",
                                string.Format(column.Width.IsAbsolute ? "{0:0.###}px" : "{0:0.###}%", column.Width.Value));
                    }
                    else if (firstColumn)
                    {
                        if (columns.Length == 2 || columns.Length == 3) //DRD, RXN
                        {
                            // Only the first visible column with auto width can get
                            // FirstColumnWidth, and only when App is "CON" and there are two or
                            // three visible columns; otherwise the browser sizes it.
                            if (ProtocolHelpers.App == "CON")
                            {
                                sb.AppendFormat(" style=\"width: {0}\"", FirstColumnWidth);
                            }
                        }
                    }
                    if (!string.IsNullOrEmpty(column.Tooltip))
                    {
                        sb.AppendFormat(" title=\"{0}\"", column.Tooltip);
                    }
                    var formattedText = column.Header as FormattedText;
                    // A FormattedText header is converted to HTML; any other header is written
                    // through its ToString, unencoded.
                    sb.AppendFormat("><div>{0}</div>", formattedText != null ? FormattedTextBuilderHtml.Convert(formattedText) : column.Header);

                    if (column.ValueConverter != null)
                    {
                        // The unit is found by converting the value 1.0 with the parameter
                        // "htmlSign". The returned string is shown in brackets under the header,
                        // and an empty result adds nothing.
                        var unit = column.ValueConverter.Convert(1.0, typeof (string), "htmlSign", requiredCulture).ToString();
                        if (!string.IsNullOrEmpty(unit))
                        {
                            sb.AppendFormat("<div class=\"unit\">[{0}]</div>", unit);
                        }
                    }

                    // Only the first visible column is checked: if its cached Info is a
                    // RowNumberPropertyInfo, its ResetCounter is called before any body row is
                    // read.
                    if (firstColumn)
                    {
                        firstColumn = false;
                        (column.Info as TableColumnDefinition.RowNumberPropertyInfo)?.ResetCounter();
                    }
                    sb.AppendLine("</th>");
                }
                sb.AppendLine("\t\t</tr>");
                sb.AppendLine("\t</thead>");
            }

            // A GroupBy name takes priority, so min/max marking is not applied to grouped tables.
            // Without grouping, any min/max flag selects the marking body writer.
            if (!string.IsNullOrEmpty(table.GroupBy))
            {
                sb.Append(WriteSimpleTableBodyWithGroups(table, itemType,requiredCulture));
            }
            else if (minMaxFlag == MinMaxType.No)
            {
                sb.Append(WriteSimpleTableBody(table.DataSource, table.ColumnsDefinition, table.UseAlternatingRowBackground, requiredCulture));
            }
            else
            {
                sb.Append(WriteSimpleTableBodyMinMax(table.DataSource, table.ColumnsDefinition, table.UseAlternatingRowBackground, requiredCulture));
            }

            sb.AppendLine("</table>");

            return sb.ToString();
        }

        /// <summary>
        /// Write complete table from a data source
        /// </summary>
        public static string WriteSimpleTableMultiHeader(SimpleTable table, CultureInfo requiredCulture)
        {
            if (table.DataSource == null)
            {
                return string.Empty;
            }

            Type itemType = GetItemsType(table.DataSource);
            if (itemType == null)
            {
                return string.Empty;
            }

            IDictionary<int, IList<TableColumnDefinitionRef>> columnsDefinitionRef = GetColumnsDefinitionRef(table.ColumnsDefinition);
            IEnumerable<TableColumnDefinition> columnsDefinition = GetFinalColumnsDefinition(columnsDefinitionRef);

            ProtocolHelpers.GenerateSimpleTablePropInfo(columnsDefinition, itemType);

            StringBuilder sb = new StringBuilder();
            sb.Append("<table");
            if (!string.IsNullOrEmpty(table.StyleKey))
            {
                sb.AppendFormat(" class=\"{0}\"", table.StyleKey);
            }
            sb.AppendLine(">");

            if (!string.IsNullOrEmpty(table.Header))
            {
                sb.AppendFormat("\t<caption>{0}</caption>\r\n", table.Header);
            }

            sb.AppendLine("\t<thead>");
            MinMaxType minMaxFlag = MinMaxType.No;
            foreach (IList<TableColumnDefinitionRef> columns in columnsDefinitionRef.Values)
            {
                sb.AppendLine("\t\t<tr>");
                foreach (TableColumnDefinitionRef columnRef in columns)
                {
                    TableColumnDefinition column = columnRef.ColumnDefinition;
                    // Flags are gathered from every header cell, group cells included, so a group
                    // definition with FindMinMax set also selects the min/max body.
                    minMaxFlag |= column.FindMinMax;
                    sb.Append("\t\t\t<th");
                    if (!column.Width.IsAuto)
                    {
                        if (!column.Width.IsStar)
                        {
                            sb.AppendFormat(" style=\"width: {0}\"",
                                string.Format(column.Width.IsAbsolute ? "{0:0.###}px" : "{0:0.###}%", column.Width.Value));
                        }
                    }
                    if (!string.IsNullOrEmpty(column.Tooltip))
                    {
                        sb.AppendFormat(" title=\"{0}\"", column.Tooltip);
                    }
                    if (columnRef.RowSpan > 1)
                    {
                        sb.AppendFormat(" rowspan=\"{0}\"", columnRef.RowSpan);
                    }
                    if (columnRef.ColSpan > 1)
                    {
                        sb.AppendFormat(" colspan=\"{0}\"", columnRef.ColSpan);
                    }

                    sb.AppendFormat("><div>{0}</div>", column.Header);
                    if (column.ValueConverter != null)
                    {
                        string unit = column.ValueConverter.Convert(1.0, typeof (string), "htmlSign", requiredCulture).ToString();
                        sb.AppendFormat("<div>{0}</div>", unit);
                    }
                    sb.AppendLine("</th>");
                }

                sb.AppendLine("\t\t</tr>");
            }
            sb.AppendLine("\t</thead>");

            if (minMaxFlag == MinMaxType.No)
            {
                sb.Append(WriteSimpleTableBody(table.DataSource, columnsDefinition, table.UseAlternatingRowBackground, requiredCulture));
            }
            else
            {
                sb.Append(WriteSimpleTableBodyMinMax(table.DataSource, columnsDefinition, table.UseAlternatingRowBackground, requiredCulture));
            }

            sb.AppendLine("</table>");

            return sb.ToString();
        }

        /// <summary>
        /// Returns a complete thead with all header cells on one line; the values are inserted
        /// unencoded. The capacity expression only sizes the buffer.
        /// </summary>
        public static string WriteTableHeader(params object[] args)
        {
            StringBuilder sb = new StringBuilder(args.Length * 11 + 11 + 1 + 13 + 1);
            sb.AppendLine("<thead><tr>");
            int len = args.Length;
            for (int i = 0; i < len; i++)
            {
                sb.AppendFormat("<th>{0}</th>", args[i]);
            }
            sb.AppendLine("\r\n</tr></thead>");
            return sb.ToString();
        }

        /// <summary>
        /// Returns one tr with a plain td per argument, unencoded, and no tbody around it.
        /// </summary>
        public static string WriteTableRow(params object[] args)
        {
            StringBuilder sb = new StringBuilder(args.Length * 13 + 6 + 1 + 7 + 1);
            sb.AppendLine("<tr>");
            int len = args.Length;
            for (int i = 0; i < len; i++)
            {
                sb.AppendFormat("<td>{0}</td>", args[i]);
            }
            sb.AppendLine("\r\n</tr>");
            return sb.ToString();
        }

        /// <summary>
        /// WriteHeader1 to WriteHeader5 write a plain heading with a generated id, no collapse or
        /// scroll image and no culture; the culture is never read because both flags are false.
        /// </summary>
        public static string WriteHeader1(string header)
        {
            return ProtocolHelpers.WriteChapterHeader1(header, string.Empty, false, false, null);
        }

        public static string WriteHeader2(string header)
        {
            return ProtocolHelpers.WriteChapterHeader2(header, string.Empty, false, false, null);
        }

        public static string WriteHeader3(string header)
        {
            return ProtocolHelpers.WriteChapterHeader3(header, string.Empty, false, false, null);
        }

        public static string WriteHeader4(string header)
        {
            return ProtocolHelpers.WriteChapterHeader4(header, string.Empty, false, false, null);
        }

        public static string WriteHeader5(string header)
        {
            return ProtocolHelpers.WriteChapterHeader5(header, string.Empty, false, false, null);
        }

        /// <summary>
        /// Writes an empty named anchor that links such as "#name" can jump to.
        /// </summary>
        public static string ParagraphAnchor(string anchorName)
        {
            return string.Format("<a name='{0}' ></a>", anchorName);
        }

        /// <summary>
        /// Lays out a nested header as rows: the map key is the header row index and each list
        /// holds that row's cells in order. The shared column counter numbers the leaf columns left
        /// to right. Example: A, then B with children B1 and B2, gives two rows; row 0 holds A with
        /// rowspan 2 and column 0, and B with colspan 2; row 1 holds B1 at column 1 and B2 at
        /// column 2.
        /// </summary>
        internal static IDictionary<int, IList<TableColumnDefinitionRef>> GetColumnsDefinitionRef(IEnumerable<TableColumnDefinition> columnsDefinition)
        {
            int totalRows = GetTotalHeaderRows(columnsDefinition);
            Dictionary<int, IList<TableColumnDefinitionRef>> map = new Dictionary<int, IList<TableColumnDefinitionRef>>();
            int startColumn = 0;
            GetColumnSpan(null, columnsDefinition, map, totalRows, ref startColumn);
            return map;
        }

        /// <summary>
        /// The leaf definitions, sorted by the column number GetColumnSpan gave them, are the body
        /// columns. The query is lazy and runs again on each enumeration over the same map.
        /// </summary>
        internal static IEnumerable<TableColumnDefinition> GetFinalColumnsDefinition(IDictionary<int, IList<TableColumnDefinitionRef>> columnsDefinitionRef)
        {
            return from x in columnsDefinitionRef.Values.SelectMany(c => c)
                   where x.LastRow
                   orderby x.Column
                   select x.ColumnDefinition;
        }

        /// <summary>
        /// Walks nested definitions recursively; only leaf columns with a tooltip add an entry, so
        /// a group column's own tooltip is never used. The key is the converted FormattedText or
        /// the header object. When two columns share a symbol, the first tooltip found is kept.
        /// </summary>
        private static void AddExplanation(IEnumerable<TableColumnDefinition> columns, Dictionary<object, string> explanations)
        {
            foreach (TableColumnDefinition column in columns)
            {
                if (column.ColumnsDefinition != null)
                {
                    AddExplanation(column.ColumnsDefinition, explanations);
                }
                else if (!string.IsNullOrEmpty(column.Tooltip))
                {
                    var formattedText = column.Header as FormattedText;
                    object symbol = formattedText != null ? FormattedTextBuilderHtml.Convert(formattedText) : column.Header;
                    if (!explanations.ContainsKey(symbol))
                    {
                        explanations.Add(symbol, column.Tooltip);
                    }
                }
            }
        }

        /// <summary>
        /// Never returns null. Tables with no column definitions are skipped, and entries from all
        /// tables share one dictionary, so a symbol explained by an earlier table is not repeated.
        /// </summary>
        internal static Dictionary<object, string> CreateExplanations(IEnumerable<SimpleTable> tables)
        {
            Dictionary<object, string> explanations = new Dictionary<object, string>(16);
            foreach (SimpleTable table in tables)
            {
                if (table.ColumnsDefinition?.Any() == true)
                {
                    ProtocolHelpers.AddExplanation(table.ColumnsDefinition, explanations);
                }
            }

            return explanations;
        }

        /// <summary>
        /// Yields one result per column with the row positions of the smallest and largest value;
        /// columns without a flag, or with no readable value, keep -1. Comparisons are strict, so
        /// the first of equal values wins, and NaN is never chosen. Values must be boxed doubles;
        /// anything else fails the cast and that row is skipped.
        /// </summary>
        private static IEnumerable<TableColumnMinMax> FindMinMaxRows(IEnumerable<object> dataSource, IEnumerable<TableColumnDefinition> columnsDefinition)
        {
            foreach (TableColumnDefinition column in columnsDefinition)
            {
                TableColumnMinMax minMax = new TableColumnMinMax { Column = column, MinRowIndex = -1, MaxRowIndex = -1 };

                if (column.FindMinMax != MinMaxType.No)
                {
                    double min = double.PositiveInfinity;
                    double max = double.NegativeInfinity;
                    int rowIndex = 0;
                    foreach (object row in dataSource)
                    {
                        try
                        {
                            object[] param = null;
                            if (column.Index >= 0)
                            {
                                param = new object[] { column.Index };
                            }

                            double val = (double)column.Info.GetValue(row, param);
                            if (IsSubset(MinMaxType.Min, column.FindMinMax) && val < min)
                            {
                                min = val;
                                minMax.MinRowIndex = rowIndex;
                            }

                            if (IsSubset(MinMaxType.Max, column.FindMinMax) && val > max)
                            {
                                max = val;
                                minMax.MaxRowIndex = rowIndex;
                            }
                        }
                        catch
                        {
                            // A failing row is still counted below, as WriteSimpleTableBodyMinMax
                            // counts every row.
                        }

                        rowIndex++;
                    }
                }

                yield return minMax;
            }
        }

        /// <summary>
        /// Returns how many leaf columns lie under the given definitions. A leaf is marked as the
        /// last row, gets the next column number, and gets a rowspan that reaches the bottom header
        /// row: with 2 rows, a leaf one level down gets 2 - (1 - 1) = 2, and one two levels down
        /// gets 1. A group's colspan is the sum of its children's spans.
        /// </summary>
        private static int GetColumnSpan(TableColumnDefinitionRef master, IEnumerable<TableColumnDefinition> columnsDefinition, IDictionary<int, IList<TableColumnDefinitionRef>> map, int rows, ref int column, int row = 0)
        {
            if (columnsDefinition == null || !columnsDefinition.Any())
            {
                master.LastRow = true;
                master.RowSpan = rows - (row - 1);
                master.Column = column;
                column++;
                return 1;
            }

            IList<TableColumnDefinitionRef> columns;
            // Each depth shares one list in the map, so cells from different groups at the same
            // depth land in the same header row in left-to-right order.
            if (map.ContainsKey(row))
            {
                columns = map[row];
            }
            else
            {
                columns = new List<TableColumnDefinitionRef>();
                map.Add(row, columns);
            }

            int totColumns = 0;
            foreach (TableColumnDefinition columnDefinition in columnsDefinition)
            {
                TableColumnDefinitionRef columnRef = new TableColumnDefinitionRef { ColumnDefinition = columnDefinition, MasterColumn = master, RowSpan = 1 };
                int colSpan = GetColumnSpan(columnRef, columnDefinition.ColumnsDefinition, map, rows, ref column, row + 1);
                columnRef.ColSpan = colSpan;
                columns.Add(columnRef);
                totColumns += colSpan;
            }

            return totColumns;
        }

        /// <summary>
        /// Only double, nullable double and float align right; every other type, including int,
        /// decimal and nullable float, aligns left.
        /// </summary>
        private static HorizontalAlignment GetHorizontalAlignment(Type type)
        {
            if (type == typeof(double) || type == typeof(double?) || type == typeof(float))
            {
                return HorizontalAlignment.Right;
            }

            return HorizontalAlignment.Left;
        }

        /// <summary>
        /// Uses the runtime type of the first item, so a mixed list is described by its first item.
        /// For an empty source it looks for an IList&lt;T&gt; interface on the collection and
        /// returns T; an empty List&lt;Beam&gt; or Beam[] gives Beam. Otherwise it returns null.
        /// </summary>
        private static Type GetItemsType(IEnumerable items)
        {
            foreach (object item in items)
            {
                return item.GetType();
            }

            Type[] baseInterfaces = items.GetType().GetInterfaces();
            foreach (Type interf in baseInterfaces)
            {
                if (interf.IsGenericType && interf.GetGenericTypeDefinition() == typeof(IList<>))
                {
                    Type[] genericTypes = interf.GetGenericArguments();
                    if (genericTypes.Length > 0)
                    {
                        return genericTypes[0];
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// HintMessage maps to the info icon, Warning to the warning icon, and every other severity
        /// to the error icon. The localized severity name becomes the tooltip. Empty width and
        /// height make WriteImg leave out size attributes.
        /// </summary>
        private static string GetNonconformityImage(NonConformitySeverity nonConformitySeverity)
        {
            string imagePath = string.Empty;
            string description = string.Empty;
            switch (nonConformitySeverity)
            {
                case NonConformitySeverity.HintMessage:
                    imagePath = ProtocolHelpers.InfoImg;
                    description = Properties.Resources.Info;
                    break;
                case NonConformitySeverity.Warning:
                    imagePath = ProtocolHelpers.WarningImg;
                    description = Properties.Resources.Warning;
                    break;
                default:
                    imagePath = ProtocolHelpers.ErrorImg;
                    description = Properties.Resources.Error;
                    break;
            }
            const string width = "";
            const string height = "";
            return ProtocolHelpers.WriteImg(imagePath, description, "", width, height);
        }

        /// <summary>
        /// Returns the depth of the definition tree: 0 for none, 1 for flat columns, and one more
        /// for each level of children.
        /// </summary>
        private static int GetTotalHeaderRows(IEnumerable<TableColumnDefinition> columnsDefinition)
        {
            if (columnsDefinition == null || !columnsDefinition.Any())
            {
                return 0;
            }

            List<int> childRows = new List<int>(columnsDefinition.Count());
            foreach (TableColumnDefinition column in columnsDefinition)
            {
                childRows.Add(GetTotalHeaderRows(column.ColumnsDefinition));
            }

            return (1 + childRows.Max());
        }

        /// <summary>
        /// Treats MinMaxType as bit flags: the part is contained when OR-ing it into the whole
        /// changes nothing. Example: Min against Min | Max gives true, and Max against Min gives
        /// false.
        /// </summary>
        private static bool IsSubset(MinMaxType part, MinMaxType entire)
        {
            return (part | entire) == entire;
        }

        /// <summary>
        /// The icon column is 20px wide and appears only with icons. The extra column appears only
        /// when addColumn is not empty; addColumn must not be null. The last heading is the
        /// localized nonconformities title.
        /// </summary>
        private static void WriteNonconformityTableHeader(StringBuilder sb, bool displayIcons, string addColumn)
        {
            sb.AppendLine("\t<thead>\r\n\t\t<tr>");
            if (displayIcons) sb.AppendLine("\t\t\t<th style=\"width: 20px\"></th>");
            if (!addColumn.Equals(string.Empty)) sb.AppendFormat("\t\t\t<th style=\"word-break: normal;\">{0}</th>", addColumn);
            sb.AppendFormat("\t\t\t<th>{0}</th>\r\n\t\t</tr>\r\n\t</thead>\r\n", Properties.Resources.Nonconformities);
        }

        /// <summary>
        /// Returns an empty string for an empty source, without a tbody. The source is enumerated
        /// several times (Any, Count, the row loop), so it must give the same rows each time. Each
        /// row's cells come from TryGetValue, and a failed read writes an "Error" cell instead of
        /// stopping the table.
        /// </summary>
        private static string WriteSimpleTableBody(IEnumerable<object> dataSource, IEnumerable<TableColumnDefinition> columnsDefinition, bool useAlternatingRowBackground, CultureInfo requiredCulture)
        {
            if (!dataSource.Any())
            {
                return string.Empty;
            }

            StringBuilder sb = new StringBuilder();
            sb.AppendLine("\t<tbody>");
            bool alternatingRowBackgroundState = true;
            // Striping needs more than two rows. The flag flips before each row, so the second,
            // fourth and later even rows are striped.
            useAlternatingRowBackground = useAlternatingRowBackground && dataSource.Count() > 2;
            foreach (object row in dataSource)
            {
                sb.Append("\t\t<tr");
                alternatingRowBackgroundState = !alternatingRowBackgroundState;
                var cssClass = row as IRowProperties; //In this case we don't want to ruin the hierarchy so we use an interface
                // The class attribute merges the stripe and the row's own class. Example: a
                // striped row whose Class is "warn" gives class="altRow warn", an unstriped one
                // gives class="warn", and a striped row without a Class gives class="altRow ".
                if (useAlternatingRowBackground && alternatingRowBackgroundState
                    || cssClass?.Class != null && !string.IsNullOrEmpty(cssClass.Class))
                {
                    sb.Append(" class=\"")
                        .Append(useAlternatingRowBackground && alternatingRowBackgroundState ? "altRow " : "")
                        .Append(cssClass != null ? cssClass.Class : "")
                        .Append("\"");
                }

                sb.AppendLine(">");
                foreach (TableColumnDefinition column in columnsDefinition.Where(c => !c.ColumnAsRow && !c.OnlyForExplanations))
                {
                    object value;
                    if (!TryGetValue(row, column, requiredCulture, out value))
                    {
                        sb.Append("    <td>Error</td>");
                        continue;
                    }

                    sb.Append("    <td");
                    // Left alignment adds no class; only center and right do.
                    if (column.HorizontalAlignment != null)
                    {
                        switch (column.HorizontalAlignment.GetValueOrDefault())
                        {
                            case HorizontalAlignment.Center:
                                sb.Append(" class=\"center\"");
                                break;
                            case HorizontalAlignment.Right:
                                sb.Append(" class=\"right\"");
                                break;
                        }
                    }
                    if (column.RowSpanCount > 1)
                    {
                        sb.AppendFormat(" rowspan=\"{0}\"", column.RowSpanCount);
                    }

                    if (!column.Width.IsAuto)
                    {
                        sb.AppendFormat(" style=\"width: {0}\"",
                                string.Format(column.Width.IsAbsolute ? "{0:0.###}px" : "{0:0.###}%", column.Width.Value));
                    }
                    // Converted values are inserted unencoded, so a converter may return markup.
                    sb.AppendFormat(">{0}</td>", value);

                }
                sb.AppendLine("\r\n\t\t</tr>");

                // Each ColumnAsRow column adds a full-width row under its data row with the same
                // stripe. Its value is read directly from the cached Info, without converter,
                // nested path or error handling, so a failing read throws.
                if (columnsDefinition.Any(c => c.ColumnAsRow))
                {
                    int totColumns = columnsDefinition.Where(c => !c.ColumnAsRow).Count();

                    foreach (TableColumnDefinition column in columnsDefinition.Where(c => c.ColumnAsRow))
                    {
                                object value;
                                object[] param = null;
                                if (column.Index >= 0) {
                                    param = new object[]{ column.Index };
                                }
                                value = column.Info.GetValue(row, param);

                                // The span counts every column that is not a ColumnAsRow column,
                                // OnlyForExplanations ones included. Example: five such columns
                                // and ColumnAsRowBegin 1 give colspan 5; ColumnAsRowBegin 2 gives
                                // 4.
                                int currentSpan = totColumns - column.ColumnAsRowBegin + 1;

                                sb.Append("\t\t<tr");
                                if (useAlternatingRowBackground && alternatingRowBackgroundState)
                                {
                                    sb.Append(" class=\"altRow\"");
                                }

                                sb.AppendLine(">");
                                sb.AppendFormat("<td colspan=\"{0}\">{1}</td>", currentSpan, value);
                                sb.AppendLine("\r\n\t\t</tr>");
                    }
                }

                
            }


            sb.AppendLine("\t</tbody>");

            return sb.ToString();
        }

        /// <summary>
        /// Like WriteSimpleTableBody, but each cell is read directly from the row through the
        /// cached Info, and cells holding a column's minimum or maximum get a "min" or "max" class.
        /// Unlike the plain writer, this one uses no row classes, nested paths, row spans, widths,
        /// value selectors or ColumnAsRow rows.
        /// </summary>
        private static string WriteSimpleTableBodyMinMax(IEnumerable<object> dataSource, IEnumerable<TableColumnDefinition> columnsDefinition, bool useAlternatingRowBackground, CultureInfo requiredCulture)
        {
            if (!dataSource.Any())
            {
                return string.Empty;
            }

            // The sequence is lazy, so the scan over all rows runs again each time it is
            // enumerated, which happens once per row in the loop below.
            IEnumerable<TableColumnMinMax> column2MinMaxRows = ProtocolHelpers.FindMinMaxRows(dataSource, columnsDefinition);

            StringBuilder sb = new StringBuilder();
            sb.AppendLine("\t<tbody>");
            bool alternatingRowBackgroundState = true;
            useAlternatingRowBackground = useAlternatingRowBackground && dataSource.Count() > 2;
            int rowIndex = 0;
            foreach (object row in dataSource)
            {
                sb.Append("\t\t<tr");
                alternatingRowBackgroundState = !alternatingRowBackgroundState;
                if (useAlternatingRowBackground && alternatingRowBackgroundState)
                {
                    sb.Append(" class=\"altRow\"");
                }
                sb.Append(">\r\n\t\t\t");
                // The cells come from the min/max results. ColumnAsRow and OnlyForExplanations
                // columns are filtered out, as in WriteSimpleTableBody.
                foreach (TableColumnMinMax column2MinMaxRow in column2MinMaxRows.Where(c => !c.Column.ColumnAsRow && !c.Column.OnlyForExplanations))
                {
                    TableColumnDefinition column = column2MinMaxRow.Column;
                    object value;
                    try
                    {
                        object[] param = null;
                        if (column.Index >= 0)
                        {
                            param = new object[] { column.Index };
                        }

                        value = column.Info.GetValue(row, param);
                    }
                    catch
                    {
                        sb.Append("<td>Error</td>");
                        continue; ;
                    }

                    // NaN becomes an empty string, but unlike TryGetValue the converter below
                    // still receives that empty string.
                    if (value is double)
                    {
                        double val = (double)value;
                        if (double.IsNaN(val))
                        {
                            value = String.Empty;
                        }
                    }

                    if (column.ValueConverter != null)
                    {
                        value = column.ValueConverter.Convert(value, typeof (string), column.ConverterParameter ?? "default", requiredCulture);
                    }

                    sb.Append("<td");

                    string cssClass = string.Empty;

                    if (column.HorizontalAlignment != null)
                    {
                        switch (column.HorizontalAlignment.GetValueOrDefault())
                        {
                            case HorizontalAlignment.Center:
                                cssClass = "center";
                                break;
                            case HorizontalAlignment.Right:
                                cssClass = "right";
                                break;
                        }
                    }

                    // With a single row the same cell is both minimum and maximum; a right-aligned
                    // one then gets class="right min max".
                    if (column.FindMinMax != MinMaxType.No)
                    {
                        if (rowIndex == column2MinMaxRow.MinRowIndex)
                        {
                            cssClass += " min";
                        }

                        if (rowIndex == column2MinMaxRow.MaxRowIndex)
                        {
                            cssClass += " max";
                        }
                    }

                    if (!string.IsNullOrEmpty(cssClass))
                    {
                        sb.AppendFormat(" class=\"{0}\"", cssClass);
                    }
                    sb.AppendFormat(">{0}</td>    ", value);
                }

                sb.AppendLine("\r\n\t\t</tr>");
                rowIndex++;
            }


            sb.AppendLine("\t</tbody>");

            return sb.ToString();
        }

        /// <summary>
        /// Splits the rows by the GroupBy value. LINQ keeps the groups in order of each key's first
        /// appearance and the rows in source order. When GroupBy names one of the columns, that
        /// column's cell appears only on the group's first row, spanning the whole group. Otherwise
        /// a full-width row showing the key is written before each group.
        /// </summary>
        private static string WriteSimpleTableBodyWithGroups(SimpleTable table, Type itemType, CultureInfo requiredCulture)
        {
            if (!table.DataSource.Any())
            {
                return string.Empty;
            }

            var columnGroup = table.ColumnsDefinition.FirstOrDefault(cd => cd.PropertyName == table.GroupBy);
            // The key property comes from the matching column's cached Info, or otherwise is
            // looked up on the item type by name, including dotted paths.
            PropertyInfo groupPropInfo = columnGroup != null ? columnGroup.Info : ProtocolHelpers.GetPropertyInfo(table.GroupBy, itemType);
            var groups = table.DataSource.GroupBy(i => groupPropInfo.GetValue(i));
            TableColumnDefinition[] columnsDefinition = table.ColumnsDefinition.ToArray();
            bool useAlternatingRowBackground = table.UseAlternatingRowBackground;
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("\t<tbody>");
            bool alternatingRowBackgroundState = true;
            // Striping is enabled only for more than two groups, but the flag then flips once per
            // row across all groups, not once per group.
            useAlternatingRowBackground = useAlternatingRowBackground && groups.Count() > 2;
            foreach (IGrouping<object, object> group in groups)
            {
                if (columnGroup == null) // groups are not defined in cloumn, add row just one time before group
                {
                    // colspan counts all column definitions, including ColumnAsRow and
                    // OnlyForExplanations columns.
                    sb.Append($"\t\t<tr><td colspan='{columnsDefinition.Length}'>{group.Key}</td></tr>");
                }
                int rowCounter = 0;
                foreach (object row in group)
                {
                    sb.Append("\t\t<tr");
                    alternatingRowBackgroundState = !alternatingRowBackgroundState;
                    var cssClass = row as IRowProperties; //In this case we don't want to ruin the hierarchy so we use an interface
                    if (useAlternatingRowBackground && alternatingRowBackgroundState
                        || cssClass?.Class != null && !string.IsNullOrEmpty(cssClass.Class))
                    {
                        sb.Append(" class=\"")
                            .Append(useAlternatingRowBackground && alternatingRowBackgroundState ? "altRow " : "")
                            .Append(cssClass != null ? cssClass.Class : "")
                            .Append("\"");
                    }

                    sb.AppendLine(">");

                    foreach (TableColumnDefinition column in columnsDefinition.Where(c => !c.ColumnAsRow && !c.OnlyForExplanations))
                    {
                        // The grouping column is recognised by reference. On later rows of a group
                        // its cell is skipped, because the rowspan written on the first row
                        // already covers them.
                        if (rowCounter == 0 || columnGroup != column)
                        {
                            object value;
                            if (!ProtocolHelpers.TryGetValue(row, column, requiredCulture, out value))
                            {
                                sb.Append("    <td>Error</td>");
                                continue;
                            }

                            sb.Append("    <td");
                            if (column.HorizontalAlignment != null)
                            {
                                switch (column.HorizontalAlignment.GetValueOrDefault())
                                {
                                    case HorizontalAlignment.Center:
                                        sb.Append(" class=\"center\"");
                                        break;
                                    case HorizontalAlignment.Right:
                                        sb.Append(" class=\"right\"");
                                        break;
                                }
                            }
                            if (columnGroup == column)
                            {
                                sb.AppendFormat(" rowspan=\"{0}\"", group.Count());
                            }
                            sb.AppendFormat(">{0}</td>", value);
                        }
                    }

                    sb.AppendLine("\r\n\t\t</tr>");
                    rowCounter++;
                }
            }

            sb.AppendLine("\t</tbody>");

            return sb.ToString();
        }

        /// <summary>
        /// Reads one cell value and returns false, with a null value, when any step fails, so the
        /// caller can write "Error". A dotted name first walks every segment except the last from
        /// the row; the cached Info, which GetPropertyInfo resolved for the whole path, then reads
        /// the last one. Example: "Section.Area" reads row.Section, then Area on it.
        /// </summary>
        private static bool TryGetValue(object row, TableColumnDefinition column, CultureInfo requiredCulture, out object value)
        {
            object valueParent = row;
            object[] param = null;
            if (column.Index >= 0) {
                param = new object[]{ column.Index };
            }
            
            try
            {
                //nested property
                if (column.PropertyName.Contains("."))
                {
                    string[] split = column.PropertyName.Split('.');
                    // 0..n - 2
                    PropertyInfo info = null;
                    Type prevType = valueParent.GetType();
                    for (int i = 0; i < split.Length - 1; i++ )
                    {
                        // The first segment is looked up on the row's runtime type and later
                        // segments on declared property types; a missing segment returns false.
                        info = prevType.GetProperty(split[i], ProtocolHelpers.bindingFlags);
                        if (info == null)
                        {
                            value = null;
                            return false;
                        }
                        valueParent = info.GetValue(valueParent, null);
                        prevType = info.PropertyType;
                    }
                }


                // Arrays and properties declared as IList or IList<T> are read whole and then
                // indexed with Index; in that case Index must be valid or the read fails. Any
                // other property is read with Index as an indexer argument when Index is 0 or
                // more.
                Type type = column.Info.PropertyType;
                // dif dataSource, i.e. *.Ened
                if (type.IsArray || type.Name == "IList`1" || type.Name == "IList" || 
                    (type.IsGenericType && typeof(IList<>).IsAssignableFrom(type.GetGenericTypeDefinition())))
                {
                    value = column.Info.GetValue(valueParent);
                    value = (value as IList)[column.Index];
                }
                else
                {
                    value = column.Info.GetValue(valueParent, param);
                }

                // NaN becomes an empty string and skips the converter, so a NaN result always
                // shows as an empty cell. Any other value goes through the converter with its
                // parameter, or with "default" when none is set.
                if (value is double && double.IsNaN((double)value))
                {
                    value = String.Empty;
                }
                else if (column.ValueConverter != null)
                {
                    value = column.ValueConverter.Convert(value, typeof (string), column.ConverterParameter ?? "default", requiredCulture);
                }

                // The selector runs last, on the already converted or emptied value, and its
                // result is what the cell shows.
                if (column.DataTemplateSelector != null)
                {
                    value = column.DataTemplateSelector(value);
                }
            }
            catch
            {
                value = null;
                return false;
            }

            return true;
        }

        #endregion
    }
}
