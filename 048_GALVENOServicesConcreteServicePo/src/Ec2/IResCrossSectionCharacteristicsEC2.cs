// ReSharper disable once CheckNamespace
namespace GALVENO.Services.Concrete.ServicePoint.Results.Ec2
{
    #if WINDOWS
    
    [System.Runtime.InteropServices.ComVisible(true)]
    #endif
    public interface IResCrossSectionCharacteristicsEC2 : IResListChecks, IResOneCombiBase
    {
        IResCrossSectionCharacteristicsEC2 ShortCrossSectionCharacteristics { get; }
        IResCrossSectionCharacteristicsEC2 LongCrossSectionCharacteristics { get; }
        IResCrossSectionCharacteristicsEC2 StageCrossSectionCharacteristics { get; }
    }
}
