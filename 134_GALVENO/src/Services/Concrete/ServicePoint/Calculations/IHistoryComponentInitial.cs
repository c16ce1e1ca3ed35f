using GALVENO.Analysis;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Services.NonConformity;
using System.Collections.Generic;

namespace GALVENO.Services.Concrete.ServicePoint.Calculations
{
    /// <summary>
    /// Represents interface for history of initial setting.
    /// </summary>
    public interface IHistoryComponentInitial
    {
        /// <summary>
        /// Gets the combination type.
        /// </summary>
        CombinationType CombiType { get; }

        /// <summary>
        /// Gets the model type.
        /// </summary>
        ReinfSectModelType ModelType { get; }

        /// <summary>
        /// Gets the initial model type.
        /// </summary>
        ReinfSectModelType InitialModelType { get; }

        /// <summary>
        /// Gets the time.
        /// </summary>
        double Time { get; }

        /// <summary>
        /// Gets the history of initial settings.
        /// </summary>
        IDictionary<KeyHCI, IComponentInitial> History { get; }

        /// <summary>
        /// Gets the non-conformity in section.
        /// </summary>
        INonConformityInSection NonConformityInSection { get; }
    }
}
