/*
 * Updates the visibility of every property in the grid from a signal that carries a search term
 * and a section name. The signal is split on the characters of Constants.Delimiter. The first part
 * must appear in a property's display name and the second part must equal the property's Section
 * parameter. Each property's Visibility parameter is then rewritten and added to the returned
 * output.
 */
using System.Collections.Generic;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Mutators;
using PrideZa.SharedSettings.UI.Extensions;
using PrideZa.SharedSettings.UI.Models;

namespace PrideZa.SharedSettings.UI
{
	public class MutatorForVisibility : ISignalPropertyMutator
	{
		public bool IsEnabled(IPropertyServiceContext context)
		{
			return true;
		}

		public IPropertyMutatorOutput OnSignal(IPropertyServiceContext context, string signal)
		{
			// Each character of the delimiter acts as its own separator. Index 0 is the search
			// term and index 1 is the section name.
			string[] sections = signal.Split(Constants.Delimiter.ToCharArray());

			PropertyMutatorOutput output = new PropertyMutatorOutput();

			foreach (KeyValuePair<Property, PropertyState> pair in context.Properties)
			{
				Property property = pair.Key;
				PropertyParameters parameters = pair.Value.Parameters;

				string displayName = parameters.Get(PropertyParameter.DisplayName, (string)null);
				string section1 = parameters.Get(Parameters.Section, (string)null);

				// For example, the term "volt" with the section "Electrical" matches only a
				// property whose display name contains "volt" and whose Section is exactly
				// "Electrical".
				bool sectionVisibility = displayName.ContainsSearchTerm(sections[0]) && sections[1].Equals(section1);

				PGVisibility visibility = parameters.Get(PropertyParameter.Visibility, PGVisibilityHelper.Visible);
				// The negated match goes to ChangeByRoot. Matching properties are also passed
				// through ChangeByExpander with false.
				visibility = PGVisibilityHelper.ChangeByRoot(visibility, !sectionVisibility);
				if (sectionVisibility)
				{
					visibility = PGVisibilityHelper.ChangeByExpander(visibility, false);
				}

				parameters = parameters.Set(PropertyParameter.Visibility, visibility);
				output.Modify(property, parameters);
			}

			return output;
		}
	}
}
