/*
 * Declares a concrete material contract under IMatConcreteECEN, adding four strain values,
 * NFactor, cement class, aggregate type, diagram choices, a silica fume flag, a plain-concrete
 * diagram flag, a user-defined polygon diagram and a cement-class coefficient lookup.
 */
using GALVENO.DataModel;
using System;
using System.Runtime.InteropServices;
using GALVENO.Geometry2D;

namespace GALVENO.StructModel.Libraries.Material.ECEN
{
    [Guid("CF6CCC46-E403-4426-BAB8-DF5B534FF37D")]
    public interface IMatConcreteEN2004 : IMatConcreteECEN
    {
        double Epsc1 { get; set; }

        double Epsc3 { get; set; }

        double Epscu1 { get; set; }

        double Epscu3 { get; set; }

        double NFactor { get; set; }

        ConcCementClass CementClass { get; set; }

        ConcAggregateType AggregateType { get; set; }

        ConcDiagramType DiagramType { get; set; }

        /// <summary>
        /// Marked obsolete, so any use of it raises a build warning; DiagramType carries no such
        /// mark.
        /// </summary>
        [System.Obsolete]
        ConcFireDiagramType FireDiagramType { get; set; }

        bool SilicaFume { get; set; }

        bool PlainConcreteDiagram { get; set; }

        /// <summary>
        /// A user-supplied polygon for the stress-strain diagram, held as an IPolygon2D.
        /// </summary>
        IPolygon2D UserDiagram { get; set; }

        /// <summary>
        /// The highStrength argument lets the returned coefficient differ between strength ranges.
        /// </summary>
        double GetCementClassCoeff(bool highStrength);
    }
}
