using System;
using GALVENO.DataModel;
using GALVENO.GraphlorlaNex;

namespace CI.Presenter
{
	/// <summary>
	/// Chooses the presenter of each model item, and holds the scene and layers its entities go to.
	/// </summary>
	public interface IPresenterManager
	{
		/// <summary>
		/// Registers a presenter made on demand for items of the given type.
		/// </summary>
		void AddPresenter(Type type, Lazy<IPresenter> presenter);

		/// <summary>
		/// The presenter of the item (null when the item is not drawn).
		/// </summary>
		IPresenter GetPresenter(IModelItem dataElement);

		/// <summary>
		/// The scene the entities are added to.
		/// </summary>
		IScene3D GetScene();

		/// <summary>
		/// The layer of the item's entities.
		/// </summary>
		ILayer GetLayer(IModelItem dataElement);
	}
}
