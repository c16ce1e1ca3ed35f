/*
 * Turns a ShapeType value into a localized display name. ResourceKey maps each shape to a resource
 * key, and several shapes with the same outline share one key. ToDisplayName looks that key up in
 * the Resources resource manager. If no string comes back, it falls back to the enum member's own
 * name. Shapes not handled by the switch use their enum name as the key, so a resource named
 * exactly like the member is still found.
 */
using PrideZa.Translation;

namespace GALVENO.Services.Concrete.ReinforcedSection
{
    public static class ShapeTypeExtensions
    {
        /// <summary>
        /// Resolves the key through ResourceKey and then looks it up. For example, BeamShapeLl maps
        /// to "CssTypeNavigator_lshape". If that resource lookup yields null, the caller gets the
        /// raw enum name "BeamShapeLl" instead of an exception or null.
        /// </summary>
        public static string ToDisplayName(this ShapeType shape)
        {
            string key = ResourceKey(shape);
            return Resources.ResourceManager.GetString(key) ?? shape.ToString();
        }
        /// <summary>
        /// Returns a resource key, never null. Beam, column and slab variants of the same outline
        /// share a key, so the display name does not say which element kind a shape belongs to.
        /// </summary>
        private static string ResourceKey(ShapeType shape)
        {    
            switch (shape)
            {
                // Beam
                case ShapeType.BeamRectangle:                  
                case ShapeType.ColumnRectangle:                
                case ShapeType.SlabRectangle:
                    return "CssTypeNavigator_rectangle";

                // Column and beam circles share one key, so both show the same name.
                case ShapeType.ColumnShapeO:                
                case ShapeType.BeamShapeO:
                    return "CssTypeNavigator_circle";

                case ShapeType.BeamShapeI:
                case ShapeType.BeamShapeIGeneral:
                    return "CssTypeNavigator_ishape";

                case ShapeType.BeamShapeT:
                    return "CssTypeNavigator_tshape";

                // Both L orientations map to one key, so the display name does not tell left from
                // right.
                case ShapeType.BeamShapeLr:
                case ShapeType.BeamShapeLl:
                    return "CssTypeNavigator_lshape";

                case ShapeType.BeamShapeU:
                    return "CssTypeNavigator_ushape";

                // The BeamColumn variants of Z and S share the key of the plain beam shape.
                case ShapeType.BeamShapeZ:
                case ShapeType.BeamColumnShapeZ:
                    return "CssTypeNavigator_zshape";

                case ShapeType.BeamShapeS:
                case ShapeType.BeamColumnShapeS:
                    return "CssTypeNavigator_sshape";

                case ShapeType.ColumnShapeOval:
                    return "CssTypeNavigator_oval";

                case ShapeType.BeamShapeTrapezoid:
                    return "CssTypeNavigator_trapezoid";

                case ShapeType.BeamRectangleHollow:
                    return "CssTypeNavigator_recthollow";

                case ShapeType.ColumnShapeOHollow:
                    return "CssTypeNavigator_circlehollow";

                // BeamShapeTT and BeamShapeTT1 display identically.
                case ShapeType.BeamShapeTT:
                case ShapeType.BeamShapeTT1:
                    return "CssTypeNavigator_ttshape";

                case ShapeType.BeamShapeTTopFlangeHaunch:
                    return "CssTypeNavigator_thaunch";

                case ShapeType.BeamShapeTWallHaunch:
                    return "CssTypeNavigator_thaunchwall";

                // CSS
                case ShapeType.General:
                    // From here on, each shape has its own key, formed as "SectionShape_" plus the
                    // enum member name.
                    return "SectionShape_General";
                case ShapeType.GeneralCSS:
                    return "SectionShape_GeneralCSS";
                case ShapeType.BeamShapeTrev:
                    return "SectionShape_BeamShapeTrev";
                case ShapeType.BeamShapeTrev1:
                    return "SectionShape_BeamShapeTrev1";
                case ShapeType.BeamShapeTrev2:
                    return "SectionShape_BeamShapeTrev2";
                case ShapeType.BeamShapeTChamfer1:
                    return "SectionShape_BeamShapeTChamfer1";
                case ShapeType.BeamShapeTChamfer2:
                    return "SectionShape_BeamShapeTChamfer2";
                case ShapeType.TwoWayShellRectangle:
                    return "SectionShape_TwoWayShellRectangle";
                case ShapeType.CellOne:
                    return "SectionShape_CellOne";
                case ShapeType.CellTwo:
                    return "SectionShape_CellTwo";
                case ShapeType.ColumnOctagon:
                    return "SectionShape_ColumnOctagon";
                case ShapeType.BeamShapeRectangleComposite:
                    return "SectionShape_BeamShapeRectangleComposite";
                case ShapeType.SlabRectOnTrapezoidSheet:
                    return "SectionShape_SlabRectOnTrapezoidSheet";
                case ShapeType.SlabRectOnTrapezoidSheetNeg:
                    return "SectionShape_SlabRectOnTrapezoidSheetNeg";
                // Composite shapes and the shapes after them use keys formed as
                // "CssTypeNavigator_Tooltip" plus the enum member name.
                case ShapeType.CompositeBeamBox:
                    return "CssTypeNavigator_TooltipCompositeBeamBox";                   
                case ShapeType.CompositeBeamBox1:
                    return "CssTypeNavigator_TooltipCompositeBeamBox1";                   
                case ShapeType.CompositeBeamIgenT:
                    return "CssTypeNavigator_TooltipCompositeBeamIgenT";                   
                case ShapeType.CompositeBeamLLeft:
                    return "CssTypeNavigator_TooltipCompositeBeamLLeft";                   
                case ShapeType.CompositeBeamPlate:
                    return "CssTypeNavigator_TooltipCompositeBeamPlate";                   
                case ShapeType.CompositeBeamRResT:
                    return "CssTypeNavigator_TooltipCompositeBeamRResT";                   
                case ShapeType.CompositeBeamRResT1:
                    return "CssTypeNavigator_TooltipCompositeBeamRResT1";                   
                case ShapeType.CompositeBeamRT:
                    return "CssTypeNavigator_TooltipCompositeBeamRT";                   
                case ShapeType.CompositeBeamShapeChamf:
                    return "CssTypeNavigator_TooltipCompositeBeamShapeChamf";                   
                case ShapeType.CompositeBeamShapeChamfAssym:
                    return "CssTypeNavigator_TooltipCompositeBeamShapeChamfAssym";                   
                case ShapeType.CompositeBeamShapeIgen:
                    return "CssTypeNavigator_TooltipCompositeBeamShapeIgen";                   
                case ShapeType.CompositeBeamShapeIT:
                    return "CssTypeNavigator_TooltipCompositeBeamShapeIT";                   
                case ShapeType.CompositeBeamShapeITAssym:
                    return "CssTypeNavigator_TooltipCompositeBeamShapeITAssym";                   
                case ShapeType.CompositeBeamShapeTT:
                    return "CssTypeNavigator_TooltipCompositeBeamShapeTT";                   
                case ShapeType.CompositeBeamTLeft:
                    return "CssTypeNavigator_TooltipCompositeBeamTLeft";                   
                case ShapeType.CompositeBeamTrapezoid:
                    return "CssTypeNavigator_TooltipCompositeBeamTrapezoid";                   
                case ShapeType.CompositeBeamTresT:
                    return "CssTypeNavigator_TooltipCompositeBeamTresT";                   
                case ShapeType.CompositeBeamTrev:
                    return "CssTypeNavigator_TooltipCompositeBeamTrev";                   
                case ShapeType.CompositeBeamTrevResI:
                    return "CssTypeNavigator_TooltipCompositeBeamTrevResI";                   
                case ShapeType.CompositeBeamTrevResI1:
                    return "CssTypeNavigator_TooltipCompositeBeamTrevResI1";                   
                case ShapeType.CompositeBeamTrevResR:
                    return "CssTypeNavigator_TooltipCompositeBeamTrevResR";                   
                case ShapeType.CompositeBeamTrevResR1:
                    return "CssTypeNavigator_TooltipCompositeBeamTrevResR1";                   
                case ShapeType.CompositeBeamTrevT:
                    return "CssTypeNavigator_TooltipCompositeBeamTrevT";                   
                case ShapeType.BeamShapeBox:
                    return "CssTypeNavigator_TooltipBeamShapeBox";
                case ShapeType.BeamShapeBox1:
                    return "CssTypeNavigator_TooltipBeamShapeBox1";
                case ShapeType.BeamShapeRevU:
                    return "CssTypeNavigator_TooltipBeamShapeRevU";
                case ShapeType.BeamShapeIHaunchChamferAssym:
                    return "CssTypeNavigator_TooltipBeamShapeIHaunchChamferAssym";
                case ShapeType.BeamShapeIHaunchChamfer:
                    return "CssTypeNavigator_TooltipBeamShapeIHaunchChamfer";
                case ShapeType.BeamShapeTrevChamferHaunchS:
                    return "CssTypeNavigator_TooltipBeamShapeTrevChamferHaunchS";
                case ShapeType.BeamShapeTrevChamferHaunchD:
                    return "CssTypeNavigator_TooltipBeamShapeTrevChamferHaunchD";
                case ShapeType.BeamShapeIrevDegen:
                    return "CssTypeNavigator_TooltipBeamShapeIrevDegen";
                case ShapeType.BeamShapeIrevDegenAdd:
                    return "CssTypeNavigator_TooltipBeamShapeIrevDegenAdd";
                case ShapeType.BeamShapeTrevDegen:
                    return "CssTypeNavigator_TooltipBeamShapeTrevDegen";
                case ShapeType.BeamShapeTrevDegenAdd:
                    return "CssTypeNavigator_TooltipBeamShapeTrevDegenAdd";
                case ShapeType.BeamShapeZDegen:
                    return "CssTypeNavigator_TooltipBeamShapeZDegen";
                case ShapeType.BeamShapeIZDegen:
                    return "CssTypeNavigator_TooltipBeamShapeIZDegen";
                case ShapeType.BeamShapeLDegen:
                    return "CssTypeNavigator_TooltipBeamShapeLDegen";
                // An unmapped shape uses its enum name as the key. If ToDisplayName finds no
                // resource under that name, it returns the same enum name again, so unknown shapes
                // show their identifier.
                default:
                    return shape.ToString();
            }
        }
    }
}
