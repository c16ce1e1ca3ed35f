/*
 * Holds the comparison tolerances for detailing checks; all three are 0.000001.
 */
namespace PrideZa.ConnectionCheck.Detailing
{
    internal class DetailingTolerance
    {
        internal const double WeldSize = 0.000001;
        
        internal const double PlateThickness = 0.000001;

        internal const double BoltDistance = 0.000001;
    }
}
