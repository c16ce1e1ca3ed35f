/*
 * Decides whether two anchor warnings are shown. Each needs the matching cone breakout check type
 * (tension or both, shear or both) and interaction with another base plate's anchors in that
 * direction. The edge failure warning also needs a bolt shear force that is not zero within 1e-09.
 */
using System;

namespace PrideZa.ConnectionBasicTypes.Check.Helpers
{
    public static class AnchorCheckResultsHelper
    {
        public static bool ShouldShowBreakoutInTensionAndConcretePryoutWarning(IAnchorFormulasContext ctx)
        {
            return AnchorageTypeFactory.IsConeBreakoutCheckTypeBothOrTension(ctx.ConeBreakoutCheckType)
                   && ctx.IsAnchorInteractingInTensionWithAnchorsOfAnotherBasePlate;
        }

        public static bool ShouldShowConcreteEdgeFailureWarning(object ctx)
        {
            // ctx must implement both interfaces; a null object or one implementing only one of
            // them throws InvalidCastException.
            var formulasCtx = ctx as IAnchorFormulasContext ?? throw new InvalidCastException("ShouldShowConcreteEdgeFailureWarning - invalid cast");
            var calcCtx = ctx as IAnchorCheckResData ?? throw new InvalidCastException("ShouldShowConcreteEdgeFailureWarning - invalid cast");
            return AnchorageTypeFactory.IsConeBreakoutCheckTypeBothOrShear(formulasCtx.ConeBreakoutCheckType)
                && formulasCtx.IsAnchorInteractingInShearWithAnchorsOfAnotherBasePlate
                && !GALVENO.Extension.IsZero(calcCtx.BoltShearForce, 1e-09);
        }
    }
}
