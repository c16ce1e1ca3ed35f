/*
 * Defines several smaller task types (section, discontinuity, geotechnical surfaces,
 * transformation matrices, nodal constraints, curve fitting, cleanup) and the Tasks container's
 * storage. Most of them just hold one model object and pass a fixed id of 0 to the base Task.
 * SectionTask and CurveFittingTask take the guid of the object they wrap. FemTors.Call drives a
 * native section calculation: it loads four native libraries through kernel32 and calls the
 * FemTorsW export with a UTF-16 file name buffer. It then frees every loaded library handle. Tasks
 * keeps the task list together with two lookup tables between id and guid, one for each direction.
 */
using Newtonsoft.Json;
using SolverM;
using SolverMc;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;

namespace SolverM {
    public partial class VelkaData {
        [Serializable]
        public class SectionTask : Task {
            public Section_geometry sectionGeometry { get; private set; }

            /// <summary>
            /// The referenced section must be exactly Section_geometry; GetType is compared, so a
            /// derived type is rejected too. The section is looked up once for the check and again
            /// for the cast.
            /// </summary>
            public SectionTask(SolverMi.XML.task_sections task, VelkaData VD, int index) : base((int)task.id, index, e_task.Section) {
                if (VD.sections.GetMemberSectionById((int)task.section).GetType() != typeof(Section_geometry))
                    throw new Exception("Section referenced in task \"" + task.id + "\" is not \"member_section_geometry\" type.");
                sectionGeometry = (Section_geometry)VD.sections.GetMemberSectionById((int)task.section);
                SetGuid(sectionGeometry.guid_info.guid);
            }

            /// <summary>
            /// Used for sections without an XML task, so the id is 0.
            /// </summary>
            public SectionTask(Section_geometry sectionGeometry, int index) : base(0, index, e_task.Section) {
                this.sectionGeometry = sectionGeometry;
                SetGuid(this.sectionGeometry.guid_info.guid);
            }

            public static class FemTors {
                /// <summary>
                /// Returns true only when the native call writes 0 to err. The four libraries are
                /// loaded in a fixed order, and all must load before FemTorsW is looked up. A
                /// missing library or export throws.
                /// </summary>
                public static unsafe bool Call(string ProgramDirectory, string fileName, ref int error) {
                    bool retres = false;
                    bool loadLibProc_result = false;
                    bool getProcAddress_result = false;

                    var libsC = new List<IntPtr>();
                    int err = 0;

                    // Passed to the native call with every element null.
                    double*[] PrurezInfo = new double*[100];
                    // Holds the file name as UTF-16, two bytes per character. A 259-character name
                    // fills 518 bytes and leaves a zero terminator; a name over 260 characters
                    // overflows the buffer and the copy throws IndexOutOfRangeException.
                    byte[] ResultName = new byte[520];
                    byte[] bfileName = Encoding.Unicode.GetBytes(fileName);
                    for (int i = 0; i < bfileName.Length; i++) {
                        ResultName[i] = bfileName[i];
                    }

                    double userDelta = 0.0;
                    int typPrurezu = 0;
                    void* Fibres = null;
                    void* SetProgressPos = null;

                    // Each library is first loaded by bare name through the Windows search order,
                    // and then from ProgramDirectory. A failed load leaves IntPtr.Zero in the
                    // list.
                    var lpLibFileName = "SolveLib64.dll"; IntPtr lib = NativeMethods.LoadLibrary(lpLibFileName);
                    if (lib == IntPtr.Zero) lib = NativeMethods.LoadLibrary(Path.Combine(ProgramDirectory, lpLibFileName));
                    libsC.Add(lib);

                    lpLibFileName = "CrossSectionF64.dll"; lib = NativeMethods.LoadLibrary(lpLibFileName);
                    if (lib == IntPtr.Zero) lib = NativeMethods.LoadLibrary(Path.Combine(ProgramDirectory, lpLibFileName));
                    libsC.Add(lib);

                    lpLibFileName = "FOR64.dll"; lib = NativeMethods.LoadLibrary(lpLibFileName);
                    if (lib == IntPtr.Zero) lib = NativeMethods.LoadLibrary(Path.Combine(ProgramDirectory, lpLibFileName));
                    libsC.Add(lib);

                    lpLibFileName = "FemTors64.dll"; lib = NativeMethods.LoadLibrary(lpLibFileName);
                    if (lib == IntPtr.Zero)
                        lib = NativeMethods.LoadLibrary(Path.Combine(ProgramDirectory, lpLibFileName));
                    libsC.Add(lib);

                    // A single zero handle among the four prevents the export lookup.
                    if (!libsC.Any(x => x == IntPtr.Zero))
                        loadLibProc_result = true;

                    if (loadLibProc_result) {
                        var procName = "FemTorsW";
                        // lib now holds the FemTors64.dll handle, so the export is looked up in
                        // that library.
                        var _ptr = NativeMethods.GetProcAddress(lib, procName);
                        if (_ptr != IntPtr.Zero)
                            getProcAddress_result = true;

                        if (getProcAddress_result) {
                            // The delegate's Cdecl signature must match the native export; the
                            // arrays are marshaled as pointers for the call.
                            var FemTors = (SectionCalculation)Marshal.GetDelegateForFunctionPointer(_ptr, typeof(SectionCalculation));
                            FemTors(ResultName, PrurezInfo, userDelta, typPrurezu, Fibres, SetProgressPos, &err);
                            retres = err == 0;
                        }
                        else
                            throw new Exception("Unable to load FemTors in FemTors64.dll.");
                    }
                    else
                        throw new Exception("Unable to load FemTors64.dll.");

                    // Releases each handle that loaded, after the native call has returned.
                    foreach (var lib2 in libsC) {
                        if (lib2 != IntPtr.Zero)
                            NativeMethods.FreeLibrary(lib2);
                    }

                    return retres;
                }

                /// <summary>
                /// The native side reports its status through err; Call reads it after the call
                /// returns.
                /// </summary>
                [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
                private unsafe delegate void SectionCalculation(
                    byte[] Name,
                    double*[] PrurezInfo,
                    double userDelta,
                    int typPrurezu,
                    void* Fibres,
                    void* SetProgressPos,
                    int* err);
            }

            /// <summary>
            /// Without a CharSet, strings are marshaled as ANSI, which matches GetProcAddress,
            /// because that function only accepts ANSI procedure names.
            /// </summary>
            private static class NativeMethods {
                [DllImport("kernel32.dll")]
                public static extern IntPtr LoadLibrary(string dllToLoad);

                [System.Runtime.InteropServices.DllImport("kernel32.dll")]
                public static extern IntPtr GetProcAddress(IntPtr hModule, string procedureName);

                [System.Runtime.InteropServices.DllImport("kernel32.dll")]
                public static extern bool FreeLibrary(IntPtr hModule);
            }
        }

        [Serializable]
        public class DiscontinuityTask : Task {
            public Discontinuity discontinuity { get; private set; }

            /// <summary>
            /// Only the discontinuity is stored; the id is fixed at 0.
            /// </summary>
            public DiscontinuityTask(Discontinuity d, VelkaData VD, int index) : base(0, index, e_task.Discontinuity) {
                discontinuity = d;
            }
        }

        [Serializable]
        public class MinCurvatureTask : Task {
            public Geotechnical_models.SurfaceGroup model { get; private set; }

            /// <summary>
            /// Wraps one geotechnical surface group; the id is fixed at 0.
            /// </summary>
            public MinCurvatureTask(Geotechnical_models.SurfaceGroup sg, int index) : base(0, index, e_task.GeotechnicalSurfaces) {
                model = sg;
            }
        }

        [Serializable]
        public class TransMatricesTask : Task {
            public TransMatricesTask(int index) : base(0, index, e_task.TransMatrices) { }
        }

        [Serializable]
        public class NodalConstraintsTask : Task {
            public NodalConstraint nodal_constraint { get; private set; }

            public NodalConstraintsTask(VelkaData.NodalConstraint nodal_constraint, int index) : base(0, index, e_task.NodalConstraints) {
                this.nodal_constraint = nodal_constraint;
            }
        }

        [Serializable]
        public class CurveFittingTask : Task {
            public VelkaData.Function.FittingFunction fittingFunction { get; private set; }

            /// <summary>
            /// The task takes the fitting function's guid.
            /// </summary>
            public CurveFittingTask(Function.FittingFunction fittingFunction, int index) : base(0, index, e_task.CurveFitting) {
                this.fittingFunction = fittingFunction;
                this.SetGuid(this.fittingFunction.guid);
            }
        }

        [Serializable]
        public class CleanTask : Task {
            public enum Clean {
                Some,
                All,
                AllResults,
            Everything,
        }

            public List<int> analyses { get; private set; } = new List<int>();
            public Clean clean { get; private set; }
            public List<int> sections { get; private set; } = new List<int>();
            public bool mesh { get; private set; }

            /// <summary>
            /// Sets only the cleanup level; the analyses and sections lists stay empty and mesh
            /// stays false.
            /// </summary>
            public CleanTask(int id, int index, Clean clean)
                : base(id, index, e_task.Clean) {
                this.clean = clean;
            }

            /// <summary>
            /// Built from XML: mesh becomes true whenever a mesh element is present, whatever it
            /// holds. Analysis and section ids are copied as ints. clean keeps its default, the
            /// first member Some.
            /// </summary>
            public CleanTask(SolverMi.XML.task_clean_result_files task, VelkaData VD, int index)
                : base((int)task.id, index, e_task.Clean) {

                if (task.mesh is not null)
                    mesh = true;

                if (task.analyses is not null)
                    for (int i = 0; i < task.analyses.Count(); i++)
                        analyses.Add((int)task.analyses[i]);

                if (task.sections is not null)
                    for (int i = 0; i < task.sections.Count(); i++)
                        sections.Add((int)task.sections[i]);
            }
        }

        public partial class Tasks {
            /// <summary>
            /// Tasks in the order they were added.
            /// </summary>
            public List<Task> task { get; private set; } = new List<Task>();
            /// <summary>
            /// tableId and tableGuid are lookups in opposite directions between task id and guid.
            /// </summary>
            public Dictionary<int, Guid> tableId { get; private set; } = new Dictionary<int, Guid>();
            public Dictionary<Guid, int> tableGuid { get; private set; } = new Dictionary<Guid, int>();
        }
    }
}
