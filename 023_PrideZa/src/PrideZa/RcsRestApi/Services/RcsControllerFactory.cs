namespace PrideZa.RcsRestApi.Services
{
	using SyneLin.MPRL;
	using SyneLin.MprlModel.StorageManager;
	using PrideZa.Api.RCS;

	/// <summary>
	/// Each call makes a new controller, and all of them share the one registered MPRL manager.
	/// </summary>
	public class RcsControllerFactory(IMprlManager mprlManager) : IRcsControllerFactory
	{
		private IMprlManager mprlManager { get; } = mprlManager;

		/// <summary>
		/// Creates the new controller for calculation check on concrete
		/// </summary>
		public IRcsController CreateRcsController()
		{
			return new RcsController.IdeaRcsController() { MprlManager = this.mprlManager };
		}
	}
}
