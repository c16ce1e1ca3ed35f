/*
 * Holds reinforcement data for a section as three matching groups of properties for an upper,
 * lower and shear layer, each group being a flag, an id, a position, a diameter and a material.
 */
using GALVENO.DataModel;
using GALVENO.Geometry2D;
using GALVENO.ServiceTypes.Concrete;

namespace GALVENO.Concrete.ReinforcedSection
{
    public class DesignData : PersistentBase, IDesignData
    {
        public DesignData() : base() { }

        /// <summary>
        /// Each flag is a separate auto-property, so setting it to false leaves the layer's other
        /// values as they were.
        /// </summary>
        public bool UpperLayer { get; set; }
        public int UpperLayerId { get; set; }
        public IdaComPoint2D UpperPosition { get; set; }
        public double UpperDiameter { get; set; }
        public GALVENO.StructModel.Libraries.Material.IMaterial UpperMaterial { get; set; }

        public bool LowerLayer { get; set; }
        public int LowerLayerId { get; set; }
        public IdaComPoint2D LowerPosition { get; set; }
        public double LowerDiameter { get; set; }
        public GALVENO.StructModel.Libraries.Material.IMaterial LowerMaterial { get; set; }

        /// <summary>
        /// The shear group follows the same pattern as the upper and lower groups.
        /// </summary>
        public bool ShearLayer { get; set; }
        public int ShearLayerId { get; set; }
        public IdaComPoint2D ShearPosition { get; set; }
        public double ShearDiameter { get; set; }
        public GALVENO.StructModel.Libraries.Material.IMaterial ShearMaterial { get; set; }
    }
}
