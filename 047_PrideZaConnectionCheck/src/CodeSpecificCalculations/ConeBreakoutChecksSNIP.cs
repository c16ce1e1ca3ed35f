/*
 * Satisfies the cone breakout interface with two empty methods, so wherever this class is used
 * neither the geometric calculations nor the data reads touch the wrapper.
 */
using SyneLin.Connections.Model;
using PrideZa.ConnectionCheck.CodeSpecificCalculations;
using PrideZa.ConnectionCheck.GeometricCalculations.ConeBreakoutAreas;

namespace PrideZa.ConnectionCheck.CodeSpecificCalculations
{
    public class ConeBreakoutChecksSNIP : IConeBreakoutSpecificCheck
    {
        public void ExecuteConeBreakoutChecks(ConeBreakoutAreasCalculatorWrapper coneBreakoutAreasCalculatorWrapper)
        {
        }

        public void GetAnchorGeometryData(ConeBreakoutAreasCalculatorWrapper coneBreakoutAreasCalculatorWrapper)
        {
        }
    }
}
