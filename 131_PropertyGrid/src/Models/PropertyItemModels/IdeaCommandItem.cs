/*
 * A command entry whose label is split into WPF text runs, so parts written after _ or ^ show as
 * smaller subscript or superscript text. The runs are built once, in the constructor, from the
 * label given there.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;

namespace PropertyGrid.Models.PropertyItemModels
{
    public class IdeaCommandItem : PropertyItem
    {
        #region Fields

        /// <summary>
        /// The alternatives, in order, are: _ followed either by bracketed text up to ) or by a
        /// non-blank run; the same pattern with ^; or any text free of _ and ^. For example,
        /// "f_(ck) area" yields "f", "_(ck)" and " area". A lone _ or ^ followed by a blank matches
        /// nothing and is dropped.
        /// </summary>
        public static readonly Regex mainMatch = new Regex(@"(?'SubScript'_(?'Sub'\()?(?(Sub)[^\)\n\r]+[\)]?|[^\s\n\r]+))|(?'SuperScript'\^(?'Up'\()?(?(Up)[^\)\n\r]+[\)]?|[^\s\n\r]+))|(?'Any'[^\^_]+)");

        #endregion Fields

        #region Constructors

        public IdeaCommandItem(string label, [Localizable(true)] string toolTip, params PropertyItem[] propertyItems) : base(label, toolTip, propertyItems)
        {
            Runs = GetRuns(Label);
        }

        /// <summary>
        /// Chains with an empty tooltip, so Runs are built before Command is set.
        /// </summary>
        public IdeaCommandItem(string label, ICommand command, params PropertyItem[] propertyItems) : this(label, "", propertyItems)
        {
            Command = command;
        }


        public IdeaCommandItem() { }
        #endregion Constructors

        #region Methods

        public static ObservableCollection<Inline> GetRuns(string Label)
        {
            ObservableCollection<Inline> strings = new ObservableCollection<Inline>();

            var matches = mainMatch.Matches(Label);
            if (matches.Count > 0)
            {
                // Group indices are looked up by name once, from the first match. Every match has
                // the same groups, so these indices hold for all matches.
                var group0Group = matches[0].Groups.OfType<Group>().Select((group, i) => new { group, i });

                int upIndex = group0Group.First(x => x.group.Name == "SubScript" ).i;
                int downIndex = group0Group.First(x => x.group.Name == "SuperScript" ).i;
                int anyIndex = group0Group.First(x => x.group.Name == "Any" ).i;

                foreach (Match match in matches)
                {
                    if (match.Groups[upIndex].Success)
                    {
                        // Trim strips _, ( and ) from both ends, so "_(ck)" becomes "ck", drawn at
                        // size 11 on the bottom baseline.
                        strings.Add(new Run(match.Value.Trim(new char[] { '_', '(', ')' }))
                        {
                            BaselineAlignment = BaselineAlignment.Bottom,
                            FontSize = 11
                        });
                    }
                    else if (match.Groups[downIndex].Success)
                    {
                        strings.Add(new Run(match.Value.Trim(new char[] { '^', '(', ')' }))
                        {
                            BaselineAlignment = BaselineAlignment.Top,
                            FontSize = 11
                        });
                    }
                    else if (match.Groups[anyIndex].Success)
                    {
                        strings.Add(new Run(match.Value));
                    }
                }
            }

            return strings;
        }

        #endregion Methods

        #region Properties

        public ICommand Command { get; private set; }

        public override ObservableCollection<PropertyItem> ItemSource { get; set; }

        public ObservableCollection<Inline> Runs { get; set; }
        #endregion Properties
    }
}
