/*
 * Text box grid item whose label is split into WPF Inline runs so that marked-up parts render as
 * subscript or superscript. GetRuns is public and static, so other items reuse it for their own
 * labels.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using SyneLin.Common;

namespace PropertyGrid.Models.PropertyItemModels
{
    public class IdeaTextBoxItem : PropertyItem
    {
        /// <summary>
        /// Three alternatives: an underscore followed by either parenthesised text or text up to
        /// whitespace (subscript), the same after a caret (superscript), or any run without a caret
        /// or underscore (plain).
        /// </summary>
        public static readonly Regex mainMatch = new Regex("(?'SubScript'_(?'Sub'\\()?(?(Sub)[^\\)\\n\\r]+[\\)]?|[^\\s\\n\\r]+))|(?'SuperScript'\\^(?'Up'\\()?(?(Up)[^\\)\\n\\r]+[\\)]?|[^\\s\\n\\r]+))|(?'Any'[^\\^_]+)");

        public IdeaTextBoxItem(string label, [Localizable(true)] string toolTip, params PropertyItem[] propertyItems)
            : this(label, toolTip, null, propertyItems)
        {
        }

        public IdeaTextBoxItem(string label, [Localizable(true)] string toolTip, IValueConverter converter, params PropertyItem[] propertyItems)
            : base(label, toolTip, propertyItems)
        {
            this.Runs = GetRuns(this.Label);
            this.XAMLValueConverter = converter;
        }

        public IdeaTextBoxItem(string label, params PropertyItem[] propertyItems)
            : this(label, string.Empty, propertyItems)
        {
        }

        public IdeaTextBoxItem()
        {
        }

        public static ObservableCollection<Inline> GetRuns(string Label)
        {
            var RunsLocal = new ObservableCollection<Inline>();
            var mainMC = mainMatch.Matches(Label);

            // An empty label yields no matches and an empty collection.
            if (mainMC.Count > 0)
            {
                var match = mainMC[0];
                // Group indices are looked up by name once from the first match and reused for
                // every match.
                var grCol = match.Groups.OfType<Group>().Select((group, i) => new { group, i });
                int gSub = grCol.First(x => x.group.Name == "SubScript").i;
                int gUp = grCol.First(x => x.group.Name == "SuperScript").i;
                int gAny = grCol.First(x => x.group.Name == "Any").i;

                foreach (Match m in mainMC)
                {
                    if (m.Groups[gSub].Success)
                    {
                        // Markers and parentheses are trimmed, so "f_y" gives a plain "f" and a
                        // bottom-aligned "y" at font size 11, and "m^(2)" gives "m" and a
                        // top-aligned "2".
                        RunsLocal.Add(new Run(m.Value.Trim(new[] { '_', '(', ')' })) { BaselineAlignment = BaselineAlignment.Bottom, FontSize = 11 });
                    }
                    else if (m.Groups[gUp].Success)
                    {
                        RunsLocal.Add(new Run(m.Value.Trim(new[] { '^', '(', ')' })) { BaselineAlignment = BaselineAlignment.Top, FontSize = 11 });
                    }
                    else if (m.Groups[gAny].Success)
                    {
                        RunsLocal.Add(new Run(m.Value));
                    }
                }
            }

            return RunsLocal;
        }

        public override ObservableCollection<PropertyItem> ItemSource { get; set; }

        public ObservableCollection<Inline> Runs { get; set; }
    }
}
