/*
 * Runs native GenX.dll operations by loading the library at run time, first by plain name and then
 * from ProgramDirectory, looking up an export by name, turning it into a delegate, calling it and
 * freeing the library. The TaskInfo-based Call drives mesh-type tasks through a list export that
 * gets a pinned 100-slot buffer for extra error numbers and a GenexWrap callback block, and drives
 * cutting-pattern tasks through cut and pattern exports chosen by bits in taskInfo.spec.
 * TryConvertToSolverTaskError turns a failed exit code plus those extra numbers into a
 * SolverTaskError.
 */
using static SolverM.MinorTask;
using static SolverM.NewCommunication;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using SolverMc;

namespace SolverM
{
    public static class Genex_PUVODNI
    {

        /// <summary>
        /// Returns true only when the native work ends with exit code 0; for a failed mesh call
        /// genXExitCode gets the code and errPlus the extra numbers the native side wrote. Task
        /// kinds other than the four listed call nothing and return false. Any exception is
        /// rethrown wrapped, with an empty message and the original as InnerException.
        /// </summary>
        public static unsafe bool Call(string ProgramDirectory, string FilePath, out int? genXExitCode, out List<int> errPlus, TaskInfo taskInfo)
        {
            bool genexLoadLibrary = false;
            bool genexCallLibrary = false;
            IntPtr ptrlibGEN = IntPtr.Zero, ptr = IntPtr.Zero;
            bool returnValue = false;

            genXExitCode = null;
            errPlus = new List<int>();

            IntPtr pointer123 = IntPtr.Zero;
            GCHandle errPlusHandle = default(GCHandle);
            try
            {
                // Capacity of the extra-error buffer; outArray goes in as this capacity and comes
                // back, by ref, as the count the native side wrote.
                int errPlusListLength = 100;
                int outArray = errPlusListLength;
                int[] errPlusArr = new int[errPlusListLength];

                // Pinned so the address handed to native code stays valid even if the garbage
                // collector runs during the call; the handle is freed in finally.
                errPlusHandle = GCHandle.Alloc(errPlusArr, GCHandleType.Pinned);
                IntPtr errPlusArrPointer = errPlusHandle.AddrOfPinnedObject();

                int exitCode = 0;

                //Externi funkce
                //a/ nactu knihovnu GenX.dll
                ptrlibGEN = NativeMethods.LoadLibrary(@"GenX.dll");

                // Tries the normal DLL search first and only then the copy in ProgramDirectory; if
                // both fail, the 'Unable to load GenX.dll.' exception is thrown.
                if (ptrlibGEN != IntPtr.Zero)
                {
                    genexLoadLibrary = true;
                }
                else
                {
                    ptrlibGEN = NativeMethods.LoadLibrary(Path.Combine(ProgramDirectory, @"GenX.dll"));
                    if (ptrlibGEN != IntPtr.Zero)
                    {
                        genexLoadLibrary = true;
                    }
                }

                if (genexLoadLibrary)
                {
                    //b/ z GenX zjistim delegata
                    switch (taskInfo.task)
                    {
                        // All three task kinds share the list-based mesh export and the .GEO
                        // input.
                        case e_task.Mesh:
                        case e_task.Discontinuity:
                        case e_task.GeotechnicalSurfaces:

                            // For these tasks the export is given FilePath with .GEO appended, so
                            // callers pass the path without that suffix.
                            FilePath += ".GEO";
                            ptr = NativeMethods.GetProcAddress(ptrlibGEN, "_MeshGenerationListStructureW");
                            if (ptr != IntPtr.Zero)
                            {
                                genexCallLibrary = true;
                            }
                            if (genexCallLibrary)
                            {
                                MeshGenerationList mgl = (MeshGenerationList)Marshal.GetDelegateForFunctionPointer(ptr, typeof(MeshGenerationList));

                                var sol = taskInfo.GetCalculationSolverParts();

                                (float percent, float add)? progressScale;
                                // Progress from this run is placed inside the first solver part:
                                // with Item2 = 0.5 and Item3 = 0.25, a raw 40 is reported as 50 +
                                // 0.25 * 40 = 60; with no parts, raw values are sent unchanged.
                                if (sol.Count > 0) { progressScale = (sol[0].Item2 * 100, sol[0].Item3); }
                                else { progressScale = null; }

                                // Uses the first id in tasksIds, so the list must not be empty.
                                GenexMessages genCom = new GenexMessages(taskInfo.guid, taskInfo.tasksIds[0], taskInfo.actions, null, progressScale);

                                // Unmanaged copy of the callback block, sized from the struct and
                                // filled by StructureToPtr; it is freed in finally once the native
                                // call has returned.
                                pointer123 = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(GenexMessages.GenexWrap)));
                                Marshal.StructureToPtr(genCom.gWrap, pointer123, false);

                                // Blocks until the native mesh run ends; during the run native
                                // code may call back into genCom for progress and for the
                                // interrupt flag.
                                exitCode = mgl(FilePath, errPlusArrPointer, ref outArray, pointer123);

                                returnValue = exitCode == 0 ? true : false;
                                if (!returnValue)
                                {
                                    genXExitCode = exitCode;
                                    

                                    // outArray is the count that was written; for example, 3
                                    // copies errPlusArr[0..2] into errPlus. A count above 100
                                    // cannot fit the buffer and is reported as an exception.
                                    if (outArray <= errPlusListLength)
                                    {
                                        for (int i = 0; i < outArray; i++)
                                        {
                                            errPlus.Add(errPlusArr[i]);
                                        }
                                    }
                                    else
                                    {
                                        throw new Exception("Error during mesh generation, functin _MeshGenerationListW returned larger array than sended in! in - " + errPlusListLength.ToString() + ", out - " + outArray.ToString() + ".");
                                    }

                                    
                                }
                                else
                                {
                                    // On success the final 100 is posted unless a raw 100 was
                                    // already sent, because the 5-point throttle can leave the
                                    // last report below it.
                                    if (genCom != null)
                                    {
                                        genCom.ProgressStep100();

                                    }
                                }
                                // Keeps genCom, and with it the delegates behind the function
                                // pointers in pointer123, reachable until the native call has
                                // returned; a collected delegate would leave native code calling a
                                // dangling pointer.
                                GC.KeepAlive(genCom);
                            }
                            else
                            {
                                throw new Exception("Unable to load _MeshGenerationListW in GenX.dll.");
                            }

                            break;

                        case e_task.CuttingPattern:

                            // Exports are looked up by their decorated names; index 0 is the cut,
                            // 1 the pattern and 2 the O-pattern function, and the later calls rely
                            // on that order.
                            List<IntPtr> ptr2 = new List<IntPtr>(3);
                            ptr2.Add(NativeMethods.GetProcAddress(ptrlibGEN, "?GenexCutW@@YAHPEA_W@Z"));
                            ptr2.Add(NativeMethods.GetProcAddress(ptrlibGEN, "?GenexPatternW@@YAHPEA_W0AEAH11@Z"));
                            ptr2.Add(NativeMethods.GetProcAddress(ptrlibGEN, "?GenexOPatternW@@YAHPEA_W0AEAH11HAEAN@Z"));

                            // The branch runs when at least one of the three exports was found.
                            if (ptr2.Any(x => x != IntPtr.Zero))
                            {
                                genexCallLibrary = true;
                            }
                            if (genexCallLibrary)
                            {
                                // newFilePath keeps the incoming path as the output, while
                                // FilePath is moved into the internal calculation subfolder
                                // without its extension; for example, dir/job.cp becomes
                                // dir/<internal folder>/job.
                                string newFilePath = FilePath;
                                var dirName= VelkaData.CuttingPatternTask.GetInternalCalculationFolderName();
                                FilePath = Path.Combine(Path.GetDirectoryName(FilePath), dirName, Path.GetFileNameWithoutExtension(FilePath));
                                // Moves the top-level contents of the original folder into the
                                // internal subfolder before the native steps run; the later checks
                                // count files in the original folder to see whether any output was
                                // written.
                                Mlink.MoveContentOfFolder(Path.GetDirectoryName(newFilePath), Path.GetDirectoryName(FilePath), SearchOption.TopDirectoryOnly);

                                // The cut and then the pattern run when this spec bit is set; the
                                // pattern step runs only if the cut returned 0.
                                if (SolverMc.Functions.BitIsSet(taskInfo.spec, (int)MinorTask.TaskInfo.e_spec.CuttingPattern_GenexCutW))
                                {
                                    CreateCut cc = (CreateCut)Marshal.GetDelegateForFunctionPointer(ptr2[0], typeof(CreateCut));
                                    CreatePattern cp = (CreatePattern)Marshal.GetDelegateForFunctionPointer(ptr2[1], typeof(CreatePattern));

                                    // Cut gets only the internal path; pattern gets both the
                                    // internal path and newFilePath.
                                    exitCode = cc(FilePath);
                                    if (exitCode == 0)
                                    {
                                        // Start numbers for patterns, lines and beams begin at 1
                                        // and are passed by ref, so the native side may change
                                        // them.
                                        int pattern = 1;
                                        int line = 1;
                                        int beam = 1;
                                        exitCode = cp(FilePath, newFilePath, ref pattern, ref line, ref beam);
                                        // Exit code 0 with no file at all in the output folder is
                                        // turned into an exception instead of a success.
                                        if (exitCode == 0 && Directory.GetFiles(Path.GetDirectoryName(newFilePath), "*.*", SearchOption.TopDirectoryOnly).Length == 0)
                                        {
                                            throw new Exception("GenexPatternW dit not generate any files!");
                                        }
                                    }
                                }

                                // Checked separately from the cut bit, so both steps may run; when
                                // both bits are set, this step's exit code replaces the earlier
                                // one.
                                if (SolverMc.Functions.BitIsSet(taskInfo.spec, (int)MinorTask.TaskInfo.e_spec.CuttingPattern_GenexOPatternW))
                                {
                                    CreateOPattern cop = (CreateOPattern)Marshal.GetDelegateForFunctionPointer(ptr2[2], typeof(CreateOPattern));

                                    int pattern = 1;
                                    int line = 1;
                                    int beam = 1;
                                    int cutLine = 1;
                                    // The cut-line start goes by value, and the tolerance,
                                    // starting at 0.0, goes by ref.
                                    double oVersion = 0.0;
                                    exitCode = cop(FilePath, newFilePath, ref pattern, ref line, ref beam , cutLine, ref oVersion);
                                    if (exitCode == 0 && Directory.GetFiles(Path.GetDirectoryName(newFilePath), "*.*", SearchOption.TopDirectoryOnly).Length == 0)
                                    {
                                        throw new Exception("GenexOPatternW dit not generate any files!");
                                    }
                                    // Codes 1, 2, 3 and 100 get specific messages; any other
                                    // non-zero code reaches the generic exception below.
                                    switch (exitCode)
                                    {
                                        case 1: throw new Exception(string.Format("GenexOPatternW failed to read .OPATD file, function returned err: {0}.", exitCode));
                                        case 2: throw new Exception(string.Format("GenexOPatternW failed to read mesh files, function returned err: {0}.", exitCode));
                                        case 3: throw new Exception(string.Format("GenexOPatternW failed to create patterns, function returned err: {0}.", exitCode));
                                        case 100: throw new Exception(string.Format("GenXCutPatt.dll not found, function returned err: {0}.", exitCode));
                                    }
                                }

                                // Created without a progress scale, only to post the final 100
                                // after success.
                                GenexMessages genCom = new GenexMessages(taskInfo.guid, taskInfo.tasksIds[0], taskInfo.actions);

                                // If neither spec bit is set, exitCode stays 0 and the run counts
                                // as a success; any non-zero code throws, so this branch either
                                // returns true or throws.
                                returnValue = exitCode == 0 ? true : false;
                                if (!returnValue)
                                {
                                    throw new Exception(string.Format("Error during mesh generation, function GenexPatternW returned err: {0}.", exitCode));
                                }
                                else
                                {
                                    // Removes the internal subfolder together with everything in
                                    // it once all steps have succeeded.
                                    Directory.Delete(Path.GetDirectoryName(FilePath), true);
                                    if (genCom != null)
                                    {
                                        genCom.ProgressStep100();
                                    }
                                }
                                GC.KeepAlive(genCom);
                            }
                            else
                            {
                                throw new Exception("Unable to load GenexCutW or GenexPatternW in GenX.dll.");
                            }
                            break;
                    }



                    //c/ knihovnu GenX odstranim
                    NativeMethods.FreeLibrary(ptrlibGEN);
                    // Zeroed after freeing so that the finally block does not free the library a
                    // second time.
                    ptrlibGEN = IntPtr.Zero;
                }
                else
                {
                    throw new Exception("Unable to load GenX.dll.");
                }

            }
            catch (Exception E)
            {
                // The wrapper has an empty message; the native or I/O failure is kept in
                // InnerException.
                throw new Exception("", E);
            }
            finally
            {

                // Cleanup runs on success and failure alike: the callback block, the pinned buffer
                // and, if an exception skipped the normal release, the library.
                if (pointer123 != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(pointer123);
                    pointer123 = IntPtr.Zero;
                }

                if (errPlusHandle.IsAllocated)
                {
                    errPlusHandle.Free();
                }

                if (genexLoadLibrary)
                {
                    if (ptrlibGEN != IntPtr.Zero)
                    {
                        //c/ knihovnu GenX odstranim
                        NativeMethods.FreeLibrary(ptrlibGEN);
                    }
                }
            }
            return returnValue;
        }

        
        /// <summary>
        /// Runs the independent refinement export for Mesh tasks only, on FilePath as given, with
        /// no suffix added. The export returns nothing, so success means only that it was found and
        /// returned; genXExitCode stays null and errPlus stays empty. Other task kinds return
        /// false.
        /// </summary>
        public static unsafe bool CallIndependentPart(string ProgramDirectory, string FilePath, out int? genXExitCode, out List<int> errPlus, TaskInfo taskInfo)
        {
            bool genexLoadLibrary = false;
            bool genexCallLibrary = false;
            IntPtr ptrlibGEN = IntPtr.Zero, ptr = IntPtr.Zero;
            bool returnValue = false;

            genXExitCode = null;
            errPlus = new List<int>();

            try
            {
                //Externi funkce
                //a/ nactu knihovnu GenX.dll
                ptrlibGEN = NativeMethods.LoadLibrary(@"GenX.dll");
                if (ptrlibGEN != IntPtr.Zero)
                {
                    genexLoadLibrary = true;
                }
                else
                {
                    ptrlibGEN = NativeMethods.LoadLibrary(Path.Combine(ProgramDirectory, @"GenX.dll"));
                    if (ptrlibGEN != IntPtr.Zero)
                    {
                        genexLoadLibrary = true;
                    }
                }

                if (genexLoadLibrary)
                {
                    //b/ z GenX zjistim delegata
                    switch (taskInfo.task)
                    {

                        case e_task.Mesh:

                            ptr = NativeMethods.GetProcAddress(ptrlibGEN, "_IndependentRefinementW");
                            if (ptr != IntPtr.Zero)
                            {
                                genexCallLibrary = true;
                            }

                            if (genexCallLibrary)
                            {
                                var MeshGenerationLocal = (IndependentRefinement)Marshal.GetDelegateForFunctionPointer(ptr, typeof(IndependentRefinement));

                                MeshGenerationLocal(FilePath);

                                returnValue = true;
                            }
                            else
                            {
                                throw new Exception("Unable to load _IndependentRefinementW in GenX.dll.");
                            }

                            break;
                    }
                    //c/ knihovnu GenX odstranim
                    NativeMethods.FreeLibrary(ptrlibGEN);
                    ptrlibGEN = IntPtr.Zero;
                }
                else
                {
                    throw new Exception("Unable to load GenX.dll.");
                }

            }
            catch (Exception E)
            {
                throw new Exception("", E);
            }
            finally
            {
                // Frees the library only when an exception left it loaded; the normal path has
                // already released it and set the handle to zero.
                if (genexLoadLibrary)
                {
                    if (ptrlibGEN != IntPtr.Zero)
                    {
                        //c/ knihovnu GenX odstranim
                        NativeMethods.FreeLibrary(ptrlibGEN);
                    }
                }
            }
            return returnValue;
        }



        /// <summary>
        /// Cdecl, with a UTF-16 path; err receives a native error value by ref.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        delegate int MeshGeneration([MarshalAs(UnmanagedType.LPWStr)]string FilePath, ref int err);

        /// <summary>
        /// Has no calling-convention attribute, so the platform default applies. list points to the
        /// pinned int buffer, err is its capacity going in and the written count coming out, and
        /// structure points to the GenexWrap copy.
        /// </summary>
        delegate int MeshGenerationList([MarshalAs(UnmanagedType.LPWStr)]string FilePath, IntPtr list, ref int err, IntPtr structure);

        /// <summary>
        /// Runs _MeshGenerationW and returns true on exit code 0. Both out parameters are always
        /// null; the native error value lands in _err and is not passed on.
        /// </summary>
        public static bool Call(string ProgramDirectory, string FilePath, out int? genXExitCode, out int? errPlus)
        {
            bool genexLoadLibrary = false;
            bool genexCallLibrary = false;
            IntPtr ptrlibGEN = IntPtr.Zero;
            genXExitCode = null;
            errPlus = null;
            int _err = 0;
            bool returnValue = false;

            //Externi funkce
            //a/ nactu knihovnu GenX.dll
            ptrlibGEN = NativeMethods.LoadLibrary(@"GenX.dll");


            // Same two-step load as the other methods: plain name first, then ProgramDirectory.
            if (ptrlibGEN != IntPtr.Zero)
            {
                genexLoadLibrary = true;
            }
            else
            {
                ptrlibGEN = NativeMethods.LoadLibrary(Path.Combine(ProgramDirectory, @"GenX.dll"));
                if (ptrlibGEN != IntPtr.Zero)
                {
                    genexLoadLibrary = true;
                }
            }

            if (genexLoadLibrary)
            {
                //b/ z GenX zjistim delegata
                IntPtr ptr = NativeMethods.GetProcAddress(ptrlibGEN, "_MeshGenerationW");
                if (ptr != IntPtr.Zero)
                {
                    genexCallLibrary = true;
                }

                if (genexCallLibrary)
                {
                    MeshGeneration MeshGen = (MeshGeneration)Marshal.GetDelegateForFunctionPointer(ptr, typeof(MeshGeneration));

                    returnValue = MeshGen(FilePath, ref _err) == 0 ? true : false;
                }
                else
                {
                    throw new Exception("Unable to load _MeshGenerationW in GenX.dll.");
                }

                //c/ knihovnu GenX odstranim
                NativeMethods.FreeLibrary(ptrlibGEN);
            }
            else
            {
                throw new Exception("Unable to load GenX.dll.");
            }
            return returnValue;
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        delegate int MeshGenerationSimple([MarshalAs(UnmanagedType.LPWStr)]string File);

        /// <summary>
        /// Has no MarshalAs attribute, so the string uses the default marshaling for delegate
        /// parameters.
        /// </summary>
        delegate int FindCrack(string File);

        /// <summary>
        /// Returns void, so callers get no exit code from the refinement.
        /// </summary>
        delegate void IndependentRefinement([MarshalAs(UnmanagedType.LPWStr)]string FilePath);

        delegate int CreateCut([MarshalAs(UnmanagedType.LPWStr)]string File);
        delegate int CreatePattern([MarshalAs(UnmanagedType.LPWStr)]string FileIn, [MarshalAs(UnmanagedType.LPWStr)]string FileOut, ref int i_start_pattern, ref int i_start_line, ref int i_start_beam);
        delegate int CreateOPattern([MarshalAs(UnmanagedType.LPWStr)]string FileIn, [MarshalAs(UnmanagedType.LPWStr)]string FileOut, ref int i_start_pattern, ref int i_start_line, ref int i_start_beam, int i_start_cut_line, ref double d_tolerance_over);

        #region CRACKS

        /// <summary>
        /// Runs _FindCrack on a path without a suffix. Exit code 0 gives true and any other code
        /// throws; a missing export or a DLL that cannot be loaded returns false without throwing.
        /// </summary>
        public static bool CallFindCrack(string ProgramDirectory, string FilePathWithoutSuffix)
        {
            bool genexLoadLibrary = false;
            bool genexCallLibrary = false;
            bool returnValue = false;

            IntPtr ptrlibGEN = NativeMethods.LoadLibrary(@"GenX.dll");

            if (ptrlibGEN != IntPtr.Zero)
            {
                genexLoadLibrary = true;
            }
            else
            {
                ptrlibGEN = NativeMethods.LoadLibrary(Path.Combine(ProgramDirectory, @"GenX.dll"));
                if (ptrlibGEN != IntPtr.Zero)
                {
                    genexLoadLibrary = true;
                }
            }

            if (genexLoadLibrary)
            {
                IntPtr ptr = NativeMethods.GetProcAddress(ptrlibGEN, "_FindCrack");
                if (ptr != IntPtr.Zero)
                {
                    genexCallLibrary = true;
                }

                if (genexCallLibrary)
                {
                    FindCrack FindCrackLocal = (FindCrack)Marshal.GetDelegateForFunctionPointer(ptr, typeof(FindCrack));
                    returnValue = FindCrackLocal(FilePathWithoutSuffix) == 0 ? true : false;
                    if (!returnValue)
                    {
                        throw new Exception("Error during CrackFinding.");
                    }

                }
                //c/ knihovnu GenX odstranim
                NativeMethods.FreeLibrary(ptrlibGEN);
            }
            return returnValue;
        }

        #endregion

        #region CUTTING PATTERN

        /// <summary>
        /// Resolves _GenexCutW from GenX.dll with the same two-step load; when the library cannot
        /// be loaded or the export is missing, it returns false without throwing.
        /// </summary>
        public static bool CallCreateCut(string ProgramDirectory)
        {
            bool genexLoadLibrary = false;
            bool genexCallLibrary = false;
            bool returnValue = false;
            string function = "_GenexCutW";
            IntPtr ptrlibGEN = NativeMethods.LoadLibrary(@"GenX.dll");

            if (ptrlibGEN != IntPtr.Zero)
            {
                genexLoadLibrary = true;
            }
            else
            {
                ptrlibGEN = NativeMethods.LoadLibrary(Path.Combine(ProgramDirectory, @"GenX.dll"));
                if (ptrlibGEN != IntPtr.Zero)
                {
                    genexLoadLibrary = true;
                }
            }
            if (genexLoadLibrary)
            {
                IntPtr ptr = NativeMethods.GetProcAddress(ptrlibGEN, function);
                if (ptr != IntPtr.Zero)
                {
                    genexCallLibrary = true;
                }

                if (genexCallLibrary)
                {
                    CreateCut CreateCutLocal = (CreateCut)Marshal.GetDelegateForFunctionPointer(ptr, typeof(CreateCut));
                    if (!returnValue)
                    {
                        throw new Exception("Error during " + function + ".");
                    }

                }
                //c/ knihovnu GenX odstranim
                NativeMethods.FreeLibrary(ptrlibGEN);
            }
            return returnValue;
        }

        #endregion

        /// <summary>
        /// Always sets type to ERROR, along with the guid and id = genXExitCode. For the codes that
        /// read errPlus, and only when it is non-empty, numbers receives every extra value and the
        /// entity fields get the values the code assigns; otherwise only type, guid and id are set.
        /// </summary>
        public static SolverTaskError TryConvertToSolverTaskError(Guid guid,int genXExitCode, List<int> errPlus)
        {
            SolverTaskError err = new SolverTaskError();
            err.type = "ERROR";
            err.guid = guid;
            err.id = genXExitCode;

            switch (genXExitCode)
            {
                // All extra values are surface numbers.
                case 11: //werrNedefPlocha
                    if (errPlus.Count > 0)
                    {
                        err.numbers = Functions.ConvertToObjectArray(errPlus);
                        err.surfaces = errPlus.ToArray();
                    }
                    break;
                // All extra values are node numbers; code 16 below does the same.
                case 15: //wErrOtvorNS 
                    if (errPlus.Count > 0)
                    {
                        err.numbers = Functions.ConvertToObjectArray(errPlus);
                        err.nodes = errPlus.ToArray();
                    }
                    break;
                case 16: //wErrPrekNS
                    if (errPlus.Count > 0)
                    {
                        err.numbers = Functions.ConvertToObjectArray(errPlus);
                        if (errPlus.Count > 0) { err.nodes = errPlus.ToArray(); }
                    }
                    break;
                // The first value is a surface and the second and third are a pair of lines: [7,
                // 3, 4] gives surfaces {7} and lines {3, 4}, while [7, 3] gives only surfaces {7}.
                case 21: //wErrAp 
                    if (errPlus.Count > 0)
                    {
                        err.numbers = Functions.ConvertToObjectArray(errPlus);
                        if (errPlus.Count > 0) { err.surfaces = new int[] { errPlus[0] }; }
                        if (errPlus.Count > 2) { err.lines = new int[] { errPlus[1], errPlus[2] }; }
                    }
                    break;
                // Codes 22 and 23 both list surfaces only.
                case 22: //wErrAp1
                    if (errPlus.Count > 0)
                    {
                        err.numbers = Functions.ConvertToObjectArray(errPlus);
                        err.surfaces = errPlus.ToArray();
                    }
                    break;
                case 23: //wErrAp1
                    if (errPlus.Count > 0)
                    {
                        err.numbers = Functions.ConvertToObjectArray(errPlus);
                        err.surfaces = errPlus.ToArray();
                    }
                    break;
                // The first value is a line and the second a surface: [5, 2] gives lines {5} and
                // surfaces {2}.
                case 24: //wErrAp2
                case 25: //wErrAp3
                    if (errPlus.Count > 0)
                    {
                        err.numbers = Functions.ConvertToObjectArray(errPlus);
                        if (errPlus.Count > 0) { err.lines = new int[] { errPlus[0] }; } 
                        if (errPlus.Count > 1) { err.surfaces = new int[] { errPlus[1] }; }
                    }
                    break;
                // The first value is a node and the second a surface.
                case 26: //wErrPrun4
                case 27: //wErrPrun5
                    if (errPlus.Count > 0)
                    {
                        err.numbers = Functions.ConvertToObjectArray(errPlus);
                        if (errPlus.Count > 0) { err.nodes = new int[] { errPlus[0] }; } 
                        if (errPlus.Count > 1) { err.surfaces = new int[] { errPlus[1] }; }
                    }
                    break;
                // The same values are set as both surfaces and solids.
                case 28: //wErrAp4
                    if (errPlus.Count > 0)
                    {
                        err.numbers = Functions.ConvertToObjectArray(errPlus);
                        err.surfaces = errPlus.ToArray();
                        err.solids = errPlus.ToArray();
                    }
                    break;
                // All values are members.
                case 30: //wErrPar
                    if (errPlus.Count > 0)
                    {
                        err.numbers = Functions.ConvertToObjectArray(errPlus);
                        err.members = errPlus.ToArray();
                    }
                    break;
                // All values are lines.
                case 35: //wErrLin
                    if (errPlus.Count > 0)
                    {
                        err.numbers = Functions.ConvertToObjectArray(errPlus);
                        err.lines = errPlus.ToArray();
                    }
                    break;
                // Codes 50 to 52 list solids only.
                case 50: //wErrAp5
                case 51: //wErrAp6
                case 52: //wErrAp7
                    if (errPlus.Count > 0)
                    {
                        err.numbers = Functions.ConvertToObjectArray(errPlus);
                        err.solids = errPlus.ToArray();
                    }
                    break;
                // The first value is a solid and the second a surface.
                case 53: //wErrPrun6
                    if (errPlus.Count > 0)
                    {
                        err.numbers = Functions.ConvertToObjectArray(errPlus);
                        if (errPlus.Count > 0) { err.solids = new int[] { errPlus[0] }; } 
                        if (errPlus.Count > 1) { err.surfaces = new int[] { errPlus[1] }; }
                    }
                    break;
                case 54: //wErrPrun7
                    if (errPlus.Count > 0)
                    {
                        err.numbers = Functions.ConvertToObjectArray(errPlus);
                        if (errPlus.Count > 0) { err.solids = errPlus.ToArray(); }
                    }
                    break;
                // The first value is a status code and the second, when present, a solid; every
                // status except 312 sets it, so [300, 9] gives solids {9} while [312, 9] sets no
                // solid.
                case 55: //wErrMGenexSt
                    if (errPlus.Count > 0)
                    {
                        err.numbers = Functions.ConvertToObjectArray(errPlus);
                        switch (errPlus[0])
                        {
                            case 312: break; //wErrGenexWarn_sp_syn … Status_Syntax_Error_SP
                            case 300: //wErrGenexWarn_stwOverlapSR_K … Status_2Springs_overlaping_in_Node
                            case 304: //wErrGenexWarn_stwOverlapSR_O … Status_2Flex_Supports_overlaping_stwOverlapSR_O
                            case 309: //wErrGenexWarn_stwOverlapSR_O … Status_Spring_overlaps_FlexSupport_L
                            case 310: //wErrGenexWarn_stwOverlapSR_L … Status_Spring_overlaps_RigidSupport_L
                                if (errPlus.Count > 1) { err.solids = new int[] { errPlus[1] }; }
                                break;
                            default:
                                if (errPlus.Count > 1) { err.solids = new int[] { errPlus[1] }; }
                                break;
                        }
                    }
                    break;
                // Only numbers is filled; no entity field is set.
                case 56: //wErrWrSo14
                    if (errPlus.Count > 0)
                    {
                        err.numbers = Functions.ConvertToObjectArray(errPlus);
                    }
                    break;
                // Only the first value is used, as a line.
                case 61: //wErrPrazdndplo
                    if (errPlus.Count > 0)
                    {
                        err.numbers = Functions.ConvertToObjectArray(errPlus);
                        if (errPlus.Count > 0) { err.lines = new int[] { errPlus[0] }; }
                    }
                    break;

                //bez chytového čísla
                case 2: //wErrUz1 … Error_LGSEC
                case 3: //wErrNa1 … Error_NoSubfolder
                case 4: //wErrNa3 … Error_NoPermission
                case 5: //wErrWrGs2 … Error_NoGEOtsk
                case 6: //wErrPrazdndplo … status_Error6
                case 7: //wErrNamDtt … Status_Error7
                case 8: //wErrOtvorDtF …  Status_Error8
                case 9: //wErrNamF … Status_ReadTerrainData
                case 10: //wError9 … Status_Otevri_Soubor_FlexGraf
                case 12: //wErrWriS1 … Status_nepovoleno_zapisovat_systemovy_subor
                case 13: //wErrWriS2 …. Status_adresar_je_zakazany
                case 14: //wErrWriS3 … Status_chyba_systemu
                case 17: //wErrNed … Error_No_func_value_assigned_Sinus
                case 18: //wErrW1 … generating_3d_mesh
                case 19: //wErrW1 … generating_2d_mesh
                case 20: //wErrWrMi1 … calculating_outer_mesh
                case 29: //wErrWrLo3 …. Status_Loads_too_high_or_too_low
                case 31: //wError31 … Status_Element_too_big
                case 32: //wError32 … Status_Element_has_zero_area_or_volume
                case 33: //wErrZko1 … Status_Axis_far_from_the_surfaces
                case 34: //wError25 …  Status_Gadjob_without_mesh_refinement
                case 57: //wErrZko2 … Status_Axis_is_too_far_from_the_solid
                case 58: //wErrWrMi1 … Status_Preassigned_deformation_points
                case 59: //wErrZko3 … Status_Error_59
                case 60: //wErrZko3 … Status_Error_60
                    // These codes ignore errPlus, so the error carries only type, guid and id.
                    break;
            }

            return err;
        }
    }
}
