/*
 * Drives cone breakout work entirely through the wrapper passed in, which holds all the state;
 * this class keeps none of its own. ExecuteConeBreakoutChecks runs the tension, default tension,
 * shear and blowout geometric calculations in that order. GetAnchorGeometryData calls the
 * wrapper's value getters for the same four groups, then its two anchor ID list getters.
 */
using SyneLin.Connections.Model;
using PrideZa.ConnectionCheck.CodeSpecificCalculations;
using PrideZa.ConnectionCheck.GeometricCalculations.ConeBreakoutAreas;

namespace PrideZa.ConnectionCheck.CodeSpecificCalculations
{
    public class ConeBreakoutChecksEN : IConeBreakoutSpecificCheck
    {
        public void ExecuteConeBreakoutChecks(ConeBreakoutAreasCalculatorWrapper coneBreakoutAreasCalculatorWrapper)
        {
            coneBreakoutAreasCalculatorWrapper.ExecuteTensionConeGeometricCalculations();
            coneBreakoutAreasCalculatorWrapper.ExecuteDefaultTensionConeGeometricCalculations();
            coneBreakoutAreasCalculatorWrapper.ExecuteShearConeGeometricCalculations();
            coneBreakoutAreasCalculatorWrapper.ExecuteBlowoutConeGeometricCalculations();
        }

        public void GetAnchorGeometryData(ConeBreakoutAreasCalculatorWrapper coneBreakoutAreasCalculatorWrapper)
        {
            coneBreakoutAreasCalculatorWrapper.GetAncValues();
            coneBreakoutAreasCalculatorWrapper.GetDefaultValues();
            coneBreakoutAreasCalculatorWrapper.GetAvcValues();
            coneBreakoutAreasCalculatorWrapper.GetBlowOutData();

            coneBreakoutAreasCalculatorWrapper.GetListOfAncAnchorIDs();
            coneBreakoutAreasCalculatorWrapper.GetListOfAvcAnchorIDs();
        }
    }
}
