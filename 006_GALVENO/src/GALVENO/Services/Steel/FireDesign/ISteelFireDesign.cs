/*
 * Groups the bolt, weld and plate strategies and repeats the signatures of their temperature
 * lookups and plate curve method, so callers can query one object instead of each strategy.
 */
using GALVENO.Geometry2D;
using GALVENO.StructModel.Libraries.Material;

namespace GALVENO.Services.Steel.FireDesign;

public interface ISteelFireDesign
{
    IBoltStrategy FireBolt { get; }
    IWeldStrategy FireWeld { get; }
    IPlateStrategy FirePlate { get; }

    double GetBoltkbTheta(double temperature);
    double GetWeldkwTheta(double temperature);
    double GetPlatekyTheta(double temperature);

    ITemperatureCurve2D GetSteelPlatesFireDesignNonLinMatDegradCurve(double temperature, IMatSteel matSteel,
        double safetyFactor);
}
