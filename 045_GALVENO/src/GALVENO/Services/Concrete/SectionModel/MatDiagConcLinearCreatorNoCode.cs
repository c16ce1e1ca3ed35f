using System.Collections.Generic;
using GALVENO.Common;
using GALVENO.Services.MemberData.Concrete;
using GALVENO.Services.NonConformity;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.ECEN;

namespace GALVENO.Services.Concrete.SectionModel
{
    /// <summary>
    ///     Represents the linear diagram creator without code
    /// </summary>
    public class MatDiagConcLinearCreatorNoCode : IMatConcreteDiagramCreator
    {
        #region Constructors and Destructors

        /// <summary>
        ///     Initializes a new instance of the <see cref="MatDiagConcLinearCreatorNoCode" /> class.
        /// </summary>
        public MatDiagConcLinearCreatorNoCode()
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
        /// <param name="depth">
        ///     The depth of the concrete of concrete stress-strain diagram
        /// </param>
        /// <param name="age">
        ///     The age of the concrete diagram
        /// </param>
        /// <param name="creepCoefficient">
        ///     The creep coefficient of the concrete diagram
        /// </param>
        /// <param name="memberData">
        ///     Any implementation of viewer interface 
        /// </param>
        /// <param name="timeAxisIndex">
        ///     The index of time axis
        /// </param>
        /// <param name="nonConformityInSection">
        ///     The non-conformity in section
        /// </param>
        /// <param name="temperature">
        ///     The temperature
        /// </param>
        /// <returns>
        ///     The <see cref="IStressStrainDiagram" />.
        /// </returns>
        public IStressStrainDiagram GetDiagram(
            IMaterial material,
            double depth,
            double age,
            double creepCoefficient,
            IConcreteMemberData memberData,
            int timeAxisIndex,
            NonConformityInSection nonConformityInSection,
            double? temperature = null)
        {
            // A new diagram is taken from the shared factory on each call and owned by the caller.
            // The material is attached to it before any early return, so even an empty diagram
            // still names its material.
            var diagram = Singletons.SingletonHolder085.Invoke();
            diagram.Material = material;

            double E = material.E;
            // A modulus within 0.1 of zero is treated as no stiffness. The diagram is then
            // returned with no points, and the depth, age, creep, member data, time axis,
            // non-conformity and temperature arguments have no effect.
            if (Extension.IsZero(E, 0.1))
            {
                return diagram;
            }

            // Three points give a straight line through the origin with slope E, running over
            // strains from -0.5 to 0.5. Tension and compression are symmetric. For example, with E
            // = 30000 the end points are (-0.5, -15000) and (0.5, 15000).
            List<StressStrainPoint> points = new List<StressStrainPoint>(3);
            points.Add(new StressStrainPoint(-0.5, -0.5 * E));
            points.Add(new StressStrainPoint(0.0, 0.0));
            points.Add(new StressStrainPoint(0.5, 0.5 * E));

            // The points are added in ascending strain order, from compression through zero to
            // tension.
            diagram.AddPoints(points.GetEnumerator());

            return diagram;
        }

        #endregion

    }
}
