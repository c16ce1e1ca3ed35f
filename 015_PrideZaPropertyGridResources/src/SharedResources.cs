/*
 * Wires the standard parts of the property grid into a PropertyGridCreator: the presenter builder,
 * the unit mutator, conditional visibility and editability mutators, number validators, material
 * resources, and per-interface resources for model items, library items, cross-sections and bolts.
 * The Unity overload only resolves the number-steps and units services and forwards them to the
 * main Fill. Each Fill also creates a new picture selector, shares it with the presenter builder
 * and stores it in a static property. PictureSelection returns that property, so a later Fill
 * replaces the earlier selector.
 */
using GALVENO.DataModel;
using GALVENO.UI.Common.Services;
using SyneLin.Common;
using PrideZa.Common;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Controls;
using PrideZa.PropertyGrid.Controls.Controls;
using PrideZa.PropertyGrid.Controls.Controls.ViewModels;
using PrideZa.PropertyGrid.Creator;
using PrideZa.PropertyGrid.Mutators;
using PrideZa.PropertyGrid.Presentation;
using PrideZa.PropertyGrid.Resources.Material;
using PrideZa.PropertyGrid.Toolkit.ConditionalEditability;
using PrideZa.PropertyGrid.Toolkit.ConditionalVisibility;
using PrideZa.PropertyGrid.Toolkit.Displayname;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.PropertyGrid.Toolkit.Validators;
using PrideZa.PropertyGrid.Validation;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.CrossSection;
using Unity;
using GALVENO.StructModel.Libraries.Material.HKG;

namespace PrideZa.PropertyGrid.Resources
{
    /// <summary>
    /// A class that defines the way common models are presented in property grid. All basic models and its descendants are handled here. 
    /// </summary>
    public static class SharedResources
    {
        static IPictureSelectionService PictureSelectionService { get; set; }

        public static void Fill(PropertyGridCreator creator, IUnityContainer containerProvider)
        {
            // Unity's Resolve throws when an interface has no registration, so both services must
            // be registered before this overload is called.
            Fill(creator, containerProvider.Resolve<IPGNumberStepsService>(),
                containerProvider.Resolve<IUnitsProvider>());
        }

        /// <summary>
        /// Fills the <see cref="PropertyGridCreator"/> with default presenters and mutators.
        /// </summary>
        public static void Fill(PropertyGridCreator creator, IPGNumberStepsService numberStepsService, IUnitsProvider unitsProvider)
        {
            // Created here, passed to the presenter builder and kept for PictureSelection().
            var pictureSelection = new CustomerLogoSelector();
            PictureSelectionService = pictureSelection;

            // The presenter builder, mutators and validators are all added with the same second
            // argument, int.MinValue, the lowest int value. The type resources further down are
            // added without that argument.
            creator.Add(new PresenterBuilder(numberStepsService, pictureSelection), int.MinValue);
            creator.Add(new UnitMutator(unitsProvider), int.MinValue);

            // Visibility and editability each get one property-level and one object-level mutator.
            creator.Add(new ConditionalVisibilityPropertyMutator(), int.MinValue);
            creator.Add(new ConditionalVisibilityObjectMutator(), int.MinValue);
            creator.Add(new ConditionalEditabilityPropertyMutator(), int.MinValue);
            creator.Add(new ConditionalEditabilityObjectMutator(), int.MinValue);

            //validators
            creator.Add(new PositiveNumberValidator(), int.MinValue);
            creator.Add(new RangeValidator(), int.MinValue);
            creator.Add(new DynamicLowerBoundValidator(), int.MinValue);
            creator.Add(new DynamicUpperBoundValidator(), int.MinValue);

            // Material resources are registered through the same public method that callers can
            // use on its own, so both paths add an identical set.
            FillMaterial(creator);

            //add special reousces for group
            //empty (not setted) group for default properties
            creator.Add(new DefaultGroupResource());

            // reousces for library and model, to lock properties that are Master or ReadOnly
            creator.Add<IModelItem>(new ModelItemResource());
            // Of these two, only LibraryItemResource changes editability. Its update mutator marks
            // every property read-only when any selected library item carries the Master flag.
            // ModelItemResource only adds the Name property.
            creator.Add<ILibraryItem>(new LibraryItemResource());
            
            // add Property resource for cross section
            creator.Add<ICrossSection>(new CrossSectionResource());
            // The bolt assembly, bolt grade and HKG bolt grade each get their own resource, keyed
            // by interface type.
            creator.Add<IBoltAssembly>(new BoltAssemblyResource());
            creator.Add<IMatBoltGrade>(new BoltGradeResource());
            creator.Add<IMatBoltGradeHKG>(new BoltGradeHkgResource());
        }

        /// <summary>
        /// Fills the <see cref="PropertyGridCreator"/> with only material resouces.
        /// </summary>
        public static void FillMaterial(PropertyGridCreator creator)
        {
            // add special reousces
            // material
            creator.Add<IMaterial>(new Resources.Material.MaterialResource());
            // Besides the base IMaterial resource, nine concrete and nine steel resources are
            // added, one per regional material interface and each keyed by that interface.
            creator.Add<GALVENO.StructModel.Libraries.Material.American.IMatConcreteACI>(new MaterialConcreteAstmResource());
            creator.Add<GALVENO.StructModel.Libraries.Material.AUS.IMatConcreteAUS>(new MaterialConcreteAusResource());
            creator.Add<GALVENO.StructModel.Libraries.Material.Canadian.IMatConcreteCAN>(new MaterialConcreteCanResource());
            creator.Add<GALVENO.StructModel.Libraries.Material.CHN.IMatConcreteCHN>(new MaterialConcreteChnResource());
            creator.Add<GALVENO.StructModel.Libraries.Material.ECEN.IMatConcreteECEN>(new MaterialConcreteEcenResource());
            creator.Add<GALVENO.StructModel.Libraries.Material.HKG.IMatConcreteHKG>(new MaterialConcreteHkgResource());
            creator.Add<GALVENO.StructModel.Libraries.Material.IND.IMatConcreteIND>(new MaterialConcreteIndResource());
            creator.Add<GALVENO.StructModel.Libraries.Material.RUS.IMatConcreteRUS>(new MaterialConcreteRusResource());
            creator.Add<GALVENO.StructModel.Libraries.Material.SIA.IMatConcreteSIA>(new MaterialConcreteSiaResource());
            creator.Add<GALVENO.StructModel.Libraries.Material.American.IMatSteelASTM>(new MaterialSteelAstmResource());
            creator.Add<GALVENO.StructModel.Libraries.Material.AUS.IMatSteelAUS>(new MaterialSteelAusResource());
            creator.Add<GALVENO.StructModel.Libraries.Material.Canadian.IMatSteelCAN>(new MaterialSteelCanResource());
            creator.Add<GALVENO.StructModel.Libraries.Material.CHN.IMatSteelCHN>(new MaterialSteelChnResource());
            creator.Add<GALVENO.StructModel.Libraries.Material.ECEN.IMatSteelECEN>(new MaterialSteelEcenResource());
            creator.Add<GALVENO.StructModel.Libraries.Material.HKG.IMatSteelHKG>(new MaterialSteelHkgResource());
            creator.Add<GALVENO.StructModel.Libraries.Material.IND.IMatSteelIND>(new MaterialSteelIndResource());
            creator.Add<GALVENO.StructModel.Libraries.Material.RUS.IMatSteelRUS>(new MaterialSteelRusResource());
            creator.Add<GALVENO.StructModel.Libraries.Material.SIA.IMatSteelSIA>(new MaterialSteelSiaResource());
        }

        /// <summary>
        /// Returns the selector created by the last Fill, or null before Fill has run.
        /// </summary>
        public static IPictureSelectionService PictureSelection()
        {
            return PictureSelectionService;
        }
    }
}
