/*
 * Decides whether an external caller wants the GUI, and otherwise runs the solver manager without
 * a UI. Run builds a launch-option bit set in layers: config-file values first, then per-user
 * environment variables, then any -set already on the command line, which MergeSetIntoArgs
 * combines with the others. RunManagerAsync then drives a Manager that shares Run's
 * CancellationTokenSource. Run waits for it to finish, copies the working folder to the debug
 * output when the run was long, and returns an exit code.
 */
using System.Threading;
using System.Threading.Channels;
using static SolverM.NewCommunication;
using Newtonsoft.Json;
using Serilog;
using SolverMc;
using static SolverMc.Functions;

namespace SolverM;

internal static class HeadlessManager
{
    /// <summary>
    /// Every caller that is not external gets true. For TORTETRA, VACATKO, RFEM or FEM, the
    /// decision goes to Manager.ResolveShowUi together with the parsed -set value.
    /// </summary>
    public static bool WantsGui(string[] cmdArgs)
    {
        if (IsExternalCaller(cmdArgs))
        {
            List<string> cmdList = cmdArgs.ToList();
            int set = 0;
            string setStr = Manager.GetInputFromArgs("-set", cmdList);
            // A -set value that does not parse leaves set at 0, because TryParse writes 0 when it
            // fails.
            if (setStr != string.Empty) int.TryParse(setStr, out set);
            string caller = Manager.GetInputFromArgs("-caller", cmdList);
            return Manager.ResolveShowUi(set, caller, cmdList);
        }
        return true;
    }

    internal static bool IsExternalCaller(string[] cmdArgs)
    {
        string caller = Manager.GetInputFromArgs("-caller", cmdArgs.ToList());
        // This comparison is case-sensitive, so "tortetra" does not count as an external caller.
        return caller == "TORTETRA" || caller == "VACATKO" || caller == "RFEM" || caller == "FEM";
    }

    public static int Run(string[] cmdArgs)
    {
        CancellationTokenSource cts = new CancellationTokenSource();
        // Cancelling on process exit lets the wait loop in RunManagerAsync end. The
        // IsCancellationRequested check skips a source that is already cancelled.
        AppDomain.CurrentDomain.ProcessExit += (s, e) => { if (!cts.IsCancellationRequested) cts.Cancel(); };
        // en-US is applied to both the default culture for new threads and the current thread, so
        // parsing and formatting do not depend on the machine's locale.
        System.Globalization.CultureInfo.DefaultThreadCurrentCulture = new System.Globalization.CultureInfo("en-US", false);
        Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US", false);

        DateTime start = DateTime.Now;
        int set = 0;

        // 1) Globální default ze SolverM.exe.config
        set = ReadSetFromAppSettings(set);
        // 2) Per-user env vars přetáhnou stejné booly
        if (IsYes(GetUserEnv("SolverManagerCopyInputFile"))) set = BitSet(set, (int)ManagerLaunchOptions.CopyInputFile);

        List<string> cmdList = cmdArgs.ToList();
        bool debug = BitIsSet(set, (int)ManagerLaunchOptions.Debug);
        string debugOutput = string.Empty;
        string wf = string.Empty;
        int exit = 0;

        // Env proměnné přetáhnou booly ze set
        string? dbgFiles = GetUserEnv("SolverManagerDebugFiles");
        if (!string.IsNullOrEmpty(dbgFiles))
        {
            // Spaces are removed anywhere in the value and case is ignored, so "y es" counts as
            // YES. Any value other than YES or NO leaves SetDebugFiles uncalled, and in that case
            // the set bit is not consulted either.
            string v = dbgFiles.ToUpper().Replace(" ", string.Empty);
            if (v == "YES") GData.SetDebugFiles(true);
            else if (v == "NO") GData.SetDebugFiles(false);
        }
        else
        {
            // pokud není env nastavená, vezmi ze set
            if (BitIsSet(set, (int)ManagerLaunchOptions.DebugFiles)) GData.SetDebugFiles(true);
        }

        string? dbg = GetUserEnv("SolverManagerDebug");
        if (!string.IsNullOrEmpty(dbg))
        {
            string v = dbg.ToUpper().Replace(" ", string.Empty);
            // Unlike CopyInputFile, this variable overrides debug in both directions.
            if (v == "YES") debug = true;
            else if (v == "NO") debug = false;
        }
        GData.SetDebug(debug);
        // Only a true debug is written back into set.
        if (debug) set = BitSet(set, (int)ManagerLaunchOptions.Debug);

        if (!string.IsNullOrEmpty(GetUserEnv("SolverManagerScriptJS")))
            set = BitSet(set, (int)ManagerLaunchOptions.ScripMode);

        // Non-external callers are rejected here. The message goes to stderr and the log, and the
        // exit code is 2.
        if (!IsExternalCaller(cmdArgs))
        {
            string why = "SolverM (net10) běží headless — ruční start s GUI není v tomto buildu k dispozici (Avalonia GUI = fáze G). Použijte -caller TORTETRA/RFEM/FEM/VACATKO, nebo net48 SolverM.exe.";
            Console.Error.WriteLine(why);
            Log.Error(why);
            return 2;
        }

        // The merge runs after every layer above, so the manager receives the combined set in its
        // arguments.
        cmdList = MergeSetIntoArgs(cmdList, set);

        try
        {
            // GetAwaiter().GetResult() blocks until the manager finishes and rethrows its
            // exception unwrapped, which the catch below handles. The two callbacks capture the
            // debug-output and working folders for the copy step.
            RunManagerAsync(cts, cmdList,
                v => debugOutput = v,
                v => wf = v).GetAwaiter().GetResult();
            cts.Cancel();

            if (debugOutput != string.Empty && wf != string.Empty)
            {
                TimeSpan ts = DateTime.Now.Subtract(start);
                // The working folder is copied only after a run longer than 60 s and only when
                // both folders are non-empty. For example, a 45 s run is not copied, while a 75 s
                // run is copied with all its subdirectories.
                if (ts.TotalSeconds > 60)
                    Mlink.CopyContentOfFolder(wf, debugOutput, System.IO.SearchOption.AllDirectories, null, null, true);
            }
        }
        catch (Exception ex)
        {
            Log.Error(ex, "Exception caught!");
            Console.Error.WriteLine(ex.ToString() + " Exception caught.");
            cts.Cancel();
            // Exit codes: 0 after a normal run, 1 after an exception, 2 for a rejected caller.
            exit = 1;
        }
        finally
        {
            // Example: a run of 1 min 5.2 s is logged as 00.00:01:05.200.
            Log.Information("SolverManager end. Total time: {time}", DateTime.Now.Subtract(start).ToString(@"dd\.hh\:mm\:ss\.fff"));
            Log.CloseAndFlush();
        }
        cts.Dispose();
        return exit;
    }

    /// <summary>Sloučí -set (BitMerge) do argumentů.</summary>
    internal static List<string> MergeSetIntoArgs(List<string> args, int set)
    {
        string sSetInput = Manager.GetInputFromArgs("-set", args, out int iSetIndex);
        if (sSetInput != string.Empty && iSetIndex > -1)
        {
            int set2 = set;
            // If the existing -set value does not parse, it is replaced by the computed set alone.
            if (int.TryParse(sSetInput, out int input)) set2 = BitMerge(input, set2);
            args[iSetIndex] = set2.ToString();
        }
        else { args.AddRange(new List<string> { "-set", set.ToString() }); }
        return args;
    }

    internal static async Task RunManagerAsync(CancellationTokenSource cts, List<string> args, Action<string> setDebugOutput, Action<string> setWf)
    {
        Manager.ManagerInput emi = Manager.ManagerInput.CreateManagerInput(args);
        Log.Information("Input arguments: {@args}", args);

        Manager M = new Manager(cts, emi, args);
        // Both values are passed out right after construction, before Run starts, so the caller
        // has them even if the run later throws.
        setDebugOutput(M.debugOutput);
        setWf(M.WorkingFolder);

        Task<Quit> maintaskThread = M.Run();
        await maintaskThread;
        // A null Quit result takes the else branch, which enqueues a serious Quit of its own.
        if (maintaskThread.Status != TaskStatus.Faulted && maintaskThread.Result != null)
        {
            M.actions.EnqueueMy(maintaskThread.Result);
            // After a serious result, the method waits a further 100 ms once the Quit is enqueued.
            if (maintaskThread.Result.result == Quit.e_result.serious)
                await Task.Delay(100);
        }
        else
        {
            M.actions.EnqueueMy(new Quit(Quit.e_result.serious, "Some ERROR in M.Run()!"));
        }
        // Polls every 10 ms. The method returns only once the shared token is cancelled, either by
        // the process-exit handler or by code holding the source passed to Manager.
        while (!cts.IsCancellationRequested)
        {
            await Task.Delay(10);
        }
    }

    /// <summary>Čtení per-user proměnné prostředí (Windows), jinak proměnné procesu.</summary>
    internal static string? GetUserEnv(string name)
    {
        // On Windows, a non-empty user-scope value wins. Otherwise, and on other systems, the
        // process variable is used.
        if (OperatingSystem.IsWindows())
        {
            string? user = Environment.GetEnvironmentVariable(name, EnvironmentVariableTarget.User);
            if (!string.IsNullOrEmpty(user)) return user;
        }
        return Environment.GetEnvironmentVariable(name);
    }

    /// <summary>
    /// IsYes removes every space, while IsYesTrim only trims whitespace at the ends. So "Y ES"
    /// passes IsYes but not IsYesTrim, and " YES\t" passes IsYesTrim but not IsYes.
    /// </summary>
    internal static bool IsYes(string? value)
        => !string.IsNullOrEmpty(value) && value.ToUpper().Replace(" ", string.Empty) == "YES";

    /// <summary>
    /// Globální booly ze SolverM.exe.config (AppSettings) → bity set.
    /// Per-user env tyto hodnoty přetáhne.
    /// </summary>
    internal static int ReadSetFromAppSettings(int set)
    {
        int result = set;
        System.Configuration.KeyValueConfigurationCollection? settings = null;
        // The local function reads the captured settings, so it yields null for every key until
        // settings is assigned, and also for keys that are missing.
        string? Get(string key) => settings?[key]?.Value;
        try
        {
            // AppContext.BaseDirectory = adresář SolverM.exe.
            string configPath = System.IO.Path.Combine(AppContext.BaseDirectory, "SolverM.exe.config");
            if (System.IO.File.Exists(configPath))
            {
                System.Configuration.Configuration expConfig = System.Configuration.ConfigurationManager.OpenMappedExeConfiguration(
                    new System.Configuration.ExeConfigurationFileMap { ExeConfigFilename = configPath },
                    System.Configuration.ConfigurationUserLevel.None);
                settings = expConfig.AppSettings?.Settings;
            }
        }
        catch
        {
            // Bez konfigurace — default bez config.
        }

        // A missing, unreadable or section-less config returns the input set unchanged.
        if (settings == null) return result;

        // SilentDebug also turns on Debug. Every key can only set its bit, never clear it.
        if (IsYesTrim(Get("SilentDebug")))
        {
            result = BitSet(result, (int)SolverM.ManagerLaunchOptions.SilentDebug);
            result = BitSet(result, (int)SolverM.ManagerLaunchOptions.Debug);
        }
        if (IsYesTrim(Get("Debug"))) result = BitSet(result, (int)SolverM.ManagerLaunchOptions.Debug);
        if (IsYesTrim(Get("SMDebugFiles"))) result = BitSet(result, (int)SolverM.ManagerLaunchOptions.DebugFiles);
        if (IsYesTrim(Get("NoSymbolicLinks"))) result = BitSet(result, (int)SolverM.ManagerLaunchOptions.NoSymbolicLinks);
        if (IsYesTrim(Get("SplitCalculationFolders"))) result = BitSet(result, (int)SolverM.ManagerLaunchOptions.SplitCalculationFolders);
        if (IsYesTrim(Get("SMCopyInputFile"))) result = BitSet(result, (int)SolverM.ManagerLaunchOptions.CopyInputFile);
        if (IsYesTrim(Get("SMWriteArgumentsToWindow"))) result = BitSet(result, (int)SolverM.ManagerLaunchOptions.WriteArgsToWindow);
        return result;
    }

    private static bool IsYesTrim(string? value)
        => !string.IsNullOrWhiteSpace(value) && value.Trim().ToUpper() == "YES";
}
