/*
 * Logs a load event when constructed and starts an external helper executable, passing it this
 * process's id, a file name, a folder, a project name and the main window handle. The constructor
 * hooks an assembly resolver only while diagnostics are initialised and the event is logged, then
 * removes it. The launch runs on a background task, so the caller returns at once and start
 * failures only reach the log.
 */
using PrideZa.Diagnostics;
using PrideZa.Diagnostics.UserEvents;
using Sentry;
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;

namespace AdvanceDesignPlugIn_AlnoRix
{
    public class AdvanceDesignAlnoRix
    {
        private string AppName = "Advance Design";
        private static IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("advancedesign.plugin.connection");
        public AdvanceDesignAlnoRix()
        {
            // manually register serilog assembly resolver
            AppDomain.CurrentDomain.AssemblyResolve += SerilogAssemblyResolver;

            // Init returns a disposable, which the using block disposes once the single load event
            // is logged.
            using (IdeaDiagnostics.Init(
                "Idea" + ideaLogger.ApplicationName + "Plugin.log",
                false,
                @"https://SENTRY_PUBLIC_KEY@sentry.example/0",
                true,
                ideaLogger.ApplicationName,
                "bim.advancedesign",
                true
                )
            )
            {
                ideaLogger.LogEventInformation(new CheckbotEvent("load_iom", "Load IOM", AppName, 0));
            }
            // unregister serilog assembly resolver
            AppDomain.CurrentDomain.AssemblyResolve -= SerilogAssemblyResolver;
        }

        public void StartIDEA_Connection(string fileName, string folderPath, string projectName)
        {
            int WindowsPorcessId = Process.GetCurrentProcess().Id;
            Process driver = new Process();

            IntPtr MainWindowHandle = Process.GetCurrentProcess().MainWindowHandle;

            // Get the path of the current assembly
            string assemblyPath = Assembly.GetExecutingAssembly().Location;
            // This is the parent of the assembly's own folder: an assembly at \A\bin\x.dll gives
            // \A, so the executable is looked for one level up.
            var CurrentAssemblyFolder = Directory.GetParent(Path.GetDirectoryName(assemblyPath)).FullName;

            // Path to the PrideZa.AdvanceDesignPluginApp.exe
            string driverExeName = "PrideZa.AdvanceDesignPluginApp.exe";
            // The folder argument loses one trailing backslash, because a backslash directly
            // before a closing quote would escape that quote when the command line is parsed.
            driver.StartInfo.FileName = Path.Combine(CurrentAssemblyFolder, driverExeName);

            // Set the working directory of the driver process
            driver.StartInfo.WorkingDirectory = Path.GetDirectoryName(CurrentAssemblyFolder);

            // Arguments for the driver process
            driver.StartInfo.Arguments = $"{WindowsPorcessId} \"{fileName}\" \"{RemoveTrailingSlash(folderPath)}\" \"{projectName}\" {MainWindowHandle}";

            Task.Run(() =>
            {
                try
                {
                    driver.Start();

                    // Waiting blocks only the pool thread running this task.
                    driver.WaitForExit();
                }
                catch (Exception ex)
                {
                    ideaLogger.LogError("Error in StartIDEA_Connection", ex);
                }
            });
        }

        private static Assembly SerilogAssemblyResolver(object sender, ResolveEventArgs args)
        {
            // Missing assemblies are matched by simple name plus ".dll" in this assembly's folder,
            // and null is returned when no such file exists.
            string dllName = new AssemblyName(args.Name).Name + ".dll";
            string appPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            string dllPath = Path.Combine(appPath, dllName);
            if (File.Exists(dllPath))
            {
                return Assembly.LoadFrom(dllPath);
            }

            return null;
        }
        private string RemoveTrailingSlash(string folderPath)
        {
            // Only one trailing backslash is removed, so "C:\Data\" becomes "C:\Data".
            if (folderPath.EndsWith("\\"))
            {
                folderPath = folderPath.Substring(0, folderPath.Length - 1);
            }
            return folderPath;
        }
    }
}
