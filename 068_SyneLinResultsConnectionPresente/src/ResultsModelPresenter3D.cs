/*
 * Builds the 3D scene of connection results. The constructor creates the results presenter manager
 * and adds its scene to the viewport. PrepareDrawEntities then turns model items into draw
 * entities through the presenters that manager returns, recursing into groups. Arrow and bolt
 * blocks are registered on the viewport when the data model is created.
 */
namespace SyneLin.ResultsConnectionPresenter
{
	using System.Collections.Generic;

	using GALVENO.DataModel;
	using GALVENO.GraphlorlaNex;
	using GALVENO.PresentationStrategy;
	using CI.Presenter;
	using GALVENO.Results.Presenter;

	using SyneLin.ConnectionPresenter;
    using AnalysisModel;

    public class ResultsModelPresenter3D : PresenterBase
    {
        private IPresenterManager presenterManager = null;
        private IConnectionPresenterSetup connectionPresentSetup;

        public ResultsModelPresenter3D(IDataModel dataModel, IViewport viewport, IAnalysisModel analysisModel,
            IResultsData resultData, IConnectionPresenterSetup connectionPresentSetup)
            : base(dataModel, viewport)
        {
            this.connectionPresentSetup = connectionPresentSetup;
            // The manager must exist before its scene is added to the viewport, and
            // GetPresenterManager returns this same instance.
            presenterManager = new ResultsModelPresenter3DManager(analysisModel, resultData, connectionPresentSetup);


            viewport.Add(presenterManager.GetScene());
        }

        public override IPresenterManager GetPresenterManager()
        {
            return this.presenterManager;
        }

        protected override List<IDrawEntity> PrepareDrawEntities(List<IModelItem> listDataElement)
        {
            // The list stays empty while the scene is hidden, so nothing is built for an invisible
            // scene.
            List<IDrawEntity> drawEntities = new List<IDrawEntity>();

            // control presenter manager if visible
            if (!GetPresenterManager().GetScene().Visible)
                return drawEntities;


            for (int i = 0; i < listDataElement.Count; i++)
            {
                IModelItem currentDataElement = listDataElement[i];

                // Group members are prepared recursively, and each resulting entity is tagged with
                // this group.
                if (currentDataElement is GroupElement groupElement)
                {
                    var preparedEntities = PrepareDrawEntities(groupElement.Group);
                    for (int j = 0; j < preparedEntities.Count; j++)
                    {
                        var preparedEntity = preparedEntities[j];
                        for (int k = 0; k < preparedEntity.Entities.Count; k++)
                        {
                            // Overwrites any index set by an inner group, so the outermost group's
                            // Id wins.
                            preparedEntity.Entities[k].GroupIndex = groupElement.Id;
                        }
                        // The data element becomes a pair of the group and the innermost item. For
                        // a group G1 holding G2 holding item X, the inner call gives {G2, X} and
                        // this line makes {G1, X}.
                        preparedEntity.DataElement = new List<IModelItem>() { currentDataElement, preparedEntity.DataElement is List<IModelItem> inner ? inner[inner.Count - 1] : preparedEntity.DataElement as IModelItem };
                        drawEntities.Add(preparedEntity);
                    }
                }
                else
                {
                    // Items without a presenter, or whose presenter builds no entity, are skipped.
                    IPresenter presenter = GetPresenterManager().GetPresenter(currentDataElement);

                    if (presenter != null)
                    {
                        IDrawEntity drawEntity = presenter.PrepareDrawEntity();
                        if (drawEntity != null)
                        {
                            // Links the entity back to the item it was built from.
                            drawEntity.DataElement = currentDataElement;

                            drawEntities.Add(drawEntity);

                            var associatedDrawEntities = presenter.PrepareAssociatedDrawEntities();
                            if (associatedDrawEntities != null && associatedDrawEntities.Count > 0)
                            {
                                drawEntities.AddRange(associatedDrawEntities);
                                // Associated entities are added after the main one and tied to the
                                // same item.
                                AssociateDrawEntityWithDrawEntityList(currentDataElement, associatedDrawEntities);
                            }
                        }
                    }
                }
            }

            return drawEntities;
        }

       

        protected override void OnDataModelCreated(object sender, System.EventArgs e)
        {
            // Registers arrow blocks in the palette's load and support colours and the bolt check
            // blocks before the base handler runs.
            BlockHelper.RegisterArrowEntities(base.Viewport, connectionPresentSetup.PaletteSetting.SteelLoad,
                connectionPresentSetup.PaletteSetting.SteelSupport);
            BlockHelper.RegisterCheckBoltEntities(base.Viewport);


            base.OnDataModelCreated(sender, e);
        }

       
    }
}
