/*
 * Console entry point that checks for one existing file path argument, then imports a model from
 * that file through TORTETRAToIOM. The import runs inside a diagnostics session set up by
 * IdeaDiagnostics, which logs to a file named after LoggerName. An assembly resolve handler stays
 * attached for the run, so assemblies the runtime fails to find are looked up by simple name in
 * the executable's folder.
 */
using PrideZa.BasicTypes; 
using PrideZa.Diagnostics; 
using DalvoVik; 
using System.Reflection;
using System.Security.Principal;

namespace DalvoVik
{
    internal class Program
    {
        /// <summary>
        /// Name of logger.
        /// </summary>
        private const string LoggerName = "TORTETRAConnectionLink";

        private static IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("modelers.tortetra.idearunner.program");

        [STAThread]
        static void Main(string[] args)
        {

            // Attached before the diagnostics start, so any failed assembly load from here on,
            // including during that setup, goes through the handler.
            AppDomain.CurrentDomain.AssemblyResolve += SerilogAssemblyResolver;

            // Init client diagnostics interface.
            using (var ideaDiag = IdeaDiagnostics.Init($"{LoggerName}.log", true,
            "https://SENTRY_PUBLIC_KEY@o0000000.ingest.sentry.io/0000000"))


            {

                // The diagnostics session is disposed when this block ends, including on the early
                // returns below.
                ideaLogger.LogInformation("IDEA attached");
                ideaLogger.LogInformation("DalvoVik " + Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));

                // We need just one command a path ro INI file.
                if (args.Length == 0)
                {
                    ideaLogger.LogInformation("Syntax command:\n\t TORTETRA_IDEARunner.exe iniFileName");
                    Console.WriteLine("Syntax command:\n\t TORTETRA_IDEARunner.exe iniFileName");

                    return;
                }

                string iniFileName = args[0];

                if (iniFileName == null)
                {
                    return;
                }

                // file doesnt exists
                if (!File.Exists(iniFileName))
                {
                    // Logged and the run stops here.
                    ideaLogger.LogInformation($"The filename {iniFileName}is ivalid!");
                    Console.WriteLine($"The filename {iniFileName}is ivalid!");
                    return;
                }

                // Create data connection manager
                TORTETRAToIOM data = new TORTETRAToIOM(iniFileName);
                // The existence check above is the only test of the file before it is handed over.
                data.ImportModel();
            }


            // Reached only after an import runs; the early returns above leave Main before this
            // line.
            AppDomain.CurrentDomain.AssemblyResolve -= SerilogAssemblyResolver;

            return;
        }

        /// <summary>
        /// Serilog assembly resolver
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        private static Assembly? SerilogAssemblyResolver(object? sender, ResolveEventArgs args)
        {

            // Only the simple name is used, so a request for any version or culture of an assembly
            // maps to the same file name.
            AssemblyName assemblyName = new AssemblyName(args.Name);

            string dllName = assemblyName.Name + ".dll";

            string fullPath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), dllName);
            if (File.Exists(fullPath))
            {
                return Assembly.LoadFrom(fullPath);
            }
            // Returning null leaves the load failing as it would without this handler.
            return null;
        }
    }
}
