using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using GALVENO.Analysis;
using GALVENO.Common;

namespace GALVENO.Services.Concrete.ServicePoint.Results
{
    /// <summary>
    /// Result of one combination that also keeps the state of the section: its deformation plane,
    /// the extremes over the section and the results of its components.
    /// </summary>
    [Serializable]
    public class ResOneCombiExtended : ResOneCombiBase, IResOneCombiExtended
    {
        public ResOneCombiExtended()
        {
            ComponentResults = new List<GALVENO.Concrete.Results.IResultComponentBase>();
        }

        public ResOneCombiExtended(CalculationType check, CombinationType combiType, double time, double? checkAngle,
            int? phase = null, string extremeName = null)
            : base(check, combiType, time, checkAngle, phase, extremeName)
        {
            ComponentResults = new List<GALVENO.Concrete.Results.IResultComponentBase>();
        }

        [XmlIgnore]
        public IExtremeResultsOnCSS Extremes { get; set; }

        [XmlIgnore]
        public IList<GALVENO.Concrete.Results.IResultComponentBase> ComponentResults { get; set; }

        public PlaneDeformation Plane { get; set; }

        public bool CrackedCrossSection { get; set; }
    }

    /// <summary>
    /// Response of the section (strain compatibility) for one combination.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    public interface IResULSCheckResponseOneCombi : IResOneCombiExtended
    {
    }

    /// <summary>
    /// Linear stresses of the section for one combination.
    /// </summary>
    [Serializable]
    public class ResLinearStressOneCombi : ResOneCombiExtended
    {
        public ResLinearStressOneCombi()
        {
        }

        public ResLinearStressOneCombi(CalculationType check, CombinationType combiType, double time, double? checkAngle,
            int? phase = null, string extremeName = null)
            : base(check, combiType, time, checkAngle, phase, extremeName)
        {
        }
    }
}
