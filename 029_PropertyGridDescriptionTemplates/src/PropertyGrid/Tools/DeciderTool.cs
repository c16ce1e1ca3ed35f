/*
 * Chooses which property-grid description object to show for a model item and returns it as a
 * plain object. DecideOnDescription tests the item's runtime type against material, bolt,
 * member-data and welding-material interfaces, and passes any cross section to
 * DecideOnCrossSectionDescription. That method switches on the CrossSectionType value. For the
 * Geometry type only, it switches again on the runtime type of the first component's geometry. An
 * unmatched cross section is logged as a warning and gets an UnknownDescription, while an
 * unmatched model item throws. The overloads that take an IIdeaApplicationState wrap it in a new
 * MaterialProjectHelper and forward to the helper-based versions, so every call builds fresh
 * description objects and no state is kept between calls.
 */
using System;
using GALVENO.Geometry2D;
using GALVENO.ProjectData;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.American;
using GALVENO.StructModel.Libraries.Material.AUS;
using GALVENO.StructModel.Libraries.Material.Canadian;
using GALVENO.StructModel.Libraries.Material.CHN;
using GALVENO.StructModel.Libraries.Material.ECEN;
using GALVENO.StructModel.Libraries.Material.HKG;
using GALVENO.StructModel.Libraries.Material.IND;
using GALVENO.StructModel.Libraries.Material.RUS;
using GALVENO.StructModel.Libraries.Material.SIA;
using PrideZa.Diagnostics;
using Base_Templates = PropertyGrid.DescriptionTemplates.Base_Templates;
using Country_Specific = PropertyGrid.DescriptionTemplates.Country_Specific;
using Type_Specific = PropertyGrid.DescriptionTemplates.Type_Specific;

namespace PropertyGrid.Tools
{
    /// <summary>
    /// Holds no fields, so its methods can be called in any order. Each call returns a newly
    /// created description instance rather than a cached one.
    /// </summary>
    public static class DeciderTool
    {
        /// <summary>
        /// A method that sets corresponding description.
        /// </summary>
        /// <param name="cross">Cross section.</param>
        /// <param name="helper">Project helper.</param>
        /// <returns>Right description.</returns>
        public static object DecideOnCrossSectionDescription(GALVENO.StructModel.Libraries.CrossSection.ICrossSection cross, MaterialProjectHelper helper)
        {
            // Every case either returns or breaks. Three kinds of section fall out of this switch
            // to the warning and UnknownDescription at the end: an enum value with no case here, a
            // Geometry section whose shape matches no type pattern, and a Region2D whose form is
            // not General. A null cross throws here when CrossSectionType is read.
            switch (cross.CrossSectionType)
            {
                // Geometry is the only section type whose template depends on the component
                // geometry rather than on the enum value alone.
                case GALVENO.StructModel.Libraries.CrossSection.CrossSectionType.Geometry:
                    // Only the geometry of Components.Items[0] decides the description, so the
                    // collection must hold at least one component, and any further components are
                    // ignored. Type patterns are tested top to bottom and the first match wins. A
                    // shape type that derives from another listed type therefore has to stay above
                    // it, and C# rejects a case already covered by an earlier one.
                    switch (cross.Components.Items[0].Geometry)
                    {
                        // ShapeO, ShapeOHollow, ShapeOctagon and ShapeOPoly all share
                        // OShapeDescription, as does the SteelTube section type further down.
                        case ShapeO o:
                            return new Type_Specific.Cross_Sections.Geometry.OShapeDescription(helper, cross);

                        // ShapeI is tested before ShapeIBase, so a geometry that is both a ShapeI
                        // and a ShapeIBase gets IShapeDescription.
                        case ShapeI i:
                            return new Type_Specific.Cross_Sections.Geometry.IShapeDescription(helper, cross);

                        case ShapeIBase ShapeIBase:
                            return new Type_Specific.Cross_Sections.Geometry.IShapeBaseDescription(helper, cross);

                        // Several T variants map to one template: ShapeT, ShapeTAssym and
                        // ShapeTBase all return TShapeDescription, while the numbered and
                        // chamfered variants get their own descriptions.
                        case ShapeT s:
                            return new Type_Specific.Cross_Sections.Geometry.TShapeDescription(helper, cross);

                        case ShapeT1 s:
                            return new Type_Specific.Cross_Sections.Geometry.TShape1Description(helper, cross);

                        case ShapeT2 s:
                            return new Type_Specific.Cross_Sections.Geometry.TShape2Description(helper, cross);

                        case ShapeTAssym s:
                            return new Type_Specific.Cross_Sections.Geometry.TShapeDescription(helper, cross);

                        case ShapeTChamfer1 s:
                            return new Type_Specific.Cross_Sections.Geometry.TShapeChamfer1Description(helper, cross);

                        case ShapeTChamfer2 s:
                            return new Type_Specific.Cross_Sections.Geometry.TShapeChamfer2Description(helper, cross);

                        // ShapeTrev and ShapeTAssymRev both return TShapeRevDescription, while
                        // ShapeTrev1 and ShapeTrev2 have separate ones.
                        case ShapeTrev s:
                            return new Type_Specific.Cross_Sections.Geometry.TShapeRevDescription(helper, cross);

                        case ShapeTrev1 s:
                            return new Type_Specific.Cross_Sections.Geometry.TShapeRev1Description(helper, cross);

                        case ShapeTrev2 s:
                            return new Type_Specific.Cross_Sections.Geometry.TShapeRev2Description(helper, cross);

                        // ShapeTBase sits below the specific T shapes, so any of those that derive
                        // from it are caught by their own cases first.
                        case ShapeTBase s:
                            return new Type_Specific.Cross_Sections.Geometry.TShapeDescription(helper, cross);

                        case ShapeTAssymRev s:
                            return new Type_Specific.Cross_Sections.Geometry.TShapeRevDescription(helper, cross);

                        case ShapeTT s:
                            return new Type_Specific.Cross_Sections.Geometry.TTShapeDescription(helper, cross);

                        case ShapeTT1 s:
                            return new Type_Specific.Cross_Sections.Geometry.TTShape1Description(helper, cross);

                        case ShapeL s:
                            return new Type_Specific.Cross_Sections.Geometry.LShapeDescription(helper, cross);

                        // ShapeLl gets LShapeRevDescription, not LShapeDescription.
                        case ShapeLl s:
                            return new Type_Specific.Cross_Sections.Geometry.LShapeRevDescription(helper, cross);

                        case ShapeU s:
                            return new Type_Specific.Cross_Sections.Geometry.UShapeDescription(helper, cross);

                        case ShapeS s:
                            return new Type_Specific.Cross_Sections.Geometry.SShapeDescription(helper, cross);

                        case ShapeOHollow o:
                            return new Type_Specific.Cross_Sections.Geometry.OShapeDescription(helper, cross);

                        case ShapeOctagon o:
                            return new Type_Specific.Cross_Sections.Geometry.OShapeDescription(helper, cross);

                        case ShapeAnnulusSector s:
                            return new Type_Specific.Cross_Sections.Geometry.AnnulusSectorShapeDescription(helper, cross);

                        case ShapeOval s:
                            return new Type_Specific.Cross_Sections.Geometry.OvalShapeDescription(helper, cross);

                        case ShapeOPoly s:
                            return new Type_Specific.Cross_Sections.Geometry.OShapeDescription(helper, cross);

                        // The SteelBar section type further down reuses this same
                        // RectangleDescription.
                        case Rectangle2D r:
                            return new Type_Specific.Cross_Sections.Geometry.RectangleDescription(helper, cross);

                        case ShapeZ s:
                            return new Type_Specific.Cross_Sections.Geometry.ZShapeDescription(helper, cross);

                        case Rectangle2DHollow r:
                            return new Type_Specific.Cross_Sections.Geometry.Rectangle2DHollowDescription(helper, cross);

                        case Trapezoid1 r:
                            return new Type_Specific.Cross_Sections.Geometry.Trapezoid1Description(helper, cross);

                        // The Neg variant is tested before RectOnTrapezoidSheet, so a geometry of
                        // both types gets RectOnTrapezoidSheetNegDescription.
                        case RectOnTrapezoidSheetNeg r:
                            return new Type_Specific.Cross_Sections.Geometry.RectOnTrapezoidSheetNegDescription(helper, cross);

                        case RectOnTrapezoidSheet r:
                            return new Type_Specific.Cross_Sections.Geometry.RectOnTrapezoidSheetDescription(helper, cross);

                        // Region2D is matched last among the geometries, and only its General form
                        // yields a description here. Any other FormType breaks out to the logged
                        // fallback.
                        case Region2D r:
                            if (r.FormType == FormType.General)
                            {
                                return new Type_Specific.Cross_Sections.General.GeneralDescription(helper, cross);
                            }

                            // This break leaves only the inner switch. The break after it then
                            // leaves the outer switch, which routes the section to the logged
                            // warning below.
                            break;
                    }

                    break;
                // All six plain rolled types (T, I, U, L, C, O) share SimplyRolledDescription,
                // while the Par rolled types further down each get a separate template.
                case GALVENO.StructModel.Libraries.CrossSection.CrossSectionType.RolledT:
                    return new Type_Specific.Cross_Sections.Rolled.SimplyRolledDescription(helper, cross);

                case GALVENO.StructModel.Libraries.CrossSection.CrossSectionType.RolledI:
                    return new Type_Specific.Cross_Sections.Rolled.SimplyRolledDescription(helper, cross);

                case GALVENO.StructModel.Libraries.CrossSection.CrossSectionType.RolledU:
                    return new Type_Specific.Cross_Sections.Rolled.SimplyRolledDescription(helper, cross);

                case GALVENO.StructModel.Libraries.CrossSection.CrossSectionType.RolledL:
                    return new Type_Specific.Cross_Sections.Rolled.SimplyRolledDescription(helper, cross);

                case GALVENO.StructModel.Libraries.CrossSection.CrossSectionType.RolledC:
                    return new Type_Specific.Cross_Sections.Rolled.SimplyRolledDescription(helper, cross);

                case GALVENO.StructModel.Libraries.CrossSection.CrossSectionType.RolledO:
                    return new Type_Specific.Cross_Sections.Rolled.SimplyRolledDescription(helper, cross);

                // Pair2L maps to _2UoDescription and Pair2C to _2UcDescription. The two
                // welded-slab types below also use templates from the Pair namespace.
                case GALVENO.StructModel.Libraries.CrossSection.CrossSectionType.Pair2L:
                    return new Type_Specific.Cross_Sections.Pair._2UoDescription(helper, cross);

                case GALVENO.StructModel.Libraries.CrossSection.CrossSectionType.Pair2C:
                    return new Type_Specific.Cross_Sections.Pair._2UcDescription(helper, cross);

                case GALVENO.StructModel.Libraries.CrossSection.CrossSectionType.WeldedSlabOverHeadFlangeC:
                    return new Type_Specific.Cross_Sections.Pair._2ltDescription(helper, cross);

                case GALVENO.StructModel.Libraries.CrossSection.CrossSectionType.WeldedSlabUnderLowFlangeC:
                    return new Type_Specific.Cross_Sections.Pair._2luDescription(helper, cross);

                case GALVENO.StructModel.Libraries.CrossSection.CrossSectionType.RolledTIPar:
                    return new Type_Specific.Cross_Sections.Rolled.RolledTIParDescription(helper, cross);

                case GALVENO.StructModel.Libraries.CrossSection.CrossSectionType.RolledIPar:
                    return new Type_Specific.Cross_Sections.Rolled.RolledIParDescription(helper, cross);

                case GALVENO.StructModel.Libraries.CrossSection.CrossSectionType.RolledUPar:
                    return new Type_Specific.Cross_Sections.Rolled.RolledUParDescription(helper, cross);

                case GALVENO.StructModel.Libraries.CrossSection.CrossSectionType.RolledLPar:
                    return new Type_Specific.Cross_Sections.Rolled.RolledLParDescription(helper, cross);

                // BoxWebPar returns Box2IDescription and BoxWebUPar returns Box2UDescription, so
                // template names here do not follow the enum names one to one.
                case GALVENO.StructModel.Libraries.CrossSection.CrossSectionType.BoxFi:
                    return new Type_Specific.Cross_Sections.Box.BoxFiDescription(helper, cross);

                case GALVENO.StructModel.Libraries.CrossSection.CrossSectionType.BoxWeb:
                    return new Type_Specific.Cross_Sections.Box.BoxWebDescription(helper, cross);

                case GALVENO.StructModel.Libraries.CrossSection.CrossSectionType.BoxWebPar:
                    return new Type_Specific.Cross_Sections.Box.Box2IDescription(helper, cross);

                case GALVENO.StructModel.Libraries.CrossSection.CrossSectionType.BoxWebUPar:
                    return new Type_Specific.Cross_Sections.Box.Box2UDescription(helper, cross);

                case GALVENO.StructModel.Libraries.CrossSection.CrossSectionType.BoxDelta:
                    return new Type_Specific.Cross_Sections.Box.BoxDeltaDescription(helper, cross);

                case GALVENO.StructModel.Libraries.CrossSection.CrossSectionType.Box2L:
                    return new Type_Specific.Cross_Sections.Box.Box2LDescription(helper, cross);

                case GALVENO.StructModel.Libraries.CrossSection.CrossSectionType.Box4L:
                    return new Type_Specific.Cross_Sections.Box.Box4LDescription(helper, cross);

                case GALVENO.StructModel.Libraries.CrossSection.CrossSectionType.WeldedL:
                    return new Type_Specific.Cross_Sections.Welded.LwDescription(helper, cross);

                case GALVENO.StructModel.Libraries.CrossSection.CrossSectionType.WeldedLN:
                    return new Type_Specific.Cross_Sections.Welded.LwnDescription(helper, cross);

                case GALVENO.StructModel.Libraries.CrossSection.CrossSectionType.WeldedT:
                    return new Type_Specific.Cross_Sections.Welded.TwDescription(helper, cross);

                // These three section types reuse the templates chosen for matching Geometry
                // shapes: SteelTube takes the O shape, SteelBar the rectangle and Oval the oval.
                case GALVENO.StructModel.Libraries.CrossSection.CrossSectionType.SteelTube:
                    return new Type_Specific.Cross_Sections.Geometry.OShapeDescription(helper, cross);

                case GALVENO.StructModel.Libraries.CrossSection.CrossSectionType.SteelBar:
                    return new Type_Specific.Cross_Sections.Geometry.RectangleDescription(helper, cross);

                case GALVENO.StructModel.Libraries.CrossSection.CrossSectionType.Oval:
                    return new Type_Specific.Cross_Sections.Geometry.OvalShapeDescription(helper, cross);

                // RolledILeftPar takes its template from the Welded namespace, not from Rolled
                // like the other Par types.
                case GALVENO.StructModel.Libraries.CrossSection.CrossSectionType.RolledILeftPar:
                    return new Type_Specific.Cross_Sections.Welded.WeldedRolledIParDescription(helper, cross);

                case GALVENO.StructModel.Libraries.CrossSection.CrossSectionType.RolledTrapezoid:
                    return new Type_Specific.Cross_Sections.Geometry.TrapezoidShapeDescription(helper, cross);

                case GALVENO.StructModel.Libraries.CrossSection.CrossSectionType.BoxTriangle:
                    return new Type_Specific.Cross_Sections.Box.BoxTriangleDescription(helper, cross);

                case GALVENO.StructModel.Libraries.CrossSection.CrossSectionType.CF2_CoS_b:
                    return new Type_Specific.Cross_Sections.Cold_Formed.CF2CoDescription(helper, cross);

                // SteelTubeD has its own SteelTubeDescription, unlike SteelTube, which uses
                // OShapeDescription.
                case GALVENO.StructModel.Libraries.CrossSection.CrossSectionType.SteelTubeD:
                    return new Type_Specific.Cross_Sections.Geometry.SteelTubeDescription(helper, cross);

                case GALVENO.StructModel.Libraries.CrossSection.CrossSectionType.CF_Lgen:
                    return new Type_Specific.Cross_Sections.Cold_Formed.CFLgenDescription(helper, cross);

                case GALVENO.StructModel.Libraries.CrossSection.CrossSectionType.BeamShapeIGen:
                    // The BeamShape section types take their templates from the Composite
                    // namespace.
                    return new Type_Specific.Cross_Sections.Composite.CompositeBeamShapeIgenDescription(helper, cross);

                case GALVENO.StructModel.Libraries.CrossSection.CrossSectionType.BeamShapeLHaunchChamferAsym:
                    return new Type_Specific.Cross_Sections.Composite.BeamShapelHaunchChamferAsymDescription(helper, cross);

                case GALVENO.StructModel.Libraries.CrossSection.CrossSectionType.BeamShapeRevU:
                    return new Type_Specific.Cross_Sections.Composite.BeamShapeRevUDescription(helper, cross);

                case GALVENO.StructModel.Libraries.CrossSection.CrossSectionType.BeamShapeBox:
                    return new Type_Specific.Cross_Sections.Composite.BeamShapeBoxDescription(helper, cross);

                case GALVENO.StructModel.Libraries.CrossSection.CrossSectionType.BeamShapeBox1:
                    return new Type_Specific.Cross_Sections.Composite.BeamShapeBox1Description(helper, cross);

                // Each ColdFormed value below maps to a different Cold_Formed template.
                case GALVENO.StructModel.Libraries.CrossSection.CrossSectionType.ColdFormedZ:
                    return new Type_Specific.Cross_Sections.Cold_Formed.CFZDescription(helper, cross);

                case GALVENO.StructModel.Libraries.CrossSection.CrossSectionType.ColdFormedZedLippedFlanges:
                    return new Type_Specific.Cross_Sections.Cold_Formed.CFZedDescription(helper, cross);

                case GALVENO.StructModel.Libraries.CrossSection.CrossSectionType.ColdFormedSigma:
                    return new Type_Specific.Cross_Sections.Cold_Formed.CFSigmaDescription(helper, cross);

                case GALVENO.StructModel.Libraries.CrossSection.CrossSectionType.ColdFormedCGeneral:
                    return new Type_Specific.Cross_Sections.Cold_Formed.CFCDescription(helper, cross);

                case GALVENO.StructModel.Libraries.CrossSection.CrossSectionType.ColdFormedUGeneral:
                    return new Type_Specific.Cross_Sections.Cold_Formed.CFUDescription(helper, cross);

                case GALVENO.StructModel.Libraries.CrossSection.CrossSectionType.ColdFormedLGeneral:
                    return new Type_Specific.Cross_Sections.Cold_Formed.CFLDescription(helper, cross);

                case GALVENO.StructModel.Libraries.CrossSection.CrossSectionType.ColdFormedRegPolygon:
                    return new Type_Specific.Cross_Sections.Cold_Formed.CFRegPolygonDescription(helper, cross);

                case GALVENO.StructModel.Libraries.CrossSection.CrossSectionType.ColdFormedOmega:
                    return new Type_Specific.Cross_Sections.Cold_Formed.CFOmegaDescription(helper, cross);

                case GALVENO.StructModel.Libraries.CrossSection.CrossSectionType.WeldedBoxDelta:
                    return new Type_Specific.Cross_Sections.Welded.WeldedBoxDeltaDescription(helper, cross);

                case GALVENO.StructModel.Libraries.CrossSection.CrossSectionType.CF_C_p:
                    return new Type_Specific.Cross_Sections.Cold_Formed.CFCpDescription(helper, cross);

                case GALVENO.StructModel.Libraries.CrossSection.CrossSectionType.CF2_Cpo_d:
                    return new Type_Specific.Cross_Sections.Cold_Formed.CF2CpoDescription(helper, cross);

                // The General section type uses CFGeneralDescription from the Cold_Formed
                // namespace. This differs from the General.GeneralDescription returned for a
                // General Region2D geometry and for the three stacked types below.
                case GALVENO.StructModel.Libraries.CrossSection.CrossSectionType.General:
                    return new Type_Specific.Cross_Sections.Cold_Formed.CFGeneralDescription(helper, cross);

                // Stacked case labels: OctagonHollow and the two custom types share a single
                // return.
                case GALVENO.StructModel.Libraries.CrossSection.CrossSectionType.OctagonHollow:
                case GALVENO.StructModel.Libraries.CrossSection.CrossSectionType.CrossSectionCustom39:
                case GALVENO.StructModel.Libraries.CrossSection.CrossSectionType.CrossSectionCustom50:
                    return new Type_Specific.Cross_Sections.General.GeneralDescription(helper, cross);
            }

            // Reached only when neither switch returned. The logger is fetched under the name
            // propertygrid.decidertool on each such call.
            IIdeaLogger LOGGER = PrideZa.Diagnostics.IdeaDiagnostics
                   .GetLogger("propertygrid.decidertool");
            // The warning names both the section type and the first component's geometry, so it
            // reads Items[0] again and needs at least one component here too, even for
            // non-Geometry types.
            LOGGER.LogWarning($"{cross.CrossSectionType} not implemented, internal type: {cross.Components.Items[0].Geometry}");
            // Unlike DecideOnDescription, which throws on an unmatched item, an unmatched cross
            // section still gets a usable UnknownDescription.
            return new Type_Specific.Cross_Sections.General.UnknownDescription(helper, cross);
        }

        /// <summary>
        /// Creates a new MaterialProjectHelper from the application state on every call and passes
        /// it, with cross unchanged, to the helper-based overload.
        /// </summary>
        public static object DecideOnCrossSectionDescription(GALVENO.StructModel.Libraries.CrossSection.ICrossSection cross, IIdeaApplicationState state)
        {
            return DecideOnCrossSectionDescription(cross, new MaterialProjectHelper(state));
        }

        public static object DecideOnDescription(GALVENO.DataModel.IModelItem item, MaterialProjectHelper helper)
        {
            // Cases are type patterns tested in order and the first match wins. A country-specific
            // interface must therefore stay above a general interface it extends, as with the
            // bolt-grade and welding-material cases. A null item matches no type pattern and goes
            // to default.
            switch (item)
            {
                #region Model Items

                // Steel.
                case IMatSteelASTM _:
                    // Steel, concrete, bolt-grade, member-data, reinforcement, timber and welding
                    // descriptions are built without the helper. Only the bolt assembly and
                    // cross-section cases use it.
                    return new Country_Specific.ASTM.SteelDescription();

                case IMatSteelAUS _:
                    return new Country_Specific.AUS.SteelDescription();

                case IMatSteelCAN _:
                    return new Country_Specific.CAN.SteelDescription();

                case IMatSteelECEN _:
                    return new Country_Specific.ECEN.SteelDescription();

                case IMatSteelCHN _:
                    return new Country_Specific.CHN.SteelDescription();

                case IMatSteelRUS _:
                    return new Country_Specific.RUS.SteelDescription();

                case IMatSteelSIA _:
                    return new Country_Specific.SIA.SteelDescription();
                case IMatSteelHKG _:
                    return new Country_Specific.HKG.SteelDescription();

                case IMatSteelIND _:
                    return new Country_Specific.IND.SteelDescription();

                // Concrete.
                case IMatConcreteACI _:
                    // IMatConcreteACI concrete is mapped to the ASTM namespace, like ASTM steel
                    // and AISC welding material.
                    return new Country_Specific.ASTM.ConcreteDescription();

                case IMatConcreteAUS _:
                    return new Country_Specific.AUS.ConcreteDescription();

                case IMatConcreteCAN _:
                    return new Country_Specific.CAN.ConcreteDescription();

                case IMatConcreteECEN _:
                    return new Country_Specific.ECEN.ConcreteDescription();

                case IMatConcreteCHN _:
                    return new Country_Specific.CHN.ConcreteDescription();

                case IMatConcreteRUS _:
                    return new Country_Specific.RUS.ConcreteDescription();

                case IMatConcreteSIA _:
                    return new Country_Specific.SIA.ConcreteDescription();

                case IMatConcreteHKG _:
                    return new Country_Specific.HKG.ConcreteDescription();

                case IMatConcreteIND _:
                    return new Country_Specific.IND.ConcreteDescription();

                // An item implementing both IMatBoltGradeHKG and IMatBoltGrade gets
                // BoltGradeHKGDescription only because this case is tested first.
                case IMatBoltGradeHKG _:
                    return new Type_Specific.Bolt_Grade.BoltGradeHKGDescription();
                case IMatBoltGrade _:
                    return new Type_Specific.Bolt_Grade.BoltGradeDescription();

                // The bolt assembly is the only material-side template that receives the helper.
                case IBoltAssembly a:
                    return new Type_Specific.Bolt_Assembly.BoltAssemblyDescription(helper);

                // Cross sections.
                case GALVENO.StructModel.Libraries.CrossSection.ICrossSection r:
                    // Cross sections are delegated, so an unsupported section type yields
                    // UnknownDescription with a warning instead of reaching the default case and
                    // throwing.
                    return DecideOnCrossSectionDescription(r, helper);

                // Member data.
                case IMemberBeamDataEc2 _:
                    return new Type_Specific.Member_Data.BeamDescription();

                // Column data picks one of eight templates. The second-order method decides which
                // pair of value types is read: NominalStiffness reads ValueTypeOfc0Y and
                // ValueTypeOfc0Z, and any other method reads ValueTypeOfcY and ValueTypeOfcZ. In
                // each branch the pair is tested for UserDefined: both gives UserDefined, Z only
                // gives Right, Y only gives Left, and neither gives NotUserDefined. For example,
                // NominalStiffness with c0Y UserDefined and c0Z not yields
                // NominalStiffnessLeftUserDefinedColumnDescription.
                case IMemberColumnDataEc2 column:
                    if (column.SecondOrderEffectMethod == GALVENO.Services.Concrete.Ec2.SecondOrderEffectMethodEc2.NominalStiffness)
                    {
                        if (column.ValueTypeOfc0Y == GALVENO.Services.Concrete.Ec2.ValueTypec0.UserDefined
                            && column.ValueTypeOfc0Z == GALVENO.Services.Concrete.Ec2.ValueTypec0.UserDefined)
                        {
                            return new Type_Specific.Member_Data.NominalStiffnessUserDefinedColumnDescription();
                        }
                        else if (column.ValueTypeOfc0Y != GALVENO.Services.Concrete.Ec2.ValueTypec0.UserDefined
                            && column.ValueTypeOfc0Z == GALVENO.Services.Concrete.Ec2.ValueTypec0.UserDefined)
                        {
                            // Right means only the Z value is user-defined. The Left case below is
                            // the mirror, with only Y user-defined.
                            return new Type_Specific.Member_Data.NominalStiffnessRightUserDefinedColumnDescription();
                        }
                        else if (column.ValueTypeOfc0Y == GALVENO.Services.Concrete.Ec2.ValueTypec0.UserDefined
                            && column.ValueTypeOfc0Z != GALVENO.Services.Concrete.Ec2.ValueTypec0.UserDefined)
                        {
                            return new Type_Specific.Member_Data.NominalStiffnessLeftUserDefinedColumnDescription();
                        }
                        else
                        {
                            // Reached only when neither c0Y nor c0Z is UserDefined, since the
                            // three earlier tests cover the other combinations.
                            return new Type_Specific.Member_Data.NominalStiffnessNotUserDefinedColumnDescription();
                        }
                    }
                    else
                    {
                        // Every method other than NominalStiffness lands here and gets a
                        // NominalCurvature template. The c0 value types are not consulted in this
                        // branch.
                        if (column.ValueTypeOfcY == GALVENO.Services.Concrete.Ec2.ValueTypec.UserDefined
                            && column.ValueTypeOfcZ == GALVENO.Services.Concrete.Ec2.ValueTypec.UserDefined)
                        {
                            return new Type_Specific.Member_Data.NominalCurvatureUserDefinedColumnDescription();
                        }
                        else if (column.ValueTypeOfcY != GALVENO.Services.Concrete.Ec2.ValueTypec.UserDefined
                            && column.ValueTypeOfcZ == GALVENO.Services.Concrete.Ec2.ValueTypec.UserDefined)
                        {
                            return new Type_Specific.Member_Data.NominalCurvatureRightUserDefinedColumnDescription();
                        }
                        else if (column.ValueTypeOfcY == GALVENO.Services.Concrete.Ec2.ValueTypec.UserDefined
                            && column.ValueTypeOfcZ != GALVENO.Services.Concrete.Ec2.ValueTypec.UserDefined)
                        {
                            return new Type_Specific.Member_Data.NominalCurvatureLeftUserDefinedColumnDescription();
                        }
                        else
                        {
                            // Neither cY nor cZ is UserDefined.
                            return new Type_Specific.Member_Data.NominalCurvatureNotUserDefinedColumnDescription();
                        }
                    }

                // Reinforcement.
                case IMatReinforcementECEN _:
                    // IMatReinforcementECEN is the only reinforcement interface matched here. Any
                    // item type not listed in this switch throws in the default case.
                    return new Country_Specific.ECEN.ReinforcementDescription();

                case IMatTimber _:
                    // Timber gets the base template whatever its country, unlike steel, concrete
                    // and welding material.
                    return new Base_Templates.TimberDescription();

                case IWeldingMaterialECEN _:
                    return new Country_Specific.ECEN.WeldingMaterialDescription();

                // AISC welding material maps to the ASTM namespace, and IS welding material below
                // maps to IND.
                case IWeldingMaterialAISC _:
                    return new Country_Specific.ASTM.WeldingMaterialDescription();

                case IWeldingMaterialAUS _:
                    return new Country_Specific.AUS.WeldingMaterialDescription();

                case IWeldingMaterialCAN _:
                    return new Country_Specific.CAN.WeldingMaterialDescription();

                case IWeldingMaterialIS _:
                    return new Country_Specific.IND.WeldingMaterialDescription();

                case IWeldingMaterialHKG _:
                    return new Country_Specific.HKG.WeldingMaterialDescription();

                case IWeldingMaterialCHN _:
                    return new Country_Specific.CHN.WeldingMaterialDescription();

                case IWeldingMaterialRUS _:
                    return new Country_Specific.RUS.WeldingMaterialDescription();

                // The general IWeldingMaterial case follows all country-specific welding cases, so
                // it catches only welding materials that none of them matched.
                case IWeldingMaterial _:
                    return new Base_Templates.WeldingMaterialDescription();

                #endregion Model Items

                // unknown result
                default:
                    // Unmatched items throw a plain Exception whose message ends with the item's
                    // runtime type. A null item also reaches here, but item.GetType() then throws
                    // NullReferenceException instead.
                    throw new Exception($"Neznáma položka! {item.GetType()}");
            }
        }

        /// <summary>
        /// Wraps the state in a new MaterialProjectHelper per call and forwards the item unchanged
        /// to the helper-based overload. Cross sections passed here therefore also use the helper
        /// created from this state.
        /// </summary>
        public static object DecideOnDescription(GALVENO.DataModel.IModelItem item, IIdeaApplicationState state)
        {
            return DecideOnDescription(item, new MaterialProjectHelper(state));
        }
    }
}
