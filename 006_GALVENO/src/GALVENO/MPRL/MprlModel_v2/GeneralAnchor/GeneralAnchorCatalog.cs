/*
 * Immutable records for an anchor catalog. GeneralAnchorCatalog groups a header (manufacturer,
 * catalog version, document version) with lists of epoxy grades, anchor grades and anchors. The
 * smaller classes hold epoxy grade, washer, nut and tension values. Each class takes every value
 * in its constructor and exposes it through get-only properties, so an instance cannot change
 * after it is built.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace GALVENO.MPRL.MprlModel_v2.GeneralAnchor
{
    public sealed class GeneralAnchorCatalog
    {
        /// <summary>
        /// Each sequence is enumerated once by ToList into a new list, so later changes to the
        /// caller's collection don't reach the catalog, though the items themselves are shared; a
        /// null sequence makes ToList throw ArgumentNullException, while null strings are stored as
        /// given.
        /// </summary>
        public GeneralAnchorCatalog(
            string manufacturer,
            string catalogVersion,
            int documentVersion,
            IEnumerable<EpoxyGradeModel> epoxyGrades,
            IEnumerable<AnchorGradeModel> anchorGrades,
            IEnumerable<AnchorModel> anchors)
        {
            Manufacturer = manufacturer;
            CatalogVersion = catalogVersion;
            DocumentVersion = documentVersion;
            EpoxyGrades = epoxyGrades.ToList();
            AnchorGrades = anchorGrades.ToList();
            Anchors = anchors.ToList();
        }

        public string Manufacturer { get; }

        public string CatalogVersion { get; }

        public int DocumentVersion { get; }

        /// <summary>
        /// Typed as IReadOnlyList, so callers can index and count but not add or remove through
        /// this property.
        /// </summary>
        public IReadOnlyList<EpoxyGradeModel> EpoxyGrades { get; }

        public IReadOnlyList<AnchorGradeModel> AnchorGrades { get; }

        public IReadOnlyList<AnchorModel> Anchors { get; }
    }

    public sealed class EpoxyGradeModel
    {
        /// <summary>
        /// Holds its own Guid and a table Guid, the same pairing BoltAssemblyMprlSimple uses for
        /// bolt, grade, nut and washer.
        /// </summary>
        public EpoxyGradeModel(Guid id, string name, string description, Guid tableId)
        {
            Id = id;
            Name = name;
            Description = description;
            TableId = tableId;
        }

        public Guid Id { get; }

        public string Name { get; }

        public string Description { get; }

        public Guid TableId { get; }
    }

    public sealed class WasherModel
    {
        public WasherModel(double thickness)
        {
            Thickness = thickness;
        }

        public double Thickness { get; }
    }

    public sealed class NutModel
    {
        /// <summary>
        /// Values are stored in argument order without checks; all four are doubles, so swapped
        /// arguments still compile unnoticed.
        /// </summary>
        public NutModel(double diameter, double diagonalDiameter, double height, double thickness)
        {
            Diameter = diameter;
            DiagonalDiameter = diagonalDiameter;
            Height = height;
            Thickness = thickness;
        }

        public double Diameter { get; }
        public double DiagonalDiameter { get; }
        public double Height { get; }
        public double Thickness { get; }
    }

    public sealed class BehaviorInTensionModel
    {
        /// <summary>
        /// The four values share names with the first four members of IAnchorStiffness, but nothing
        /// here copies them across.
        /// </summary>
        public BehaviorInTensionModel(double kt, double flt, double ktn, double ult)
        {
            Kt = kt;
            Flt = flt;
            Ktn = ktn;
            Ult = ult;
        }

        public double Kt { get; }

        public double Flt { get; }

        public double Ktn { get; }

        public double Ult { get; }
    }
}
