namespace SolverM
{
    /// <summary>
    /// Bits of the headless manager's option mask (App.config keys, SolverManager* user
    /// environment). The bits it shares with <see cref="Manager.e_set"/> have the same numbers,
    /// so a mask built here can be handed to the manager as its <c>set</c>.
    /// </summary>
    public enum ManagerLaunchOptions : int
    {
        Debug = (int)Manager.e_set.Debug,
        SilentDebug = (int)Manager.e_set.SilentDebug,
        ScripMode = (int)Manager.e_set.ScriptJS,
        CopyInputFile = (int)Manager.e_set.CopyInputFile,
        DebugFiles = 14,
        NoSymbolicLinks = 15,
        SplitCalculationFolders = 16,
        WriteArgsToWindow = 17,
    }
}
