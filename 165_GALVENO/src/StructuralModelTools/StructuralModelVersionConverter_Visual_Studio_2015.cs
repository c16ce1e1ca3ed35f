/*
 * Upgrades the cross sections stored in a structural model in place, marking each changed object
 * with Modify so the Perst storage persists it. UpdateDataToVer16 raises stage and phase numbers
 * on composite T-beam sections to at least 1. UpdateCrossSectionVer20 picks a repair delegate from
 * the static repairCssType map by the section's runtime class. CheckCrossSection picks a handler
 * from the static checkCssType map by the stored CrossSectionType. The CheckCrossSection_ handlers
 * force one fixed type. The CheckCssType_ handlers first test the component geometry and otherwise
 * pass the section on to another handler through the same map.
 */
using SyneLin.OpenModel;
using System;
using GALVENO.DataModel;
using GALVENO.ProjectData;
using GALVENO.StructModel;
using GALVENO.StructModel.Entities.Supports;
using GALVENO.StructModel.Entities.Loads;
using GALVENO.StructModel.Forces;
using GALVENO.StructModel.Loads;
using GALVENO.StructModel.Materials;
using GALVENO.StructModel.Results;
using GALVENO.StructModel.Tables;
using GALVENO.BasicTypes;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Loads.Forces;
using Localization = GALVENO.StructModel.Localization;
using GALVENO.StructModel.Entities.Connections;
using GALVENO.StructModel.Entities.ModelData;
using GALVENO.StructModel.Loads.StandardCases;
using GALVENO.StructModel.Entities.Connections.ConnectionParts;
using GALVENO.StructModel.Entities.Connections.ConnectionParts.Plate;
using GALVENO.StructModel.Results.Components;
using GALVENO.StructModel.Solvers;
using System.Linq;
using GALVENO.StructModel.Entities.ModelData.EccentricityGeometry3D;
using GALVENO.StructModel.Entities.ModelData.EccentricityGeometry1D;
using GALVENO.StructModel.AlgorithmResults;
using SyneLin.WsLibCssService.Gcss;
using Perst;

namespace StructuralModelTools
{
    /// <summary>
    /// Class for converting structural model files to another versions.
    /// </summary>
    public partial class StructuralModelVersionConverter
    {
        /// <summary>
        /// Repair the stage set on a cross section to minimum 1 in order to follow the new standard
        /// </summary>
        /// <param name="structModel">model to convert</param>
        private static void UpdateDataToVer16(IStructuralModel structModel)
        {
            // When the storage holds no ICrossSection container, TryGetContainer returns false and
            // the model is left exactly as it was.
            IContainer<ICrossSection> container = null;
            if (structModel.ContainerStorage.TryGetContainer(out container))
            {
                foreach (var css in container)
                {
                    // Only these three composite T types are touched; every other cross-section
                    // type keeps its stage and phase numbers as stored, including zero.
                    if (css.CrossSectionType == CrossSectionType.CS_CompositeBeamShapeT ||
                        css.CrossSectionType == CrossSectionType.CS_CompositeBeamShapeT1 ||
                        css.CrossSectionType == CrossSectionType.CS_CompositeBeamShapeT2)
                    {
                        // The cast assumes each of these sections derives from
                        // ElementWithAttributes; a section without a GcssComponentsAttribute skips
                        // this block, but the component loop below still runs for it.
                        if ((css as ElementWithAttributes).HasAttribute<GcssComponentsAttribute>())
                        {
                            var attr = (css as ElementWithAttributes).GetAttribute<GcssComponentsAttribute>();
                            foreach (var kvp in attr.Components)
                            {
                                // Clamps the stage to a floor of 1. A stored 0 becomes 1, a stored
                                // -2 becomes 1, and a stored 3 stays 3.
                                kvp.Value.StageNumber = Math.Max(kvp.Value.StageNumber, 1);
                            }
                            ((Persistent)attr).Modify();
                            // The attribute is marked through its Persistent base and then its
                            // owning cross section, so Perst writes both back on commit.
                            css.Modify();
                        }

                        // This loop runs whether or not the attribute was found, applying the same
                        // floor of 1 to the phase of every component of the section.
                        foreach (var component in css.Components.Items)
                        {
                            component.Phase = Math.Max(component.Phase, 1);
                            // Modify is called on every component, even one whose phase was
                            // already 1 or more and did not change.
                            component.Modify();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Update cross-section types of all cross-sections in the model.
        /// </summary>
        /// <param name="structModel">model to convert</param>
        private static void UpdateCrossSectionVer20(IStructuralModel structModel)
        {
            // Same container lookup as in UpdateDataToVer16; a model without cross sections passes
            // through untouched.
            IContainer<ICrossSection> container = null;
            if (structModel.ContainerStorage.TryGetContainer(out container))
            {
                foreach (var css in container)
                {
                    // The key is the exact runtime class returned by GetType, so a subclass of a
                    // mapped class gets no repair unless it has its own entry, and unmapped
                    // classes are skipped.
                    if (repairCssType.ContainsKey(css.GetType()))
                    {
                        // The looked-up delegate receives the cross section and does its own
                        // change and Modify call; nothing is marked modified here.
                        repairCssType[css.GetType()](css);
                    }
                }
            }
        }
        /// <summary>
        /// Sets the type to CS_BoxFl without inspecting geometry. Modify is called only when the
        /// stored value differs, so a section already marked CS_BoxFl is not flagged, and a second
        /// run has no further effect.
        /// </summary>
        private static void CheckCrossSection_BoxFl(ICrossSection css)
        {
            if (css.CrossSectionType != CrossSectionType.CS_BoxFl)
            {
                css.CrossSectionType = CrossSectionType.CS_BoxFl;
                css.Modify();
            }
        }
        /// <summary>
        /// Forces CS_BoxWeb; which section gets this type depends only on which entry of a map led
        /// here.
        /// </summary>
        private static void CheckCrossSection_BoxWeb(ICrossSection css)
        {
            if (css.CrossSectionType != CrossSectionType.CS_BoxWeb)
            {
                css.CrossSectionType = CrossSectionType.CS_BoxWeb;
                css.Modify();
            }

        }
        /// <summary>
        /// Forces CS_Box2I, calling Modify only on an actual change.
        /// </summary>
        private static void CheckCrossSection_Box2I(ICrossSection css)
        {
            if (css.CrossSectionType != CrossSectionType.CS_Box2I)
            {
                css.CrossSectionType = CrossSectionType.CS_Box2I;
                css.Modify();
            }
        }
        /// <summary>
        /// Forces CS_Box2U; an already matching section is left unmarked.
        /// </summary>
        private static void CheckCrossSection_Box2U(ICrossSection css)
        {
            if (css.CrossSectionType != CrossSectionType.CS_Box2U)
            {
                css.CrossSectionType = CrossSectionType.CS_Box2U;
                css.Modify();
            }
        }
        /// <summary>
        /// Forces CS_Box2U2PI with the same change-only Modify.
        /// </summary>
        private static void CheckCrossSection_Box2U2PI(ICrossSection css)
        {
            if (css.CrossSectionType != CrossSectionType.CS_Box2U2PI)
            {
                css.CrossSectionType = CrossSectionType.CS_Box2U2PI;
                css.Modify();
            }
        }
        /// <summary>
        /// Forces CS_Box2L without looking at the components.
        /// </summary>
        private static void CheckCrossSection_Box2L(ICrossSection css)
        {
            if (css.CrossSectionType != CrossSectionType.CS_Box2L)
            {
                css.CrossSectionType = CrossSectionType.CS_Box2L;
                css.Modify();
            }
        }
        /// <summary>
        /// Forces CS_Box4L; idempotent like the other fixed-type setters.
        /// </summary>
        private static void CheckCrossSection_Box4L(ICrossSection css)
        {
            if (css.CrossSectionType != CrossSectionType.CS_Box4L)
            {
                css.CrossSectionType = CrossSectionType.CS_Box4L;
                css.Modify();
            }
        }
        /// <summary>
        /// Forces CS_Iw, calling Modify only when the old value was different.
        /// </summary>
        private static void CheckCrossSection_Iw(ICrossSection css)
        {
            if (css.CrossSectionType != CrossSectionType.CS_Iw)
            {
                css.CrossSectionType = CrossSectionType.CS_Iw;
                css.Modify();
            }
        }
        /// <summary>
        /// Forces CS_Iwn; no geometry test is made.
        /// </summary>
        private static void CheckCrossSection_Iwn(ICrossSection css)
        {
            if (css.CrossSectionType != CrossSectionType.CS_Iwn)
            {
                css.CrossSectionType = CrossSectionType.CS_Iwn;
                css.Modify();
            }
        }
        /// <summary>
        /// Forces CS_Tw with the change-only Modify.
        /// </summary>
        private static void CheckCrossSection_Tw(ICrossSection css)
        {
            if (css.CrossSectionType != CrossSectionType.CS_Tw)
            {
                css.CrossSectionType = CrossSectionType.CS_Tw;
                css.Modify();
            }
        }
        /// <summary>
        /// Forces CS_Pair2I regardless of the section's components.
        /// </summary>
        private static void CheckCrossSection_Pair2I(ICrossSection css)
        {
            if (css.CrossSectionType != CrossSectionType.CS_Pair2I)
            {
                css.CrossSectionType = CrossSectionType.CS_Pair2I;
                css.Modify();
            }
        }
        /// <summary>
        /// Forces CS_Pair2Lt, leaving a matching section unmarked.
        /// </summary>
        private static void CheckCrossSection_Pair2Lt(ICrossSection css)
        {
            if (css.CrossSectionType != CrossSectionType.CS_Pair2Lt)
            {
                css.CrossSectionType = CrossSectionType.CS_Pair2Lt;
                css.Modify();
            }
        }
        /// <summary>
        /// Forces CS_Pair2Lu; idempotent.
        /// </summary>
        private static void CheckCrossSection_Pair2Lu(ICrossSection css)
        {
            if (css.CrossSectionType != CrossSectionType.CS_Pair2Lu)
            {
                css.CrossSectionType = CrossSectionType.CS_Pair2Lu;
                css.Modify();
            }
        }
        /// <summary>
        /// Forces CS_Pair2Uc with the change-only Modify.
        /// </summary>
        private static void CheckCrossSection_Pair2Uc(ICrossSection css)
        {
            if (css.CrossSectionType != CrossSectionType.CS_Pair2Uc)
            {
                css.CrossSectionType = CrossSectionType.CS_Pair2Uc;
                css.Modify();
            }
        }
        /// <summary>
        /// Forces CS_Pair2Uo without inspecting geometry.
        /// </summary>
        private static void CheckCrossSection_Pair2Uo(ICrossSection css)
        {
            if (css.CrossSectionType != CrossSectionType.CS_Pair2Uo)
            {
                css.CrossSectionType = CrossSectionType.CS_Pair2Uo;
                css.Modify();
            }
        }
        /// <summary>
        /// Forces CS_CF2Co, calling Modify only on a real change.
        /// </summary>
        private static void CheckCrossSection_CF2Co(ICrossSection css)
        {
            if (css.CrossSectionType != CrossSectionType.CS_CF2Co)
            {
                css.CrossSectionType = CrossSectionType.CS_CF2Co;
                css.Modify();
            }
        }
        /// <summary>
        /// Forces CS_CFC; a section already of this type is not flagged.
        /// </summary>
        private static void CheckCrossSection_CFC(ICrossSection css)
        {
            if (css.CrossSectionType != CrossSectionType.CS_CFC)
            {
                css.CrossSectionType = CrossSectionType.CS_CFC;
                css.Modify();
            }
        }
        /// <summary>
        /// Forces CS_CFL with the change-only Modify.
        /// </summary>
        private static void CheckCrossSection_CFL(ICrossSection css)
        {
            if (css.CrossSectionType != CrossSectionType.CS_CFL)
            {
                css.CrossSectionType = CrossSectionType.CS_CFL;
                css.Modify();
            }
        }
        /// <summary>
        /// Forces CS_CFOmega regardless of the components.
        /// </summary>
        private static void CheckCrossSection_CFOmega(ICrossSection css)
        {
            if (css.CrossSectionType != CrossSectionType.CS_CFOmega)
            {
                css.CrossSectionType = CrossSectionType.CS_CFOmega;
                css.Modify();
            }
        }
        /// <summary>
        /// Forces CS_CFRegPolygon; idempotent.
        /// </summary>
        private static void CheckCrossSection_CFRegPolygon(ICrossSection css)
        {
            if (css.CrossSectionType != CrossSectionType.CS_CFRegPolygon)
            {
                css.CrossSectionType = CrossSectionType.CS_CFRegPolygon;
                css.Modify();
            }
        }
        /// <summary>
        /// Forces CS_CFSigma, calling Modify only when needed.
        /// </summary>
        private static void CheckCrossSection_CFSigma(ICrossSection css)
        {
            if (css.CrossSectionType != CrossSectionType.CS_CFSigma)
            {
                css.CrossSectionType = CrossSectionType.CS_CFSigma;
                css.Modify();
            }
        }
        /// <summary>
        /// Forces CS_CFU without any geometry check.
        /// </summary>
        private static void CheckCrossSection_CFU(ICrossSection css)
        {
            if (css.CrossSectionType != CrossSectionType.CS_CFU)
            {
                css.CrossSectionType = CrossSectionType.CS_CFU;
                css.Modify();
            }
        }
        /// <summary>
        /// Forces CS_CFZ with the change-only Modify.
        /// </summary>
        private static void CheckCrossSection_CFZ(ICrossSection css)
        {
            if (css.CrossSectionType != CrossSectionType.CS_CFZ)
            {
                css.CrossSectionType = CrossSectionType.CS_CFZ;
                css.Modify();
            }
        }
        /// <summary>
        /// Forces CS_CFZed; a matching section is left unmarked.
        /// </summary>
        private static void CheckCrossSection_CFZed(ICrossSection css)
        {
            if (css.CrossSectionType != CrossSectionType.CS_CFZed)
            {
                css.CrossSectionType = CrossSectionType.CS_CFZed;
                css.Modify();
            }
        }
        /// <summary>
        /// Dispatches on the stored enum value, not the runtime class. A type with no key in
        /// checkCssType is left unchanged.
        /// </summary>
        private static void CheckCrossSection(ICrossSection css)
        {
            if (checkCssType.ContainsKey(css.CrossSectionType))
            {
                checkCssType[css.CrossSectionType](css);
            }
        }

        /// <summary>
        /// Accepts the section only when it has exactly two components, a BeamShapeBox first and a
        /// BeamShapeRevU second. Order matters: the reversed pair, or a third component, fails the
        /// test.
        /// </summary>
        private static void CheckCssType_CompositeBeamBox(ICrossSection css)
        {
            if (css.Components.Items.Count == 2 &&
                css.Components.Items[0].Geometry is GALVENO.Geometry2D.BeamShapeBox &&
                css.Components.Items[1].Geometry is GALVENO.Geometry2D.BeamShapeRevU)
            {
                // Modify runs only when the type really changes, so a section already correct
                // stays unmarked.
                if (css.CrossSectionType != CrossSectionType.CS_CompositeBeamBox)
                {
                    css.CrossSectionType = CrossSectionType.CS_CompositeBeamBox;
                    css.Modify();
                }
            }
            else
            {
                // On a mismatch the stored enum value is stepped by 3 and that handler tries next,
                // which may step again: a section stored as T tries T+3, then T+6. The chain ends
                // at a handler that accepts the section or has no fallback. The indexer has no
                // ContainsKey guard, so every value reached must be a key of checkCssType.
                checkCssType[css.CrossSectionType + 3](css);
            }
        }
        /// <summary>
        /// Same shape of test as the box check above, but the first component must be a
        /// BeamShapeBox1; the second is again a BeamShapeRevU.
        /// </summary>
        private static void CheckCssType_CompositeBeamBox1(ICrossSection css)
        {
            if (css.Components.Items.Count == 2 &&
                css.Components.Items[0].Geometry is GALVENO.Geometry2D.BeamShapeBox1 &&
                css.Components.Items[1].Geometry is GALVENO.Geometry2D.BeamShapeRevU)
            {
                if (css.CrossSectionType != CrossSectionType.CS_CompositeBeamBox1)
                {
                    css.CrossSectionType = CrossSectionType.CS_CompositeBeamBox1;
                    css.Modify();
                }
            }
            else
            {
                // The stored type is unchanged on this branch, so the step of 3 is taken from the
                // value the section already has.
                checkCssType[css.CrossSectionType + 3](css);
            }
        }

        /// <summary>
        /// Requires a ShapeIBase followed by a ShapeTAssym. Because the test uses is, subclasses of
        /// either geometry class pass as well.
        /// </summary>
        private static void CheckCssType_CompositeBeamIgenT(ICrossSection css)
        {
            if (css.Components.Items.Count == 2 &&
                css.Components.Items[0].Geometry is GALVENO.Geometry2D.ShapeIBase &&
                css.Components.Items[1].Geometry is GALVENO.Geometry2D.ShapeTAssym)
            {
                if (css.CrossSectionType != CrossSectionType.CS_CompositeBeamIgenT)
                {
                    css.CrossSectionType = CrossSectionType.CS_CompositeBeamIgenT;
                    css.Modify();
                }
            }
            else
            {
                checkCssType[css.CrossSectionType + 3](css);
            }
        }
        /// <summary>
        /// Both components must be ShapeL instances; only their classes are compared, not their
        /// sizes or placement.
        /// </summary>
        private static void CheckCssType_CompositeBeamLLeft(ICrossSection css)
        {
            if (css.Components.Items.Count == 2 &&
                css.Components.Items[0].Geometry is GALVENO.Geometry2D.ShapeL &&
                css.Components.Items[1].Geometry is GALVENO.Geometry2D.ShapeL)
            {
                if (css.CrossSectionType != CrossSectionType.CS_CompositeBeamLLeft)
                {
                    css.CrossSectionType = CrossSectionType.CS_CompositeBeamLLeft;
                    css.Modify();
                }
            }
            else
            {
                // A section whose stored value is CS_CompositeBeamLLeft steps on to the handler
                // three values further when its components are not two ShapeL.
                checkCssType[css.CrossSectionType + 3](css);
            }
        }

        /// <summary>
        /// Two Rectangle2D components in either position pass the test, so this check cannot tell
        /// the plate shape from any other pair of rectangles.
        /// </summary>
        private static void CheckCssType_CompositeBeamPlate(ICrossSection css)
        {
            if (css.Components.Items.Count == 2 &&
                css.Components.Items[0].Geometry is GALVENO.Geometry2D.Rectangle2D &&
                css.Components.Items[1].Geometry is GALVENO.Geometry2D.Rectangle2D)
            {
                if (css.CrossSectionType != CrossSectionType.CS_CompositeBeamPlate)
                {
                    css.CrossSectionType = CrossSectionType.CS_CompositeBeamPlate;
                    css.Modify();
                }
            }
            else
            {
                checkCssType[css.CrossSectionType + 3](css);
            }
        }

        /// <summary>
        /// Requires a Rectangle2D first and a BeamShapeZDegen second.
        /// </summary>
        private static void CheckCssType_CompositeBeamRResT(ICrossSection css)
        {
            if (css.Components.Items.Count == 2 &&
                css.Components.Items[0].Geometry is GALVENO.Geometry2D.Rectangle2D &&
                css.Components.Items[1].Geometry is GALVENO.Geometry2D.BeamShapeZDegen)
            {
                if (css.CrossSectionType != CrossSectionType.CS_CompositeBeamRResT)
                {
                    css.CrossSectionType = CrossSectionType.CS_CompositeBeamRResT;
                    css.Modify();
                }
            }
            else
            {
                checkCssType[css.CrossSectionType + 3](css);
            }
        }
        /// <summary>
        /// Requires a Rectangle2D first and a BeamShapeIZDegen second.
        /// </summary>
        private static void CheckCssType_CompositeBeamRResT1(ICrossSection css)
        {
            if (css.Components.Items.Count == 2 &&
                css.Components.Items[0].Geometry is GALVENO.Geometry2D.Rectangle2D &&
                css.Components.Items[1].Geometry is GALVENO.Geometry2D.BeamShapeIZDegen)
            {
                if (css.CrossSectionType != CrossSectionType.CS_CompositeBeamRResT1)
                {
                    css.CrossSectionType = CrossSectionType.CS_CompositeBeamRResT1;
                    css.Modify();
                }
            }
            else
            {
                // Unlike its neighbours, this branch jumps straight to the CS_CompositeBeamLLeft
                // handler instead of stepping by 3. That handler either sets CS_CompositeBeamLLeft
                // for two ShapeL parts, or steps by 3 from the still-unchanged stored value, here
                // CS_CompositeBeamRResT1, not from CS_CompositeBeamLLeft.
                checkCssType[CrossSectionType.CS_CompositeBeamLLeft](css);
            }
        }
        /// <summary>
        /// Requires a Rectangle2D followed by a ShapeTAssym.
        /// </summary>
        private static void CheckCssType_CompositeBeamRT(ICrossSection css)
        {
            if (css.Components.Items.Count == 2 &&
                css.Components.Items[0].Geometry is GALVENO.Geometry2D.Rectangle2D &&
                css.Components.Items[1].Geometry is GALVENO.Geometry2D.ShapeTAssym)
            {
                if (css.CrossSectionType != CrossSectionType.CS_CompositeBeamRT)
                {
                    css.CrossSectionType = CrossSectionType.CS_CompositeBeamRT;
                    css.Modify();
                }
            }
            else
            {
                checkCssType[css.CrossSectionType + 3](css);
            }
        }

        /// <summary>
        /// Requires a BeamShapeIHaunchChamfer first and a Rectangle2D second.
        /// </summary>
        private static void CheckCssType_CompositeBeamShapeChamf(ICrossSection css)
        {
            if (css.Components.Items.Count == 2 &&
                css.Components.Items[0].Geometry is GALVENO.Geometry2D.BeamShapeIHaunchChamfer &&
                css.Components.Items[1].Geometry is GALVENO.Geometry2D.Rectangle2D)
            {
                if (css.CrossSectionType != CrossSectionType.CS_CompositeBeamShapeChamf)
                {
                    css.CrossSectionType = CrossSectionType.CS_CompositeBeamShapeChamf;
                    css.Modify();
                }
            }
            else
            {
                checkCssType[css.CrossSectionType + 3](css);
            }
        }
        /// <summary>
        /// The asymmetric counterpart of the previous check: a BeamShapeIHaunchChamferAssym first,
        /// then a Rectangle2D.
        /// </summary>
        private static void CheckCssType_CompositeBeamShapeChamfAssym(ICrossSection css)
        {
            if (css.Components.Items.Count == 2 &&
                css.Components.Items[0].Geometry is GALVENO.Geometry2D.BeamShapeIHaunchChamferAssym &&
                css.Components.Items[1].Geometry is GALVENO.Geometry2D.Rectangle2D)
            {
                if (css.CrossSectionType != CrossSectionType.CS_CompositeBeamShapeChamfAssym)
                {
                    css.CrossSectionType = CrossSectionType.CS_CompositeBeamShapeChamfAssym;
                    css.Modify();
                }
            }
            else
            {
                checkCssType[css.CrossSectionType + 3](css);
            }
        }
        /// <summary>
        /// Requires a ShapeIBase first and a Rectangle2D second; CheckCssType_CompositeBeamIgenT
        /// accepts the same first part but a ShapeTAssym second.
        /// </summary>
        private static void CheckCssType_CompositeBeamShapeIgen(ICrossSection css)
        {
            if (css.Components.Items.Count == 2 &&
                css.Components.Items[0].Geometry is GALVENO.Geometry2D.ShapeIBase &&
                css.Components.Items[1].Geometry is GALVENO.Geometry2D.Rectangle2D)
            {
                if (css.CrossSectionType != CrossSectionType.CS_CompositeBeamShapeIgen)
                {
                    css.CrossSectionType = CrossSectionType.CS_CompositeBeamShapeIgen;
                    css.Modify();
                }
            }
            else
            {
                checkCssType[css.CrossSectionType + 3](css);
            }
        }
        /// <summary>
        /// Requires a BeamShapeIHaunchChamfer first and a ShapeTAssym second.
        /// </summary>
        private static void CheckCssType_CompositeBeamShapeIT(ICrossSection css)
        {
            if (css.Components.Items.Count == 2 &&
                css.Components.Items[0].Geometry is GALVENO.Geometry2D.BeamShapeIHaunchChamfer &&
                css.Components.Items[1].Geometry is GALVENO.Geometry2D.ShapeTAssym)
            {
                if (css.CrossSectionType != CrossSectionType.CS_CompositeBeamShapeIT)
                {
                    css.CrossSectionType = CrossSectionType.CS_CompositeBeamShapeIT;
                    css.Modify();
                }
            }
            else
            {
                checkCssType[css.CrossSectionType + 3](css);
            }
        }
        /// <summary>
        /// Requires a BeamShapeIHaunchChamferAssym first and a ShapeTAssym second.
        /// </summary>
        private static void CheckCssType_CompositeBeamShapeITAssym(ICrossSection css)
        {
            if (css.Components.Items.Count == 2 &&
                css.Components.Items[0].Geometry is GALVENO.Geometry2D.BeamShapeIHaunchChamferAssym &&
                css.Components.Items[1].Geometry is GALVENO.Geometry2D.ShapeTAssym)
            {
                if (css.CrossSectionType != CrossSectionType.CS_CompositeBeamShapeITAssym)
                {
                    css.CrossSectionType = CrossSectionType.CS_CompositeBeamShapeITAssym;
                    css.Modify();
                }
            }
            else
            {
                checkCssType[css.CrossSectionType + 3](css);
            }
        }
        /// <summary>
        /// Requires a BeamShapeLDegen first and a ShapeL second.
        /// </summary>
        private static void CheckCssType_CompositeBeamTLeft(ICrossSection css)
        {
            if (css.Components.Items.Count == 2 &&
                css.Components.Items[0].Geometry is GALVENO.Geometry2D.BeamShapeLDegen &&
                css.Components.Items[1].Geometry is GALVENO.Geometry2D.ShapeL)
            {
                if (css.CrossSectionType != CrossSectionType.CS_CompositeBeamTLeft)
                {
                    css.CrossSectionType = CrossSectionType.CS_CompositeBeamTLeft;
                    css.Modify();
                }
            }
            else
            {
                checkCssType[css.CrossSectionType + 3](css);
            }
        }
        /// <summary>
        /// Requires a Trapezoid1 first and a Rectangle2D second.
        /// </summary>
        private static void CheckCssType_CompositeBeamTrapezoid(ICrossSection css)
        {
            if (css.Components.Items.Count == 2 &&
                css.Components.Items[0].Geometry is GALVENO.Geometry2D.Trapezoid1 &&
                css.Components.Items[1].Geometry is GALVENO.Geometry2D.Rectangle2D)
            {
                if (css.CrossSectionType != CrossSectionType.CS_CompositeBeamTrapezoid)
                {
                    css.CrossSectionType = CrossSectionType.CS_CompositeBeamTrapezoid;
                    css.Modify();
                }
            }
            else
            {
                checkCssType[css.CrossSectionType + 3](css);
            }
        }
        /// <summary>
        /// Requires a ShapeTBase first and a Rectangle2D second.
        /// </summary>
        private static void CheckCssType_CompositeBeamTresT(ICrossSection css)
        {
            if (css.Components.Items.Count == 2 &&
                css.Components.Items[0].Geometry is GALVENO.Geometry2D.ShapeTBase &&
                css.Components.Items[1].Geometry is GALVENO.Geometry2D.Rectangle2D)
            {
                if (css.CrossSectionType != CrossSectionType.CS_CompositeBeamTresT)
                {
                    css.CrossSectionType = CrossSectionType.CS_CompositeBeamTresT;
                    css.Modify();
                }
            }
            else
            {
                checkCssType[css.CrossSectionType + 3](css);
            }
        }
        /// <summary>
        /// Requires a BeamShapeTrevChamferHaunchS first and a ShapeTAssym second.
        /// </summary>
        private static void CheckCssType_CompositeBeamTrev(ICrossSection css)
        {
            if (css.Components.Items.Count == 2 &&
                css.Components.Items[0].Geometry is GALVENO.Geometry2D.BeamShapeTrevChamferHaunchS &&
                css.Components.Items[1].Geometry is GALVENO.Geometry2D.ShapeTAssym)
            {
                if (css.CrossSectionType != CrossSectionType.CS_CompositeBeamTrev)
                {
                    css.CrossSectionType = CrossSectionType.CS_CompositeBeamTrev;
                    css.Modify();
                }
            }
            else
            {
                checkCssType[css.CrossSectionType + 3](css);
            }
        }
        /// <summary>
        /// Requires a BeamShapeTrevChamferHaunchD first and a Rectangle2D second.
        /// </summary>
        private static void CheckCssType_CompositeBeamTrevResI(ICrossSection css)
        {
            if (css.Components.Items.Count == 2 &&
                css.Components.Items[0].Geometry is GALVENO.Geometry2D.BeamShapeTrevChamferHaunchD &&
                css.Components.Items[1].Geometry is GALVENO.Geometry2D.Rectangle2D)
            {
                if (css.CrossSectionType != CrossSectionType.CS_CompositeBeamTrevResI)
                {
                    css.CrossSectionType = CrossSectionType.CS_CompositeBeamTrevResI;
                    css.Modify();
                }
            }
            else
            {
                checkCssType[css.CrossSectionType + 3](css);
            }
        }
        /// <summary>
        /// Tests the same component pair as CheckCssType_CompositeBeamTrevResI. A section that
        /// passes gets this handler's type, so the result depends only on which handler the
        /// dispatch reaches.
        /// </summary>
        private static void CheckCssType_CompositeBeamTrevResI1(ICrossSection css)
        {
            if (css.Components.Items.Count == 2 &&
                css.Components.Items[0].Geometry is GALVENO.Geometry2D.BeamShapeTrevChamferHaunchD &&
                css.Components.Items[1].Geometry is GALVENO.Geometry2D.Rectangle2D)
            {
                if (css.CrossSectionType != CrossSectionType.CS_CompositeBeamTrevResI1)
                {
                    css.CrossSectionType = CrossSectionType.CS_CompositeBeamTrevResI1;
                    css.Modify();
                }
            }
            else
            {
                checkCssType[css.CrossSectionType + 3](css);
            }
        }
        /// <summary>
        /// Requires a BeamShapeIrevDegen first and a BeamShapeIrevDegenAdd second.
        /// </summary>
        private static void CheckCssType_CompositeBeamTrevResR(ICrossSection css)
        {
            if (css.Components.Items.Count == 2 &&
                css.Components.Items[0].Geometry is GALVENO.Geometry2D.BeamShapeIrevDegen &&
                css.Components.Items[1].Geometry is GALVENO.Geometry2D.BeamShapeIrevDegenAdd)
            {
                if (css.CrossSectionType != CrossSectionType.CS_CompositeBeamTrevResR)
                {
                    css.CrossSectionType = CrossSectionType.CS_CompositeBeamTrevResR;
                    css.Modify();
                }
            }
            else
            {
                checkCssType[css.CrossSectionType + 3](css);
            }
        }
        /// <summary>
        /// Requires a BeamShapeTrevDegen first and a BeamShapeTrevDegenAdd second.
        /// </summary>
        private static void CheckCssType_CompositeBeamTrevResR1(ICrossSection css)
        {
            if (css.Components.Items.Count == 2 &&
                css.Components.Items[0].Geometry is GALVENO.Geometry2D.BeamShapeTrevDegen &&
                css.Components.Items[1].Geometry is GALVENO.Geometry2D.BeamShapeTrevDegenAdd)
            {
                if (css.CrossSectionType != CrossSectionType.CS_CompositeBeamTrevResR1)
                {
                    css.CrossSectionType = CrossSectionType.CS_CompositeBeamTrevResR1;
                    css.Modify();
                }
            }
            else
            {
                checkCssType[css.CrossSectionType + 3](css);
            }
        }
        /// <summary>
        /// Requires a BeamShapeTrevChamferHaunchD first and a ShapeTAssym second, sharing the first
        /// part with the TrevResI checks.
        /// </summary>
        private static void CheckCssType_CompositeBeamTrevT(ICrossSection css)
        {
            if (css.Components.Items.Count == 2 &&
                css.Components.Items[0].Geometry is GALVENO.Geometry2D.BeamShapeTrevChamferHaunchD &&
                css.Components.Items[1].Geometry is GALVENO.Geometry2D.ShapeTAssym)
            {
                if (css.CrossSectionType != CrossSectionType.CS_CompositeBeamTrevT)
                {
                    css.CrossSectionType = CrossSectionType.CS_CompositeBeamTrevT;
                    css.Modify();
                }
            }
            else
            {
                checkCssType[css.CrossSectionType + 3](css);
            }
        }

        /// <summary>
        /// Requires a ShapeTTBase first and a Rectangle2D second.
        /// </summary>
        private static void CheckCssType_CompositeBeamShapeTT(ICrossSection css)
        {
            if (css.Components.Items.Count == 2 &&
                css.Components.Items[0].Geometry is GALVENO.Geometry2D.ShapeTTBase &&
                css.Components.Items[1].Geometry is GALVENO.Geometry2D.Rectangle2D)
            {
                if (css.CrossSectionType != CrossSectionType.CS_CompositeBeamShapeTT)
                { 
                    css.CrossSectionType = CrossSectionType.CS_CompositeBeamShapeTT;
                    css.Modify();
                }
            }
            else
            {
                checkCssType[css.CrossSectionType + 3](css);
            }
        }
        /// <summary>
        /// The only check here for a single component: exactly one BeamShapeIHaunchChamfer. A
        /// section with a second component fails it.
        /// </summary>
        private static void CheckCssType_BeamShapeIHaunchChamfer(ICrossSection css)
        {
            if (css.Components.Items.Count == 1 &&
                css.Components.Items[0].Geometry is GALVENO.Geometry2D.BeamShapeIHaunchChamfer)
            {
                if (css.CrossSectionType != CrossSectionType.CS_BeamShapeIHaunchChamfer)
                {
                    css.CrossSectionType = CrossSectionType.CS_BeamShapeIHaunchChamfer;
                    css.Modify();
                }
            }
            else
            {
                // The fallback steps by 3 from the stored value, as in the composite checks.
                checkCssType[css.CrossSectionType + 3](css);
            }
        }

    }
}
