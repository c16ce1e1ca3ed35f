// ReSharper disable once CheckNamespace
namespace GALVENO.Services.Concrete.ServicePoint.Results.Ec2
{
    #if WINDOWS
    
    [System.Runtime.InteropServices.ComVisible(true)]
    #endif
    public enum DecissionDeflectionEquation
    {
        Equation716A,
        Equation716B,
    }
}
