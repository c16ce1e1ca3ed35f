/*
 * Gives reference texts for the European codes from the EN 1993 and EN 1992 first-generation
 * columns and the European common column. With one column per table it needs no edition, and it
 * serves both EN code types that the factory maps to it.
 */
using System.Collections.Generic;
using System.Linq;
using PrideZa.SteelCommon.PresentationLogic.CodeReferences.Loader;
using JetBrains.Annotations;

namespace PrideZa.SteelCommon.PresentationLogic.CodeReferences.Providers
{
    public class CodeReferenceProviderEuropean : CodeReferenceProviderBase, ICodeReferenceProvider
    {
        private readonly Dictionary<ReferenceSteel, string> en_1993_gen1;

        private readonly Dictionary<ReferenceConcrete, string> en_1992_gen1;

        private readonly Dictionary<ReferenceCommon, string> common;

        public CodeReferenceProviderEuropean([NotNull] ICodeReferenceLoader loader)
        {
            // A key repeated in a table makes ToDictionary throw here; a key absent from a table
            // gives an empty string on lookup.
            this.en_1993_gen1 = loader.CodeReferencesSteel
                .ToDictionary(x => x.Key, x => x.EN_1993_GENERATION_1);

            this.en_1992_gen1 = loader.CodeReferencesConcrete
                .ToDictionary(x => x.Key, x => x.EN_1992_GENERATION_1);

            this.common = loader.CodeReferencesCommon
                .ToDictionary(x => x.Key, x => x.European);
        }

        public string GetSteel(ReferenceSteel key)
        {
            return GetReference(key, this.en_1993_gen1);
        }

        public string GetConcrete(ReferenceConcrete key)
        {
            return GetReference(key, this.en_1992_gen1);
        }

        public string GetCommon(ReferenceCommon key)
        {
            return GetReference(key, common);
        }
    }
}
