using System;

namespace PrideZa.DetailSharedSettings.UI.Codes.Sections
{
    public class ProjectIdentification
    {
        public string ProjectName { get; set; }

        public string ProjectNumber { get; set; }

        public string ProjectAuthor { get; set; }

        public string ProjectDescription { get; set; }

        public DateTime ProjectDate { get; set; }
    }

    /// <summary>
    /// Bond of bars and tendons to the concrete.
    /// </summary>
    public class AnchorageSettings
    {
        public bool VerifyAnchorageLength { get; set; }

        public double FbdMultiplier { get; set; }

        /// <summary>km</summary>
        public double BondElasticStiffnessCoefficient { get; set; }

        public double BondHardeningCoefficientRf { get; set; }

        public double LimitSlipMultiplier { get; set; }

        public double BarEndSpringHardeningCoefficient { get; set; }

        public double TendonFbdMultiplier { get; set; }

        public double TendonBondElasticStiffnessCoefficientKg { get; set; }

        public double TendonBondHardeningCoefficientRf { get; set; }

        public double TendonLimitSlipMultiplier { get; set; }

        public double TendonTransmissionLengthCoefficient { get; set; }

        public double TendonTransmissionLengthCoefficientHalf { get; set; }
    }

    public class TensionStiffeningAndSLS
    {
        public double DiameterOfTheCircle { get; set; }

        public double MinimumOverlapping { get; set; }

        public bool ConstantCrackSpacingInLocalGroup { get; set; }

        public double GroupDistance { get; set; }

        public double CrackSpacingCoefficient { get; set; }

        public double InitialReinforcementStiffnessMultiplier { get; set; }

        public double CrackWidthCrackSpacingCoefficient { get; set; }

        public bool CrackWidthConsiderConcreteStiffness { get; set; }

        public bool CrackWidthCalculationForNonautomaticTension { get; set; }
    }

    public class TopologyOptimization
    {
        public int CalculatedVolumeLevels { get; set; }

        public double MinimalEffectiveVolume { get; set; }
    }

    public class NonlinearTopologyOptimization
    {
        public int CalculatedVolumeLevels { get; set; }

        public double MinimalEffectiveVolume { get; set; }

        public double InitialEffectiveVolume { get; set; }

        public double MinimalVolumeFractionInElement { get; set; }

        public double MaximalVolumeFractionInElement { get; set; }

        public int NumberOfDirections { get; set; }
    }

    public class MeshSettings
    {
        public double MultiplierOfDefaultMeshSize { get; set; }

        public double MaximalSizeOfElement { get; set; }

        public int MinimalNumberOfElementsPerSmallerDimension { get; set; }

        public bool StandardRestriction { get; set; }

        public double MultiplierOfTheMeshRefinementAroundAnchors { get; set; }

        public double RadiusOfTheRefinedAreaDefinedAsElementSizeMultiplier { get; set; }
    }

    public class ConcreteCrushingFailureCriteria
    {
        public bool UseConcreteSoftenning { get; set; }
    }

    public class MaterialProperties
    {
        public bool ConcreteBritlenessReductionFactorForPlasticCalculation { get; set; }
    }

    public class CrossSectionProperties
    {
        public double MultiplierOfFlangeDepth { get; set; }
    }

    public class ReinforcementProperties
    {
        /// <summary>In radians.</summary>
        public double MaximumAngle { get; set; }
    }

    /// <summary>
    /// Load increments and iteration limits of the analysis.
    /// </summary>
    public class AnalysisAndChecks
    {
        public bool StopAtLimitStrainSlip { get; set; }

        public bool IrregularIncrements { get; set; }

        public int NumberOfPermanentIncrements { get; set; }

        public int NumberOfVariableIncrements { get; set; }

        public int MaximumNumberOfIterations { get; set; }

        public int MaximumNumberOfLoadStepBisections { get; set; }

        public int MaximumNumberOfDivergedIterations { get; set; }

        public int MaximumNumberOfIterations3D { get; set; }

        public int MaximumNumberOfLoadStepBisections3D { get; set; }

        public int MaximumNumberOfDivergedIterations3D { get; set; }

        /// <summary>The irregular increments as text.</summary>
        public string IrregularLoadPermanentIncrements { get; set; }

        public string IrregularLoadVariableIncrements { get; set; }
    }

    public class AnchorageLengthReductionFactorForLongitudinalBars
    {
        public double BasicAnchorage { get; set; }

        public double PerfectBond { get; set; }

        public double ContinuousBar { get; set; }
    }

    public class AnchorageLengthReductionFactorForTransversalBars
    {
        public double BasicAnchorage { get; set; }

        public double ContinuousBar { get; set; }

        public double SufficentlyOverlap { get; set; }
    }

    /// <summary>
    /// Mandrel diameters of stirrups (multiples of the bar diameter).
    /// </summary>
    public class DetailingRules
    {
        public double MandrelDiameterOfStirrups1 { get; set; }

        public double MandrelDiameterOfStirrups2 { get; set; }
    }
}
