/*
 * Abstract base that creates load groups for a chosen design code. CreateFactory picks the
 * Eurocode or SIA subclass, which implements CreateInternal to copy coefficients from a native
 * load group and CreateNew to supply an empty group of the matching type. CreateUngrouped relies
 * on CreateNew to build a default group, and the static helpers translate the source relation and
 * group-type enums.
 */
using System;
using ElroLia;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Loading;

namespace ElroLiaToIOMLib
{
    /// <summary>
    /// Converts IElroLiaLoadGroup to LoadGroup
    /// </summary>
    public abstract partial class LoadGroupAxisFactory
    {
        private CountryCode m_countryCode;

        /// <summary>
        /// Implemented per code to copy factors from the native group, so the pointer must be
        /// valid.
        /// </summary>
        protected abstract unsafe LoadGroup CreateInternal(IElroLiaLoadGroup* avmLoadGroup);

        protected abstract LoadGroup CreateNew();

        #region methods

        /// <summary>
        /// Only ECEN and SIA are accepted; any other code throws ArgumentException naming
        /// countryCode.
        /// </summary>
        public static LoadGroupAxisFactory CreateFactory(CountryCode countryCode)
        {
            switch (countryCode) {
            case CountryCode.ECEN:
                return new LoadGroupAxisFactoryEc();
            case CountryCode.SIA:
                return new LoadGroupAxisFactorySia();
            default:
                throw new ArgumentException(string.Format("{0} is not supported code", countryCode), "countryCode");
            }
        }

        /// <summary>
        /// Builds the fallback group with fixed id 1, GammaQ 1.5, GammaGInf 1.0 and GammaGSup 1.35;
        /// the subclass's CreateNew decides whether it is a LoadGroupEC or LoadGroupSIA.
        /// </summary>
        public LoadGroup CreateUngrouped()
        {
            LoadGroup loadGroup = CreateNew();
            loadGroup.Name = "Ungrouped";
            loadGroup.Id = 1;
            loadGroup.Relation = Relation.Standard;
            loadGroup.GroupType = LoadGroupType.Variable;
            loadGroup.GammaQ = 1.5;
            loadGroup.GammaGInf = 1.0;
            loadGroup.GammaGSup = 1.35;
            return loadGroup;
        }

        private static Relation GetCombinationType(EGroupCombinationType avmCombinationType)
        {
            Relation result;
            // GCT_AND becomes Exclusive and every other value Standard.
            if (avmCombinationType == EGroupCombinationType.GCT_AND) {
                result = Relation.Exclusive;
            } else {
                result = Relation.Standard;
            }
            return result;
        }

        /// <summary>
        /// Construction-permanent joins permanent and secondary seismic joins seismic; snow, wind
        /// and any unlisted type become Variable.
        /// </summary>
        private static LoadGroupType GetLoadGroupType(ELoadGroupType avmGroupType)
        {
            switch (avmGroupType) {
            case ELoadGroupType.GT_PERMANENT:
            case ELoadGroupType.GT_CONSTRUCTIONPERMANENT:
                return LoadGroupType.Permanent;
            case ELoadGroupType.GT_ACCIDENTAL:
                return LoadGroupType.Accidental;
            case ELoadGroupType.GT_SEISMIC:
            case ELoadGroupType.GT_SEISMICSECONDARY:
                return LoadGroupType.Seismic;
            case ELoadGroupType.GT_SNOW:
            case ELoadGroupType.GT_WIND:
                return LoadGroupType.Variable;
            }
            return LoadGroupType.Variable;
        }
        #endregion methods
    }
}
