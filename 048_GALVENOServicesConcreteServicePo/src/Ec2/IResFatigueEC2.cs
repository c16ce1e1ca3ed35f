using GALVENO.Services.Setup;

// ReSharper disable once CheckNamespace
namespace GALVENO.Services.Concrete.ServicePoint.Results.Ec2
{
    #if WINDOWS
    
    [System.Runtime.InteropServices.ComVisible(true)]
    #endif
    public interface IResFatigueEC2 : IResListChecks, IResOneCombiEC2, IResOneCombiBase
    {
        NationalAnnexCode AnnexCode { get; }
        bool AnnexNN { get; }
    }
}
