using PrideZa.Diagnostics.Internal;
using Unity;
using Unity.Lifetime;

namespace PrideZa.Diagnostics
{
	/// <summary>
	/// Registers the diagnostics services in a Unity container, as AddDiagnosticsServices does in a
	/// service collection.
	/// </summary>
	public static class UnityContainerIdeaDiagnosticsExtension
	{
		public static IUnityContainer AddIdeaDiagnostics(this IUnityContainer container)
		{
			if (!container.IsRegistered<IIdeaWindowsInformationGetter>())
			{
				container.RegisterType<IIdeaWindowsInformationGetter, IdeaWindowsInformationGetter>(new ContainerControlledLifetimeManager());
			}

			return container;
		}
	}
}
