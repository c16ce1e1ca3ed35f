using System.Windows;
using GALVENO.Analysis;
using GALVENO.Common;
using GALVENO.Results;
using GALVENO.Results.Checks;
using GALVENO.Services.Concrete.ReinforcedSection;
using GALVENO.StructModel.Libraries.Material;

namespace GALVENO.Services.Concrete.ServicePoint.Results {
    /// <summary>
    /// Member order matters to any stored or compared numeric value; NoZone stays first so a
    /// default-initialised value means undefined.
    /// </summary>
    public enum ZoneType {
        NoZone,                                //Undefined (default value)
        DefinedZone,                           //Defined bounds
        LowerZone,                             //Lower bounds depends on any lowestBars
        UpperZone,                             //Upper bounds depends on any upperBars               
        LowerAndUpper,                         //Defined as a continuous bounding lowerBars and upperBars
    }

    /// <summary>
    /// Separates results of an intermediate construction stage from those of the final stage.
    /// </summary>
    public enum TypeOfConstructionStage {
        ConstructionStage,
        EndStage
    }    

    /// <summary>
    /// Result of one check for a single combination; Phase is null when no stage applies,
    /// CheckAngle when no angle is set.
    /// </summary>
    public interface IResOneCombiBase : IResultCheckBase
    {
        /// <summary>
        /// Both the total and the initial section model types are exposed for the same combination.
        /// </summary>
        ReinfSectModelType ModelTypeTot { get; }
        ReinfSectModelType ModelTypeIni { get; }
        InternalForce Fd { get; }
        double? CheckAngle { get; }      
        CombinationType CombiType { get; }
        NotInputCombination NotInputCombinations { get; }        
        int Id { get; set; }
        string ExtremeName { get; set; }
        /// <summary>
        /// Lets callers ask about a combination type rather than comparing CombiType themselves.
        /// </summary>
        bool IsCombinationType(CombinationType combinationType);
        int? Phase { get; }
    }
}
