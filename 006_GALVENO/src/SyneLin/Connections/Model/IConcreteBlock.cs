using GALVENO.Geometry3D;
using GALVENO.StructModel.Libraries.Material;
using SyneLin.Connections.Data;

namespace SyneLin.Connections.Model
{
    /// <summary>
    /// Interface for concrete block
    /// </summary>
    public interface IConcreteBlock : IConnectionPart
    {
        /// <summary>
        /// Concrete material model.
        /// </summary>
        IMatConcrete Material {get;set;}

        /// <summary>
        /// Block offset (global), most accurate postion. 
        /// </summary>
        Offset Offset { get; set; }

        /// <summary>
        /// Region 3D geometry, global, for temporary purpouse
        /// </summary>
        IRegion3D Geometry { get; set; }

        /// <summary>
        /// Block LCS matrix, global.  
        /// </summary>
        IMatrix44 LCS {get;set;}
        
        /// <summary>
        /// Depth of the block, in the same length units as the offset and geometry. Only this and
        /// the material can be read without the region geometry.
        /// </summary>
        double Depth { get; set; }
    }
}
