/*
 * Declares one lookup for bolts: a double for a given temperature.
 */
namespace GALVENO.Services.Steel.FireDesign;

public interface IBoltStrategy
{
    double GetBoltkbTheta(double temperature);
}
