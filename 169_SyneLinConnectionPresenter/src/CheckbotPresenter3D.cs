/*
 * Builds the draw entities for a 3D connection view. The constructor creates a
 * CheckbotPresenterManager3D from the presenter setup and adds that manager's scene to the
 * viewport. PrepareDrawEntities later asks the same manager for a presenter per model item and
 * gathers each presenter's main and associated entities. OnDataModelCreated registers bolt, arrow
 * and reinforcement block entities with palette colours before the base handler runs.
 */
using GALVENO.DataModel;
using GALVENO.GraphlorlaNex;
using CI.MaterialManager;
using GALVENO.PresentationStrategy;
using CI.Presenter;
using SyneLin.Connections.Model;
using SyneLin.OpenModel.Connection;
using System.Collections.Generic;

namespace SyneLin.ConnectionPresenter
{
	public class CheckbotPresenter3D : PresenterBase
	{
		private readonly IPresenterManager presenterManager;

		public CheckbotPresenter3D(IDataModel dataModel, IViewport viewport, IStructMemberPresenterSetup structMemberPresenterSetup)
			: base(dataModel, viewport)
		{
			this.ConnectionPresentSetup = structMemberPresenterSetup;
			this.presenterManager = new CheckbotPresenterManager3D(ConnectionPresentSetup);
			Viewport.Add(this.presenterManager.GetScene());
		}

		public IStructMemberPresenterSetup ConnectionPresentSetup { get; }

		public override IPresenterManager GetPresenterManager()
		{
			return this.presenterManager;
		}

		protected override List<IDrawEntity> PrepareDrawEntities(List<IModelItem> listDataElement)
		{
			var ret = new List<IDrawEntity>();
			IPresenterManager presenterManager = GetPresenterManager();
			var scene = presenterManager.GetScene();
			// When the manager's scene is hidden, no presenter is consulted and the caller gets an
			// empty list.
			if (!scene.Visible)
			{
				return ret;
			}

			for (int i = 0; i < listDataElement.Count; i++)
			{
				IModelItem dataElement = listDataElement[i];
				if (dataElement is GroupElement group)
				{
					// Nested groups are flattened recursively, so the inner call has already
					// stamped its own group Id. The loop below overwrites it, which means the
					// outermost group's Id wins.
					var list = this.PrepareDrawEntities(group.Group);
					for (int j = 0; j < list.Count; j++)
					{
						var ent = list[j];
						for (int index = 0; index < ent.Entities.Count; index++)
						{
							ent.Entities[index].GroupIndex = group.Id;
						}

						// A nested call already left a list here, and its last item is the leaf.
						// The result is always a pair of outermost group and leaf: for group A
						// holding group B holding x, the inner call gives [B, x] and this line
						// gives [A, x].
						ent.DataElement = new List<IModelItem>() { dataElement, ent.DataElement is List<IModelItem> inner ? inner[inner.Count - 1] : ent.DataElement as IModelItem };
						ret.Add(ent);
					}

					continue;
				}

				// An item with no presenter, or whose presenter returns no entity, is skipped
				// without error.
				IPresenter basePresenter = presenterManager.GetPresenter(dataElement);

				if (basePresenter is null)
				{
					continue;
				}

				var presEntity = basePresenter.PrepareDrawEntity();
				if (presEntity is null)
				{
					continue;
				}

				presEntity.DataElement = dataElement;
				ret.Add(presEntity);

				IList<IDrawEntity> assocEntities = basePresenter.PrepareAssociatedDrawEntities();
				if (assocEntities is not null && assocEntities.Count > 0)
				{
					ret.AddRange(assocEntities);

					AssociateDrawEntityWithDrawEntityList(dataElement, assocEntities);
				}
			}

			return ret;
		}

		#region events and refreshing

		/// <summary>
		/// Handles the DataModelCreated event.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
		protected override void OnDataModelCreated(object sender, System.EventArgs e)
		{
			BlockHelper.RegisterBoltEntities(Viewport, ConnectionPresentSetup.PaletteSetting.Bolts);

			BlockHelper.RegisterArrowEntities(Viewport, ConnectionPresentSetup.PaletteSetting.SteelLoad, ConnectionPresentSetup.PaletteSetting.SteelSupport);

			// The one reinforcement palette colour is passed for all four reinforcement
			// parameters.
			BlockHelper.RegisterReinforcementEntities(Viewport, ConnectionPresentSetup.PaletteSetting.Reinforcement, ConnectionPresentSetup.PaletteSetting.Reinforcement, ConnectionPresentSetup.PaletteSetting.Reinforcement, ConnectionPresentSetup.PaletteSetting.Reinforcement);
			base.OnDataModelCreated(sender, e);
		}

		#endregion
	}
}
