/*
 * Declares the contract for a reinforced concrete cross-section. It exposes the section geometry
 * and concrete material, a single shear reinforcement, and read-only collections of longitudinal
 * bars, connected reinforcement and internal openings. Shear reinforcement, longitudinal rebars
 * and rebar layers can each be added in two ways: from dimensions, which returns the created
 * object, or as a prebuilt object.
 */
using CI.Geometry;
using GALVENO.Services.Concrete.MaterialLib;
using GALVENO.Services.ServiceContracts;
using GALVENO.Services.ServicesCommon;
using GALVENO.StructModel.Libraries.CrossSection;
using System;
using System.Collections.Generic;

namespace GALVENO.Services.Concrete.ReinforcedSection
{
    /// <summary>
    /// Presume left direction of bending (bending orientation counter-clockwise)
    /// </summary>
    public partial interface IReinforcedSection : IModelItemCommonManager, IModelItemWithAttributes, ICloneable
    {
        ICrossSection CrossSection { get; }

        IConcreteMaterial ConcreteMaterial { get; }

        ITransverseBar ShearReinforcement { get; }

        IReadOnlyCollection<ILongitudinalReinforcement> LongitudinalReinforcements { get; }

        IReadOnlyCollection<IConnectedReinforcement> ConnectedReinforcements { get; }

        IReadOnlyCollection<IInternalOpening> Openings { get; }

        /// <summary>
        /// Because of new, this hides an inherited member of the same signature, so calls made
        /// through this interface return the created ITransverseBar; numberOfShearPlanes defaults
        /// to one.
        /// </summary>
        new ITransverseBar AddShearReinforcement(double diameter, double cover, double angleOfTransvReinf, double angleOfCompressedConcrete, int numberOfShearPlanes = 1);

        void AddShearReinforcement(ITransverseBar shearReinforcement);

        /// <summary>
        /// Also hides an inherited member, so the created bar at pos comes back typed as
        /// ILongitudinalReinforcement.
        /// </summary>
        new ILongitudinalReinforcement AddLongitudinalRebar(PointD pos, double diameter);

        void AddLongitudinalRebar(ILongitudinalReinforcement longitudinalReinforcement);

        ILongitudinalReinforcementLayer AddRebarLayer(ICrossSectionLine crossSectionLine, double diameter, double startCover, double endCover);

        void AddRebarLayer(ILongitudinalReinforcementLayer rebarLayer);

        void AddInternalOpening(IInternalOpening opening);

        /// <summary>
        /// Removes an opening by its position in Openings; the overload below removes the opening
        /// object itself.
        /// </summary>
        void RemoveOpening(int index);

        void RemoveOpening(IInternalOpening opening);

        void RemoveAllOpenings();
    }
}
