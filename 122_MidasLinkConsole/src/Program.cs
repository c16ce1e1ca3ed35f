/*
 * Runs MidasImporter once on the command-line arguments; the process exit code becomes 1 only on
 * Succeeded, otherwise stays -1.
 */
using CI.Imports;

namespace MidasLinkConsole
{
    class Program
    {
        static void Main(string[] args)
        {
            System.Environment.ExitCode = -1;

            MidasImporter imp = new MidasImporter();
            var impRes = imp.Import(args);
            if (impRes != null)
            {
                if (impRes.Status == ImportStatus.Succeeded)
                System.Environment.ExitCode = 1;
            }
        }
    }
}
