/*
 * Gives reference texts for the Canadian codes: it copies the two CSA S16 columns, the CSA
 * A23.3-14 column and the Canadian common column into dictionaries. Steel lookups are answered
 * from the S16 edition fixed at construction. Concrete and common lookups have a single table
 * each, so they ignore the edition.
 */
using System.Collections.Generic;
using System.Linq;
using SyneLin.WsLibCssService;
using GALVENO.StructModel.CodeEditions;
using PrideZa.SteelCommon.PresentationLogic.CodeReferences.Loader;
using JetBrains.Annotations;

namespace PrideZa.SteelCommon.PresentationLogic.CodeReferences.Providers
{
    public class CodeReferenceProviderCanadian : CodeReferenceProviderBase, ICodeReferenceProvider
    {
        private readonly Dictionary<ReferenceSteel, string> csa_s16_14;

        private readonly Dictionary<ReferenceSteel, string> csa_s16_19;

        private readonly Dictionary<ReferenceConcrete, string> csa_A23_3_14;

        private readonly Dictionary<ReferenceCommon, string> common;

        private readonly CanadianCodeEdition steelCodeEdition;

        public CodeReferenceProviderCanadian(
            [NotNull] GALVENO.CodeEditionDataCanada codeEditionData,
            [NotNull] ICodeReferenceLoader loader)
        {
            // Each ToDictionary call throws when a table repeats a key, so duplicated rows stop
            // construction.
            this.csa_s16_14 = loader.CodeReferencesSteel
                .ToDictionary(x => x.Key, x => x.CSA_S16_14);

            this.csa_s16_19 = loader.CodeReferencesSteel
                .ToDictionary(x => x.Key, x => x.CSA_S16_19);

            this.csa_A23_3_14 = loader.CodeReferencesConcrete
                .ToDictionary(x => x.Key, x => x.CSA_A23_3_14);

            this.common = loader.CodeReferencesCommon
                .ToDictionary(x => x.Key, x => x.Canadian);

            this.steelCodeEdition = codeEditionData.SteelCodeEdition;
        }

        public string GetSteel(ReferenceSteel key)
        {
            return GetReference(key, this.GetSteelResource(this.steelCodeEdition));
        }

        public string GetConcrete(ReferenceConcrete key)
        {
            // This uses the same table whatever the edition, since only the 2014 A23.3 column
            // exists.
            return GetReference(key, csa_A23_3_14);
        }

        public string GetCommon(ReferenceCommon key)
        {
            return GetReference(key, common);
        }

        /// <summary>
        /// Only S16-14 and S16-19 have tables; any other edition returns null, which GetReference
        /// turns into an empty string for every steel key.
        /// </summary>
        private Dictionary<ReferenceSteel, string> GetSteelResource(CanadianCodeEdition codeEdition)
        {
            switch (codeEdition)
            {
                case CanadianCodeEdition.CSA_S16_14:
                    return this.csa_s16_14;
                case CanadianCodeEdition.CSA_S16_19:
                    return this.csa_s16_19;
                default:
                    return null;
            }
        }
    }
}
