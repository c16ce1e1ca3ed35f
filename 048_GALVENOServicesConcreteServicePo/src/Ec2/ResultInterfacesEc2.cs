using GALVENO.Results.Checks;

// ReSharper disable once CheckNamespace
namespace GALVENO.Services.Concrete.ServicePoint.Results.Ec2
{
    /// <summary>
    /// Geometric imperfection result in one direction of a column.
    /// </summary>
    public interface IResGeomImperfectionEc2OneDir : IResultCheckBase
    {
    }

    /// <summary>
    /// Second order effect result in one direction of a column.
    /// </summary>
    public interface IResSecondOrderEffectOneDirEc2 : IResultCheckBase
    {
    }

    /// <summary>
    /// Biaxial bending check of a column (both directions together).
    /// </summary>
    public interface IResBiaxialBendingEc2 : IResultCheckBase
    {
    }

    /// <summary>
    /// Stiffness result for one combination.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    public interface IResSLSStiffnessOneCombiEC2 : IResOneCombiEC2, IResOneCombiBase
    {
    }

    /// <summary>
    /// Detailing result for one combination.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    public interface IResULSDetailingOneCombiEC2 : IResOneCombiEC2, IResOneCombiBase
    {
    }

    /// <summary>
    /// Interaction result for one combination.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    public interface IResULSInteractionOneCombiEC2 : IResOneCombiEC2, IResOneCombiBase
    {
    }

    /// <summary>
    /// Shear result for one combination.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    public interface IResULSShearOneCombiEC2 : IResOneCombiEC2, IResOneCombiBase
    {
    }

    /// <summary>
    /// Torsion result for one combination.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    public interface IResULSTorsionOneCombiEC2 : IResOneCombiEC2, IResOneCombiBase
    {
    }

    /// <summary>
    /// Creep and shrinkage coefficients worked out by EC2.
    /// </summary>
    public interface ICreepAndShrinkageCoefficientsEC2 : ICreepAndShrinkageCoefficients
    {
    }

    /// <summary>
    /// Creep of one construction stage by EC2.
    /// </summary>
    public interface IResCreepStageEC2 : IResCreepEC2, IResCreepStage
    {
    }

    /// <summary>
    /// Long-term prestress losses by EC2.
    /// </summary>
    public interface IResLongthermLossesEC2 : IResLongthermLosses
    {
    }
}
