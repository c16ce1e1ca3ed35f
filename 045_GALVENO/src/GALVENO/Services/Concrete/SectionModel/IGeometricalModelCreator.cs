/*
 * Declares contracts for building a geometric section model and for producing stress-strain
 * diagrams from materials. The model creator sets a caller-supplied reference instead of returning
 * a value. Each diagram creator takes different inputs: concrete also takes depth, age, creep
 * coefficient, member data, time axis index and non-conformity data; the plain variant takes the
 * material and an optional temperature; the tendon variant takes anchorage zone data and an
 * initial plane deformation.
 */
using System.Runtime.InteropServices;

namespace GALVENO.Services.Concrete.SectionModel
{
    public interface IGeometricalModelCreator
    {
        IGeomSectCalcObjectFactory CompFactory { get; }

        /// <summary>
        /// The built model comes back through the ref argument, so callers pass the variable to be
        /// set.
        /// </summary>
        void CreateModel(ReinforcedSection.IReinforcedSection reinforcedSection, ITimeAxis timeAxis, double time,
            bool simplifiedModel, ref IReinforcedSectGeomModel geomSectModel);
    }

    [ComVisible(false)]
    public interface IMatConcreteDiagramCreator
    {
        StructModel.Libraries.Material.IStressStrainDiagram GetDiagram(
            GALVENO.StructModel.Libraries.Material.IMaterial material, double depth, double age,
            double creepCoefficient, Services.MemberData.Concrete.IConcreteMemberData memberData, int timeAxisIndex,
            Services.NonConformity.NonConformityInSection nonConformityInSection, double? temperature = null);
    }

    [ComVisible(false)]
    public interface IMatDiagramCreator
    {
        GALVENO.StructModel.Libraries.Material.IStressStrainDiagram GetDiagram(
            GALVENO.StructModel.Libraries.Material.IMaterial material, double? temperature = null);
    }


    /// <summary>
    /// Unlike the other creators, this one is COM-visible under a fixed GUID, and its GetDiagram
    /// takes only the material, with no temperature.
    /// </summary>
    [Guid("E7A37686-71DC-4AB9-85BE-9984FBA1B2AB")]
    [ComVisible(true)]
    public interface IMatDiagramCreatorCom
    {
        GALVENO.StructModel.Libraries.Material.IStressStrainDiagram GetDiagram(
            GALVENO.StructModel.Libraries.Material.IMaterial material);
    }

    [ComVisible(false)]
    public interface IMatTendonDiagramCreator
    {
        GALVENO.StructModel.Libraries.Material.IStressStrainDiagram GetDiagram(
            GALVENO.StructModel.Libraries.Material.IMaterial material,
            AnchorageLengths.IInputLoadAnchorageZone anchorageZoneData,
            GALVENO.Common.PlaneDeformation initial, Services.NonConformity.INonConformityInSection nonConformityInSection,
            Concrete.SectionModel.TypeOfAnchorageZoneData typeOfAnchorageZoneData);
    }
}
