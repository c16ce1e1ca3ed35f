/*
 * Holds fixed tolerance constants for displacement, force and residual values.
 */
namespace App.Prestress
{
    internal class Tolerances
    {
        public const double DisplacementTolerance = 1e-06;
        public const double ForceTolerance = 1e-06;
        public const double ResidualTolerance = 1e-08;

        public Tolerances()
        {
        }
    }
}
