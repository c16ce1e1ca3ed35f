using System.Collections.Generic;
using GALVENO.DataModel;
using GALVENO.GraphlorlaNex;

namespace CI.Presenter
{
	/// <summary>
	/// Presenter of one model item: it makes the draw entity of its item (and the entities that go
	/// with it) for the 3D scene.
	/// </summary>
	public interface IPresenter
	{
		/// <summary>
		/// The model item presented.
		/// </summary>
		IModelItem DataElement { get; set; }

		/// <summary>
		/// Makes the draw entity of the item (null when nothing is drawn).
		/// </summary>
		IDrawEntity PrepareDrawEntity();

		/// <summary>
		/// Makes the draw entities drawn with the item and tied to it (may be null or empty).
		/// </summary>
		IList<IDrawEntity> PrepareAssociatedDrawEntities();
	}
}
