/*
 * Collects the items of a workbook's shared-string table and returns the index each cell should
 * reference. A dictionary keeps plain text to one item per distinct string, while every rich-text
 * call adds a new item. Build then wraps the items in the OpenXml table element in the order they
 * were added, so every index handed out earlier matches its item's position.
 */
using System;
using System.Collections.Generic;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Spreadsheet;
using PrideZa.Spreadsheets.Abstractions;
using SS = DocumentFormat.OpenXml.Spreadsheet;

namespace PrideZa.Spreadsheets.OpenXml;

/// <summary>
/// Deduplicating builder for the workbook's shared-string table.
/// </summary>
internal sealed class SharedStringTable
{
    /// <summary>
    /// Holds only plain strings, so every index stored here points at a plain item.
    /// </summary>
    private readonly Dictionary<string, int> _textIndices = new Dictionary<string, int>();

    private readonly List<SS.SharedStringItem> _items = new List<SS.SharedStringItem>();

    public int GetTextIndex(string text)
    {
        if (_textIndices.TryGetValue(text, out var existing))
        {
            return existing;
        }

        // The new index is the list length before adding: with three items stored, the next string
        // gets 3.
        var idx = _items.Count;
        _items.Add(new SS.SharedStringItem(MakeText(text)));
        _textIndices[text] = idx;
        return idx;
    }

    public int GetRichIndex(IReadOnlyList<RichTextRun> runs)
    {
        // Rich strings are not deduplicated.
        var idx = _items.Count;
        var item = new SS.SharedStringItem();
        foreach (var run in runs)
        {
            var props = new RunProperties();
            if (run.Bold)
            {
                props.AppendChild(new Bold());
            }

            if (run.Subscript)
            {
                // Subscript is written as a vertical-alignment run property.
                props.AppendChild(new VerticalTextAlignment { Val = VerticalAlignmentRunValues.Subscript });
            }

            var r = new SS.Run();
            // Empty properties are left out, so an unformatted run holds only its text.
            if (props.HasChildren)
            {
                r.AppendChild(props);
            }

            r.AppendChild(MakeText(run.Text ?? string.Empty));
            item.AppendChild(r);
        }

        _items.Add(item);
        return idx;
    }

    public DocumentFormat.OpenXml.Spreadsheet.SharedStringTable Build()
    {
        var plain = new DocumentFormat.OpenXml.Spreadsheet.SharedStringTable
        {
            Count = (uint)_items.Count,
            UniqueCount = (uint)_items.Count
        };

        foreach (var item in _items)
        {
            plain.AppendChild(item);
        }

        return plain;
    }

    private static SS.Text MakeText(string text)
    {
        var t = new SS.Text(text);
        // Text with leading or trailing whitespace is marked xml:space="preserve" so the spaces
        // are kept. For example, " a" gets the mark but "a b" does not.
        if (!string.IsNullOrEmpty(text) && (char.IsWhiteSpace(text[0]) || char.IsWhiteSpace(text[text.Length - 1])))
        {
            t.Space = SpaceProcessingModeValues.Preserve;
        }

        return t;
    }
}
