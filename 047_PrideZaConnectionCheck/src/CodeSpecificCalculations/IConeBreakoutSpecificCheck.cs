using PrideZa.ConnectionCheck.GeometricCalculations.ConeBreakoutAreas;

namespace PrideZa.ConnectionCheck.CodeSpecificCalculations;
/// <summary>
/// Design-code cone breakout contract; both void members work on a
/// ConeBreakoutAreasCalculatorWrapper they are given.
/// </summary>
public interface IConeBreakoutSpecificCheck
{
	void ExecuteConeBreakoutChecks(ConeBreakoutAreasCalculatorWrapper coneBreakoutAreasCalculatorWrapper);
	void GetAnchorGeometryData(ConeBreakoutAreasCalculatorWrapper coneBreakoutAreasCalculatorWrapper);
}
