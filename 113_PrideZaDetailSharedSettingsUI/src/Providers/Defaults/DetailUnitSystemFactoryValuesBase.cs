/*
 * Creates the settings sections shared by every design code and forms the first step of each
 * code-specific GetData. The root type must have a parameterless constructor so that GetData can
 * build it. Derived classes call base.GetData and then replace or add their own sections on the
 * returned object. The numbers here are literal factory values, with no unit conversion applied.
 */
using System;
using PrideZa.DetailSharedSettings.UI.Codes;
using PrideZa.DetailSharedSettings.UI.Codes.Sections;

namespace PrideZa.DetailSharedSettings.UI.Providers.Defaults
{
    /// <summary>
    /// TDetailRoot must derive from DetailProjectSettingsRootBase so the shared sections can be
    /// assigned without knowing the code.
    /// </summary>
    public abstract class DetailUnitSystemFactoryValuesBase<TDetailRoot>
        where TDetailRoot : DetailProjectSettingsRootBase, new()
    {
        /// <summary>
        /// The irregular-load increment fields take text, so this default is a string; derived
        /// classes reuse it for every irregular-load entry.
        /// </summary>
        protected const string IrregularLoadIncrementsDefaultValue = "1.0";

        public virtual TDetailRoot GetData()
        {
            TDetailRoot data = new TDetailRoot();

            // ProjectDate reads DateTime.Now on each call, so every new tree carries the local
            // time at which it was built.
            data.ProjectIdentification = new ProjectIdentification
            {
                ProjectName = string.Empty,
                ProjectNumber = string.Empty,
                ProjectAuthor = string.Empty,
                ProjectDescription = string.Empty,
                ProjectDate = DateTime.Now,
            };

            // Tendon bond values differ from bar values: an fbd multiplier of 1.5 against 1.0 and
            // elastic stiffness of 0.3 against 0.2, while the hardening and limit-slip values
            // match.
            data.AnchorageSettings = new AnchorageSettings
            {
                VerifyAnchorageLength = true,
                FbdMultiplier = 1.0,
                BondElasticStiffnessCoefficient = 0.2, // km
                BondHardeningCoefficientRf = 0.00001,
                LimitSlipMultiplier = 10.0,
                BarEndSpringHardeningCoefficient = 0.01,
                TendonFbdMultiplier = 1.5,
                TendonBondElasticStiffnessCoefficientKg = 0.3,
                TendonBondHardeningCoefficientRf = 0.00001,
                TendonLimitSlipMultiplier = 10.0,
                TendonTransmissionLengthCoefficient = 7.0,
                TendonTransmissionLengthCoefficientHalf = 6.0,
            };

            data.TensionStiffeningAndSLS = new TensionStiffeningAndSLS
            {
                DiameterOfTheCircle = 0.0,
                MinimumOverlapping = 0.5,
                ConstantCrackSpacingInLocalGroup = true,
                GroupDistance = 0.1,
                CrackSpacingCoefficient = 0.67,
                InitialReinforcementStiffnessMultiplier = 10.0,
                CrackWidthCrackSpacingCoefficient = 1.0,
                CrackWidthConsiderConcreteStiffness = false,
                CrackWidthCalculationForNonautomaticTension = false
            };

            // Linear optimization uses 4 volume levels and a minimal effective volume of 0.2; the
            // nonlinear block uses 1 level and 0.007.
            data.TopologyOptimization = new TopologyOptimization
            {
                CalculatedVolumeLevels = 4,
                MinimalEffectiveVolume = 0.2,
            };

            data.NonlinearTopologyOptimization = new NonlinearTopologyOptimization
            {
                CalculatedVolumeLevels = 1,
                MinimalEffectiveVolume = 0.007,
                InitialEffectiveVolume = 0.01,
                MinimalVolumeFractionInElement = 0.0001,
                MaximalVolumeFractionInElement = 0.1,
                NumberOfDirections = 2,
            };

            data.MeshSettings = new MeshSettings
            {
                MultiplierOfDefaultMeshSize = 1.0,
                MaximalSizeOfElement = 0.2,
                MinimalNumberOfElementsPerSmallerDimension = 15,
                StandardRestriction = true,
                MultiplierOfTheMeshRefinementAroundAnchors = 0.4,
                RadiusOfTheRefinedAreaDefinedAsElementSizeMultiplier = 1.6,
            };

            data.ConcreteCrushingFailureCriteria = new ConcreteCrushingFailureCriteria
            {
                UseConcreteSoftenning = true
            };

            data.MaterialProperties = new MaterialProperties
            {
                ConcreteBritlenessReductionFactorForPlasticCalculation = true
            };

            data.CrossSectionProperties = new CrossSectionProperties
            {
                MultiplierOfFlangeDepth = 1.0
            };

            data.ReinforcementProperties = new ReinforcementProperties
            {
                MaximumAngle = 15.0 * Math.PI / 180.0, // rad - Default 15 degrees
            };

            return data;
        }
    }
}
