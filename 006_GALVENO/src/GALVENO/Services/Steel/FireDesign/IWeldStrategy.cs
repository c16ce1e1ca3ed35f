/*
 * Declares one lookup for welds: a double for a given temperature.
 */
namespace GALVENO.Services.Steel.FireDesign;

public interface IWeldStrategy
{
    double GetWeldkwTheta(double temperature);
}
