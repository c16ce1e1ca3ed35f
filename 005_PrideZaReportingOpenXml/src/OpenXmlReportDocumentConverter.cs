using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using HtmlToOpenXml;
using HtmlToOpenXml.IO;
using PrideZa.Reporting.Abstractions;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace PrideZa.Reporting.OpenXml;

/// <summary>
/// Standalone HTML -> Word(.docx, OOXML) converter.
/// Produces an editable WordprocessingDocument from the report HTML. No COM / Word
/// automation is used, so it runs headless.
/// </summary>
public sealed class OpenXmlReportDocumentConverter : IReportDocumentConverter
{
    // Post-build styling pass.
    private readonly WordDomStyler styler = new WordDomStyler();
    private readonly ReportStyleOptions styleOptions = new ReportStyleOptions();

    public byte[] ConvertHtmlToWord(ReportConversionRequest request)
    {
        if (request == null)
        {
            throw new ArgumentNullException(nameof(request));
        }

        // Read the report HTML directly and base inlined <img> resolution on the original report's directory.
        string sourceHtml = string.IsNullOrEmpty(request.SourceHtml)
            ? File.ReadAllText(request.SourceHtmlPath)
            : request.SourceHtml;
        string baseDirectory = GetBaseDirectory(request.OriginalFileAddress);
        // The base directory comes from the original report location, not SourceHtmlPath, so
        // relative image paths resolve against the report's own folder.
        sourceHtml = ReportHtmlPreprocessor.Preprocess(sourceHtml);
        // Null when the address is empty or neither the header file nor the report file exists;
        // the header steps below are then skipped.
        string headerHtml = ReportHeaderSource.TryGetHeaderHtml(request.OriginalFileAddress);

        // Build returns the bytes after the package is closed; they are written to OutputPath and
        // also returned, so a failed write throws before the caller gets them.
        byte[] output = Build(sourceHtml, headerHtml, baseDirectory);
        File.WriteAllBytes(request.OutputPath, output);
        return output;
    }

    private byte[] Build(string html, string headerHtml, string baseDirectory)
    {
        using MemoryStream stream = new MemoryStream();

        // Create the package directly on the MemoryStream. Disposing the document does not dispose
        // the stream, so reading the bytes back out afterwards is safe.
        using (WordprocessingDocument wordDocument = WordprocessingDocument.Create(stream, WordprocessingDocumentType.Document))
        {
            MainDocumentPart mainPart = wordDocument.AddMainDocumentPart();
            // The body must exist before parsing because the parsed elements are appended to it
            // below.
            mainPart.Document = new DocumentFormat.OpenXml.Wordprocessing.Document(new Body());

            DocumentSettingsPart settingsPart = mainPart.AddNewPart<DocumentSettingsPart>();
            // Compatibility mode 15 is written so Word opens the file in its current layout mode
            // rather than a compatibility view.
            settingsPart.Settings = new DocumentFormat.OpenXml.Wordprocessing.Settings(
                new Compatibility(new CompatibilitySetting { Name = CompatSettingNameValues.CompatibilityMode, Uri = "http://schemas.microsoft.com/office/word", Val = "15" }));
            settingsPart.Settings.Save();

            var webRequest = new DefaultWebRequest();
            // Null when there is no base directory, leaving relative image sources unresolved.
            webRequest.BaseImageUrl = BuildBaseImageUri(baseDirectory);
            HtmlToOpenXml.HtmlConverter converter = new HtmlToOpenXml.HtmlConverter(mainPart, webRequest);
            converter.ImageProcessing = HtmlToOpenXml.ImageProcessingMode.Embed;

            // HTML -> OpenXML body, then append (sync-over-async bridge).
            IEnumerable<OpenXmlCompositeElement> elements = RunSync(converter.ParseAsync(html, new ParallelOptions { MaxDegreeOfParallelism = 1 }));
            Body target = mainPart.Document.Body;
            foreach (OpenXmlCompositeElement element in elements)
            {
                target.Append(element);
            }

            // Make the header a Word-native Header part.
            if (!string.IsNullOrEmpty(headerHtml))
            {
                // The result is discarded; the parsed header is added to the package by the
                // converter itself.
                RunSync(converter.ParseHeader(headerHtml));
            }

            // Runs after the header is parsed so an existing section's page size and margins are
            // kept and only missing ones are added.
            EnsurePageSetup(mainPart.Document.Body);
            if (!string.IsNullOrEmpty(headerHtml))
            {
                WordHeaderStyler.Style(mainPart);
            }

            // Table styling; the layout flag comes from the DOM shape of the body.
            styler.Apply(mainPart, styleOptions, IsMemberLayout(mainPart.Document.Body));

            mainPart.Document.Save();
        }

        // ToArray still works after the document is disposed because the using block leaves the
        // MemoryStream open.
        return stream.ToArray();
    }

    private static void RunSync(Task task)
    {
        // GetResult rethrows the task's own exception instead of wrapping it in an
        // AggregateException.
        task.GetAwaiter().GetResult();
    }

    private static T RunSync<T>(Task<T> task)
    {
        return task.GetAwaiter().GetResult();
    }

    // Add an A4 portrait page size and the page margins only where the section does not define them.
    private static void EnsurePageSetup(Body body)
    {
        SectionProperties? section = body.Elements<SectionProperties>().FirstOrDefault();
        if (section == null)
        {
            section = body.AppendChild(new SectionProperties());
        }

        if (section.GetFirstChild<PageSize>() == null)
        {
            // Portrait A4 in twips.
            section.Append(new PageSize { Width = 11906U, Height = 16838U });
        }

        if (section.GetFirstChild<PageMargin>() == null)
        {
            section.Append(new PageMargin
            {
                Top = 1440,
                Right = 400U,
                Bottom = 400,
                Left = 1000U,
                Header = 720U,
                Footer = 720U,
                Gutter = 0U
            });
        }
    }

    // Detects the member layout by its DOM shape: at most two paragraph/table blocks in the body,
    // at least one of which is a table.
    private static bool IsMemberLayout(Body body)
    {
        IEnumerable<OpenXmlElement> flow = body.ChildElements.Where(e => e is Paragraph || e is DocumentFormat.OpenXml.Wordprocessing.Table);
        // Two blocks with a table counts as member layout; three blocks never do, even if one is a
        // table.
        return flow.Count() <= 2 && body.Elements<DocumentFormat.OpenXml.Wordprocessing.Table>().Any();
    }

    private static Uri? BuildBaseImageUri(string baseDirectory)
    {
        if (string.IsNullOrEmpty(baseDirectory))
        {
            return null;
        }

        // Without a trailing separator the last folder would be treated as a file name and dropped
        // when relative image paths are resolved.
        string root = baseDirectory.EndsWith(Path.DirectorySeparatorChar.ToString()) ? baseDirectory : baseDirectory + Path.DirectorySeparatorChar;
        return new Uri(root, UriKind.Absolute);
    }

    private static string GetBaseDirectory(string originalFileAddress)
    {
        if (string.IsNullOrEmpty(originalFileAddress))
        {
            return string.Empty;
        }

        try
        {
            return Path.GetDirectoryName(originalFileAddress) ?? string.Empty;
        }
        catch
        {
            return string.Empty;
        }
    }
}
