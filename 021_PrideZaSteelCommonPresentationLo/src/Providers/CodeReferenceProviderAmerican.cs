/*
 * Gives reference texts for the American codes: it takes the ACI, AISC and American columns from
 * the loaded tables into one dictionary per edition. It then answers each lookup from the
 * dictionary chosen by the steel or concrete edition fixed at construction. Lookups go through the
 * base class, so a missing edition or key gives an empty string and {Name} placeholders are
 * localized.
 */
using System.Collections.Generic;
using System.Linq;
using SyneLin.WsLibCssService;
using GALVENO.StructModel.CodeEditions;
using PrideZa.SteelCommon.PresentationLogic.CodeReferences.Loader;
using PrideZa.SteelCommon.PresentationLogic.Properties;
using JetBrains.Annotations;

namespace PrideZa.SteelCommon.PresentationLogic.CodeReferences.Providers
{
    public class CodeReferenceProviderAmerican : CodeReferenceProviderBase, ICodeReferenceProvider
    {
        private readonly Dictionary<ReferenceConcrete, string> aci_318_14;

        private readonly Dictionary<ReferenceConcrete, string> aci_318_19;

        private readonly Dictionary<ReferenceSteel, string> aisc_360_10;

        private readonly Dictionary<ReferenceSteel, string> aisc_360_16;

        private readonly Dictionary<ReferenceSteel, string> aisc_360_22;

        private readonly Dictionary<ReferenceCommon, string> common;

        private readonly AmericanSubcode steelCodeEdition;

        private readonly ConcreteCodeEdition concreteCodeEdition;

        public CodeReferenceProviderAmerican(
            [NotNull] GALVENO.CodeEditionDataAmerica codeEditionData,
            [NotNull] ICodeReferenceLoader loader)
        {
            // ToDictionary throws if a key appears twice in a table, so a duplicated row stops
            // construction.
            this.aci_318_14 = loader.CodeReferencesConcrete
                .ToDictionary(x => x.Key, x => x.ACI_318_14);

            this.aci_318_19 = loader.CodeReferencesConcrete
                .ToDictionary(x => x.Key, x => x.ACI_318_19);

            this.aisc_360_10 = loader.CodeReferencesSteel
                .ToDictionary(x => x.Key, x => x.AISC_360_10);

            this.aisc_360_16 = loader.CodeReferencesSteel
                .ToDictionary(x => x.Key, x => x.AISC_360_16);

            this.aisc_360_22 = loader.CodeReferencesSteel
                .ToDictionary(x => x.Key, x => x.AISC_360_22);

            this.common = loader.CodeReferencesCommon
                .ToDictionary(x => x.Key, x => x.American);

            // Both editions come from the configured code edition data.
            this.steelCodeEdition = codeEditionData.SteelCodeEdition;
            // The concrete edition is set only when the data holds a ConcreteCodeEdition value;
            // otherwise the field keeps the enum's default value, and GetConcrete uses whatever
            // table that value selects, or none.
            if (codeEditionData.ConcreteCodeEdition is ConcreteCodeEdition concrete) this.concreteCodeEdition = concrete;
        }

        public string GetSteel(ReferenceSteel key)
        {
            // The edition is resolved on every call; an edition not listed in GetSteelResource
            // yields a null table and so an empty string.
            return GetReference(key, this.GetSteelResource(this.steelCodeEdition));
        }

        public string GetConcrete(ReferenceConcrete key)
        {
            return GetReference(key, this.GetConcreteResource(this.concreteCodeEdition));
        }

        public string GetCommon(ReferenceCommon key)
        {
            return GetReference(key, this.common);
        }

        /// <summary>
        /// Maps each subcode to the table of its AISC 360 edition. ASCE_10 and AISC_360_10 share
        /// the 360-10 column, and each _SOV subcode shares the column of its plain edition, so
        /// AISC_360_16_SOV reads aisc_360_16.
        /// </summary>
        private Dictionary<ReferenceSteel, string> GetSteelResource(AmericanSubcode codeEdition)
        {
            switch (codeEdition)
            {
                case AmericanSubcode.ASCE_10:
                    return this.aisc_360_10;
                case AmericanSubcode.AISC_360_10:
                    return this.aisc_360_10;
                case AmericanSubcode.AISC_360_16_SOV:
                    return this.aisc_360_16;
                case AmericanSubcode.AISC_360_16:
                    return this.aisc_360_16;
                case AmericanSubcode.AISC_360_22_SOV:
                    return this.aisc_360_22;
                case AmericanSubcode.AISC_360_22:
                    return this.aisc_360_22;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Only ACI 318-14 and 318-19 have tables; any other edition returns null.
        /// </summary>
        private Dictionary<ReferenceConcrete, string> GetConcreteResource(ConcreteCodeEdition codeEdition)
        {
            switch (codeEdition)
            {
                case ConcreteCodeEdition.ACI_318_14:
                    return this.aci_318_14;
                case ConcreteCodeEdition.ACI_318_19:
                    return this.aci_318_19;
                default:
                    return null;
            }
        }
    }
}
