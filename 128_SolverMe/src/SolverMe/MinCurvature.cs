/*
 * Writes the given XML next to rootFolder\name and runs SolverM.exe from this assembly's folder on
 * it, then waits for the process to exit. It reads the GeotechnicSurfaces info of analysis 1 to
 * find where the results went. That folder, made relative to rootFolder when it lies under it and
 * extended with "1", is copied as UTF-16 characters into the caller's buffer. The method returns
 * the error message, or an empty string on success.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;

namespace SolverMe {
    public static class MinCurvature {
        /// <summary>
        /// resFolderPtr must point to writable room for at least 1024 UTF-16 characters. At most
        /// that many are copied and no terminating null is written. On any failure the finally
        /// block still runs and copies zero characters.
        /// </summary>
        public static string RunMinCurvature(string rootFolder, string name, string xmlString, IntPtr resFolderPtr) {
            string err = String.Empty;
            string resFolder = String.Empty;
            try {
                string xmlPath = Path.Combine(rootFolder, name + ".xml");
                File.WriteAllText(xmlPath, xmlString, new UTF8Encoding());

                string smAppFolder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                string smAppPath = Path.Combine(smAppFolder, "SolverM.exe");

                Process p = new Process();
                p.StartInfo.FileName = smAppPath;
                p.StartInfo.Arguments = Parameter("-caller") + Parameter("FEM") +
                    Parameter("-input_file") + Parameter(xmlPath) +
                    Parameter("-working_folder") + Parameter(rootFolder) +
                    Parameter("-program_folder") + Parameter(smAppFolder) +
                    Parameter("-set") + Parameter(SolverMc.Functions.BitSet(0, 13).ToString());

                p.EnableRaisingEvents = false;
                p.StartInfo.RedirectStandardOutput = true;
                p.StartInfo.UseShellExecute = false;
                p.Start();
                // Standard output is read to the end before WaitForExit, so the child cannot block
                // on a full output pipe.
                p.StandardOutput.ReadToEnd();
                p.WaitForExit();

                SolverMc.AnalysesInfo.AnInfo anInfo;
                if (SolverMc.AnalysesInfo.AnInfo.TryLoadAnInfo(rootFolder, SolverMc.AnalysesInfo.e_type.GeotechnicSurfaces, name, 1, out anInfo, false)) {
                    if (anInfo.error) {
                        throw new Exception("Calculation ended by error!");
                    } else {
                        // With rootFolder "C:\w" and info folder "C:\w\an\x", the prefix is cut to
                        // "\an\x" and "1" appended, giving "\an\x\1". If the info cannot be
                        // loaded, resFolder stays empty and no error is returned.
                        resFolder = Path.Combine(anInfo.folder.StartsWith(rootFolder) ? anInfo.folder.Substring(rootFolder.Length, anInfo.folder.Length - rootFolder.Length) : anInfo.folder, "1");
                    }
                }
            } catch (Exception ex) {
                err = ex.Message.ToString();
            } finally {
                char[] cr = resFolder.ToCharArray();

                Marshal.Copy(cr, 0, resFolderPtr, Math.Min(1024, cr.Length));
            }

            return err;
        }

        /// <summary>
        /// Wraps the value in quotes padded with spaces and doubles any trailing backslashes.
        /// "C:\w\" thus becomes "C:\w\\" inside the quotes, and the closing quote is not read as
        /// escaped when the command line is parsed.
        /// </summary>
        private static string Parameter(string input) => " " + @"""" + input + new string('\\', input.Length - input.TrimEnd('\\').Length) + @"""" + " ";
    }
}
