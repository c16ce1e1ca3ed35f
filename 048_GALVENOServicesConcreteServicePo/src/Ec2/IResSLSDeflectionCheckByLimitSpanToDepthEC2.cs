using GALVENO.Services.Concrete.ServicePoint.Calculations;
using GALVENO.Services.Setup.Concrete.Ec2;

// ReSharper disable once CheckNamespace
namespace GALVENO.Services.Concrete.ServicePoint.Results.Ec2
{
    #if WINDOWS
    
    [System.Runtime.InteropServices.ComVisible(true)]
    #endif
	public interface IResSLSDeflectionCheckByLimitSpanToDepthEC2 : IResOneCombiEC2, IResOneCombiBase
	{
        IResOneCombiBase UpdateResults(IConcSetupECEN setup,
            NotInputCombination notInputCombination = default(NotInputCombination));
        double Deflection { get; }
        double FLim { get; }
        double Lambda { get; }
        double Lambdad { get; }
        double LambdaTab { get; set; }
        bool DirectDeflectionCalculation { get; }
        double Span { get; }
        double Leff { get; }
        double Ro { get; }
        double Rot { get; }
        double Roc { get; }
        double Depth { get; }
        double DeflectionFactor { get; }
        double Sigmas { get; }
        DecissionDeflectionEquation Equation { get; }
	}
}
