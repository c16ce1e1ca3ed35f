using MellaRia.Mapping;
using SyneLin.OpenModel.Concrete.CheckResult;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using XEP_EsaModelData.EmdData.Interface;

namespace MellaRia.CheckResults
{
    /// <summary>
    /// Values shared by the check results.
    /// </summary>
    static class XEP_CheckResults
    {
        /// <summary>
        /// Unity check written when a resistance or limit is zero and no ratio can be worked out.
        /// </summary>
        public const double UC_ERROR_VALUE = 1000.0;
    }

    /// <summary>
    /// Result of one kind of check (by its Guid, XEP_CheckResultsId) for the result file: the
    /// values of a section and combination, worked out from the results of the calculation.
    /// </summary>
    abstract class XEP_BaseCheckResult
    {
        protected XEP_BaseCheckResult(Guid checkResultId, int numDouble, int numString)
        {
            CheckResultId = checkResultId;
            CheckResultCount = new CheckResultsCount(numDouble, numString);
        }

        public Guid CheckResultId { get; private set; }

        public CheckResultsCount CheckResultCount { get; private set; }

        /// <summary>
        /// Index of the string value that lists the EWN codes.
        /// </summary>
        public abstract int GetStringListEWNIndex();

        protected abstract SectionResult CalculateAndFillValuesForSectionCombi(IXEP_EmdSectionData section, IXEP_EmdLoadCombiData combi, List<ConcreteCheckResults> ideaResults);

        /// <summary>
        /// The values of a section and combination with their EWN codes in their string value.
        /// </summary>
        public SectionResult CalculateResultForSectionCombi(IXEP_EmdSectionData section, IXEP_EmdLoadCombiData combi, List<ConcreteCheckResults> ideaResults)
        {
            SectionResult result = CalculateAndFillValuesForSectionCombi(section, combi, ideaResults);
            result.FillListEWNstrResult(GetStringListEWNIndex());
            return result;
        }

        /// <summary>
        /// Result of a section and combination that could not be checked: NaN values, the EWN
        /// codes of the given issues.
        /// </summary>
        public virtual SectionResult ErrorResultForSectionCombi(List<Guid> ewnIds)
        {
            SectionResult result = CheckResultCount.CreateEmptyResult();
            for (int i = 0; i < result.doubleValues.Count; i++)
            {
                result.doubleValues[i] = double.NaN;
            }
            result.EWNCodes = ewnIds.Select(id => XEP_EWNProvider.Instance.GetEWNCode(id)).ToList();
            result.FillListEWNstrResult(GetStringListEWNIndex());
            return result;
        }

        /// <summary>
        /// The check results of the given kind over all extremes; null when there is none.
        /// </summary>
        protected List<ConcreteCheckResultBase> GetCheckResultByResultType(List<ConcreteCheckResults> ideaResults, CheckResultType resultType)
        {
            List<ConcreteCheckResultBase> results = ideaResults
                .SelectMany(extreme => extreme.CheckResults)
                .Where(checkResult => checkResult.ResultType == resultType)
                .SelectMany(checkResult => checkResult.CheckResults)
                .ToList();
            return results.Count == 0 ? null : results;
        }

        /// <summary>
        /// The unity check as text, to three decimals.
        /// </summary>
        protected string GetUCResultString(double uc)
        {
            return uc.ToString("0.000", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The state a value comes from: the calculation's kind of combination for a load case
        /// (every kind is worked out for it), the kind (ULS, SLS) of the combination otherwise.
        /// </summary>
        protected string GetStateFromCombiType(string ideaCombiType, int emdCombiType)
        {
            if (emdCombiType == (int)EMD_CombiType.NONE)
            {
                return ideaCombiType;
            }
            return (string)new XEP_SectionCheckCommonLibrary.Conventors.XEP_CombiTypeConventor().Convert(emdCombiType, typeof(string), null, CultureInfo.InvariantCulture);
        }

        protected bool IsCombiTypeCharacteristic(CombinationType combiType)
        {
            return combiType == CombinationType.Characteristic;
        }

        protected bool IsCombiTypeQuasiPermanent(CombinationType combiType)
        {
            return combiType == CombinationType.QuasiPermanent;
        }
    }

    /// <summary>
    /// The result class of a check selected in the EMD folder.
    /// </summary>
    class XEP_CheckResultsProvider
    {
        /// <summary>
        /// The result class of the check; null for a check whose results are not written.
        /// </summary>
        public XEP_BaseCheckResult GetCheckResult(Guid checkType)
        {
            if (checkType == MellaRia.Infrastructure.XEP_CheckResultsId.ShearAndTorsion_VT_ULS)
            {
                return new XEP_ShearTorsionCheckResults();
            }
            if (checkType == MellaRia.Infrastructure.XEP_CheckResultsId.StressLimitation_SLS)
            {
                return new XEP_StressLimitReinfCheckResults();
            }
            return null;
        }
    }
}
