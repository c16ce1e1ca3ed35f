/*
 * Empty SignalR hub at /progresshub that carries calculation progress to clients.
 */
namespace IdeaRcsRestApi.Controllers
{
	using Microsoft.AspNetCore.SignalR;

	public class ProgressHub : Hub
	{
	}
}
