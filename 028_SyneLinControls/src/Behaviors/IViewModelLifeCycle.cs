namespace SyneLin.Controls.Behaviors
{
	/// <summary>
	/// Simple interface to notify a view model about activation and deactivation
	/// </summary>
	public interface IViewModelLifeCycle
	{
		/// <summary>
		/// Occurs when a view models is loaded
		/// </summary>
		void Activate();

		/// <summary>
		/// Occurs when a view model is unloaded
		/// </summary>
		void Deactivate();
	}
}
