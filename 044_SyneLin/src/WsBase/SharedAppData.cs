using Unity;

namespace SyneLin.WsBase
{
	/// <summary>
	/// Data the modules of the application share: the application's container, which the host sets
	/// at start (null until then).
	/// </summary>
	public static class SharedAppData
	{
		public static IUnityContainer Container { get; set; }
	}
}
