using System;
using System.Collections.Generic;
using SolverMc;

namespace SolverM
{
    public partial class FilPXDS
    {
        // How the iterated soil values (SP0: C1, C2x, C2y) become 2D subsoils of the PXDS file is
        // shown by no file, so these rewrites report that the PXDS file is left as it is.

        /// <summary>
        /// Rewrite the PXDS file with the soil subsoils of the iteration (not written: reports).
        /// </summary>
        public static bool TryModifySubsoilSoil(string working_folder, string file_name_PXDS, string back_up_add_name, FileSP0 fileSP0,
            List<VelkaData.Mesh.Mto.Macro2d> list_macro_2d, FilesMy input, int set, List<double> c_default_value)
        {
            Console.Error.WriteLine($"PXDS: the soil subsoils are not written into \"{file_name_PXDS}\" in \"{working_folder}\" (no writer for the SP0 soil values); the file stays as it is.");
            return false;
        }

        /// <summary>
        /// Rewrite the PXDS file with the Pasternak subsoils of the iteration (not written: reports).
        /// </summary>
        public static bool TryModifySubsoilPasternak(string working_folder, string file_name_PXDS, string back_up_add_name, FileSP0 fileSP0,
            FilesMy input, int set)
        {
            Console.Error.WriteLine($"PXDS: the Pasternak subsoils are not written into \"{file_name_PXDS}\" in \"{working_folder}\" (no writer for the SP0 soil values); the file stays as it is.");
            return false;
        }

        public partial class FillData
        {
            /// <summary>
            /// Old models define no merge faces of the 2D releases; the macros flagged old_merge
            /// are not merged (no file shows the merge): reports them.
            /// </summary>
            private static void FillSurface_0(HashSet<int> merge_macros)
            {
                if (merge_macros.Count > 0)
                    Console.Error.WriteLine("PXDS: the 2D release macros of an old model (" + string.Join(", ", merge_macros) + ") are not merged.");
            }
        }
    }

    /// <summary>
    /// GIRDB file of a task. Its format is shown by no file, so it is not written: reports.
    /// </summary>
    public static class GIRDBfile
    {
        public static bool CreateGirdbFile(object data, MinorTask.TaskInfo taskInfo, object input)
        {
            Console.Error.WriteLine($"GIRDB: the file \"{taskInfo?.name}.GIRDB\" is not written (its format is not known).");
            return false;
        }
    }
}
