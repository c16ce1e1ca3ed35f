/*
 * Holds one Unity container for the whole process. The static constructor builds it on first
 * access, adds diagnostics, then registers error-handling instances.
 */
using Unity;
using PrideZa.AppErrorHandler.Extensions;
using PrideZa.Diagnostics;
namespace PrideZa.SettingsUI.Services
{
    public static class UnityManager
    {
        static UnityManager()
        {
            Container = new UnityContainer().AddIdeaDiagnostics();
            Container.RegisterErrorHandlingInstances();
        }

        public static IUnityContainer Container { get; }
    }
}
