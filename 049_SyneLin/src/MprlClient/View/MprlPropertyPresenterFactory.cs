/*
 * Maps the runtime type of an edited object to a newly created WPF control that edits it. Resolve
 * compares the given type against a fixed list of cross-section, material, plate thickness,
 * strand, fastener and view-model types. It returns a fresh control instance on each call, or null
 * when nothing matches. PropertyViewControl calls it with the type of the selected element and
 * then sets the returned control's DataContext to that element. Each returned view is therefore
 * bound to an object of the type that selected it.
 */
using GALVENO.UI.Common;
using SyneLin.MprlClient.View.CustomViews;
using SyneLin.MprlClient.ViewModel;
using SyneLin.MprlEditor.View;
using SyneLin.MprlModel.Material.Steel;
using SyneLin.MprlView.CustomViews;
using System;
using System.Windows.Controls;
using SyneLin.MprlClient.Client.View.CustomViews;

namespace SyneLin.MprlClient.View
{
    /// <summary>
    /// Implements IPropertyPresenterFactory, the type of PropertyViewControl's
    /// PropertyPresenterFactory property, so an instance can be supplied to that control to decide
    /// which editor it shows.
    /// </summary>
    public class MprlPropertyPresenterFactory : IPropertyPresenterFactory
    {
        /// <summary>
        /// Matching uses exact type equality, not assignability. An entry such as
        /// MprlWeldingMaterial matches only that exact type, never MprlWeldingMaterialECEN or any
        /// type derived from it, so every concrete type needs its own line. Several standards share
        /// one view: MprlMaterialSteelSIA resolves to the ECEN steel view, MprlMaterialSteelCAN to
        /// the ASTM one, and MprlMaterialConcreteCAN to the ACI concrete view.
        /// </summary>
        public Control Resolve(Type type)
        {
            // Branches are tested in order and each returns at once, so the first match wins and a
            // type listed twice would only ever reach its first entry. Example:
            // MprlMaterialConcreteCAN fails every cross-section and steel check, then matches its
            // own line and returns a new MprlConcreteMaterialACIView.
            if (type == typeof(TreeItemVM))
                return new EditNameControl();
            else if (type == typeof(MprlModel.CrossSections.CssAngle))
                return new CssAngleView();
            else if (type == typeof(MprlModel.CrossSections.CssCircularBar))
                return new ReinforcementBarObjectCustomView();
            else if (type == typeof(MprlModel.CrossSections.CssCircularHollow))
                return new CssCircularHollowView();
            else if (type == typeof(MprlModel.CrossSections.CssChannel))
                return new CssChannelView();
            else if (type == typeof(MprlModel.CrossSections.CssIProfile))
                return new CssISectionView();
            else if (type == typeof(MprlModel.CrossSections.CssRectangularHollow))
                return new CssRectangularHollowView();
            else if (type == typeof(MprlModel.CrossSections.CssSquareHollow))
                return new CssSquareHollowView();
            else if (type == typeof(MprlModel.CrossSections.CssTSection))
                return new CssTSectionView();
            else if (type == typeof(MprlModel.CrossSections.CssWideFlatPlate))
                return new CssWideFlatPlateView();
            else if (type == typeof(MprlMaterialSteelECEN))
                return new MprlSteelMaterialECENView();
            else if (type == typeof(MprlMaterialSteelSIA))
                return new MprlSteelMaterialECENView();
            else if (type == typeof(MprlMaterialSteelASTM))
                return new CustomViews.MprlSteelMaterialASTMView();
            else if (type == typeof(MprlMaterialSteelCAN))
                return new CustomViews.MprlSteelMaterialASTMView();
            else if (type == typeof(MprlMaterialSteelRUS))
                return new CustomViews.MprlSteelMaterialRUSView();
            else if (type == typeof(MprlMaterialSteelAUS))
                return new MprlSteelMaterialAUSView();
            else if (type == typeof(MprlMaterialSteelCHN))
                return new Client.View.CustomViews.MprlSteelMaterialCHNView();
            else if (type == typeof(MprlMaterialSteelIND))
                return new Client.View.CustomViews.MprlSteelMaterialINDView();
            else if (type == typeof(MprlMaterialSteelHKG))
                return new MprlSteelMaterialHKGView();
            else if (type == typeof(MprlModel.Mat.Concrete.MprlMaterialConcreteECEN))
                return new MprlConcreteMaterialECENView();
            else if (type == typeof(MprlModel.Mat.Concrete.MprlMaterialConcreteACI))
                return new MprlConcreteMaterialACIView();
            else if (type == typeof(MprlModel.Mat.Concrete.MprlMaterialConcreteCAN))
                return new MprlConcreteMaterialACIView();
            else if (type == typeof(MprlModel.Mat.Concrete.MprlMaterialConcreteRUS))
                return new CustomViews.MprlConcreteMaterialRUSView();
            else if (type == typeof(MprlModel.Mat.Concrete.MprlMaterialConcreteCHN))
                return new Client.View.CustomViews.MprlConcreteMaterialCHNView();
            else if (type == typeof(MprlModel.Mat.Concrete.MprlMaterialConcreteIND))
                return new Client.View.CustomViews.MprlConcreteMaterialINDView();
            else if (type == typeof(MprlModel.Mat.Concrete.MprlMaterialConcreteHKG))
                return new MprlConcreteMaterialHKGView();
            else if (type == typeof(MprlModel.Material.Reinforcement.MprlMaterialReinforcementECEN))
                return new MprlReinfMaterialECENView();
            else if (type == typeof(MprlModel.Material.Reinforcement.MprlMaterialReinforcementSIA))
                return new CustomViews.MprlReinfMaterialSIAView();
            else if (type == typeof(MprlModel.Material.Reinforcement.MprlMaterialReinforcementACI))
                return new CustomViews.MprlReinfMaterialACIView();
            else if (type == typeof(MprlModel.Mat.Concrete.MprlMaterialConcreteSIA))
                return new CustomViews.MprlConcreteMaterialSIAView();
            else if (type == typeof(MprlModel.PlateThickness.SteelPlateThickness))
                return new PlateThicknessObjectCustomView();
            else if (type == typeof(MprlModel.SteelStrands.MprlSteelStrandsECEN))
                return new MprlSteelStrandsMaterialECENView();
            else if (type == typeof(MprlModel.SteelStrands.MprlSteelStrandsSIA))
                return new CustomViews.MprlSteelStrandsMaterialSIAView();
            else if (type == typeof(MprlModel.SteelStrands.MprlSteelStrandsACI))
                return new Client.View.CustomViews.MprlSteelStrandsMaterialACIView();
            else if (type == typeof(MprlModel.Fasteners.Bolt))
                return new MprlFastenerBoltView();
            else if (type == typeof(MprlModel.Fasteners.Nut))
                return new MprlFastenerNutView();
            else if (type == typeof(MprlModel.Fasteners.Pin))
                return new MprlFastenerPinView();
            else if (type == typeof(MprlModel.Fasteners.Washer))
                return new MprlFastenerWasherView();
            else if (type == typeof(MprlModel.Mat.BoltGrade.MaterialBoltGradeHKG))
                return new MprlBoltGradeMaterialHKGView();
            else if (type == typeof(MprlModel.Mat.BoltGrade.MaterialBoltGrade))
                return new MprlBoltGradeMaterialView();
            else if (type == typeof(BoldAssemblyVM))
                return new MprlFastenerBoltAssemblyView();
            else if (type == typeof(MprlRelaxationTableEc2VM))
                return new MprlRelaxationTableEc2Control();
            else if (type == typeof(MprlModel.Mat.Weld.MprlWeldingMaterial))
                return new MprlWeldingMaterialView();
            // This chain starts with a plain if rather than else if. Every earlier branch returns,
            // so control only gets here when none of them matched, and the welding standards are
            // checked just as if the chain continued.
            if (type == typeof(MprlModel.Mat.Weld.MprlWeldingMaterialECEN))
                return new MprlWeldingMaterialECENView();
            else if (type == typeof(MprlModel.Mat.Weld.MprlWeldingMaterialCHN))
                return new MprlWeldingMaterialCHNView();
            else if (type == typeof(MprlModel.Mat.Weld.MprlWeldingMaterialHKG))
                return new MprlWeldingMaterialHKGView();
            else if (type == typeof(MprlModel.Mat.Weld.MprlWeldingMaterialRUS))
                return new MprlWeldingMaterialRusView();
            else if (type == typeof(MprlModel.Mat.Weld.MprlWeldingMaterialIS))
                return new MprlWeldingMaterialISView();
            else if (type == typeof(MprlModel.Mat.Weld.MprlWeldingMaterialAS))
                return new MprlWeldingMaterialASView();
            else if (type == typeof(MprlModel.Mat.Weld.MprlWeldingMaterialAISC))
                return new MprlWeldingMaterialAISCView();
            else if (type == typeof(MprlModel.Mat.Weld.MprlWeldingMaterialCISC))
                return new MprlWeldingMaterialCISCView();
            // Null means no custom view exists for the type; PropertyViewControl then clears its
            // content, so an unmapped element shows nothing.
            return null;
        }
    }
}
