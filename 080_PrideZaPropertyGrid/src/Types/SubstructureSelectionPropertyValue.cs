/*
 * Holds the substructures offered for selection, the current pick, and a default prefix string.
 */
namespace PrideZa.PropertyGrid.Types
{
	using System.Collections.Generic;
	using System.Linq;
	using GALVENO.StructModel.Structure;

	public class SubstructureSelectionPropertyValue
	{
		public IReadOnlyList<ISubStructure> Substructures { get; }

		public ISubStructure? SelectedSubstructure { get; }

		public string DefaultPrefix { get; }

		public SubstructureSelectionPropertyValue(
			IEnumerable<ISubStructure> substructures,
			ISubStructure? selectedSubstructure = null,
			string defaultPrefix = "")
		{
			// ToList takes a snapshot, so later changes to the source sequence do not show here. A
			// null sequence throws ArgumentNullException.
			Substructures = substructures.ToList();
			// Null means nothing is selected. The value is not checked against the list.
			SelectedSubstructure = selectedSubstructure;
			DefaultPrefix = defaultPrefix;
		}
	}

}
