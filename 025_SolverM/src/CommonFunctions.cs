/*
 * Renames an existing file to a backup name by appending a suffix, mostly only when bit 5 of the
 * settings value is set. When a file isn't found, a message box is shown only if bit 6 is clear.
 */
using System;
using System.IO;
using System.Windows;
using static SolverM.VelkaData;

namespace SolverM
{
    public class CommonFunctions
    {
        public CommonFunctions() { }
        /// <summary>
        /// With bit 5 set, backs up the file with suffix 666. If the file doesn't exist, it shows a
        /// message box unless bit 6 is set, then throws in either case. With bit 5 clear it does
        /// nothing.
        /// </summary>
        public static void TryFileBackupInDebug(string path_file, string oldfilename, string analysis_type_and_id, int set)
        {
            if (SolverMc.Functions.BitIsSet(set, 5))
            {
                string old = Path.Combine(path_file, oldfilename);
                if (File.Exists(old))
                {
                    MoveToBackup(old, "666");
                }
                else
                { 
                    if (SolverMc.Functions.BitIsSet(set, 5) && !SolverMc.Functions.BitIsSet(set, 6))
                    {
                        MessageBox.Show("Missing file : " + oldfilename + " for anylysis" + analysis_type_and_id + "!");
                    }
                    throw new Exception("Missing file : " + oldfilename + " for anylysis" + analysis_type_and_id + "!"); }
            }
        }
        /// <summary>
        /// Backs up only when bit 5 is set and the file exists; a file that isn't there is silently
        /// skipped.
        /// </summary>
        public static void TryFileBackupInDebugString(string path_file, string oldfilename, int set, string AddText)
        {
            if (SolverMc.Functions.BitIsSet(set, 5))
            {
                string old = Path.Combine(path_file, oldfilename);
                if (File.Exists(old))
                {
                    MoveToBackup(old, AddText);
                }
            }
        }
        /// <summary>
        /// Full-path variant of the overload above with the same rules.
        /// </summary>
        public static void TryFileBackupInDebugString(string file_path_name, int set, string AddText)
        {

            if (SolverMc.Functions.BitIsSet(set, 5) && File.Exists(file_path_name))
            {
                MoveToBackup(file_path_name, AddText);
            }
        }
        /// <summary>
        /// Backs up whatever bit 5 says. A file that isn't there never throws; it only shows a
        /// message box when bit 5 is set and bit 6 clear.
        /// </summary>
        public static void TryFileBackupInString(string path_file, string oldfilename, string analysis_type_and_id, int set, string AddText)
        {

            string old = Path.Combine(path_file, oldfilename);
            if (File.Exists(old))
            {
                MoveToBackup(old, AddText);
            }
            else
            {
                if (SolverMc.Functions.BitIsSet(set, 5) && !SolverMc.Functions.BitIsSet(set, 6))
                {
                    MessageBox.Show("Missing file : " + oldfilename + " for anylysis" + analysis_type_and_id + "!");
                }
            }
        }

        /// <summary>
        /// Renames the file by appending suffix. Removes any old backup first, because File.Move
        /// fails if the target exists.
        /// </summary>
        private static void MoveToBackup(string file, string suffix)
        {
            if (File.Exists(file + suffix))
            {
                File.Delete(file + suffix);
            }
            File.Move(file, file + suffix);
        }


    }
}
