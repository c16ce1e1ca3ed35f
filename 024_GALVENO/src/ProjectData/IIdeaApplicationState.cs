using GALVENO.DataModel;
using SyneLin;

namespace GALVENO.ProjectData
{
	/// <summary>
	/// The application state that views and helpers read: the open project, the container storage of
	/// its structural model and the state not saved with the project. The store's State implements it.
	/// </summary>
	public interface IIdeaApplicationState
	{
		/// <summary>
		/// Null when no structural model is loaded.
		/// </summary>
		IContainerStorage Storage { get; }

		/// <summary>
		/// Null when no project is open.
		/// </summary>
		IIdeaProject Project { get; }

		IAppStateNotPersistent AppStateNotPersistent { get; }
	}

	/// <summary>
	/// The part of the application state that is not saved with the project (view profile, drawing
	/// setups ...).
	/// </summary>
	public interface IAppStateNotPersistent
	{
	}

	/// <summary>
	/// The part of the application state that is saved with the project's structural document.
	/// </summary>
	public interface IAppStatePersistent
	{
	}
}
