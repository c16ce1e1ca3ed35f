/*
 * Builds command lines for external finite-element solver executables and launches them for an
 * analysis model's input file, and holds the data and status of a solver task. Each public
 * SolverRunner overload picks an executable name and an input file name ending in ".nas" or
 * ".nasc", then calls SolverProcessBase. SolverProcessBase finds the executable in the folder of
 * the assembly holding SolverRunner, chooses the working folder and builds the argument string,
 * then starts the executable through RunShell. FemSolverServiceTask pairs a calculation case with
 * its input file, model and a SolverTaskStatus, and IConFemSolverService runs a batch of such
 * tasks.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using AnalysisModel;
using CommonTools;

namespace GALVENO.K2Solver {
    /// <summary>
    /// The constructor sets every string to empty rather than null and the status to NotStarted,
    /// while AnalysisModel starts as null.
    /// </summary>
    public class FemSolverServiceTask {
        public FemSolverServiceTask() {
            CalcCaseId = 0;
            SolverInputFile = String.Empty;
            StructureDescription = String.Empty;
            CalcCaseDescription = string.Empty;
            SolverTaskStatus = new SolverTaskStatus();
            Encrypted = false;
            AnalysisModel = null;
        }

        public int CalcCaseId { get; set; }
        public string SolverInputFile { get; set; }
        public string StructureDescription { get; set; }
        public string CalcCaseDescription { get; set; }
        /// <summary>
        /// With a private setter, callers change progress through CurrentStatus on this one status
        /// object instead of swapping the object.
        /// </summary>
        public SolverTaskStatus SolverTaskStatus { get; private set; }
        public bool Encrypted { get; set; }
        public IAnalysisModel AnalysisModel { get; set; }
    }

    public static class SolverRunner {
        public static Process SolverProcess( string workingDir, IAnalysisModel analysisModel, string pipeName, bool encrypted ) {
            var solverExeName = "k2fem64.exe";
            var solverExeDir = "K2Solver64";

            // The encrypted flag here both selects the ".nasc" extension and is passed on to
            // SolverProcessBase.
            var ext = encrypted ? ".nasc" : ".nas";
            // The solver runs in the folder of the model's file name, or in the workingDir argument
            // when that name has none; only the file name is passed.
            var nasName = analysisModel.NameSolverInputFileNoExt + ext;

            return SolverProcessBase( workingDir, nasName, solverExeDir, solverExeName, encrypted, pipeName );
        }

        public static Process SolverProcess( string workingDir, IAnalysisModel analysisModel, string pipeName = null ) {
            var solverExeName = "k2fem64.exe";
            var solverExeDir = "K2Solver64";

            var nasName = analysisModel.NameSolverInputFileNoExt + ".nas";
            return SolverProcessBase( workingDir, nasName, solverExeDir, solverExeName, false, pipeName );
        }

        public static Process SolverProcessThermal( string workingDir, IAnalysisModel analysisModel, string pipeName, bool encrypted ) {
            var solverExeName = "k2femTh64.exe";
            var solverExeDir = "K2Solver64";

            // In this thermal overload encrypted only changes the extension; false is what gets
            // passed on.
            var ext = encrypted ? ".nasc" : ".nas";
            var nasName = analysisModel.NameSolverInputFileNoExt + ext;

            return SolverProcessBase( workingDir, nasName, solverExeDir, solverExeName, false, pipeName );
        }

        public static Process SolverProcessDrd( string workingDir, IAnalysisModel analysisModel, string pipeName = null ) {
            var solverExeName = "K2fem2D64.exe";
            var solverExeDir = "K2Solver64";

            var nasName = analysisModel.NameSolverInputFileNoExt + ".nas";
            return SolverProcessBase( workingDir, nasName, solverExeDir, solverExeName, false, pipeName );
        }

        // Path to file with nas data
        public static Process SolverProcess( string nasPath, bool encrypted, string pipeName = null ) {
            var solverExeName = "k2fem64.exe";
            var solverExeDir = "K2Solver64";

            return SolverProcessBase( Path.GetDirectoryName(nasPath), nasPath, solverExeDir, solverExeName, encrypted, pipeName );
        }

        // Path to file with nas data
        public static Process SolverProcessThermal( string nasPath, string pipeName = null ) {
            var solverExeName = "k2femTh64.exe";
            var solverExeDir = "K2Solver64";

            return SolverProcessBase( Path.GetDirectoryName(nasPath), nasPath, solverExeDir, solverExeName, false, pipeName );
        }

        // Path to file with nas data
        public static Process SolverProcessDrd( string nasPath, bool encrypted, string pipeName = null ) {
            var solverExeName = "K2fem2D64.exe";
            var solverExeDir = "K2Solver64";

            return SolverProcessBase( Path.GetDirectoryName(nasPath), nasPath, solverExeDir, solverExeName, false, pipeName );
        }

        // path to file with nas data
        private static Process SolverProcessBase( string workingDir, string nasPath, string solverExeFilePath, string solverExeFile, bool encrypted, string pipeName ) {
            string solverExe = string.Empty;
            var current = Assembly.GetAssembly(typeof (SolverRunner)).Location;

            // The executable path is the assembly's folder joined with the executable name, for
            // example "bin" and "k2fem64.exe" giving "bin\k2fem64.exe".
            solverExe = Path.Combine(Path.GetDirectoryName(current), solverExeFile);

            var nasPathFileName = Path.GetFileName(nasPath);
            // For example, nasPath "models\a.nas" runs in "models" with argument "a.nas", while a
            // bare "a.nas" has no folder, so workingDir is used.
            var workingDir32 = string.IsNullOrEmpty(Path.GetDirectoryName(nasPath)) ? workingDir : Path.GetDirectoryName(nasPath);

            var k2argsa = string.Format("{0}", nasPathFileName);
            // The executable path is quoted so that a path containing spaces stays one command.
            var shellCommanda = string.Format("\"{0}\"", solverExe);
            if ( !string.IsNullOrEmpty(pipeName) ) {
                // Appends a Windows named-pipe path, so pipeName "job1" turns the arguments into
                // "a.nas -pipe \\.\pipe\job1"; a null or empty name adds nothing.
                k2argsa = k2argsa + string.Format(" -pipe \\\\.\\pipe\\{0}", pipeName);
            }

            return new RunShell().ShellProces(shellCommanda, k2argsa, workingDir32);
        }
    }

    public class SolverTaskStatus {
        public SolverTaskStatus() {
            CurrentStatus = StatusFlags.NotStarted;
        }

        public StatusFlags CurrentStatus { get; set; }
        /// <summary>
        /// The values are bit flags: Error is the high bit 0x40000000 so it can be combined with
        /// another state, and NotStarted is 0, so it is set only when no other flag is.
        /// </summary>
        [Flags]
        public enum StatusFlags {
            NotStarted = 0,
            InProgress = 1,
            Finished = 2,
            Error = 0x40000000,
            Canceled = 8
        }
    }

    /// <summary>
    /// The interface extends IDisposable, so an implementation can be disposed once its analyses
    /// are done.
    /// </summary>
    public interface IConFemSolverService : IDisposable {
        Task RunAnalysis( IEnumerable<FemSolverServiceTask> solverTasks, bool silent = false );
    }
}
