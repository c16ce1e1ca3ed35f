/*
 * Creates combination inputs from the model's load combinations, keyed by integer UID. Each
 * combination's factors and load-case indexes are read in one call and paired by position into
 * items. Each item's load case is requested as a linear load case, so LoadCaseImporter builds it.
 * Every combination is marked as linear static, and its Eurocode type is mapped from the source
 * combination type.
 */
using PrideZa.BimApi;
using ElroLia;
using PrideZa.BimApiLink.Importers;
using System.Linq;
using PrideZa.BimApiLink.BimApi;
using PrideZa.BimApiLink.Identifiers;
using System.Collections.Generic;
using IdeaAxisVMx7Plugin.Identifiers;

namespace IdeaAxisVMx7Plugin.Importers
{
    internal class LoadCombinationImporter : IntIdentifierImporter<IIdeaCombiInput>
    {
        private readonly IElroLiaModel elroLiaModel;
        private readonly IElroLiaLoadCombinations elroLiaLoadCombi;

        public LoadCombinationImporter(IElroLiaModel elroLiaModel)
        {
            this.elroLiaModel = elroLiaModel;
            this.elroLiaLoadCombi = elroLiaModel.LoadCombinations;
        }

        public override IIdeaCombiInput Create(int id)
        {
            // Converts the UID to the list index used by the name, item and type lookups below.
            var idxOfCombi = elroLiaLoadCombi.IndexOfUID[id];
            var result = new IdeaCombiInput(id)
            {
                Name = elroLiaLoadCombi.Name[idxOfCombi],
                CombiItems = GetCombiItems(idxOfCombi),
                TypeCalculationCombi = SyneLin.OpenModel.Loading.TypeCalculationCombiEC.LinearStatic,
                TypeCombiEC = GetCombinationType(idxOfCombi)
            };

            return result;
        }

        private List<IIdeaCombiItem> GetCombiItems(int idxOfCombi)
        {
            // GetCombination returns two parallel arrays. The entries of loadCases are used below
            // as indexes into the LoadCases list, not as UIDs.
            elroLiaLoadCombi.GetCombination(idxOfCombi, out var loadFactors, out var loadCases);
            var numberOfItems = loadCases.Length;
            var factors = loadFactors.Cast<double>().ToList();
            var loadCasesIds = loadCases.Cast<int>().ToList();

            var items = new List<IIdeaCombiItem>();

            // The item count comes from loadCases alone, so loadFactors must have at least as many
            // entries for factors[i] to exist.
            for (int i = 0; i < numberOfItems; i++)
            {
                // The index is turned back into a UID because LoadCaseImporter looks cases up by
                // UID. For example, index 2 holding UID 17 becomes LoadIdentifier(17,
                // LinearLoadCase).
                var loadIdentifier = new LoadIdentifier(elroLiaModel.LoadCases.UID[loadCasesIds[i]], LoadCaseIdentifierType.LinearLoadCase);

                // The item's identifier is the load case name with a "combo_item:" prefix.
                var itemsAdapter = new IdeaCombiItem("combo_item:" + elroLiaModel.LoadCases.Name[loadCasesIds[i]])
                {
                    Coeff = factors[i],
                    LoadCase = Get<IIdeaLoadCase>(loadIdentifier)
                };

                items.Add(itemsAdapter);
            }

            return items;
        }

        /// <summary>
        /// Only ULS, SLS and ALS map to specific Eurocode types. Seismic, envelope and any other
        /// source type all map to NoEC.
        /// </summary>
        private SyneLin.OpenModel.Loading.TypeOfCombiEC GetCombinationType(int idxOfCombi)
        {
            var axisCombiType = elroLiaLoadCombi.CombinationType[idxOfCombi];
            switch (axisCombiType)
            {
                case ECombinationType.ULS:
                    return SyneLin.OpenModel.Loading.TypeOfCombiEC.ULSPermanent;
                case ECombinationType.SLS:
                    return SyneLin.OpenModel.Loading.TypeOfCombiEC.SLSCharacteristic;
                case ECombinationType.ALS:
                    return SyneLin.OpenModel.Loading.TypeOfCombiEC.ALSPermanent;
                case ECombinationType.SeismicELF:
                case ECombinationType.SeismicMRS:
                    return SyneLin.OpenModel.Loading.TypeOfCombiEC.NoEC;
                case ECombinationType.EnvelopeZero:
                case ECombinationType.EnvelopeULS:
                    return SyneLin.OpenModel.Loading.TypeOfCombiEC.NoEC;
                default:
                    return SyneLin.OpenModel.Loading.TypeOfCombiEC.NoEC;
            }
        }
    }
}
