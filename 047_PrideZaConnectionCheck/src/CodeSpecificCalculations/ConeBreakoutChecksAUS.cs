/*
 * Drives a ConeBreakoutAreasCalculatorWrapper through the calculation and read-out calls used for
 * AUS. Both methods return nothing, so any results are left to the wrapper's own state.
 */
using GALVENO;
using SyneLin.Connections;
using SyneLin.Connections.Model;
using PrideZa.ConnectionCheck.GeometricCalculations.ConeBreakoutAreas;
using PrideZa.ConnectionBasicTypes;

namespace PrideZa.ConnectionCheck.CodeSpecificCalculations
{
    public class ConeBreakoutChecksAUS : IConeBreakoutSpecificCheck
    {
        public void ExecuteConeBreakoutChecks(ConeBreakoutAreasCalculatorWrapper coneBreakoutAreasCalculatorWrapper)
        {
            coneBreakoutAreasCalculatorWrapper.ExecuteTensionConeGeometricCalculations();
            coneBreakoutAreasCalculatorWrapper.ExecuteDefaultTensionConeGeometricCalculations();
            coneBreakoutAreasCalculatorWrapper.ExecuteShearConeGeometricCalculations();
            // The blowout calculation here, and GetBlowOutData below, are the only steps beyond
            // the AISC and CISC sequences.
            coneBreakoutAreasCalculatorWrapper.ExecuteBlowoutConeGeometricCalculations();
        }

        public void GetAnchorGeometryData(ConeBreakoutAreasCalculatorWrapper coneBreakoutAreasCalculatorWrapper)
        {
            coneBreakoutAreasCalculatorWrapper.GetAncValues();
            coneBreakoutAreasCalculatorWrapper.GetDefaultValues();
            coneBreakoutAreasCalculatorWrapper.GetAvcValues();
            // Blowout data is read after the Anc, default and Avc values and before the two anchor
            // ID lists.
            coneBreakoutAreasCalculatorWrapper.GetBlowOutData();

            coneBreakoutAreasCalculatorWrapper.GetListOfAncAnchorIDs();
            coneBreakoutAreasCalculatorWrapper.GetListOfAvcAnchorIDs();
        }
    }
}
