/*
 * Accumulates running maximum unity checks on an anchor result object, then derives its pass/fail
 * status. Update is called once per computed check and can only raise the stored maxima.
 * SetCheckStatus reads MaxUnityCheck, so it belongs after the last update.
 */
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.Check.Helpers;
using PrideZa.ConnectionBasicTypes.Data;
using System;

namespace PrideZa.ConnectionCheck.Common
{
    public static class UnityCheckManager
    {
        public static void Update(AnchorCheckResDataExt ctx, double newUnityCheckValue, UnityCheckType unityCheckType = UnityCheckType.Other)
        {
            switch (unityCheckType)
            {
                case UnityCheckType.Tension:
                    {
                        ctx.UnityCheckTensionMax = Math.Max(ctx.UnityCheckTensionMax, newUnityCheckValue);
                        break;
                    }
                case UnityCheckType.Shear:
                    {
                        ctx.UnityCheckShearMax = Math.Max(ctx.UnityCheckShearMax, newUnityCheckValue);
                        break;
                    }
            }

            // Every check type, including Other, raises the overall maximum. For example, tension
            // 0.8 then shear 1.05 leaves MaxUnityCheck at 1.05.
            ctx.MaxUnityCheck = Math.Max(ctx.MaxUnityCheck, newUnityCheckValue);
        }
        
        public static void SetCheckStatus(AnchorCheckResDataExt ctx)
        {
            // A maximum of exactly 1 still passes; 1.05 fails whatever the flags and warnings say.
            ctx.CheckStatus = ctx.MaxUnityCheck <= 1
                && !ctx.ConcreteConeCheckInTensionFailed
                && !ctx.ConcreteConeCheckInShearFailed
                && ctx.AreBasePlatesAnchorsOfSameType
                && !AnchorCheckResultsHelper.ShouldShowBreakoutInTensionAndConcretePryoutWarning(ctx)
                && !AnchorCheckResultsHelper.ShouldShowConcreteEdgeFailureWarning(ctx);
        }
    }
}
