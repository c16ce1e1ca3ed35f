/*
 * Declares interaction diagram contracts: result codes and diagram types, check methods as plain
 * values and as bit flags, a design point that calculates from a reinforced section model and an
 * internal force, and a diagram with settings and per-cell data set by row and column index.
 */
using System.Collections.Generic;
using System.Xml.Serialization;


namespace GALVENO.Services.Concrete.IntDiagram
{
    enum DiagCalcResultCode
    {
        DiagCalcFailed,
        DiagCalcPassed,
        CalculationInProgress,
        ErrorInteractionDiagram,
        CheckForcePassed,
        CheckForceFailed,
        DiagramNotPlanar,
        Error
    }

    /// <summary>
    /// Numbering starts at 1, so default(IntDiagramType), which is 0, matches no named member.
    /// </summary>
    public enum IntDiagramType
    {
        My = 1,
        Mz = 2,
        NotPlanar = 3
    }
    public enum IntDiagCheckMethod
    {
        IDCheckTypeNuMuMu = 0,
        IDCheckTypeNuMM = 1,
        IDCheckTypeNMuMu = 2,
    };

    /// <summary>
    /// Each member is a distinct power of two, so values combine with bitwise OR; the first three
    /// equal 1 shifted left by the matching IntDiagCheckMethod value: 0 gives 0x1, 1 gives 0x2, 2
    /// gives 0x4.
    /// </summary>
    public enum IntDiagCheckMethodFlags
    {
        IDCheckTypeNuMuMu = 0x00001,
        IDCheckTypeNuMM = 0x00002,
        IDCheckTypeNMuMu = 0x00004,
        IDOnlyUlsForce1 = 0x00008,
        IDOnlyPlanarCheck = 0x00010,
        IDPlaneInfoRequest = 0x00020,
        IDPlanar_0deg = 0x00040,
        IDPlanar_90deg = 0x00080,
        Response = 0x00100

    }

    public interface IDesignIDPoint
    {
        void Calculate(SectionModel.IReinforcedSectModel reinforcedSectModel, GALVENO.Common.InternalForce force, 
            double additionalForce, bool precise);

        double? TotalAs { get; }
    }


   public interface IDesignInteractionDiagram
    {
        List<IDesignIDPoint> Points { get; set; }
    }

    public interface IIntDiagramSetting
    {
        int PlaneDiagramCount { get; set; }
        int DivisionStrain { get; set; }
    }

    public interface IInteractionDiagram
    {
        IIntDiagramSetting DiagSetting { get; }

        void SetPointData(int rowInx, int colInx, GALVENO.Services.Concrete.EccentricNormalForce internalForce, PlaneOfDeformation plane);

        bool IsCalculated { get; }

    }

}
