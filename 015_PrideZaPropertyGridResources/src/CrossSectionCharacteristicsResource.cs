/*
 * Builds a read-only property grid layout for a cross-section's computed characteristics (areas,
 * second moments, moduli, radii of gyration and shear-centre coordinates) by registering each
 * value of an ICssCharacteristics with the builder passed to Setup. Every row is added to one
 * shared group created at the start of Setup, so the group must exist before any row is
 * registered. Rows tied to the local y/z axes and rows tied to the principal u/v axes are paired,
 * and CharacteristicsHelper.IsSymmetric picks which set of each pair is hidden. The isSteelProject
 * flag set in the constructor decides whether the polar moment row is added at all.
 */
using SyneLin.Common;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Creator;
using PrideZa.PropertyGrid.Resources.Properties;
using PrideZa.PropertyGrid.Toolkit.ConditionalVisibility;
using PrideZa.PropertyGrid.Toolkit.Units;
using PropertyGrid.DescriptionTemplates;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using GALVENO.Geometry2D;

namespace PrideZa.PropertyGrid.Resources
{
    /// <summary>
    /// Only Setup does any work; the repository argument is accepted but not read here, so the
    /// layout depends only on the builder and the isSteelProject flag.
    /// </summary>
    public class CrossSectionCharacteristicsResource : IPropertyGridResource<ICssCharacteristics>
    {
        /// <summary>
        /// Identifier of the single group that holds every row; it is static, so every instance
        /// registers the same group id.
        /// </summary>
        private static readonly string characteristicsGroupId = "csscharacteristics_characteristics";
        /// <summary>
        /// The false initializer is always overwritten by the constructor, whose parameter defaults
        /// to true, so a default-constructed resource behaves as a steel project and leaves out the
        /// polar moment row.
        /// </summary>
        private bool isSteelProject = false;
        public CrossSectionCharacteristicsResource(bool isSteelProject = true)
        {
            this.isSteelProject = isSteelProject;
        }
        /// <summary>
        /// Registers the whole layout in a fixed sequence on every call; nothing is cached between
        /// calls, so calling it twice on the same builder would add the group and rows again.
        /// </summary>
        public void Setup(PGBuilder<ICssCharacteristics> builder, IPropertyGridRepository repository)
        {
            // The returned GroupConfiguration is reused by every WithGroup call below, which keeps
            // all rows in this one group.
            GroupConfiguration characteristics = builder
                .AddGroup(characteristicsGroupId)
                .WithName(Properties.Resources.Characteristics);

            // Area is never hidden. Its tooltip is given as a delegate, so the localized text is
            // read only when the builder invokes it, not while Setup runs.
            builder.AddProperty(x => x.A)
                .WithGroup(characteristics)
                .WithName("A")
                .WithTooltip(() => global::PropertyGrid.DescriptionTemplates.Localization.BaseCrossSection_A_Cross_sectional_area)
                .AsReadOnly()
                .WithUnit(TypeUnit.Square)
                .WithUnitConverterParameter("CustomFormat G5")
            ;

            // Shown only for symmetric sections: the hide condition is IsSymmetric == false, the
            // reverse of the A_u row that reads the same Av1 member.
            builder.AddProperty(x => x.Av1)
                .WithGroup(characteristics)
                .WithName("A_y")
                .WithTooltip(() => global::PropertyGrid.DescriptionTemplates.Localization.BaseCrossSection_Ay_Shear_area_for_axis_y)
                .AsReadOnly()
                .WithUnit(TypeUnit.Square)
                .WithUnitConverterParameter("CustomFormat G5")
                .MakeHiddenWhen((x) => CharacteristicsHelper.IsSymmetric(x) == false)
            ;

            // Mirrors A_y for the second shear area. For a symmetric section A_y and A_z are
            // visible and A_u and A_v are hidden.
            builder.AddProperty(x => x.Av2)
                .WithGroup(characteristics)
                .WithName("A_z")
                .WithTooltip(() => global::PropertyGrid.DescriptionTemplates.Localization.BaseCrossSection_Az_Shear_area_for_axis_z)
                .AsReadOnly()
                .WithUnit(TypeUnit.Square)
                .WithUnitConverterParameter("CustomFormat G5")
                .MakeHiddenWhen((x) => CharacteristicsHelper.IsSymmetric(x) == false)
            ;
            // Same Av1 member as A_y, labelled for the principal u axis. The extra "1" argument is
            // what sets this registration apart from the first one of Av1, and its hide condition
            // is the opposite one, so only one of the two labels shows for a given section.
            builder.AddProperty(x => x.Av1, "1")
                .WithGroup(characteristics)
                .WithName("A_u")
                .WithTooltip(() => global::PropertyGrid.DescriptionTemplates.Localization.BaseCrossSection_Au_Shear_area_for_major_principal_axis_u)
                .AsReadOnly()
                .WithUnit(TypeUnit.Square)
                .WithUnitConverterParameter("CustomFormat G5")
                .MakeHiddenWhen((x) => CharacteristicsHelper.IsSymmetric(x) == true)
            ;

            // Principal-axis counterpart of A_z, registered under the same "1" suffix and hidden
            // for symmetric sections.
            builder.AddProperty(x => x.Av2, "1")
                .WithGroup(characteristics)
                .WithName("A_v")
                .WithTooltip(() => global::PropertyGrid.DescriptionTemplates.Localization.BaseCrossSection_Av_Shear_area_for_minor_principal_axis_v)
                .AsReadOnly()
                .WithUnit(TypeUnit.Square)
                .WithUnitConverterParameter("CustomFormat G5")
                .MakeHiddenWhen((x) => CharacteristicsHelper.IsSymmetric(x) == true)
            ;
            // The principal-axis angle stays visible for every section and uses the Degree unit
            // rather than a length-based one.
            builder.AddProperty(x => x.Alpha)
                .WithGroup(characteristics)
                .WithName("α")
                .WithTooltip(() => global::PropertyGrid.DescriptionTemplates.Localization.BaseCrossSection_Alpha_Angle_of_principle_axis)
                .AsReadOnly()
                .WithUnit(TypeUnit.Degree)
                .WithUnitConverterParameter("CustomFormat G5")
            ;
            // The data member Ix is shown under the label I_y; the grid relabels the member's x/y
            // naming to the y/z axis names used in the display.
            builder.AddProperty(x => x.Ix)
                .WithGroup(characteristics)
                .WithName("I_y")
                .WithTooltip(() => global::PropertyGrid.DescriptionTemplates.Localization.BaseCrossSection_Iz_Second_moment_of_area_related_to_y_axis)
                .AsReadOnly()
                .WithUnit(TypeUnit.Quartic)
                .WithUnitConverterParameter("CustomFormat G5")
            ;
            // Likewise Iy is displayed as I_z. Both local-axis moments are visible regardless of
            // symmetry, unlike the shear areas and moduli.
            builder.AddProperty(x => x.Iy)
                .WithGroup(characteristics)
                .WithName("I_z")
                .WithTooltip(() => global::PropertyGrid.DescriptionTemplates.Localization.BaseCrossSection_Iy_Second_moment_of_area_related_to_z_axis)
                .AsReadOnly()
                .WithUnit(TypeUnit.Quartic)
                .WithUnitConverterParameter("CustomFormat G5")
            ;
            // Principal moments appear only for asymmetric sections, since IsSymmetric == true
            // hides them.
            builder.AddProperty(x => x.I1)
                .WithGroup(characteristics)
                .WithName("I_u")
                .WithTooltip(() => global::PropertyGrid.DescriptionTemplates.Localization.BaseCrossSection_I1_Second_moment_of_area_related_to_major_principal_u_axis)
                .AsReadOnly()
                .WithUnit(TypeUnit.Quartic)
                .WithUnitConverterParameter("CustomFormat G5")
                .MakeHiddenWhen((x) => CharacteristicsHelper.IsSymmetric(x) == true)
            ;
            // Minor principal moment, hidden under the same symmetric condition as I_u.
            builder.AddProperty(x => x.I2)
                .WithGroup(characteristics)
                .WithName("I_v")
                .WithTooltip(() => global::PropertyGrid.DescriptionTemplates.Localization.BaseCrossSection_I2_Second_moment_of_area_related_to_minor_principal_v_axis)
                .AsReadOnly()
                .WithUnit(TypeUnit.Quartic)
                .WithUnitConverterParameter("CustomFormat G5")
                .MakeHiddenWhen((x) => CharacteristicsHelper.IsSymmetric(x) == true)
            ;
            // The product moment is listed for every section, symmetric or not, with the same
            // fourth-power unit as the other second moments.
            builder.AddProperty(x => x.Ixy)
                .WithGroup(characteristics)
                .WithName("I_(yz)")
                .WithTooltip(() => global::PropertyGrid.DescriptionTemplates.Localization.BaseCrossSection_Ixy_The_product_moment_of_area)
                .AsReadOnly()
                .WithUnit(TypeUnit.Quartic)
                .WithUnitConverterParameter("CustomFormat G5")
            ;

            // The polar moment row is added only for non-steel projects. For a steel project the
            // row is never registered, rather than being registered and hidden as the
            // symmetry-dependent rows are.
            if (!isSteelProject)
            {
                builder.AddProperty(x => x.Ip)
                    .WithGroup(characteristics)
                    .WithName("I_(p)")
                    .WithTooltip(() => global::PropertyGrid.DescriptionTemplates.Localization.BaseCrossSection_Ip_Polar_moment_of_inertia)
                    .AsReadOnly()
                    .WithUnit(TypeUnit.Quartic)
                    .WithUnitConverterParameter("CustomFormat G5")
                ;
            }

            // Torsional constant, always shown, in the fourth-power unit.
            builder.AddProperty(x => x.It)
                .WithGroup(characteristics)
                .WithName("I_(t)")
                .WithTooltip(() => global::PropertyGrid.DescriptionTemplates.Localization.BaseCrossSection_It_Torsional_constant)
                .AsReadOnly()
                .WithUnit(TypeUnit.Quartic)
                .WithUnitConverterParameter("CustomFormat G5")
            ;
            // The warping constant is the only row that uses the Sixth unit type, matching its
            // length-to-the-sixth dimension.
            builder.AddProperty(x => x.Iw)
                .WithGroup(characteristics)
                .WithName("I_(w)")
                .WithTooltip(() => global::PropertyGrid.DescriptionTemplates.Localization.BaseCrossSection_Iw_Warping_constant)
                .AsReadOnly()
                .WithUnit(TypeUnit.Sixth)
                .WithUnitConverterParameter("CustomFormat G5")
            ;
            // Wel1 is registered twice, here with "symmetric" and later with "asymmetric". The
            // suffix lets both registrations of the same member coexist, and the opposite hide
            // conditions make only one of them visible.
            builder.AddProperty(x => x.Wel1, "symmetric")
                .WithGroup(characteristics)
                .WithName("W_(el,y)")
                .WithTooltip(() => global::PropertyGrid.DescriptionTemplates.Localization.BaseCrossSection_Wely_Section_modulus_related_to_y_axis)
                .AsReadOnly()
                .WithUnit(TypeUnit.Cubic)
                .WithUnitConverterParameter("CustomFormat G5")
                .MakeHiddenWhen((x) => CharacteristicsHelper.IsSymmetric(x) == false)
            ;
            // Plastic modulus about y, paired with the "asymmetric" Wpl1 row labelled u. This one
            // is hidden when the section is not symmetric.
            builder.AddProperty(x => x.Wpl1, "symmetric")
                .WithGroup(characteristics)
                .WithName("W_(pl,y)")
                .WithTooltip(() => global::PropertyGrid.DescriptionTemplates.Localization.BaseCrossSection_Wply_Plastic_modulus_related_to_y_axis)
                .AsReadOnly()
                .WithUnit(TypeUnit.Cubic)
                .WithUnitConverterParameter("CustomFormat G5")
                .MakeHiddenWhen((x) => CharacteristicsHelper.IsSymmetric(x) == false)
            ;
            // Elastic modulus about z from Wel2, visible only for symmetric sections.
            builder.AddProperty(x => x.Wel2, "symmetric")
                .WithGroup(characteristics)
                .WithName("W_(el,z)")
                .WithTooltip(() => global::PropertyGrid.DescriptionTemplates.Localization.BaseCrossSection_Welz_Section_modulus_related_to_z_axis)
                .AsReadOnly()
                .WithUnit(TypeUnit.Cubic)
                .WithUnitConverterParameter("CustomFormat G5")
                .MakeHiddenWhen((x) => CharacteristicsHelper.IsSymmetric(x) == false)
            ;
            // Plastic modulus about z from Wpl2, the last of the four symmetric-only modulus rows.
            builder.AddProperty(x => x.Wpl2, "symmetric")
                .WithGroup(characteristics)
                .WithName("W_(pl,z)")
                .WithTooltip(() => global::PropertyGrid.DescriptionTemplates.Localization.BaseCrossSection_Wplz_Plastic_modulus_related_to_z_axis)
                .AsReadOnly()
                .WithUnit(TypeUnit.Cubic)
                .WithUnitConverterParameter("CustomFormat G5")
                .MakeHiddenWhen((x) => CharacteristicsHelper.IsSymmetric(x) == false)
            ;
            // Same Wel1 value shown under the u-axis label. It is hidden for symmetric sections,
            // so a symmetric section shows W_(el,y) and an asymmetric one shows W_(el,u).
            builder.AddProperty(x => x.Wel1, "asymmetric")
                .WithGroup(characteristics)
                .WithName("W_(el,u)")
                .WithTooltip(() => global::PropertyGrid.DescriptionTemplates.Localization.BaseCrossSection_Welu_Section_modulus_related_to_u_axis)
                .AsReadOnly()
                .WithUnit(TypeUnit.Cubic)
                .WithUnitConverterParameter("CustomFormat G5")
                .MakeHiddenWhen((x) => CharacteristicsHelper.IsSymmetric(x) == true)
            ;
            // Principal-axis reading of Wpl1 under the "asymmetric" suffix, hidden when
            // IsSymmetric returns true.
            builder.AddProperty(x => x.Wpl1, "asymmetric")
                .WithGroup(characteristics)
                .WithName("W_(pl,u)")
                .WithTooltip(() => global::PropertyGrid.DescriptionTemplates.Localization.BaseCrossSection_Wplu_Plastic_modulus_related_to_u_axis)
                .AsReadOnly()
                .WithUnit(TypeUnit.Cubic)
                .WithUnitConverterParameter("CustomFormat G5")
                .MakeHiddenWhen((x) => CharacteristicsHelper.IsSymmetric(x) == true)
            ;
            // Principal-axis reading of Wel2, labelled v.
            builder.AddProperty(x => x.Wel2, "asymmetric")
                .WithGroup(characteristics)
                .WithName("W_(el,v)")
                .WithTooltip(() => global::PropertyGrid.DescriptionTemplates.Localization.BaseCrossSection_Welv_Section_modulus_related_to_v_axis)
                .AsReadOnly()
                .WithUnit(TypeUnit.Cubic)
                .WithUnitConverterParameter("CustomFormat G5")
                .MakeHiddenWhen((x) => CharacteristicsHelper.IsSymmetric(x) == true)
            ;
            // Principal-axis reading of Wpl2. It closes the four asymmetric-only modulus rows that
            // mirror the four symmetric ones above.
            builder.AddProperty(x => x.Wpl2, "asymmetric")
                .WithGroup(characteristics)
                .WithName("W_(pl,v)")
                .WithTooltip(() => global::PropertyGrid.DescriptionTemplates.Localization.BaseCrossSection_Wplv_Plastic_modulus_related_to_v_axis)
                .AsReadOnly()
                .WithUnit(TypeUnit.Cubic)
                .WithUnitConverterParameter("CustomFormat G5")
                .MakeHiddenWhen((x) => CharacteristicsHelper.IsSymmetric(x) == true)
            ;
            // Radii of gyration and shear-centre coordinates use the plain Double unit and the
            // "CustomFormat G4" parameter instead of the "G5" used by the area, moment and modulus
            // rows.
            builder.AddProperty(x => x.Rgx)
                .WithGroup(characteristics)
                .WithName("i_(y)")
                .WithTooltip(() => global::PropertyGrid.DescriptionTemplates.Localization.BaseCrossSection_Rgx_Radius_of_gyration_related_to_axis_y)
                .AsReadOnly()
                .WithUnit(TypeUnit.Double)
                .WithUnitConverterParameter("CustomFormat G4")
            ;
            // Radius of gyration about z from Rgy, always visible like i_(y).
            builder.AddProperty(x => x.Rgy)
                .WithGroup(characteristics)
                .WithName("i_(z)")
                .WithTooltip(() => global::PropertyGrid.DescriptionTemplates.Localization.BaseCrossSection_Rgy_Radius_of_gyration_related_to_axis_z)
                .AsReadOnly()
                .WithUnit(TypeUnit.Double)
                .WithUnitConverterParameter("CustomFormat G4")
            ;
            // Principal radii of gyration appear only for asymmetric sections. Unlike the moduli,
            // they have no symmetric-only counterparts hidden in the reverse case.
            builder.AddProperty(x => x.Rg1)
                .WithGroup(characteristics)
                .WithName("i_u")
                .WithTooltip(() => global::PropertyGrid.DescriptionTemplates.Localization.BaseCrossSection_Rg1_Radius_of_gyration_related_to_major_axis_u)
                .AsReadOnly()
                .WithUnit(TypeUnit.Double)
                .WithUnitConverterParameter("CustomFormat G4")
                .MakeHiddenWhen((x) => CharacteristicsHelper.IsSymmetric(x) == true)
            ;
            // Minor principal radius of gyration, hidden under the same condition as i_u.
            builder.AddProperty(x => x.Rg2)
                .WithGroup(characteristics)
                .WithName("i_v")
                .WithTooltip(() => global::PropertyGrid.DescriptionTemplates.Localization.BaseCrossSection_Rg2_Radius_of_gyration_related_to_minor_axis_v)
                .AsReadOnly()
                .WithUnit(TypeUnit.Double)
                .WithUnitConverterParameter("CustomFormat G4")
                .MakeHiddenWhen((x) => CharacteristicsHelper.IsSymmetric(x) == true)
            ;
            // Member x0 is displayed as y_(0), following the same x-to-y relabelling used for the
            // second moments.
            builder.AddProperty(x => x.x0)
                .WithGroup(characteristics)
                .WithName("y_(0)")
                .WithTooltip(() => global::PropertyGrid.DescriptionTemplates.Localization.BaseCrossSection_x0_Shear_centre_related_to_axis_y)
                .AsReadOnly()
                .WithUnit(TypeUnit.Double)
                .WithUnitConverterParameter("CustomFormat G4")
            ;
            // Member y0 is displayed as z_(0). It is the last row registered and, like y_(0), it
            // has no visibility condition.
            builder.AddProperty(x => x.y0)
                .WithGroup(characteristics)
                .WithName("z_(0)")
                .WithTooltip(() => global::PropertyGrid.DescriptionTemplates.Localization.BaseCrossSection_y0_Shear_centre_related_to_axis_z)
                .AsReadOnly()
                .WithUnit(TypeUnit.Double)
                .WithUnitConverterParameter("CustomFormat G4")
            ;
        }
    }
}
