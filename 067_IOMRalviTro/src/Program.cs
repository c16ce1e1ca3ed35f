/*
 * Command-line entry point that takes the settings file path from the arguments, strips any
 * quotes, and hands it to IOM_Connection. It then awaits StartConnectionAsync, which reads the
 * file and runs its actions.
 */
using System;
using System.Threading.Tasks;
using PrideZa.Diagnostics;

namespace IOM_RalviTro
{
    class Program
    {
        // Logger
        static IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("structmodel.tools.iom.connection", LoggerCreationOptions.None);

        [STAThread]
        static async Task Main(string[] args)
        {
            // With no arguments, only the usage line is printed.
            if (args.Length == 0)
            {
                Console.WriteLine("Syntax command:\n\t IOM_RalviTro.exe FileName.ini");
                return;
            }
            ideaLogger.LogInformation("IOM_RalviTro", (Exception)null);
            string IniFile = args[0];
            // Removes quotes so that a quoted path becomes a plain file path.
            IniFile = IniFile.Replace("\"", "");

            Console.WriteLine("The filename " + IniFile);

            // A path split at one space is rejoined from the first two arguments, e.g. "C:\My" and
            // "a.ini" become "C:\My a.ini". Any further arguments are ignored.
            if (args.Length != 1)
            {
                Console.WriteLine("We expect only 1 arguments");
                IniFile = args[0] + " " + args[1];

                Console.WriteLine("The filename " + IniFile);
            }
            if (IniFile == null)
            {
                return;
            }

            if (!System.IO.File.Exists(IniFile))
            {
                // Reports a missing file and waits for a key press. Execution then continues to
                // the connection below.
                Console.WriteLine("The filename #" + IniFile + "#  is invalid!");
                Console.ReadKey();
            }

            IOM_Connection connection = new IOM_Connection(IniFile);
            await connection.StartConnectionAsync();

        }
    }
}
