/*
 * Thin wrapper over the native _MeshGeneration export of RF_GenX64.dll: Call hands FilePath to it,
 * ignores ProgramDirectory, passes error_macro by reference so the native side can write into it,
 * and returns the native exit code unchanged.
 */
using static SolverM.NewCommunication;
using SolverMc;


namespace SolverM
{
    public class Genex
    {
        [System.Runtime.InteropServices.DllImport("RF_GenX64.dll", EntryPoint = "_MeshGeneration", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern int meshGeneration(string geo_file, ref int error_macro); //geo_file je cesta k mikrosite na disku
        public int Call(string ProgramDirectory, string FilePath, ref int error_macro)
        {
            int exitCode;
            exitCode = meshGeneration(FilePath, ref error_macro);
            return exitCode;
        }
    }
}
