/*
 * Gathers one cross-section's analysis data: the section, its thermal mesh, a map from
 * reinforcement bars to 2D regions, and lists of shells, material diagrams and analysis nodes.
 */
using GALVENO.Services.Common;
using GALVENO.Geometry2D;
using GALVENO.Services.Concrete.ReinforcedSection;
using System.Collections.Generic;
using GALVENO.StructModel.Libraries.CrossSection;
using AnalysisModel;

namespace AnalysisModelCreator
{

    public class AnalysisModelTAInfo
    {
        /// <summary>
        /// The section and mesh start as null, but every collection starts empty and non-null, so
        /// callers can add to them directly.
        /// </summary>
        public AnalysisModelTAInfo()
        {
            this.Css = null;
            this.CssMesh = null;
            this.MapBarsRegion = new Dictionary<IReinfBarBase, IRegion2D>();
            this.Pshells = new List<IPshell>();
            this.MaterialDiagrams = new List<IMaterialDiagram>();
            this.AnalysisNodes = new List<AnalysisModel.Node>();

        }

        public ICrossSection Css { get; set; }

        public IMeshThermal CssMesh { get; set; }

        public IDictionary<IReinfBarBase, IRegion2D> MapBarsRegion { get; set; } 
        public IList<IPshell> Pshells { get; set; }

        public IList<IMaterialDiagram> MaterialDiagrams { get; set; }

        public IList<Node> AnalysisNodes { get; set; }
    }
}
