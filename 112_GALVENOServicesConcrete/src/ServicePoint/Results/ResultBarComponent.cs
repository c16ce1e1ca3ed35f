using GALVENO.Concrete.Results;
using GALVENO.Geometry2D;

namespace GALVENO.Services.Concrete.ServicePoint.Results
{
    /// <summary>Bar component (reinforcement or tendon) of a <c>Result</c>: its check point, cover and edge.</summary>
    [System.Serializable]
    public abstract class ResultBarComponent : ResultComponentBase, IResultBarComponent
    {
        protected ResultBarComponent(int id, int? phase, int index, IResultCheckPoint bar, double cover, IEdge edge)
            : base(id, phase, index)
        {
            Bar = bar;
            Cover = cover;
            Edge = edge;
        }

        /// <summary>Check point of the bar.</summary>
        public IResultCheckPoint Bar { get; private set; }

        /// <summary>Concrete cover of the bar.</summary>
        public double Cover { get; private set; }

        /// <summary>Edge of the section the cover is measured to.</summary>
        public IEdge Edge { get; private set; }

        public MarkBarComponent SpecialMark { get; set; }
    }
}
