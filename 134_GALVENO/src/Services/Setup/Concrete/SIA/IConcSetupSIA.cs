using System.Runtime.InteropServices;
using GALVENO.Analysis;
using GALVENO.Results.Checks;

namespace GALVENO.Services.Setup.Concrete.SIA
{
    /// <summary>
    /// Concrete setup by SIA 262.
    /// </summary>
    [ComVisible(true)]
    public interface IConcSetupSIA : IConcSetup
    {
        /// <summary>The general calculation setup the concrete setup belongs to.</summary>
        ICalculationSetup BaseSetup { get; }

        /// <summary>Height of a storey (the length column lengths are given in).</summary>
        double Storey_Height { get; }

        /// <summary>Outcome of the SIA rule for the redistribution of forces in ULS.</summary>
        CheckResult RedistributionULSSIACheckCalc();

        /// <summary>Partial factor of concrete.</summary>
        double GammaC { get; }

        /// <summary>Partial factor of reinforcement.</summary>
        double GammaS { get; }

        /// <summary>
        /// Coefficient of the concrete strength for the combination type; anyPermanentLoadBefore28Days
        /// when a permanent load acts before the age of 28 days.
        /// </summary>
        double CoeffConcreteStrength(CombinationType combinationType, bool anyPermanentLoadBefore28Days);

        /// <summary>Coefficient of the reinforcement strength for the combination type.</summary>
        double CoeffReinforcementStrength(CombinationType combinationType);

        /// <summary>Coefficient of the tendon strength for the combination type.</summary>
        double CoeffTendonStrength(CombinationType combinationType);
    }
}
