/*
 * Drives a ConeBreakoutAreasCalculatorWrapper through the calculation and read-out calls used for
 * CISC. Both methods return nothing, so any results are left to the wrapper's own state.
 */
using GALVENO;
using SyneLin.Connections;
using SyneLin.Connections.Model;
using PrideZa.ConnectionCheck.GeometricCalculations.ConeBreakoutAreas;
using PrideZa.ConnectionBasicTypes;

namespace PrideZa.ConnectionCheck.CodeSpecificCalculations
{
    public class ConeBreakoutChecksCISC : IConeBreakoutSpecificCheck
    {
        /// <summary>
        /// Runs the same three calculations, in the same order, as the AISC sequence; the read-out
        /// method also matches it call for call.
        /// </summary>
        public void ExecuteConeBreakoutChecks(ConeBreakoutAreasCalculatorWrapper coneBreakoutAreasCalculatorWrapper)
        {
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
