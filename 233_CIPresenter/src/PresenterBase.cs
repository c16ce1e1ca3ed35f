using System;
using System.Collections.Generic;
using GALVENO.DataModel;
using GALVENO.GraphlorlaNex;

namespace CI.Presenter
{
	/// <summary>
	/// Base of the scene presenters: when the data model reports new items, each item's presenter
	/// (given by the manager) makes its draw entity and the entities drawn with it, and they go
	/// into the manager's scene on the item's layer; the viewport is then redrawn.
	/// </summary>
	public abstract class PresenterBase
	{
		private readonly Dictionary<IModelItem, IList<IDrawEntity>> associatedDrawEntities = new Dictionary<IModelItem, IList<IDrawEntity>>();

		protected PresenterBase(IDataModel dataModel, IViewport viewport)
		{
			DataModel = dataModel;
			Viewport = viewport;

			// The model raises its creation event with the list of its new items as the sender.
			if (dataModel is DataModelBase model)
			{
				model.DataModelCreated += OnDataModelCreated;
			}
		}

		public IDataModel DataModel { get; }

		public IViewport Viewport { get; }

		/// <summary>
		/// The manager that gives each item's presenter, the scene and the layers.
		/// </summary>
		public abstract IPresenterManager GetPresenterManager();

		/// <summary>
		/// The entities tied to the item (those its presenter makes besides its own entity).
		/// </summary>
		public IList<IDrawEntity> GetAssociatedDrawEntity(IModelItem dataElement)
		{
			if (dataElement != null && associatedDrawEntities.TryGetValue(dataElement, out var list))
			{
				return list;
			}

			return new List<IDrawEntity>();
		}

		/// <summary>
		/// Makes the draw entities of the items: each item's own entity, which carries the item,
		/// followed by the entities drawn with it. Items without a presenter or an entity are
		/// skipped.
		/// </summary>
		protected virtual List<IDrawEntity> PrepareDrawEntities(List<IModelItem> listDataElement)
		{
			var list = new List<IDrawEntity>();
			IPresenterManager manager = GetPresenterManager();
			foreach (IModelItem dataElement in listDataElement)
			{
				IPresenter presenter = manager.GetPresenter(dataElement);
				IDrawEntity drawEntity = presenter?.PrepareDrawEntity();
				if (drawEntity == null)
				{
					continue;
				}

				drawEntity.DataElement = dataElement;
				list.Add(drawEntity);

				IList<IDrawEntity> associated = presenter.PrepareAssociatedDrawEntities();
				if (associated != null && associated.Count > 0)
				{
					list.AddRange(associated);
					AssociateDrawEntityWithDrawEntityList(dataElement, associated);
				}
			}

			return list;
		}

		/// <summary>
		/// Ties the entities to the item, so that they go with it.
		/// </summary>
		protected void AssociateDrawEntityWithDrawEntityList(IModelItem dataElement, IList<IDrawEntity> drawEntityList)
		{
			if (dataElement == null || drawEntityList == null)
			{
				return;
			}

			if (!associatedDrawEntities.TryGetValue(dataElement, out var list))
			{
				list = new List<IDrawEntity>();
				associatedDrawEntities[dataElement] = list;
			}

			foreach (IDrawEntity drawEntity in drawEntityList)
			{
				list.Add(drawEntity);
			}
		}

		/// <summary>
		/// The data model's new items (the sender) are drawn into the manager's scene.
		/// </summary>
		protected virtual void OnDataModelCreated(object sender, EventArgs e)
		{
			if (!(sender is IEnumerable<IModelItem> newItems))
			{
				return;
			}

			IPresenterManager manager = GetPresenterManager();
			IScene3D scene = manager.GetScene();
			foreach (IDrawEntity drawEntity in PrepareDrawEntities(new List<IModelItem>(newItems)))
			{
				scene.AddEntity(drawEntity, manager.GetLayer(drawEntity.DataElement as IModelItem));
			}

			Viewport?.Invalidate();
		}
	}
}
