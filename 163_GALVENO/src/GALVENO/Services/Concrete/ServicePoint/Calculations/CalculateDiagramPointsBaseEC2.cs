/*
 * Picks which reinforced-section model the Eurocode 2 diagram-point calculation uses. Both
 * overrides branch first on the project's code type, where EN and National share one set of models
 * and Bridges has its own, then on the combination type. Any case not listed throws
 * NotImplementedException.
 */
using System;
using GALVENO.Services.Concrete;
using GALVENO.Services.Concrete.Ec2;
using GALVENO.Services.Setup.Concrete.Ec2;
using GALVENO.Analysis;

namespace GALVENO.Services.Concrete.ServicePoint.Calculations
{
  public class CalculateDiagramPointsBaseEC2 : CalculateDiagramPointsBase
  {
    #region "constructors"

    public CalculateDiagramPointsBaseEC2()
      : base()
    {
    }

    #endregion //"constructors"

    /// <summary>
    /// Example: a Bridges project with FatiguePoint gets Ec2BridgesUls, because fatigue and
    /// accidental combinations map to the ULS model here, the same as AnyLoadingDesign.
    /// </summary>
    protected override Analysis.ReinfSectModelType GetReinfSectModelType(IProjectDataConcrete projectDataConcrete, CombinationType combinationType)
    {
      // The project data must implement IProjectDataConcreteEc2; otherwise the as cast gives null
      // and reading CodeType throws.
      EC2CodeType codeType = (projectDataConcrete as IProjectDataConcreteEc2).CodeType;
      switch (codeType)
      {
        case EC2CodeType.EN:
        case EC2CodeType.National:
          switch (combinationType)
          {
            case CombinationType.AnyLoadingDesign:
            case CombinationType.FatiguePoint:
            case CombinationType.AccidentalDesign:
              return ReinfSectModelType.Ec2Uls;
            case CombinationType.SLSCombination:
              return ReinfSectModelType.Ec2Sls;
            default:
              throw new NotImplementedException();
          }
        case EC2CodeType.Bridges:
          switch (combinationType)
          {
            case CombinationType.AnyLoadingDesign:
            case CombinationType.FatiguePoint:
            case CombinationType.AccidentalDesign:
              return ReinfSectModelType.Ec2BridgesUls;
            case CombinationType.SLSCombination:
              return ReinfSectModelType.Ec2BridgesSls;
            default:
              throw new NotImplementedException();
          }
        default:
          throw new NotImplementedException();
      }
    }

    /// <summary>
    /// This mapping is narrower than GetReinfSectModelType: only AnyLoadingDesign and
    /// SLSCombination have an initials model, so FatiguePoint or AccidentalDesign throws here.
    /// </summary>
    protected override Analysis.ReinfSectModelType GetReinfSectInitialsModelType(IProjectDataConcrete projectDataConcrete, CombinationType combinationType)
    {
      switch ((projectDataConcrete as IProjectDataConcreteEc2).CodeType)
      {
        case EC2CodeType.EN:
        case EC2CodeType.National:
          if (combinationType == CombinationType.AnyLoadingDesign)
            return ReinfSectModelType.Ec2UlsInitials;
          if (combinationType == CombinationType.SLSCombination)
            return ReinfSectModelType.Ec2SlsInitials;
          throw new NotImplementedException();
        // Bridges mirrors the EN and National branch but returns the bridge-specific initials
        // models.
        case EC2CodeType.Bridges:
          if (combinationType == CombinationType.AnyLoadingDesign)
            return ReinfSectModelType.Ec2BridgesUlsInitials;
          if (combinationType == CombinationType.SLSCombination)
            return ReinfSectModelType.Ec2BridgesSlsInitials;
          throw new NotImplementedException();
        default:
          throw new NotImplementedException();
      }
    }
  }
}
