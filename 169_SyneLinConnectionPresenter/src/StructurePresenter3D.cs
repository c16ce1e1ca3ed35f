/*
 * Turns data-model items into draw entities for a 3D viewport, using one presenter manager built
 * from the member setup. The constructor creates that manager and adds its scene to the viewport.
 * PrepareDrawEntities walks the items, recursing into groups and asking the manager for a
 * presenter for each leaf item. When the data model is created, bolt, arrow and reinforcement
 * blocks are registered from the setup's palette before the base handler runs.
 */
using GALVENO.DataModel;
using GALVENO.GraphlorlaNex;
using CI.Presenter;
using System;
using System.Collections.Generic;
using GALVENO.PresentationStrategy;

namespace SyneLin.ConnectionPresenter
{
	public class StructurePresenter3D : PresenterBase
	{
		private IPresenterManager presenterManager;

		private IStructMemberPresenterSetup structMemberPresenterSetup;

		/// <summary>
		/// The manager is built from the setup passed here, and its scene is added to the viewport
		/// once, so later visibility checks read that same scene.
		/// </summary>
		public StructurePresenter3D(IDataModel dataModel, IViewport viewport, IStructMemberPresenterSetup structMemberPresenterSetup)
			: base(dataModel, viewport)
		{
			this.structMemberPresenterSetup = structMemberPresenterSetup;

			presenterManager = new StructurePresenterManager3D(this.structMemberPresenterSetup);
			base.Viewport.Add(presenterManager.GetScene());
		}

		/// <summary>
		/// Returns the same object held in structMemberPresenterSetup.
		/// </summary>
		public IStructMemberPresenterSetup ConnectionPresentSetup
		{
			get { return structMemberPresenterSetup; }
			private set { structMemberPresenterSetup = value; }
		}

		public override IPresenterManager GetPresenterManager()
		{
			return presenterManager;
		}

		/// <summary>
		/// Groups are handled recursively, and each entity from a group gets DataElement set to a
		/// two-item list of the group and the leaf item. For example, with G1 holding G2 holding X,
		/// the inner call yields [G2, X]. The outer call takes the last element X, giving [G1, X],
		/// and overwrites GroupIndex with G1.Id, so the outermost group wins.
		/// </summary>
		protected override List<IDrawEntity> PrepareDrawEntities(List<IModelItem> listDataElement)
		{
			List<IDrawEntity> list = new List<IDrawEntity>();
			// Checked again on every recursive call; a hidden scene gives an empty list at each
			// level.
			if (!GetPresenterManager().GetScene().Visible) return list;

			for (int i = 0; i < listDataElement.Count; i++)
			{
				IModelItem dataElement = listDataElement[i];

				if (dataElement is GroupElement)
				{
					GroupElement groups = (GroupElement)dataElement;
					var listDrawEntities = PrepareDrawEntities(groups.Group);

					foreach (var drawEntity in listDrawEntities)
					{
						foreach (var entity in drawEntity.Entities)
						{
							entity.GroupIndex = groups.Id;
						}

						var innerPair = drawEntity.DataElement as List<IModelItem>;
						// An entity from a nested group already holds a list, so its last element
						// is the leaf. Otherwise DataElement is the leaf item itself.
						IModelItem childItem = innerPair != null ? innerPair[innerPair.Count - 1] : drawEntity.DataElement as IModelItem;
						drawEntity.DataElement = new List<IModelItem>() { dataElement, childItem };

						list.Add(drawEntity);
					}
				}
				else
				{
					IPresenter presenter = GetPresenterManager().GetPresenter(dataElement);
					// Items for which the manager returns no presenter add nothing to the result.
					if (presenter != null)
					{
						IDrawEntity drawEntity = presenter.PrepareDrawEntity();

						if (drawEntity != null)
						{
							drawEntity.DataElement = dataElement;

							list.Add(drawEntity);

							// Associated entities are gathered only when the main entity is
							// non-null. They are added after it without setting their DataElement
							// here, and are linked to the item through the base class instead.
							var associatedDrawEntities = presenter.PrepareAssociatedDrawEntities();

							if (associatedDrawEntities != null && associatedDrawEntities.Count > 0)
							{
								list.AddRange(associatedDrawEntities);
								base.AssociateDrawEntityWithDrawEntityList(dataElement, associatedDrawEntities);
							}
						}
					}
				}
			}

			return list;
		}

		/// <summary>
		/// The blocks are registered before the base handler runs. All four reinforcement arguments
		/// use the same palette entry.
		/// </summary>
		protected override void OnDataModelCreated(object sender, EventArgs e)
		{
			BlockHelper.RegisterBoltEntities(Viewport, ConnectionPresentSetup.PaletteSetting.Bolts);
			BlockHelper.RegisterArrowEntities(Viewport, structMemberPresenterSetup.PaletteSetting.SteelLoad, structMemberPresenterSetup.PaletteSetting.SteelSupport);
			BlockHelper.RegisterReinforcementEntities(Viewport, structMemberPresenterSetup.PaletteSetting.Reinforcement, structMemberPresenterSetup.PaletteSetting.Reinforcement, structMemberPresenterSetup.PaletteSetting.Reinforcement, structMemberPresenterSetup.PaletteSetting.Reinforcement);
			base.OnDataModelCreated(sender, e);
		}
	}
}
