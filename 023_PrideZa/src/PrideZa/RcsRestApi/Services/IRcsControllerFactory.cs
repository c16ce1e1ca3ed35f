using PrideZa.Api.RCS;

namespace PrideZa.RcsRestApi.Services
{
	/// <summary>
	/// Makes the RCS controllers of the projects opened.
	/// </summary>
	public interface IRcsControllerFactory
	{
		IRcsController CreateRcsController();
	}
}
