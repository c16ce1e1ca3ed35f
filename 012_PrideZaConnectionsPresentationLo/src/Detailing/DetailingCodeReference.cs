/*
 * Returns the design-code clause reference for a detailing check, based on the code chosen at
 * construction. GetReference picks a per-code method, and that method switches on the check's
 * DetailingCheckType. The text comes from one of three sources: the code reference provider, using
 * steel or concrete reference identifiers; the resource manager through CodeReferencesHelper,
 * using a string key; or a localized resource string. Check types a code does not handle give
 * string.Empty, and codes not listed give null.
 */
using GALVENO.Connections.Data.Detailing;
using SyneLin.WsLibCssService;
using PrideZa.Connections.PresentationLogic.Formulas;
using PrideZa.ConnectionBasicTypes.Data;
using PrideZa.Connections.PresentationLogic.Properties;
using PrideZa.SteelCommon.PresentationLogic.CodeReferences;
using PrideZa.SteelCommon.PresentationLogic.CodeReferences.Providers;
using System.Resources;
using SteelCommonResources = PrideZa.SteelCommon.PresentationLogic.Properties.Resources;

namespace PrideZa.Connections.PresentationLogic.Detailing
{
    /// <summary>
    /// Stateless after construction; all three dependencies are fixed per instance.
    /// </summary>
    public class DetailingCodeReference : IDetailingCodeReference
    {
        /// <summary>
        /// Selects which per-code method GetReference uses; it never changes for the lifetime of
        /// the instance.
        /// </summary>
        private readonly CodeType codetype;
        /// <summary>
        /// Source of resource-keyed references for the Australian, Chinese, Indian and Russian
        /// methods.
        /// </summary>
        private readonly ResourceManager codeReferenceManager;
        /// <summary>
        /// Source of identifier-based references for the American, Canadian and European methods.
        /// </summary>
        private readonly ICodeReferenceProvider codeReferenceProvider;

        public DetailingCodeReference(CodeType codetype, ResourceManager codeReferenceManager, ICodeReferenceProvider codeReferenceProvider)
        {
            this.codetype = codetype;
            this.codeReferenceManager = codeReferenceManager;
            this.codeReferenceProvider = codeReferenceProvider;
        }

        /// <summary>
        /// Callers must expect two "no reference" results: null when the code type has no branch,
        /// and string.Empty when the code has no entry for the check type.
        /// </summary>
        public string GetReference(IDetailingChecks detailingChecks, IDetailingCheck detailingCheck)
        {
            return this.codetype switch
            {
                CodeType.Aisc => GetAmerican(detailingChecks, detailingCheck),
                CodeType.As => GetAustralian(detailingChecks, detailingCheck),
                CodeType.Cisc => GetCanadian(detailingChecks, detailingCheck),
                CodeType.Ec3 => GetEuropean(detailingChecks, detailingCheck),
                CodeType.Hk => GetHongKong(detailingChecks, detailingCheck),
                CodeType.Gb => GetChinese(detailingChecks, detailingCheck),
                CodeType.IndianAsd => GetIndian(detailingChecks, detailingCheck),
                CodeType.Sp => GetRussian(detailingChecks, detailingCheck),
                _ => null,
            };
        }

        /// <summary>
        /// For bolt check types, detailingChecks must implement IDetailingChecksBolt, and for weld
        /// types IDetailingChecksWeld; otherwise the as cast yields null and reading the flag
        /// throws. BoltMinSpacing on an anchor returns the concrete reference 503, and on a plain
        /// bolt the steel reference 485. Weld checks return 494 for a PJP weld and 493 otherwise.
        /// </summary>
        private string GetAmerican(IDetailingChecks detailingChecks, IDetailingCheck detailingCheck)
        {
            return detailingCheck.DetailingCheckType switch
            {
                DetailingCheckType.BoltMinSpacing
                    or DetailingCheckType.BoltMinEndAndEdgeDistance => (detailingChecks as IDetailingChecksBolt).IsAnchor
                        ? codeReferenceProvider.GetConcrete(ReferenceConcrete.CodeReferenceID_503)
                        : codeReferenceProvider.GetSteel(ReferenceSteel.CodeReferenceID_485),
                DetailingCheckType.WeldMinLength
                    or DetailingCheckType.WeldMaxSize
                    or DetailingCheckType.WeldMaxStrength => (detailingChecks as IDetailingChecksWeld).IsPJPWeld
                        ? codeReferenceProvider.GetSteel(ReferenceSteel.CodeReferenceID_494)
                        : codeReferenceProvider.GetSteel(ReferenceSteel.CodeReferenceID_493),
                _ => string.Empty,
            };
        }
        /// <summary>
        /// Both bolt checks share one resource key, while for welds only WeldMinLength is mapped
        /// and other weld checks give string.Empty.
        /// </summary>
        private string GetAustralian(IDetailingChecks detailingChecks, IDetailingCheck detailingCheck)
        {
            return detailingCheck.DetailingCheckType switch
            {
                DetailingCheckType.BoltMinSpacing
                    or DetailingCheckType.BoltMinEndAndEdgeDistance => CodeReferencesHelper.GetCodeReferenceString(codeReferenceManager, "BoltAnchorDetailing"),
                DetailingCheckType.WeldMinLength => CodeReferencesHelper.GetCodeReferenceString(codeReferenceManager, "WeldDetailing"),
                _ => string.Empty
            };
        }

        /// <summary>
        /// Unlike the American mapping, this one makes no anchor or PJP distinction, so
        /// detailingChecks is never read.
        /// </summary>
        private string GetCanadian(IDetailingChecks detailingChecks, IDetailingCheck detailingCheck)
        {
            return detailingCheck.DetailingCheckType switch
            {
                DetailingCheckType.BoltMinSpacing
                    or DetailingCheckType.BoltMinEndAndEdgeDistance => codeReferenceProvider.GetSteel(ReferenceSteel.CodeReferenceID_495),
                DetailingCheckType.WeldMinLength
                    or DetailingCheckType.WeldMaxStrength => codeReferenceProvider.GetSteel(ReferenceSteel.CodeReferenceID_493),
                _ => string.Empty,
            };
        }

        /// <summary>
        /// The widest mapping here, with one steel reference per check type. Anchors in the bolt
        /// checks get a localized product-specification text instead of a clause, and both tendon
        /// anchorage spacing directions share reference 487.
        /// </summary>
        private string GetEuropean(IDetailingChecks detailingChecks, IDetailingCheck detailingCheck)
        {
            return detailingCheck.DetailingCheckType switch
            {
                DetailingCheckType.BoltMinSpacing
                    or DetailingCheckType.BoltMinEndAndEdgeDistance => (detailingChecks as IDetailingChecksBolt).IsAnchor
                        ? Resources.RelevantEuropeanTechnicalProductSpecification
                        : codeReferenceProvider.GetSteel(ReferenceSteel.CodeReferenceID_495),
                DetailingCheckType.BoltMinHoleDiameterEdge => codeReferenceProvider.GetSteel(ReferenceSteel.CodeReferenceID_491),
                DetailingCheckType.BoltMinThicknessAfterCounterbore => codeReferenceProvider.GetSteel(ReferenceSteel.CodeReferenceID_490),
                DetailingCheckType.BoltMinThicknessAfterScallop => codeReferenceProvider.GetSteel(ReferenceSteel.CodeReferenceID_488),
                DetailingCheckType.BoltMinThicknessAfterOverSizedHole => codeReferenceProvider.GetSteel(ReferenceSteel.CodeReferenceID_492),
                DetailingCheckType.WeldMinLength => codeReferenceProvider.GetSteel(ReferenceSteel.CodeReferenceID_496),
                DetailingCheckType.WeldMaxLength => codeReferenceProvider.GetSteel(ReferenceSteel.CodeReferenceID_498),
                DetailingCheckType.WeldMinThroatThickness => codeReferenceProvider.GetSteel(ReferenceSteel.CodeReferenceID_497),
                DetailingCheckType.BearingFlangeplates => codeReferenceProvider.GetSteel(ReferenceSteel.CodeReferenceID_499),
                DetailingCheckType.WeldMaxUltimateStrength => codeReferenceProvider.GetSteel(ReferenceSteel.CodeReferenceID_501),
                DetailingCheckType.TendonMinSpacingYAnchorage
                    or DetailingCheckType.TendonMinSpacingZAnchorage => codeReferenceProvider.GetSteel(ReferenceSteel.CodeReferenceID_487),
                _ => string.Empty,
            };
        }

        /// <summary>
        /// Static because it uses no instance state; every Hong Kong check has an empty reference.
        /// </summary>
        private static string GetHongKong(IDetailingChecks detailingChecks, IDetailingCheck detailingCheck)
        {
            return string.Empty;
        }

        /// <summary>
        /// Same key pattern as the Russian method, but without WeldMaxThroatThickness.
        /// </summary>
        private string GetChinese(IDetailingChecks detailingChecks, IDetailingCheck detailingCheck)
        {
            return detailingCheck.DetailingCheckType switch
            {
                DetailingCheckType.BoltMinSpacing
                    or DetailingCheckType.BoltMinEndAndEdgeDistance => CodeReferencesHelper.GetCodeReferenceString(codeReferenceManager, "BoltAnchorDetailing"),
                DetailingCheckType.WeldMinLength
                    or DetailingCheckType.WeldMaxStrength => CodeReferencesHelper.GetCodeReferenceString(codeReferenceManager, "WeldDetailing"),
                _ => string.Empty,
            };
        }

        /// <summary>
        /// Each bolt check has its own resource key. WeldMinLength passes
        /// SteelCommonResources.Table as an extra translated specification alongside its key.
        /// </summary>
        private string GetIndian(IDetailingChecks detailingChecks, IDetailingCheck detailingCheck)
        {
            return detailingCheck.DetailingCheckType switch
            {
                DetailingCheckType.BoltMinSpacing => CodeReferencesHelper.GetCodeReferenceString(codeReferenceManager, "DetailingBoltsMinimumSpacing"),
                DetailingCheckType.BoltMinEndAndEdgeDistance => CodeReferencesHelper.GetCodeReferenceString(codeReferenceManager, "DetailingBoltsEdgeAndEndDistances"),
                DetailingCheckType.BoltMaxGripLength => CodeReferencesHelper.GetCodeReferenceString(codeReferenceManager, "DetailingBoltsMaximumGripLength"),
                DetailingCheckType.WeldMinLength => CodeReferencesHelper.GetCodeReferenceString(codeReferenceManager, "WeldDetailing", SteelCommonResources.Table),
                DetailingCheckType.WeldMaxUltimateStrength => CodeReferencesHelper.GetCodeReferenceString(codeReferenceManager, "DetailingWeldMaximumUltimateStrength"),
                _ => string.Empty,
            };
        }

        /// <summary>
        /// Three weld checks share the WeldDetailing key; BoltMaxGripLength and other checks give
        /// string.Empty.
        /// </summary>
        private string GetRussian(IDetailingChecks detailingChecks, IDetailingCheck detailingCheck)
        {
            return detailingCheck.DetailingCheckType switch
            {
                DetailingCheckType.BoltMinSpacing
                    or DetailingCheckType.BoltMinEndAndEdgeDistance => CodeReferencesHelper.GetCodeReferenceString(codeReferenceManager, "BoltAnchorDetailing"),
                DetailingCheckType.WeldMinLength
                    or DetailingCheckType.WeldMaxThroatThickness
                    or DetailingCheckType.WeldMaxStrength => CodeReferencesHelper.GetCodeReferenceString(codeReferenceManager, "WeldDetailing"),
                _ => string.Empty,
            };
        }
    }
}
