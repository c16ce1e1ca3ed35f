using System.Collections.Generic;
using GALVENO.Results.Checks;

namespace GALVENO.Services.Concrete.ServicePoint.Results.SIA
{
    /// <summary>Evaluation of the concrete by SIA 262.</summary>
    public interface IConcreteEvaluationSIA : IResultCheckBase
    {
    }

    /// <summary>Aim of the crack width requirements (SIA 262, table 16).</summary>
    public enum Table16_Aim
    {
    }

    /// <summary>Detailed crack width result by SIA 262.</summary>
    [System.Serializable]
    public class ResSLSCrackWidthDetailedSIA
    {
    }

    /// <summary>Slenderness of a column by SIA 262.</summary>
    public interface IResSlendernessSia : IResultCheckBase
    {
    }

    /// <summary>Creep and shrinkage coefficients by SIA 262.</summary>
    public interface ICreepAndShrinkageCoefficientsSIA : ICreepAndShrinkageCoefficients
    {
    }

    /// <summary>Creep of one time interval by SIA 262.</summary>
    public interface IResCreepSIA : IResCreep
    {
    }

    /// <summary>Creep of one construction stage by SIA 262.</summary>
    public interface IResCreepStageSIA : IResCreepSIA, IResCreepStage
    {
    }

    /// <summary>Long-term prestress losses by SIA 262.</summary>
    public interface IResLongthermLossesSIA : IResLongthermLosses
    {
    }

    /// <summary>Deflection check by calculation by SIA 262.</summary>
    public interface IResSLSDeflectionCheckByCalculationSIA : IResOneCombiBase
    {
        IDictionary<GALVENO.Analysis.DeformationType, GALVENO.Analysis.IDeformations> Deformations { get; }
    }

    /// <summary>Strut angle of one combination by SIA 262.</summary>
    public interface IResStrutAngleOneCombiSIA : IResOneCombiBase
    {
        double theta { get; set; }
    }

    /// <summary>Shear at a joint of one combination by SIA 262.</summary>
    public interface IResULSShearJointOneCombiSIA : IResOneCombiBase
    {
    }

    /// <summary>Torsion of one combination by SIA 262.</summary>
    public interface IResULSTorsionOneCombiSIA : IResOneCombiBase
    {
    }
}
