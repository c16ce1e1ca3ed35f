using PrideZa.DetailSharedSettings.UI.Codes.Sections;
using PrideZa.SharedSettings.Models;

namespace PrideZa.DetailSharedSettings.UI.Codes
{
    /// <summary>
    /// The sections every detail code shares; the roots of the codes add the sections that differ.
    /// </summary>
    public abstract class DetailProjectSettingsRootBase : IRoot
    {
        public ProjectIdentification ProjectIdentification { get; set; }

        public AnchorageSettings AnchorageSettings { get; set; }

        public TensionStiffeningAndSLS TensionStiffeningAndSLS { get; set; }

        public TopologyOptimization TopologyOptimization { get; set; }

        public NonlinearTopologyOptimization NonlinearTopologyOptimization { get; set; }

        public MeshSettings MeshSettings { get; set; }

        public ConcreteCrushingFailureCriteria ConcreteCrushingFailureCriteria { get; set; }

        public MaterialProperties MaterialProperties { get; set; }

        public CrossSectionProperties CrossSectionProperties { get; set; }

        public ReinforcementProperties ReinforcementProperties { get; set; }
    }
}
