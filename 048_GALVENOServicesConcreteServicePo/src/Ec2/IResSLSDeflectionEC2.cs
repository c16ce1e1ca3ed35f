using GALVENO.Results.Checks;
using GALVENO.Services.Concrete.ServicePoint.Results.Ec2;

// ReSharper disable once CheckNamespace
namespace GALVENO.Services.Concrete.ServicePoint.Results.Ec2
{
    #if WINDOWS
    
	[System.Runtime.InteropServices.ComVisible(true)]
    #endif
	public interface IResSLSDeflectionEC2 : IResultCheckBase
	{
        ResSLSDeflectionCheckByCalculationEC2 ResSLSDeflectionCheckByCalculationEC2 { get;}
        ResSLSDeflectionCheckByLimitSpanToDepthEC2 ResSLSDeflectionCheckByLimitSpanToDepthEC2 { get;}
	}
}
