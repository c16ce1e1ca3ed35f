/*
 * Chooses one of three modes from the command-line arguments. The embedded-assembly resolver is
 * registered first, before any other mode starts. Then a worker child is detected by its caller
 * argument. Otherwise HeadlessManager.WantsGui selects either the Avalonia GUI or the headless
 * manager.
 */
using Avalonia;
using System;
using SolverMc;
using SolverM.Worker;
using SolverM.AvaloniaUi;
using System.Collections.Concurrent;
using System.Threading.Channels;
using static SolverM.NewCommunication;
using Serilog;
using Newtonsoft.Json;
using System.Diagnostics.CodeAnalysis;

namespace SolverM
{
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            // Registrace resolveru vložených assembly.
            SolverMc.EmbeddedResolver.Register();

            // Worker child: spuštění Managerem (-caller MANAGER).
            if (IsWorkerInvocation(args))
                return Worker.RunWorker.Run(args);

            // Callers that are not external always get the GUI here, so only the external callers
            // that ResolveShowUi sends to headless reach HeadlessManager.Run.
            if (HeadlessManager.WantsGui(args))
            {
                return AvaloniaUi.GuiMain.Run(args);
            }

            return HeadlessManager.Run(args);
        }

        /// <summary>Detekce spuštění workeru Managerem (-caller MANAGER).</summary>
        private static bool IsWorkerInvocation(string[] args)
        {
            // The pair must be adjacent and is matched case-insensitively, so "-caller manager"
            // counts. The bound i + 1 < args.Length ignores a trailing "-caller" that has no
            // value.
            for (int i = 0; i + 1 < args.Length; i++)
                if (string.Equals(args[i], "-caller", StringComparison.OrdinalIgnoreCase)
                    && string.Equals(args[i + 1], "MANAGER", StringComparison.OrdinalIgnoreCase))
                    return true;
            return false;
        }
    }
}
