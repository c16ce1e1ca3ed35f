/*
 * Connects a viewport to a StructuralModelPresenter3DManager. Each constructor creates a manager
 * and adds that manager's scene to the viewport, and GetPresenterManager returns the same manager
 * afterwards. GetDrawEntityElement exposes the inherited GetDrawEntity to outside callers.
 */
using System.Collections.Generic;
using System.Windows.Media;

using GALVENO.Presenter;
using GALVENO.PresentationStrategy;
using GALVENO.GraphlorlaNex;
using GALVENO.DataModel;
using GALVENO.StructModel;
using GALVENO.PresenterSetup.Presenter3D;
using GALVENO.Geometry3D;
using GALVENO.Geometry3D.GeometryModel;
using AnalysisModel;
using GALVENO.BasicTypes;
using GALVENO.GraphlorlaNex.GraphicEntities;
using GALVENO.UI.Common;
using GALVENO.GCHost;
using GALVENO.CommonUI.Sketch;
using GALVENO.Common.CheckMember;
using GALVENO.PresenterSetup.Settings;

namespace GALVENO.StructuralModelPresenter.Presenter3D
{
    /// <summary>
    /// Provides a structural model 3D data presenter.
    /// </summary>
    public class StructuralModelPresenter3D : GALVENO.Presenter.PresenterBase
    {
        private IPresenterManager presenterManager;
        private IStructuralModel structuralModel;
        private StructuralModelPresenterSetup setup;

        /// <summary>
        /// The manager is built without a model or setups, and the structuralModel and setup fields
        /// stay null.
        /// </summary>
        public StructuralModelPresenter3D(IDataModel floorModel, IViewport viewport)
            : base(floorModel, viewport)
        {
            presenterManager = new StructuralModelPresenter3DManager();
            Viewport.Add(presenterManager.GetScene());
        }
        
        /// <summary>
        /// structuralModel must be non-null, since its ContainerStorage is read for the base call
        /// before the body runs.
        /// </summary>
        public StructuralModelPresenter3D(IDataModel floorModel, IViewport viewport, IStructuralModel structuralModel, IAnalysisModel analysisModel,
                                          Element2DPresenterSetup element2DPresenterSetup, StructuralModelPresenterSetup setup)
            : base(floorModel, viewport, structuralModel.ContainerStorage)
        {
            presenterManager = new StructuralModelPresenter3DManager(structuralModel, analysisModel, element2DPresenterSetup, setup);            
            Viewport.Add(presenterManager.GetScene());

            this.structuralModel = structuralModel;                        
            this.setup = setup;            
        }
        

        public override IPresenterManager GetPresenterManager()
        {
            return presenterManager;
        }

        public IDrawEntity GetDrawEntityElement(IModelItem dataElement)
        {
            return GetDrawEntity(dataElement);
        }
        
        protected override void RenderDataElements(List<IModelItem> listDataElement)
        {
            base.RenderDataElements(listDataElement);
        }

        /// <summary>
        /// Does nothing without a view setting or an active member. Otherwise it reads
        /// setup.PaletteSettings directly, so it needs the full constructor, and the palette must
        /// contain a SelectionColor item, whose colour is then applied to the active member.
        /// </summary>
        private void HighlightCurrentlySelectedItem(IViewSetting viewSetting)
        {
            if (viewSetting == null || viewSetting.ActiveMember == null)
                return;

            SetToSelection3DColorMode(viewSetting.ActiveMember, 
                                        setup.PaletteSettings.PaletteItems.Find(item => item.PaletteSettingItem == Services.Setup.PaletteSettingItem.SelectionColor).Color);
        }
    }
}
