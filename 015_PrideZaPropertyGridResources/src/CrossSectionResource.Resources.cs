/*
 * Describes how a cross-section appears in the property grid: a type row, then three named groups
 * whose rows are all read-only and carry a unit, a label, a tooltip and a number format. Setup is
 * the entry point. It calls the three group helpers in turn, and each helper first creates its
 * group with AddGroup and then attaches rows to that group object through WithGroup. Several
 * stored values are registered twice, once under y/z axis labels and once under u/v principal-axis
 * labels, and the two registrations differ in how WithVisibleWhenSymmetric is called. The only
 * state shared between calls is the set of static group ids.
 */
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using SyneLin.Common;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Creator;
using PrideZa.PropertyGrid.Mutators;
using PrideZa.PropertyGrid.Resources.Mutators;
using PrideZa.PropertyGrid.Toolkit.Services;
using PrideZa.PropertyGrid.Toolkit.Units;
using PropertyGrid.DescriptionTemplates;
using Localization = PropertyGrid.DescriptionTemplates.Localization;

namespace PrideZa.PropertyGrid.Resources
{
    /// <summary>
    /// Implements the property-grid resource contract for ICrossSection, so the builder receives
    /// typed lambdas over that interface.
    /// </summary>
    internal class CrossSectionResource : IPropertyGridResource<ICrossSection>
    {
        /// <summary>
        /// Identifier passed to AddGroup for the geometry group; the displayed caption comes from
        /// WithName, not from this string.
        /// </summary>
        private static readonly string GeometryGroupId = "crosssection_geometry";
        /// <summary>
        /// Identifier for the material group; the material group's caption and its single row's
        /// label use the same localized text.
        /// </summary>
        private static readonly string MaterialGroupId = "crosssection_material";
        /// <summary>
        /// Identifier for the characteristics group, whose caption is read from
        /// Properties.Resources rather than from the Localization templates used elsewhere.
        /// </summary>
        private static readonly string CharacteristicsGroupId = "crosssection_characteristics";

        /// <summary>
        /// Builds the whole grid description in a fixed order: type row, geometry, material,
        /// characteristics, then registration of the mutator with the repository.
        /// </summary>
        public void Setup(PGBuilder<ICrossSection> builder, IPropertyGridRepository repository)
        {

           
            // The type row shows a translated value of CrossSectionType rather than the raw
            // member. It is added before any group and is given no WithGroup call.
            builder.AddProperty(x => CrossSectionTypeTranslator.Convert(x.CrossSectionType))
                .WithName(Localization.Type);

            // The helpers run in this sequence, which is the order in which the groups and their
            // rows are added to the builder.
            AddGeometryGroup(builder);
            AddMaterialGroup(builder);
            AddCharacteristicsGroup(builder);

            // Registers CssSymmetricMutator with int.MinValue, the smallest possible int, as the
            // second argument. Any other value passed in that position ranks above it.
            repository.Add(new CssSymmetricMutator(), int.MinValue);

        }

        /// <summary>
        /// Adds the group geometry.
        /// </summary>
        /// <param name="builder"></param>
        private static void AddGeometryGroup(PGBuilder<ICrossSection> builder)
        {
            // Keeps the group object returned by WithName so the shape row below can be attached
            // to it.
            var groupGeometry = builder
                .AddGroup(GeometryGroupId)
                .WithName(Localization.BaseCrossSection_geometry_Geometry);
            
            // The shape name comes from MPRLName and is read-only. Its tooltip is passed as a
            // plain value, whereas the characteristics rows pass lambdas.
            builder.AddProperty(x => x.MPRLName)
                .WithName(Localization.Shape)
                .WithGroup(groupGeometry)
                .WithTooltip(Localization.CssFromDb)
                .AsReadOnly();
        }

        /// <summary>
        /// Adds the group material.
        /// </summary>
        /// <param name="builder"></param>
        private static void AddMaterialGroup(PGBuilder<ICrossSection> builder)
        {
            // Creates the material group and holds it for the single row added below.
            var groupMaterial = builder
                .AddGroup(MaterialGroupId)
                .WithName(Localization.Material);
            
            // Reads only the first entry of Components.Items, so a section with several components
            // shows one material here.
            builder.AddProperty(x => x.Components.Items[0].Material)
                .WithName(Localization.Material)
                .AsReadOnly()
                .WithGroup(groupMaterial);
        }

        /// <summary>
        /// Adds the group of section characteristics.
        /// </summary>
        /// <param name="builder"></param>
        private static void AddCharacteristicsGroup(PGBuilder<ICrossSection> builder)
        {
            // Creates the characteristics group; every row below is read-only and is placed in
            // this group.
            var groupCharacteristics = builder
                .AddGroup(CharacteristicsGroupId)
                .WithName(Properties.Resources.Characteristics);
            
            // Area A is shown regardless of symmetry. "CustomFormat G5" names .NET general format
            // with five significant digits, so an area of 1234.567 would read 1234.6.
            builder.AddProperty(x => x.CssCharact.A)
                .WithUnit(TypeUnit.Area)
                .WithName("A")
                .WithTooltip(() => Localization.BaseCrossSection_A_Cross_sectional_area)
                .WithGroup(groupCharacteristics)
                .AsReadOnly()
                .WithUnitConverterParameter("CustomFormat G5");

            // Av1 under the y-axis label. WithVisibleWhenSymmetric(false) sets it apart from the
            // A_u row below, which reads the same member.
            builder.AddProperty(x => x.CssCharact.Av1)
                .WithUnit(TypeUnit.Area)
                .WithName("A_y")
                .WithTooltip(() => Localization.BaseCrossSection_Ay_Shear_area_for_axis_y)
                .WithGroup(groupCharacteristics)
                .AsReadOnly()
                .WithVisibleWhenSymmetric(false)
                .WithUnitConverterParameter("CustomFormat G5");

            // Av2 under the z-axis label, paired with the A_v row that reads the same member.
            builder.AddProperty(x => x.CssCharact.Av2)
                .WithUnit(TypeUnit.Area)
                .WithName("A_z")
                .WithTooltip(() => Localization.BaseCrossSection_Az_Shear_area_for_axis_z)
                .WithGroup(groupCharacteristics)
                .AsReadOnly()
                .WithVisibleWhenSymmetric(false)
                .WithUnitConverterParameter("CustomFormat G5");


            // A second registration of Av1, this time labelled for the major principal axis u. The
            // extra "1" argument distinguishes it from the earlier registration over the same
            // expression. WithVisibleWhenSymmetric is called without an argument here, the
            // opposite setting to the A_y row.
            builder.AddProperty(x => x.CssCharact.Av1, "1")
                .WithUnit(TypeUnit.Area)
                .WithGroup(groupCharacteristics)
                .WithName("A_u")
                .WithTooltip(() => Localization.BaseCrossSection_Au_Shear_area_for_major_principal_axis_u)
                .AsReadOnly()
                .WithVisibleWhenSymmetric()
                .WithUnitConverterParameter("CustomFormat G5");

            // A second registration of Av2 for the minor principal axis v, using the same "1" tag
            // and the same argument-less WithVisibleWhenSymmetric call as A_u.
            builder.AddProperty(x => x.CssCharact.Av2, "1")
                .WithUnit(TypeUnit.Area)
                .WithGroup(groupCharacteristics)
                .WithName("A_v")
                .WithTooltip(() => Localization.BaseCrossSection_Av_Shear_area_for_minor_principal_axis_v)
                .AsReadOnly()
                .WithVisibleWhenSymmetric()
                .WithUnitConverterParameter("CustomFormat G5");

            // The principal-axis angle uses the Angle unit and has no symmetry flag, so its
            // visibility does not depend on WithVisibleWhenSymmetric.
            builder.AddProperty(x => x.CssCharact.Alpha)
                .WithUnit(TypeUnit.Angle)
                .WithName("α")
                .WithTooltip(() => Localization.BaseCrossSection_Alpha_Angle_of_principle_axis)
                .WithGroup(groupCharacteristics)
                .AsReadOnly()
                .WithUnitConverterParameter("CustomFormat G5");

            // The model's Ix member is shown as I_y. The x and y members of CssCharact map to the
            // y and z labels throughout this group.
            builder.AddProperty(x => x.CssCharact.Ix)
                .WithUnit(TypeUnit.SelfMomentOfInertia)
                .WithName("I_y")
                .WithTooltip(() => Localization.BaseCrossSection_Iz_Second_moment_of_area_related_to_y_axis)
                .WithGroup(groupCharacteristics)
                .AsReadOnly()
                .WithUnitConverterParameter("CustomFormat G5");

            // Iy is shown as I_z, following the same x→y, y→z label mapping as Ix.
            builder.AddProperty(x => x.CssCharact.Iy)
                .WithUnit(TypeUnit.SelfMomentOfInertia)
                .WithName("I_z")
                .WithTooltip(() => Localization.BaseCrossSection_Iy_Second_moment_of_area_related_to_z_axis)
                .WithGroup(groupCharacteristics)
                .AsReadOnly()
                .WithUnitConverterParameter("CustomFormat G5");

            // I1 and I2 have no y/z counterpart in this group; they are registered only once, with
            // the argument-less WithVisibleWhenSymmetric call.
            builder.AddProperty(x => x.CssCharact.I1)
                .WithUnit(TypeUnit.SelfMomentOfInertia)
                .WithName("I_u")
                .WithTooltip(() => Localization.BaseCrossSection_I1_Second_moment_of_area_related_to_major_principal_u_axis)
                .WithGroup(groupCharacteristics)
                .AsReadOnly()
                .WithVisibleWhenSymmetric()
                .WithUnitConverterParameter("CustomFormat G5");

            // I2 is the minor principal second moment and follows the same single registration as
            // I1.
            builder.AddProperty(x => x.CssCharact.I2)
                .WithUnit(TypeUnit.SelfMomentOfInertia)
                .WithName("I_v")
                .WithTooltip(() => Localization.BaseCrossSection_I2_Second_moment_of_area_related_to_minor_principal_v_axis)
                .WithGroup(groupCharacteristics)
                .AsReadOnly()
                .WithVisibleWhenSymmetric()
                .WithUnitConverterParameter("CustomFormat G5");

            // The product moment Ixy is shown as I_(yz) with no symmetry flag, like Ix and Iy.
            builder.AddProperty(x => x.CssCharact.Ixy)
                .WithUnit(TypeUnit.SelfMomentOfInertia)
                .WithName("I_(yz)")
                .WithTooltip(() => Localization.BaseCrossSection_Ixy_The_product_moment_of_area)
                .WithGroup(groupCharacteristics)
                .AsReadOnly()
                .WithUnitConverterParameter("CustomFormat G5");

            // The torsional constant uses the same SelfMomentOfInertia unit as the second moments.
            builder.AddProperty(x => x.CssCharact.It)
                .WithUnit(TypeUnit.SelfMomentOfInertia)
                .WithName("I_(t)")
                .WithTooltip(() => Localization.BaseCrossSection_It_Torsional_constant)
                .WithGroup(groupCharacteristics)
                .AsReadOnly()
                .WithUnitConverterParameter("CustomFormat G5");

            // The warping constant has its own Warping unit, since its dimension differs from that
            // of the second moments.
            builder.AddProperty(x => x.CssCharact.Iw)
                .WithUnit(TypeUnit.Warping)
                .WithName("I_(w)")
                .WithTooltip(() => Localization.BaseCrossSection_Iw_Warping_constant)
                .WithGroup(groupCharacteristics)
                .AsReadOnly()
                .WithUnitConverterParameter("CustomFormat G5");

            // Wel1 is tagged "symmetric" and labelled for the y axis. A second Wel1 row tagged
            // "asymmetric" is registered below, and the two differ in their
            // WithVisibleWhenSymmetric setting.
            builder.AddProperty(x => x.CssCharact.Wel1, "symmetric")
                .WithUnit(TypeUnit.Section)
                .WithName("W_(el,y)") 
                .WithTooltip(() =>Localization.BaseCrossSection_Wely_Section_modulus_related_to_y_axis)
                .WithGroup(groupCharacteristics)
                .AsReadOnly()
                .WithVisibleWhenSymmetric(false)
                .WithUnitConverterParameter("CustomFormat G5");

            // Plastic modulus Wpl1 under the y-axis label. It is paired with W_(pl,u), which reads
            // the same member.
            builder.AddProperty(x => x.CssCharact.Wpl1, "symmetric")
                .WithUnit(TypeUnit.Section)
                .WithName("W_(pl,y)")
                .WithTooltip(() => Localization.BaseCrossSection_Wply_Plastic_modulus_related_to_y_axis)
                .WithGroup(groupCharacteristics)
                .AsReadOnly()
                .WithVisibleWhenSymmetric(false)
                .WithUnitConverterParameter("CustomFormat G5");

            // Wel2 under the z-axis label, paired with W_(el,v).
            builder.AddProperty(x => x.CssCharact.Wel2, "symmetric")
                .WithUnit(TypeUnit.Section)
                .WithName("W_(el,z)")
                .WithTooltip(() => Localization.BaseCrossSection_Welz_Section_modulus_related_to_z_axis)
                .WithGroup(groupCharacteristics)
                .AsReadOnly()
                .WithVisibleWhenSymmetric(false)
                .WithUnitConverterParameter("CustomFormat G5");

            // Wpl2 under the z-axis label, paired with W_(pl,v).
            builder.AddProperty(x => x.CssCharact.Wpl2, "symmetric")
                .WithUnit(TypeUnit.Section)
                .WithName("W_(pl,z)")
                .WithTooltip(() => Localization.BaseCrossSection_Wplz_Plastic_modulus_related_to_z_axis)
                .WithGroup(groupCharacteristics)
                .AsReadOnly()
                .WithVisibleWhenSymmetric(false)
                .WithUnitConverterParameter("CustomFormat G5");


            // Wel1 again, tagged "asymmetric" so this registration is distinct from the
            // "symmetric" one. It is labelled for the principal u axis and uses the argument-less
            // WithVisibleWhenSymmetric call.
            builder.AddProperty(x => x.CssCharact.Wel1, "asymmetric")
                .WithUnit(TypeUnit.Section)
                .WithGroup(groupCharacteristics)
                .WithName("W_(el,u)")
                .WithTooltip(() => Localization.BaseCrossSection_Welu_Section_modulus_related_to_u_axis)
                .AsReadOnly()
                .WithVisibleWhenSymmetric()
                .WithUnitConverterParameter("CustomFormat G5");

            // The u-axis plastic modulus, the counterpart of W_(pl,y) over Wpl1.
            builder.AddProperty(x => x.CssCharact.Wpl1, "asymmetric")
                .WithUnit(TypeUnit.Section)
                .WithName("W_(pl,u)")
                .WithTooltip(() => Localization.BaseCrossSection_Wplu_Plastic_modulus_related_to_u_axis)
                .WithGroup(groupCharacteristics)
                .AsReadOnly()
                .WithVisibleWhenSymmetric()
                .WithUnitConverterParameter("CustomFormat G5");

            // The v-axis elastic modulus, the counterpart of W_(el,z) over Wel2.
            builder.AddProperty(x => x.CssCharact.Wel2, "asymmetric")
                .WithUnit(TypeUnit.Section)
                .WithGroup(groupCharacteristics)
                .WithName("W_(el,v)")
                .WithTooltip(() => Localization.BaseCrossSection_Welv_Section_modulus_related_to_v_axis)
                .AsReadOnly()
                .WithVisibleWhenSymmetric()
                .WithUnitConverterParameter("CustomFormat G5");

            // The v-axis plastic modulus, the counterpart of W_(pl,z) over Wpl2.
            builder.AddProperty(x => x.CssCharact.Wpl2, "asymmetric")
                .WithUnit(TypeUnit.Section)
                .WithGroup(groupCharacteristics)
                .WithName("W_(pl,v)")
                .WithTooltip(() => Localization.BaseCrossSection_Wplv_Plastic_modulus_related_to_v_axis)
                .AsReadOnly()
                .WithVisibleWhenSymmetric()
                .WithUnitConverterParameter("CustomFormat G5");

            // Radii of gyration and shear-centre offsets use the Length unit with G4, one fewer
            // significant digit than the G5 used above. A value of 1234.567 would read 1235.
            builder.AddProperty(x => x.CssCharact.Rgx)
                .WithUnit(TypeUnit.Length)
                .WithName("i_(y)")
                .WithTooltip(() => Localization.BaseCrossSection_Rgx_Radius_of_gyration_related_to_axis_y)
                .WithGroup(groupCharacteristics)
                .AsReadOnly()
                .WithUnitConverterParameter("CustomFormat G4");

            // Rgy is shown as i_(z), keeping the y→z mapping used for the second moments.
            builder.AddProperty(x => x.CssCharact.Rgy)
                .WithUnit(TypeUnit.Length)
                .WithName("i_(z)")
                .WithTooltip(() => Localization.BaseCrossSection_Rgy_Radius_of_gyration_related_to_axis_z)
                .WithGroup(groupCharacteristics)
                .AsReadOnly()
                .WithUnitConverterParameter("CustomFormat G4");

            // Rg1 and Rg2 are the principal-axis radii. Like I1 and I2, they are registered once,
            // with the argument-less WithVisibleWhenSymmetric call.
            builder.AddProperty(x => x.CssCharact.Rg1)
                .WithUnit(TypeUnit.Length)
                .WithName("i_u")
                .WithTooltip(() => Localization.BaseCrossSection_Rg1_Radius_of_gyration_related_to_major_axis_u)
                .WithGroup(groupCharacteristics)
                .AsReadOnly()
                .WithVisibleWhenSymmetric()
                .WithUnitConverterParameter("CustomFormat G4");

            // The minor-axis radius, paired with Rg1.
            builder.AddProperty(x => x.CssCharact.Rg2)
                .WithUnit(TypeUnit.Length)
                .WithName("i_v")
                .WithTooltip(() => Localization.BaseCrossSection_Rg2_Radius_of_gyration_related_to_minor_axis_v)
                .WithGroup(groupCharacteristics)
                .AsReadOnly()
                .WithVisibleWhenSymmetric()
                .WithUnitConverterParameter("CustomFormat G4");

            // The shear-centre coordinate x0 is shown as y_(0), again mapping the model's x to the
            // displayed y.
            builder.AddProperty(x => x.CssCharact.x0)
                .WithUnit(TypeUnit.Length)
                .WithName("y_(0)")
                .WithTooltip(() => Localization.BaseCrossSection_x0_Shear_centre_related_to_axis_y)
                .WithGroup(groupCharacteristics)
                .AsReadOnly()
                .WithUnitConverterParameter("CustomFormat G4");

            // y0 is shown as z_(0). This is the last row in the characteristics group.
            builder.AddProperty(x => x.CssCharact.y0)
                .WithUnit(TypeUnit.Length)
                .WithName("z_(0)")
                .WithTooltip(() => Localization.BaseCrossSection_y0_Shear_centre_related_to_axis_z)
                .WithGroup(groupCharacteristics)
                .AsReadOnly()
                .WithUnitConverterParameter("CustomFormat G4");
        }
    }
}
