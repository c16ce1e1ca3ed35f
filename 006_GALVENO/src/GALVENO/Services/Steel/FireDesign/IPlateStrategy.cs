/*
 * Declares the plate lookups: a factor for a temperature, and a curve built from temperature,
 * steel material and safety factor.
 */
using GALVENO.Geometry2D;
using GALVENO.StructModel.Libraries.Material;

namespace GALVENO.Services.Steel.FireDesign;

public interface IPlateStrategy
{
    double GetPlatekyTheta(double temperature);
    ITemperatureCurve2D GetSteelPlatesFireDesignNonLinMatDegradCurve(double temperature, IMatSteel matSteel,
        double safetyFactor);
}
