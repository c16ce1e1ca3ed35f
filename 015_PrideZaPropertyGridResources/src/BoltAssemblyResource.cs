/*
 * Sets up the property grid for bolt assemblies: the bolt grade outside any group, then bolt, nut
 * and washer groups, with length or area units on the size values. Setup registers only the update
 * mutator from the base class. On initialize and on values set, it makes every property read-only
 * when any selected assembly is a default assembly, and editable otherwise.
 */
using SyneLin.Common;
using PrideZa.Translation;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Creator;
using PrideZa.PropertyGrid.Mutators;
using PrideZa.PropertyGrid.Toolkit.Units;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.CrossSection;
using System.Linq;

namespace PrideZa.PropertyGrid.Resources
{
	internal class BoltAssemblyResource : AbstractResource<IBoltAssembly>
	{
        /// <summary>
        /// Group ids passed to AddGroup; each of the three groups built here has its own id.
        /// </summary>
        private static readonly string BoltGroupId = "boltassembly_bolt";
        private static readonly string NutGroupId = "boltassembly_nut";
        private static readonly string WasherGroupId = "boltassembly_washer";

        public override void Setup(PGBuilder<IBoltAssembly> builder, IPropertyGridRepository repository)
		{
			// Without this registration MutateOnUpdated is never called, so default assemblies
			// would stay editable.
			EnableUpdateMutator(repository);

			// Added with no WithGroup call, so the bolt grade sits outside the three groups that
			// follow.
			builder.AddProperty(x => x.BoltGrade).WithName(() => PrideZa.Translation.Resources.Boltgrade);

            // These calls run in this order: bolt group, then nut, then washer.
            AddBoltGroup(builder);
            AddNutGroup(builder);
            AddWasherGroup(builder);
        }

        private static void AddWasherGroup(PGBuilder<IBoltAssembly> builder)
        {
            var washers = builder.AddGroup(WasherGroupId).WithName(() => global::PropertyGrid.DescriptionTemplates.Localization.BoltAssemblyDescription_washerSpecific_Properties_specific_for_Washer);
            // The same Thickness label is used for the nut; the group it sits in tells the two
            // apart.
            builder.AddProperty(x => x.WasherThickness).WithGroup(washers).WithName(() => global::PropertyGrid.DescriptionTemplates.Localization.Thickness).WithUnit(TypeUnit.Length);
            // WasherAtHead and WasherAtNut get no unit, unlike the size values in this resource.
            builder.AddProperty(x => x.WasherAtHead).WithGroup(washers).WithName(() => global::PropertyGrid.DescriptionTemplates.Localization.BoltAssemblyDescription_WasherAtHead_At_the_head);
            builder.AddProperty(x => x.WasherAtNut).WithGroup(washers).WithName(() => global::PropertyGrid.DescriptionTemplates.Localization.BoltAssemblyDescription_WasherAtNut_At_the_nut);
        }

        private static void AddNutGroup(PGBuilder<IBoltAssembly> builder)
        {
            var nuts = builder.AddGroup(NutGroupId).WithName(() => global::PropertyGrid.DescriptionTemplates.Localization.BoltAssemblyDescription_nutSpecific_Properties_specific_for_Nut);
            builder.AddProperty(x => x.NutThickness).WithGroup(nuts).WithName(() => global::PropertyGrid.DescriptionTemplates.Localization.Thickness).WithUnit(TypeUnit.Length);
        }

        private static void AddBoltGroup(PGBuilder<IBoltAssembly> builder)
        {
            var bolts = builder.AddGroup(BoltGroupId).WithName(() => global::PropertyGrid.DescriptionTemplates.Localization.BoltAssemblyDescription_boltSpecific_Properties_specific_for_Bolt);
            builder.AddProperty(x => x.Diameter).WithGroup(bolts).WithName(() => global::PropertyGrid.DescriptionTemplates.Localization.BoltAssemblyDescription_Diameter_Diameter).WithUnit(TypeUnit.Length);
            builder.AddProperty(x => x.Borehole).WithGroup(bolts).WithName(() => global::PropertyGrid.DescriptionTemplates.Localization.BoltAssemblyDescription_Borehole_Hole_for_bolt).WithUnit(TypeUnit.Length);
            builder.AddProperty(x => x.HeadDiameter).WithGroup(bolts).WithName(() => global::PropertyGrid.DescriptionTemplates.Localization.BoltAssemblyDescription_HeadDiameter_Head_diameter).WithUnit(TypeUnit.Length);
            builder.AddProperty(x => x.DiagonalHeadDiameter).WithGroup(bolts).WithName(() => global::PropertyGrid.DescriptionTemplates.Localization.BoltAssemblyDescription_DiagonalHeadDiameter_Head_diagonal_diameter).WithUnit(TypeUnit.Length);
            builder.AddProperty(x => x.HeadHeight).WithGroup(bolts).WithName(() => global::PropertyGrid.DescriptionTemplates.Localization.BoltAssemblyDescription_HeadHeight_Head_height).WithUnit(TypeUnit.Length);
            // The two area values use TypeUnit.Area, while the diameters, hole and head height
            // above use TypeUnit.Length.
            builder.AddProperty(x => x.GrossArea).WithGroup(bolts).WithName(() => global::PropertyGrid.DescriptionTemplates.Localization.BoltAssemblyDescription_GrossArea_Gross_Cross_section_area).WithUnit(TypeUnit.Area);
            builder.AddProperty(x => x.TensileStressArea).WithGroup(bolts).WithName(() => global::PropertyGrid.DescriptionTemplates.Localization.BoltAssemblyDescription_TensileStressArea_Tensile_stress_area).WithUnit(TypeUnit.Area);
        }

        protected override IPropertyMutatorOutput MutateOnUpdated(IPropertyServiceContext context)
        {
            // Any over the selection: if one of three selected assemblies is a default one,
            // isDefault is true and the whole grid is locked for all three.
            bool isDefault = context.GetObjects<IBoltAssembly>().Any(x => x.IsDefaultBoltAssembly);

            PropertyMutatorOutput output = new PropertyMutatorOutput();
            // The flag is also written when it is false. After moving from a default to a
            // non-default selection, this clears the read-only state set earlier.
            output.ModifyAll(PropertyParameter.IsReadOnly, isDefault);

            return output;
        }
    }
}
