using Unity;

namespace SyneLin.Common
{
	/// <summary>
	/// A module of a WS service host: it registers the implementations of its services'
	/// interfaces into the host's container.
	/// </summary>
	public interface IWsServiceModule
	{
		void Registre(WsServiceContainer wsContainer);
	}

	/// <summary>
	/// The container a WS service host resolves its services from (a Unity container): the
	/// modules register their services into it (IWsServiceModule.Registre), the host what the
	/// services are made with (the structural model's service input, IServiceInputParam); a
	/// service gets the container itself as IUnityContainer.
	/// </summary>
	public class WsServiceContainer : UnityContainer
	{
	}
}
