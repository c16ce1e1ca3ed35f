/*
 * Groups a stirrup vertex, polygon points, one stirrup edge index and a map from integer keys to
 * index lists, all internal and settable, with no checks.
 */
namespace GALVENO.Services.Concrete.ReinforcedSection
{
    using System.Collections.Generic;
    public class StirrupCompAndStirrupEdges
    {
        #region Constructor

        /// <summary>
        /// The constructor assigns nothing, so every reference property starts null and
        /// StirrupEdgeInx starts at zero.
        /// </summary>
        public StirrupCompAndStirrupEdges()   // Constructor
        {
        }

        #endregion // Constructor

        #region Internal properties

        internal InputVertexBase InputStirrupVertex { get; set; }

        internal IList<IInputPointPolyBase> InputPolygonPoints { get; set; }

        internal int StirrupEdgeInx { get; set; }

        internal IDictionary<int, IList<int>> CompEdgeInx { get; set; }
        #endregion
    }
}
