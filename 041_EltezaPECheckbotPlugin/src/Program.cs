/*
 * Prepares the embedded Chromium runtime. CefCommonInit sets the cache and cookie persistence,
 * initializes CefSharp at most once per process, and registers a resolver that loads CefSharp
 * assemblies from an architecture-specific subfolder.
 */
using System;
using System.Reflection;
using CefSharp;
using System.IO;
using CefSharp.WinForms;
using System.Windows.Forms;

namespace Elteza.PE.Checkbot.Plugin
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
        }

        public static void CefCommonInit()
        {
            // A fixed cache path together with persisted session cookies keeps portal logins
            // across runs.
            var settings = new CefSettings()
            {
                CachePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "CefSharp\\Cache"),
                PersistSessionCookies = true,
                LogSeverity = LogSeverity.Error,
            };

            // CefSharp can be initialized only once per process, so a repeated call to Entrypoint
            // skips this step.
            if (!Cef.IsInitialized)
            {
                Cef.Initialize(settings, shutdownOnProcessExit: true, browserProcessHandler: null);
            }

            AppDomain.CurrentDomain.AssemblyResolve += OnAssemblyResolve;

            Cef.GetGlobalCookieManager().
                VisitAllCookies(new TaskCookieVisitor());
        }

        static Assembly OnAssemblyResolve(object sender, ResolveEventArgs args)
        {
            if (args.Name.StartsWith("CefSharp"))
            {
                // Keeps the simple name before the first comma, so "CefSharp.Core, Version=..."
                // becomes "CefSharp.Core.dll", then looks for it in the x64 or x86 folder under
                // the application base according to process bitness.
                string assemblyName = args.Name.Split(new[] { ',' }, 2)[0] + ".dll";
                string archSpecificPath = Path.Combine(AppDomain.CurrentDomain.SetupInformation.ApplicationBase,
                                                       Environment.Is64BitProcess ? "x64" : "x86",
                                                       assemblyName);

                return File.Exists(archSpecificPath)
                           ? Assembly.LoadFile(archSpecificPath)
                           : null;
            }

            // Returning null lets other assemblies go through normal resolution.
            return null;
        }
    }
}
