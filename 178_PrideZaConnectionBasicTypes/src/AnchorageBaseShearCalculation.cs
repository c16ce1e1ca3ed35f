/*
 * Decorates an inner anchorage calculation with the anchor shear resistance check from
 * IAnchorCommonChecks and adds the matching result column for display.
 */
using PrideZa.ConnectionBasicTypes.Check;
using PrideZa.ConnectionBasicTypes.Check.Anchorage.AnchorsCalculationTypes;
using PrideZa.ConnectionBasicTypes.Check.Anchors;

namespace PrideZa.ConnectionBasicTypes
{
    public class AnchorageBaseShearCalculation : AnchorageCalculationDecorator
    {
        public AnchorageBaseShearCalculation(IAnchorageCalculation anchorsCalculation, bool isExecutable, IAnchorageCalculationHook hook)
            : base(anchorsCalculation, isExecutable, hook)
        {
            // One check is registered, named by the IAnchorCommonChecks method that the lambda
            // calls, with no arguments.
            SetChecks(new System.Linq.Expressions.Expression[]
            {
                GetMethodInfo<IAnchorCommonChecks>(i => i.AnchorShearResistanceCheck())
            });
            // nameof ties this column name to the IAnchorCheckResData property, so renaming the
            // property also changes this string when compiled.
            SetViewProperties(new string[] { nameof(IAnchorCheckResData.BoltShearResistanceAnchor) });
        }
    }
}
