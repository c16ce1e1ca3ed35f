using GALVENO.Common;
using GALVENO.Results.Checks;
using System.Collections.Generic;

namespace GALVENO.Services.Concrete.ServicePoint.Results
{
    public interface IResOneCombiExtended : IResOneCombiBase, IResultCheckBase
    {
        /// <summary>
        /// Extreme values over the cross-section for this combination.
        /// </summary>
        IExtremeResultsOnCSS Extremes { get; }

        IList<GALVENO.Concrete.Results.IResultComponentBase> ComponentResults { get; }

        /// <summary>
        /// Deformation plane of the section for this combination.
        /// </summary>
        PlaneDeformation Plane { get; }

        /// <summary>
        /// Check if the section is crack during ULS
        /// </summary>
        /// <remarks>
        /// It is intented to be used only when checking fatigue
        /// </remarks>
        bool CrackedCrossSection { get; set; }
    }
}
