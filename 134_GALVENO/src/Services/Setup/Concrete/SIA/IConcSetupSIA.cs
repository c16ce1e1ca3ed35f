using System.Runtime.InteropServices;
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
    }
}
