/*
 * Supplies the objects that CodeSpecificFactory hands out for CodeType.Russian. Each call builds a
 * new object: a SNIP bolt-bearing calculator whose modifiers leave distances unchanged, a cone
 * breakout check whose methods do nothing, or the SNIP detailing constraints. Both calculator
 * getters are overridden, so unlike the base factory this one never returns null from them.
 */
using PrideZa.ConnectionCheck.Detailing;
using SyneLin.Connections.Model;
using SyneLin.WsLibCssService;
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using PrideZa.ConnectionCheck.GeometricCalculations.ConeBreakoutAreas;
using PrideZa.ConnectionBasicTypes.Data;

namespace PrideZa.ConnectionCheck.CodeSpecificCalculations
{
    public class CalculationFactorySNIP : CodeSpecificCalculationFactory
    {
        public override IBoltBearingDistancesCalculator GetBoltBearingSpecificDistanceCalculator()
        {
            return new BoltBearingCalculatorSNIP();
        }

        public override IConeBreakoutSpecificCheck GetConeBreakoutSpecificCheck()
        {
            return new ConeBreakoutChecksSNIP();
        }

        public override IDetailingConstraints GetCodeSpecificDetailingConstraints()
        {
            return new CodeSpecificCalculations.SNIP.DetailingConstraintsSNIP();
        }
    }
}
