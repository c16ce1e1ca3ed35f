using GALVENO.Services.Setup.Steel.American;
using ConModeler.ConnectionPlugIn;
using PrideZa.ConnectionBasicTypes;

namespace PrideZa.ConnectionCheckAISC
{
    /// <summary>
    /// The steps of the bolt check that differ between LRFD and ASD (AISC 360 J3.6, J3.7, J3.10).
    /// </summary>
    public interface IBoltSubcodeChecksAISC
    {
        void GetCoefficients(BoltCheckResDataExt ctx, ISteelSetupAISC steelSetupAISC);
        void BoltTensionResistanceCheck(BoltCheckResDataExt ctx);
        void BoltShearResistanceCheck(BoltCheckResDataExt ctx);
        double BoltDesignBearingResistance(BoltCheckResDataExt ctx, double bearingResistanceBase);
        void InteractionTensionShear(BoltCheckResDataExt ctx);
    }

    /// <summary>
    /// The steps of the slip-critical bolt check that differ between LRFD and ASD (AISC 360 J3.8, J3.9).
    /// </summary>
    public interface ISlipResistantBoltSubcodeChecksAISC
    {
        void GetCoefficients(PreloadedBoltCheckResDataExt ctx, ISteelSetupAISC steelSetupAISC);
        void GetFactorKsc(PreloadedBoltCheckResDataExt ctx);
        void BoltTensionResistanceCheck(PreloadedBoltCheckResDataExt ctx);
        void BoltShearResistanceCheck(PreloadedBoltCheckResDataExt ctx);
        void UnityCheckTensionExt(PreloadedBoltCheckResDataExt ctx);
        void UnityCheckShearExt(PreloadedBoltCheckResDataExt ctx);
    }

    /// <summary>
    /// The steps of the weld check that differ between LRFD and ASD (AISC 360 J2.4).
    /// </summary>
    public interface IWeldSubcodeChecksAISC
    {
        void GetCoefficient(WeldCheckResDataExt ctx, ISteelSetupAISC steelSetupAISC);
        void WeldCheck(WeldCheckResDataExt ctx);
        void BaseMetalCheck(WeldCheckResDataExt ctx);
    }

    /// <summary>
    /// The steps of the concrete bearing check that differ between LRFD and ASD (AISC 360 J8).
    /// </summary>
    public interface ICrtBlockSubcodeChecksAISC
    {
        void GetCoefficient(ConcreteBlockCheckResDataExt ctx, ISteelSetupAISC steelSetupAISC);
        void GetFactoredConcreteBlockBearingStrength(ConcreteBlockCheckResDataExt ctx);
        void UnityCheckStressExt(ConcreteBlockCheckResDataExt ctx);
    }

    /// <summary>
    /// The steps of the base plate shear (friction) check that differ between LRFD and ASD.
    /// </summary>
    public interface IBasePlateShearSubcodeChecksAISC
    {
        void GetCoefficient(BasePlateShearCheckResDataExt ctx, IConnectionSetup connectionSetup);
        void BasePlateShearResistanceCheck(BasePlateShearCheckResDataExt ctx);
    }

    /// <summary>
    /// The resistances of a stand-off anchor rod (a cantilever from the concrete to the base plate)
    /// that differ between LRFD and ASD.
    /// </summary>
    public interface IStandOffAnchorSubcodeChecksAISC
    {
        void GetCoefficients(AnchorCheckResDataExt ctx, ISteelSetupAISC steelSetupAISC);
        void StandOffTensileCapacityCheck(AnchorCheckResDataExt ctx);
        void StandOffCompressionCapacity(AnchorCheckResDataExt ctx);
        void StandOffShearCapacityCheck(AnchorCheckResDataExt ctx);
        void StandOffBendingCapacityCheck(AnchorCheckResDataExt ctx);
    }
}
