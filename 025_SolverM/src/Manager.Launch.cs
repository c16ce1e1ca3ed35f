using System.Collections.Generic;
using SolverMc;

namespace SolverM
{
    public partial class Manager
    {
        /// <summary>
        /// Whether a run with this option mask and caller shows the progress window, decided as
        /// the manager decides it when it starts: FEM shows it; Profiler, VACATKO and RFEM do not;
        /// TORTETRA keeps the ShowUi bit of the mask; "-show_progress_window" turns it on and the
        /// DoNotShowUi bit turns it off again. An unknown caller shows no window.
        /// </summary>
        public static bool ResolveShowUi(int set, string caller, List<string> args)
        {
            switch (caller)
            {
                case "FEM":
                    set = Functions.BitSet(set, (int)e_set.ShowUi);
                    break;
                case "Profiler":
                case "VACATKO":
                case "RFEM":
                    set = Functions.BitClear(set, (int)e_set.ShowUi);
                    break;
                case "TORTETRA":
                    break;
                default:
                    return false;
            }
            if (args != null && args.Contains("-show_progress_window"))
                set = Functions.BitSet(set, (int)e_set.ShowUi);
            if (Functions.BitIsSet(set, (int)e_set.DoNotShowUi))
                set = Functions.BitClear(set, (int)e_set.ShowUi);
            return Functions.BitIsSet(set, (int)e_set.ShowUi);
        }

        /// <summary>
        /// The token after the first exact match of key (empty when there is none) and the index
        /// of that token in args (-1 when there is none).
        /// </summary>
        public static string GetInputFromArgs(string key, List<string> args, out int index)
        {
            index = -1;
            if (args != null)
            {
                for (int i = 0, n = args.Count - 1; i < n; i++)
                {
                    if (args[i] == key)
                    {
                        index = i + 1;
                        return args[i + 1];
                    }
                }
            }
            return string.Empty;
        }
    }
}
