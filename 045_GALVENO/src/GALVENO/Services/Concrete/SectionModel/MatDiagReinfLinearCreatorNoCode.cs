using System.Collections.Generic;
using GALVENO.Common;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.ECEN;

namespace GALVENO.Services.Concrete.SectionModel
{
    /// <summary>
    ///     Represents the linear reinforcement diagram creator without code
    /// </summary>
    public class MatDiagReinfLinearCreatorNoCode : IMatDiagramCreator
    {
        #region Constructors and Destructors

        /// <summary>
        ///     Initializes a new instance of the <see cref="MatDiagReinfLinearCreatorNoCode" /> class.
        /// </summary>
        public MatDiagReinfLinearCreatorNoCode()
        {
        }

        #endregion

        #region Public methods

        /// <summary>
        ///     Gets the diagram
        /// </summary>
        /// <param name="material">
        ///     The material
        /// </param>
        /// <param name="temperature">
        ///     The temperature
        /// </param>
        /// <returns>
        ///     The <see cref="IStressStrainDiagram" />.
        /// </returns>
        public IStressStrainDiagram GetDiagram(IMaterial material, double? temperature = null)
        {
            // The material is attached to the diagram before any points are added.
            var diagram = Singletons.SingletonHolder085.Invoke();
            diagram.Material = material;

            List<StressStrainPoint> points = new List<StressStrainPoint>(3);
            // There is no zero-stiffness check here, so E = 0 gives three points that all have
            // zero stress.
            double E = material.E;
            // The diagram is symmetric and linear through the origin with slope E over strains of
            // ±0.5. For example, E = 200000 gives end stresses of ±100000. Temperature is not
            // used.
            points.Add(new StressStrainPoint(-0.5 , -0.5 * E));
            points.Add(new StressStrainPoint(0.0 , 0.0));
            points.Add(new StressStrainPoint(0.5 , 0.5 * E));

            diagram.AddPoints(points.GetEnumerator());

            return diagram;
        }

        #endregion
    }
}
