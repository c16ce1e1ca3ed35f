/*
 * Drives a ConeBreakoutAreasCalculatorWrapper through the calculation and read-out calls used for
 * AISC. Both methods return nothing and only call the wrapper in a fixed order, so any results are
 * left to the wrapper's own state.
 */
using GALVENO;
using SyneLin.Connections;
using SyneLin.Connections.Model;
using PrideZa.ConnectionCheck.GeometricCalculations.ConeBreakoutAreas;
using PrideZa.ConnectionBasicTypes;

namespace PrideZa.ConnectionCheck.CodeSpecificCalculations
{
    public class ConeBreakoutChecksAISC : IConeBreakoutSpecificCheck
    {
        public void ExecuteConeBreakoutChecks(ConeBreakoutAreasCalculatorWrapper coneBreakoutAreasCalculatorWrapper)
        {
            // Runs the tension cone, then the default tension cone, then the shear cone geometry;
            // there is no blowout step, unlike the AUS sequence.
            coneBreakoutAreasCalculatorWrapper.ExecuteTensionConeGeometricCalculations();
            coneBreakoutAreasCalculatorWrapper.ExecuteDefaultTensionConeGeometricCalculations();
            coneBreakoutAreasCalculatorWrapper.ExecuteShearConeGeometricCalculations();
        }

        public void GetAnchorGeometryData(ConeBreakoutAreasCalculatorWrapper coneBreakoutAreasCalculatorWrapper)
        {
            coneBreakoutAreasCalculatorWrapper.GetAncValues();
            coneBreakoutAreasCalculatorWrapper.GetDefaultValues();
            coneBreakoutAreasCalculatorWrapper.GetAvcValues();
            
            coneBreakoutAreasCalculatorWrapper.GetListOfAncAnchorIDs();
            coneBreakoutAreasCalculatorWrapper.GetListOfAvcAnchorIDs();
        }

    }
}
