/*
 * Decorates an inner anchorage calculation with a lever-arm form of the anchor shear check, taken
 * from ILeverArmChecks rather than IAnchorCommonChecks, and adds two shear resistance columns.
 */
using PrideZa.ConnectionBasicTypes.Check.Anchorage.AnchorsCalculationTypes;
using PrideZa.ConnectionBasicTypes.Check.Anchors;

namespace PrideZa.ConnectionBasicTypes
{
    public class AnchorageLeverArmShearCalculation : AnchorageCalculationDecorator
    {
        public AnchorageLeverArmShearCalculation(IAnchorageCalculation anchorsCalculation, bool isExecutable, IAnchorageCalculationHook hook)
            : base(anchorsCalculation, isExecutable, hook)
        {
            // Only the lever-arm check is registered here; the plain anchor shear check is not
            // added by this layer.
            SetChecks(new System.Linq.Expressions.Expression[]
            {
                GetMethodInfo<ILeverArmChecks>(i => i.AnchorShearResistanceCheckLeverArm())
            });

            // Two columns are given, with the plain anchor shear resistance listed first and then
            // the lever-arm value.
            SetViewProperties(new string[] { nameof(IAnchorCheckResData.BoltShearResistanceAnchor),
                                            nameof(IAnchorCheckResData.BoltShearResistanceAnchorLeverArm) });
        }
    }
}
