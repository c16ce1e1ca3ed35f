/*
 * Entry point of the plugin process. It hooks an assembly resolver, opens a diagnostics scope
 * around the client run, and logs how the run ended.
 */
using SyneLin.OpenModel;
using PrideZa.BimApiLink;
using PrideZa.Diagnostics;
using PrideZa.Plugin;
using PrideZa.Public.Tools;
using Sentry;
using System;

namespace IdeaStaadProPlugin
{
    class Application
    {
        private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("ideastaadproplugin.application");

        private static readonly IPluginLogger pluginLogger = new PrideZa.Diagnostics.PluginAdapter.PluginLogger(ideaLogger);

        public static void Main(string[] args)
        {
            Tools.AttachDebugger("IDEA_BIM_MODE");

            // The handler is attached before any other work so that assemblies loaded later can be
            // found through it.
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(AssemblyResolver.Domain_AssemblyResolve);

            using (IdeaDiagnostics.Init("IdeaStaadProPlugin.log", false, "https://00000000000000000000000000000000@sentry.example/0"))
            {
                try
                {
                    PrideZaClient.Start();
                }
                catch (Exception e)
                {
                    // A startup failure is logged as critical and swallowed, so Main still returns
                    // normally.
                    ideaLogger.LogCritical("IdeaStaadProPlugin - failed", e);
                }
                finally
                {
                    // Runs before the diagnostics scope is disposed, so this last line is still
                    // logged.
                    ideaLogger.LogInformation("IdeaStaadProPlugin - end");
                }
            }
        }
    }
}
