using System;

using GALVENO.Common;
using GALVENO.DataModel;
namespace GALVENO.Concrete.SingleCheckProject.Builder
{
    [Serializable]
    public class OverallCheckColumnsParams : PersistentBase
    {
        public OverallCheckColumnsParams()
        {}

        public InternalForce Imperfections { get; set; }
        public InternalForce SecondOrder { get; set; }
        /// <summary>
        /// Typed as Object, so callers must cast these results to whatever type was stored.
        /// </summary>
        public Object ResultY { get; set; }
        public Object ResultZ { get; set; }
        public double PositionE2MaxY { get; set; }
        public double PositionE2MaxZ { get; set; }

        public override object Clone()
        {
            // Imperfections and SecondOrder get their own copies so that edits on the clone leave
            // this instance's forces untouched. A null force stays null on the clone.
            OverallCheckColumnsParams clonedObj = base.Clone() as OverallCheckColumnsParams;
            clonedObj.Imperfections = this.Imperfections == null ? null : this.Imperfections.Clone() as InternalForce;
            clonedObj.SecondOrder = this.SecondOrder == null ? null : this.SecondOrder.Clone() as InternalForce;
            return clonedObj;
        }
    }
}
