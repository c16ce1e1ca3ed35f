using System.Collections;
using GALVENO.Geometry2D;
using GALVENO.Services.Concrete.ServicePoint.Calculations;

// ReSharper disable once CheckNamespace
namespace GALVENO.Services.Concrete.ServicePoint.Results.Ec2
{
    #if WINDOWS
    
    [System.Runtime.InteropServices.ComVisible(true)]
    #endif
    public interface IResSLSCrackWidthOneCombiEC2 : IResOneCombiEC2, IResOneCombiExtended, IResOneCombiBase
    {
        TypeSLSCrackWidthCheck TypeCheck { get; }
        double SectionDepth { get; }
        double Xu { get; }
        double Aceff { get; }
        double Aseff { get; }
        double Hceff { get; }
        double Eps1 { get; }
        double Eps2 { get; }
        double? W { get; }
        double? Wlim { get; }
        double? Dist { get; }
        double? DistLim { get; }
        double K1 { get; }
        double K2 { get; }
        double K3 { get; }
        double K4 { get; }
        double ConcreteCover { get; }
        double BarDiameter { get; }
        double Es { get; }
        double Alfae { get; }
        double Ros_eff { get; }
        double Kt { get; }
        double Epssm { get; }
        double Epscm { get; }
        double EpssmMinusEpscm { get; }
        double Sr_max { get; }
        IList CalculatedPoints { get; }
        string ToString();
        double ResultValue { get; }
        double LimResultValue { get; }
        double? DeltaSigma { get; }
        double? LimDeltaSigma { get; }
        IResCreep CreepCoefficient { get; }
        double Sigmas_max { get; }
        IdaComPoint2D Dir { get; }
        int? DecisiveBarOrTendonId { get; }
        bool? SrMaxAcc_7_11 { get; }
        ZoneType DrawZoneType { get; }
        bool CalculationWk1 { get; }
        bool ShowWk1 { get; }
    }
}
