using System.Collections.Generic;
using GALVENO.Common;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.ECEN;

namespace GALVENO.Services.Concrete.SectionModel
{
    /// <summary>
    ///     Represents the linear steel diagram creator without code
    /// </summary>
    public class MatDiagSteelLinearCreatorNoCode : IMatDiagramCreator
    {
        #region Constructors and Destructors

        /// <summary>
        ///     Initializes a new instance of the <see cref="MatDiagSteelLinearCreatorNoCode" /> class.
        /// </summary>
        public MatDiagSteelLinearCreatorNoCode()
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
            // This cast yields null for a material that is not IMatSteelECEN, and the DiagramType
            // read below then throws NullReferenceException.
            var steelMaterial = material as IMatSteelECEN;
            var diagram = Singletons.SingletonHolder085.Invoke();
            diagram.Material = material;

            List<StressStrainPoint> points = new List<StressStrainPoint>(3);
            double E = material.E;
            
            // A user-defined diagram type keeps that diagram. It is copied into the new diagram by
            // the shared helper, and no linear points are added, so E is not used on this path.
            if (steelMaterial.DiagramType == SteelDiagramType.User) //number 5 is used for user diagram
            {
                Singletons.SingletonHolder0552.Invoke(steelMaterial.UserDiagram, diagram);
            }
            else
            {
                // Every other diagram type gets the same symmetric linear law through the origin
                // with slope E over strains of ±0.5. For example, E = 210000 gives end stresses of
                // ±105000.
                points.Add(new StressStrainPoint(-0.5, -0.5 * E));
                points.Add(new StressStrainPoint(0.0, 0.0));
                points.Add(new StressStrainPoint(0.5, 0.5 * E));

                diagram.AddPoints(points.GetEnumerator());
            }

            return diagram;
        }

        #endregion
    }
}
