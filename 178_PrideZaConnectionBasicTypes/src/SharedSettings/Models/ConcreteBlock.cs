/*
 * Holds concrete block settings together with mesh, model and solver settings. The concrete part
 * has a Shared class plus one sealed class per KeyPrefix tag. CrackedConcrete is repeated in each
 * tag class rather than held in the Shared one. Model gathers Mesh, ModelGeneral and Solver, each
 * of them twice.
 */
using PrideZa.ConnectionBasicTypes.Data;
using PrideZa.SharedSettings.Attributes;

namespace PrideZa.ConnectionBasicTypes.SharedSettings.Models
{
    /// <summary>
    /// These Shared values sit outside every tag class. No tag class here derives from this one, so
    /// the shared and tag-specific values are separate objects.
    /// </summary>
    [KeyPrefix("Shared")]
    public class ConcreteBlock
    {
        public double AnchorLengthForStiffnessCalculation { get; set; }

        public double FrictionCoefficientConcrete { get; set; }
    }

    [KeyPrefix("EN")]
    public sealed class ConcreteBlockEN
    {
        public double JointCoefficientBettaj { get; set; }
        public double EffectiveAreaInfluenceOfMeshSize { get; set; }
        public double AlphaCc { get; set; }
        public bool CrackedConcrete { get; set; }
    }

    [KeyPrefix("US")]
    public sealed class ConcreteBlockUS
    {
        public double ConcreteLoadedAreaStressCutOff { get; set; }
        public bool CrackedConcrete { get; set; }
    }

    [KeyPrefix("CAN")]
    public sealed class ConcreteBlockCAN
    {
        public bool CrackedConcrete { get; set; }
    }

    [KeyPrefix("AUS")]
    public sealed class ConcreteBlockAUS
    {
        public bool CrackedConcrete { get; set; }
        public AnchorTensileCalculationAUS AnchorTensileCalculation { get; set; }
    }

    [KeyPrefix("RU")]
    public sealed class ConcreteBlockRU
    {
        public double FactorForConcretePryoutFailure { get; set; }
        public bool CrackedConcrete { get; set; }
    }
    
    /// <summary>
    /// Holds each of the three setting groups twice: a plain one and a Member_ prefixed one of the
    /// same type. Any of the six references may be null until set.
    /// </summary>
    public class Model
    {
        public ModelGeneral ModelGeneral { get; set; }
        public ModelGeneral Member_ModelGeneral { get; set; }
        public Mesh Mesh { get; set; }
        public Mesh Member_Mesh { get; set; }
        public Solver Solver { get; set; }
        public Solver Member_Solver { get; set; }
    }
    
    /// <summary>
    /// The three element counts are ints, while the minimal and maximal element sizes are doubles.
    /// </summary>
    [KeyPrefix("Shared")]
    public class Mesh
    {
        public int NumberOfElementsOnBiggestMemberWebOrFlange { get; set; }
        public int NumberOfElementsOnBiggestWebOfRHSMember { get; set; }
        public int NumberOfElementsOnIndividualPlates { get; set; }
        public double MinimalSizeOfElement { get; set; }
        public double MaximalSizeOfElement { get; set; }
    }
    
    [KeyPrefix("Shared")]
    public class ModelGeneral
    {
        public double DefaultMemberLengthRatio { get; set; }
        public double DefaultLengthOfStandardMember { get; set; }
        public double DefaultLengthOfMemberWithHollowSection { get; set; }
        public int DivisionOfSurfaceOfBiggestCircularHollowMember { get; set; }
        public int DivisionOfArcOfRectangularHollowMember { get; set; }
        public bool RigidBasePlate { get; set; }
    }

    /// <summary>
    /// NumberOfAnalysisIterations and DivergentIterationsCount are separate counts, and either one
    /// stays 0 if unset.
    /// </summary>
    [KeyPrefix("Shared")]
    public class Solver
    {
        public int NumberOfAnalysisIterations { get; set; }
        public int DivergentIterationsCount { get; set; }
        public int NumberOfBucklingModes { get; set; }
        public double CondensationElementLengthMultiplier { get; set; }
    }
}
