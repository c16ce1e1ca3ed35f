/*
 * Holds a single Shared group of six limit values under Loads, one for each force or moment
 * component.
 */
using PrideZa.SharedSettings.Attributes;

namespace PrideZa.ConnectionBasicTypes.SharedSettings.Models
{
    public class Loads
    {
        public LoadExtremesLimits LoadExtremesLimits { get; set; }
    }
    
    /// <summary>
    /// Represents extreme limit values for a combination of forces.
    /// </summary>
    [KeyPrefix("Shared")]
    public class LoadExtremesLimits
    {
        /// <summary>
        /// Each limit is a plain double with no sign or range rule, so an unset limit is 0.
        /// </summary>
        public double N_limit { get; set; }

        public double Vy_limit { get; set; }

        public double Vz_limit { get; set; }

        public double Mx_limit { get; set; }

        public double My_limit { get; set; }

        public double Mz_limit { get; set; }
    }
}
