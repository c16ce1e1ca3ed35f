using System.Collections.Generic;
using GALVENO.Services.Concrete.AnchorageLengths;
using GALVENO.Common;
using GALVENO.Services.NonConformity;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.ECEN;

namespace GALVENO.Services.Concrete.SectionModel
{
    /// <summary>
    ///     Represents the linear tendon diagram creator without code
    /// </summary>
    public class MatDiagTendonLinearCreatorNoCode : IMatTendonDiagramCreator
    {
        #region Constructors and Destructors

        /// <summary>
        ///     Initializes a new instance of the <see cref="MatDiagTendonLinearCreatorNoCode" /> class.
        /// </summary>
        public MatDiagTendonLinearCreatorNoCode()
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
        /// <param name="data">
        ///     The data of input load anchorage zone
        /// </param>
        /// <param name="initial">
        ///     The initial
        /// </param>
        /// <param name="nonConformityInSection">
        ///     The non-conformity in section
        /// </param>
        /// <param name="typeOfAnchorageZoneData">
        ///     The typeOfAnchorageZoneData
        /// </param>
        /// <returns>
        ///     The <see cref="IStressStrainDiagram" />.
        /// </returns>
        public IStressStrainDiagram GetDiagram(
            IMaterial material,
            IInputLoadAnchorageZone data,
            PlaneDeformation initial,
            INonConformityInSection nonConformityInSection,
            TypeOfAnchorageZoneData typeOfAnchorageZoneData)
        {
            // The anchorage data, initial plane deformation, non-conformity and anchorage-zone
            // type are not read. The result depends only on the material's E.
            var diagram = Singletons.SingletonHolder085.Invoke();
            diagram.Material = material;

            List<StressStrainPoint> points = new List<StressStrainPoint>(3);
            // There is no zero-stiffness check, so E = 0 yields a flat diagram with zero stress at
            // all three points.
            double E = material.E;
            // A linear law through the origin with slope E is defined over strains from -0.5 to
            // 0.5. For example, E = 195000 gives end stresses of ±97500.
            points.Add(new StressStrainPoint(-0.5, -0.5 * E));
            points.Add(new StressStrainPoint(0.0, 0.0));
            points.Add(new StressStrainPoint(0.5, 0.5 * E));

            // The points are supplied in ascending strain order.
            diagram.AddPoints(points.GetEnumerator());

            return diagram;
        }

        #endregion
    }
}
