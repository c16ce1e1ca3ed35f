/*
 * Turns parsed solver input into the solver's runtime objects: tasks, reference temperatures,
 * rotations, global functions, a previously generated mesh, and function tables. Each class is
 * filled once in its constructor from solver_input and then answers lookups by input id. Ids map
 * to list positions or dictionary keys, and an unknown id throws. Rotations and global functions
 * must already sit on the VelkaData instance before anything resolves a rotation_ref or
 * diagram_xy_ref against them. ParametersSubstitution changes function definitions in the input in
 * place, so it affects only Function objects built after it runs.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using static SolverMi.XML;
using SolverMc;

namespace SolverM {
    using static SolverMc.Functions;

    public partial class VelkaData {
        public partial class Tasks {
            /// <summary>
            /// Chooses the concrete Task subclass from the runtime type of the input task and hands
            /// it the owning VelkaData and its position. Only task_min_curvature checks its
            /// referenced data explicitly. A cutting-pattern task whose group id matches nothing
            /// fails in First() with InvalidOperationException, not with a custom message.
            /// </summary>
            private static Task CreateTask(task_base task, VelkaData VD, int index, solver_input si) {
                Task result;
                if (task is task_analysis) {
                    result = new AnalysisTask(task as task_analysis, VD, index);
                } else if (task is task_mesh_generation) {
                    task_mesh_generation task_mesh_generation = task as task_mesh_generation;
                    // Auto refinement is on only when the input both specifies the flag and sets
                    // it true, so an absent flag means false.
                    result = new MeshTask(ConvertUint(task_mesh_generation.id), VD, index, task_mesh_generation.auto_mesh_refinementSpecified && task_mesh_generation.auto_mesh_refinement);
                } else if (task is task_cutting_patterns) {
                    task_cutting_patterns task_cutting_patterns = task as task_cutting_patterns;
                    cutting_patterns_group_base cutting_patterns_group_base = si.cutting_patterns.Where((cutting_patterns_group_base x) => ConvertUint(task_cutting_patterns.cutting_patterns_group) == x.id).First();
                    result = new CuttingPatternTask(ConvertUint(task_cutting_patterns.id), VD, index, cutting_patterns_group_base);
                } else if (task is task_sections) {
                    result = new SectionTask(task as task_sections, VD, index);
                } else if (task is task_clean_result_files) {
                    result = new CleanTask(task as task_clean_result_files, VD, index);
                } else {
                    // Every known type has been tested above, so any other type ends here with an
                    // exception naming the type and task id.
                    if (!(task is task_min_curvature)) {
                        throw new Exception("Unknown task type \"" + task.GetType().ToString() + "\" in task id:\"" + task.id.ToString() + "\".");
                    }
                    if (si.min_curvature_surfaces == null) {
                        throw new Exception("min_curvature_surfaces for task_min_curvature id:\"" + task.id.ToString() + "\" is missing.");
                    }
                    // The surface is matched by id against the task's surface field, and
                    // FirstOrDefault gives null when no surface matches.
                    min_curvature_surface min_curvature_surface = si.min_curvature_surfaces.Where((min_curvature_surface x) => x.id == (task as task_min_curvature).surface)?.FirstOrDefault();
                    if (min_curvature_surface == null) {
                        throw new Exception("min_curvature_surfaces referenced in task_min_curvature id:\"" + task.id.ToString() + "\" is missing.");
                    }

                    result = new MinCurvatureTask(Geotechnical_models.SurfaceGroup.CreateSurfaceGroup(min_curvature_surface, 0), index);
                }

                return result;
            }

            /// <summary>
            /// Registers the task at position ix in the lookup tables. Only a positive id gets an
            /// id-to-guid entry, so a task with id 0 can be found by guid but not by id.
            /// Dictionary.Add throws on a repeated id or guid.
            /// </summary>
            private void IndexTask(int ix) {
                if (task[ix].id > 0) {
                    tableId.Add(task[ix].id, task[ix].guid);
                }
                tableGuid.Add(task[ix].guid, task[ix].ix);
            }

            /// <summary>
            /// Resolves a guid to its stored index, and throws instead of returning a default when
            /// the guid is not registered.
            /// </summary>
            public int GuidToIx(Guid guid) {
                if (tableGuid.TryGetValue(guid, out var value)) {
                    return value;
                } else {
                    throw new Exception("Task \"" + guid.ToString() + "\" was not found!");
                }
            }

            public Guid IdToGuid(int id) {
                if (tableId.TryGetValue(id, out var value)) {
                    return value;
                } else {
                    throw new Exception("Task \"" + id.ToString() + "\" was not found!");
                }
            }

            public Task GetTask(Guid guid) {
                return task[GuidToIx(guid)];
            }

            /// <summary>
            /// Id lookup goes through two steps, id to guid and then guid to index, so it fails if
            /// either table lacks the entry.
            /// </summary>
            public Task GetTask(int id) {
                return GetTask(IdToGuid(id));
            }

            /// <summary>
            /// Asks every task to reorder its post-processing list with this collection passed in,
            /// presumably so a task can look up other tasks by id or guid. The tables therefore
            /// have to be complete first.
            /// </summary>
            public void ReorderTasksPostList() {
                foreach (Task item in task) {
                    item.ReorderPostList(this);
                }
            }
        }

        [Serializable]
        public class ReferenceTemperatures {
            public double global_temp { get; private set; }
            /// <summary>
            /// Starts true and can only be switched off by Modify. Nothing here turns it back on.
            /// </summary>
            public bool use_temperature_loading { get; private set; } = true;
            public Dictionary<int, double> members { get; private set; } = new Dictionary<int, double>();
            public Dictionary<int, double> surfaces { get; private set; } = new Dictionary<int, double>();
            public Dictionary<int, double> solids { get; private set; } = new Dictionary<int, double>();

            /// <summary>
            /// Copies each individual_reference_temperature value onto every member, surface and
            /// solid id it lists. Any id listed twice in one category throws, whether inside one
            /// entry or across entries. A null input, structure or array leaves all three
            /// dictionaries empty.
            /// </summary>
            public ReferenceTemperatures(ref solver_input si, double global_temp) {
                this.global_temp = global_temp;
                if (si != null && si.structure != null && si.structure.individual_reference_temperatures != null) {
                    individual_reference_temperature[] individual_reference_temperatures = si.structure.individual_reference_temperatures;
                    for (int i = 0; i < individual_reference_temperatures.Length; i++) {
                        double value = individual_reference_temperatures[i].value;
                        foreach (int member_id in ConvertUintArrayToList(individual_reference_temperatures[i].members)) {
                            if (members.ContainsKey(member_id)) {
                                throw new Exception("Member id=" + member_id + " temperature is set multiple times!");
                            }

                            members.Add(member_id, value);
                        }
                        foreach (int surface_id in ConvertUintArrayToList(individual_reference_temperatures[i].surfaces)) {
                            if (surfaces.ContainsKey(surface_id)) {
                                throw new Exception("Surface id=" + surface_id + " temperature is set multiple times!");
                            }

                            surfaces.Add(surface_id, value);
                        }
                        foreach (int solid_id in ConvertUintArrayToList(individual_reference_temperatures[i].solids)) {
                            if (solids.ContainsKey(solid_id)) {
                                throw new Exception("Solid id=" + solid_id + " temperature is set multiple times!");
                            }

                            solids.Add(solid_id, value);
                        }
                    }
                }
            }

            /// <summary>
            /// A null modification, or one whose temperature_dependencies is false, leaves the flag
            /// unchanged.
            /// </summary>
            public void Modify(StructureModification.DeactivationNonlinearities mod) {
                if (mod != null && mod.temperature_dependencies) {
                    use_temperature_loading = false;
                }
            }
        }

        [Serializable]
        public class Rotations {
            public List<Rotation> rotation { get; private set; } = new List<Rotation>();
            /// <summary>
            /// rotation_table[k] always holds rotation[k].id, because both lists are only appended
            /// together in the constructor.
            /// </summary>
            private List<int> rotation_table = new List<int>();
            public Rotations(ref solver_input si) {
                rotation_ref_base[] array = null;
                if (si != null && si.structure != null) {
                    array = si.structure.rotations;
                }

                // A missing input, structure or rotations array leaves both lists empty, so any
                // later id lookup throws.
                if (array == null) {
                    return;
                }

                for (int i = 0; i < array.Count(); i++) {
                    if (array[i] is rotation_matrix_type rotation_matrix_type) {
                        rotation.Add(Rotation.ConvertToRotationMatrix(ConvertUint(rotation_matrix_type.id), rotation_matrix_type.r11, rotation_matrix_type.r12, rotation_matrix_type.r13, rotation_matrix_type.r21, rotation_matrix_type.r22, rotation_matrix_type.r23, rotation_matrix_type.r31, rotation_matrix_type.r32, rotation_matrix_type.r33, Rotation.get_cooordinate_origin(array[i].coordinate_origin)));
                        rotation_table.Add(rotation.Last().id);
                    } else {
                        // Only matrix and quaternion entries are supported. Any other type throws
                        // and reports the entry's position, not its id.
                        if (!(array[i] is quaternion_type quaternion_type)) {
                            throw new Exception("Rotation ix: \"" + i + "\" type is not implemented!");
                        }

                        rotation.Add(Rotation.ConvertToQuaternion(ConvertUint(quaternion_type.id), quaternion_type.x, quaternion_type.y, quaternion_type.z, quaternion_type.w, Rotation.get_cooordinate_origin(array[i].coordinate_origin)));
                        rotation_table.Add(rotation.Last().id);
                    }
                }
            }

            /// <summary>
            /// Linear search over the id list. If two rotations share an id, the first one in input
            /// order wins. Example: ids [5, 9, 5] with request 5 gives index 0, and request 7
            /// throws.
            /// </summary>
            public int IdToIxRotation(int i) {
                int num = rotation_table.FindIndex((int x) => x == i);
                if (num != -1) {
                    return num;
                }

                throw new Exception("Quaternion id: \"" + i + "\" was not found!");
            }

            public Rotation GetRotationById(int i) {
                return rotation[IdToIxRotation(i)];
            }
        }

        [Serializable]
        public class Rotation : Rotation_base {
            public int id { get; private set; }
            public double[] coordinate_origin { get; private set; }
            public Rotation(int id, double[] origin) {
                this.id = id;
                coordinate_origin = CopyArray(origin);
            }

            /// <summary>
            /// Builds a rotation from an inline element definition. Inline matrices and quaternions
            /// get id 0 because they are not registered in Rotations. A rotation_ref returns the
            /// shared registered instance from VD.rotations, so a null VD fails only for
            /// references.
            /// </summary>
            public static Rotation AssignRotation(rotation_base RB, VelkaData VD) {
                if (RB is SolverMi.XML.rotation_matrix rotation_matrix) {
                    return ConvertToRotationMatrix(0, rotation_matrix.r11, rotation_matrix.r12, rotation_matrix.r13, rotation_matrix.r21, rotation_matrix.r22, rotation_matrix.r23, rotation_matrix.r31, rotation_matrix.r32, rotation_matrix.r33, get_cooordinate_origin(rotation_matrix.coordinate_origin));
                }

                if (RB is SolverMi.XML.quaternion quaternion) {
                    return ConvertToQuaternion(0, quaternion.x, quaternion.y, quaternion.z, quaternion.w, get_cooordinate_origin(quaternion.coordinate_origin));
                }

                if (RB is SolverMi.XML.rotation_ref rotation_ref) {
                    if (VD == null) {
                        throw new Exception("Wrong input rotation_type :\"" + RB.GetType().ToString());
                    }

                    return VD.rotations.GetRotationById(ConvertUint(rotation_ref.@ref));
                }

                throw new Exception("Unknow rotation :\"" + RB.GetType().ToString());
            }

            /// <summary>
            /// Without an origin element, the origin defaults to the point (0, 0, 0).
            /// </summary>
            public static double[] get_cooordinate_origin(coordinate_origin origin) {
                double[] result = new double[3];
                if (origin != null) {
                    result = ConvertPoint(origin);
                }

                return result;
            }

            /// <summary>
            /// Returns the nine entries of a 3x3 matrix. A matrix rotation returns its own stored
            /// array, so changing the result changes the rotation. A quaternion rotation returns a
            /// freshly computed array.
            /// </summary>
            public double[] AssignRotationMatrixArray(bool transposition = false) {
                double[] array = new double[9];
                if (this is RotationMatrix rotationMatrix) {
                    array = rotationMatrix.matrix;
                } else {
                    if (!(this is Quaternion quaternion)) {
                        throw new Exception("Unknow rotation :\"" + GetType().ToString());
                    }

                    array = Quaternion.ConvertToRotationMatrix(quaternion.x, quaternion.y, quaternion.z, quaternion.w);
                }

                // When transposition is requested, the array goes through TryMatrixTransformation
                // and its output is returned. A false result throws.
                if (transposition && !TryMatrixTransformation(array, out array)) {
                    throw new Exception("Fail transformation !!!" + ToString());
                }

                return array;
            }

            /// <summary>
            /// Same selection as the array form, but ToList always gives a new list, so the caller
            /// cannot change the stored matrix through it.
            /// </summary>
            public List<double> AssignRotationMatrixList() {
                List<double> result = new List<double>();
                if (this is RotationMatrix rotationMatrix) {
                    result = rotationMatrix.matrix.ToList();
                } else {
                    if (!(this is Quaternion quaternion)) {
                        throw new Exception("Unknow rotation :\"" + GetType().ToString());
                    }

                    result = Quaternion.ConvertToRotationMatrix(quaternion.x, quaternion.y, quaternion.z, quaternion.w).ToList();
                }

                return result;
            }

            /// <summary>
            /// Lays the entries out row by row, so index 3*(row-1)+(col-1) holds r(row)(col). For
            /// example, r23 lands at index 5.
            /// </summary>
            public static RotationMatrix ConvertToRotationMatrix(int id, double r11, double r12, double r13, double r21, double r22, double r23, double r31, double r32, double r33, double[] coordinate_origin) {
                return new RotationMatrix(id, new double[9] { r11, r12, r13, r21, r22, r23, r31, r32, r33 }, coordinate_origin);
            }

            /// <summary>
            /// Uses the usual unit-quaternion rotation matrix in the same row-major layout. For the
            /// identity quaternion (0,0,0,1), the diagonal entries are 1 and all others are 0.
            /// </summary>
            public static RotationMatrix ConvertQuaternionToRotationMatrix(int id, double x, double y, double z, double w, double[] coordinate_origin) {
                return new RotationMatrix(id, new double[9] { 1.0 - 2.0 * y * y - 2.0 * z * z, 2.0 * x * y - 2.0 * z * w, 2.0 * x * z + 2.0 * y * w, 2.0 * x * y + 2.0 * z * w, 1.0 - 2.0 * x * x - 2.0 * z * z, 2.0 * y * z - 2.0 * x * w, 2.0 * x * z - 2.0 * y * w, 2.0 * y * z + 2.0 * x * w, 1.0 - 2.0 * x * x - 2.0 * y * y }, coordinate_origin);
            }

            /// <summary>
            /// Builds a Quaternion from the four components in x, y, z, w order, with the given id
            /// and origin.
            /// </summary>
            public static Quaternion ConvertToQuaternion(int id, double x, double y, double z, double w, double[] coordinate_origin) {
                if (x != double.NaN && y != double.NaN && z != double.NaN && w != double.NaN) {
                    double[] array = new double[4];
                    if (x != double.NaN) {
                        array[0] = x;
                    }
                    if (y != double.NaN) {
                        array[1] = y;
                    }
                    if (z != double.NaN) {
                        array[2] = z;
                    }
                    if (w != double.NaN) {
                        array[3] = w;
                    }

                    return new Quaternion(id, array[0], array[1], array[2], array[3], coordinate_origin);
                }

                throw new Exception("Wrong quaternion input!");
            }
        }

        [Serializable]
        public class RotationMatrix : Rotation {
            /// <summary>
            /// Nine entries in row-major order, as laid out by ConvertToRotationMatrix. The
            /// constructor stores the passed array itself.
            /// </summary>
            public double[] matrix { get; private set; } = new double[9];
            public RotationMatrix(int id, double[] matrix, double[] origin)
                : base(id, origin) {
                this.matrix = matrix;
            }
        }

        [Serializable]
        public class Quaternion : Rotation {
            public double x { get; private set; }
            public double y { get; private set; }
            public double z { get; private set; }
            public double w { get; private set; }
            public Quaternion(int id, double x, double y, double z, double w, double[] origin)
                : base(id, origin) {
                this.x = x;
                this.y = y;
                this.z = z;
                this.w = w;
            }

            /// <summary>
            /// Same formula and row-major layout as Rotation.ConvertQuaternionToRotationMatrix.
            /// Example: (x,y,z,w) = (0,0,1,0) gives diag(-1,-1,1), a half turn about z.
            /// </summary>
            public static double[] ConvertToRotationMatrix(double x, double y, double z, double w) {
                return new double[9] { 1.0 - 2.0 * y * y - 2.0 * z * z, 2.0 * x * y - 2.0 * z * w, 2.0 * x * z + 2.0 * y * w, 2.0 * x * y + 2.0 * z * w, 1.0 - 2.0 * x * x - 2.0 * z * z, 2.0 * y * z - 2.0 * x * w, 2.0 * x * z - 2.0 * y * w, 2.0 * y * z + 2.0 * x * w, 1.0 - 2.0 * x * x - 2.0 * y * y };
            }
        }

        [Serializable]
        public class Temp {
            public Mesh mesh { get; set; }

            public Dictionary<int, diagram_xy_base> globalFunctions { get; private set; } = new Dictionary<int, diagram_xy_base>();

            /// <summary>
            /// Top-level functions take priority over structure-level functions, and the two are
            /// never merged. ToDictionary throws if two functions share an id.
            /// </summary>
            public Temp(solver_input si, VelkaData VD) {
                if (si.functions != null) {
                    globalFunctions = si.functions.ToDictionary((function_for_reference x) => ConvertUint(x.id), (function_for_reference value) => value.item);
                } else if (si.structure != null && si.structure.functions != null) {
                    globalFunctions = si.structure.functions.ToDictionary((function_for_reference x) => ConvertUint(x.id), (function_for_reference value) => value.item);
                }

                // When this run generates its own mesh, no earlier mesh is loaded and mesh stays
                // null. A null tasks array would throw here.
                if (si.tasks.Any((task_base x) => x is task_mesh_generation)) {
                    return;
                }

                // The mesh is loaded only if mesh analysis info exists in the working folder and
                // that analysis did not end in error. Otherwise mesh stays null.
                if (SolverMc.AnalysesInfo.AnInfo.TryLoadAnInfo(VD.workingFolder, SolverMc.AnalysesInfo.e_type.Mesh, VD.name, (int?)null, out var anInfo, false) && !anInfo.error) {
                    mesh = Mesh.LoadMesh(anInfo.folder, VD.name);
                }
            }

            /// <summary>
            /// Throws instead of returning null for an unknown function id, so callers always get a
            /// definition back.
            /// </summary>
            public diagram_xy_base GetGlobalFunction(int i) {
                if (!globalFunctions.TryGetValue(i, out var value)) {
                    throw new Exception("Reference to the function id:" + i + ". This function does not exists!");
                }

                return value;
            }
        }

        [Serializable]
        public partial class Functions {
            /// <summary>
            /// Shared function pool. Callers refer to entries by the position AddFunction returns,
            /// so entries are only appended and never removed.
            /// </summary>
            public List<Function> function { get; private set; } = new List<Function>();
            public Dictionary<int, Function> time_diagram { get; private set; } = new Dictionary<int, Function>();
            public Dictionary<int, Accelerogram> accelerogram { get; private set; } = new Dictionary<int, Accelerogram>();
            /// <summary>
            /// Kept in input order. spectrum_diagram_id holds each entry's input id at the same
            /// position.
            /// </summary>
            public List<(Function, SpectralAnalysis.e_spectrumType)> spectrum_diagram { get; private set; } = new List<(Function, SpectralAnalysis.e_spectrumType)>();
            public List<Function.FittingFunction> fittingFunctions { get; private set; } = new List<Function.FittingFunction>();
            private List<int> spectrum_diagram_id { get; set; } = new List<int>();

            public Functions() {
            }

            /// <summary>
            /// Loads in a fixed order: spectrum, time, accelerogram, then fitting functions. Time
            /// diagrams may resolve diagram_xy_ref through VD.temp, so VD.temp must already be
            /// built.
            /// </summary>
            public Functions(solver_input si, VelkaData VD) {
                LoadSpectrumDiagrams(si, VD);
                LoadTimeDiagrams(si, VD);
                LoadAccelerograms(si, VD);
                LoadFittingFunctions(VD);
            }

            /// <summary>
            /// Replaces global parameter names with their values inside expression definitions,
            /// working in place on the input objects. ToDictionary throws if two parameter names
            /// are equal after trimming.
            /// </summary>
            public static void ParametersSubstitution(solver_input si) {
                if (si.global_parameters == null) {
                    return;
                }

                List<KeyValuePair<string, string>> list = si.global_parameters.ToDictionary((global_parameter x) => x.name.Trim(), (global_parameter value) => value.value.ToString()).ToList();
                if (si.functions?.Length > 0) {
                    for (int i = 0; i < si.functions.Length; i++) {
                        if (si.functions[i].item is diagram_xy_function diagram_xy_function) {
                            // Parameters are applied one after another, each to the result of the
                            // previous replacement. A value that itself contains a later
                            // parameter's name can therefore be replaced again.
                            foreach (KeyValuePair<string, string> item in list) {
                                diagram_xy_function.definition = ReplaceWholeWordTimeFunction(diagram_xy_function.definition, item.Key, item.Value);
                            }

                            continue;
                        }

                        // A global function may not be a reference, because GetDiagramBase
                        // resolves references against this same global table.
                        if (si.functions[i].item is diagram_xy_ref diagram_xy_ref) {
                            throw new Exception($"Global function id = {diagram_xy_ref.@ref} is reference type, this is not allowed!");
                        }
                    }
                }

                // Only time diagrams in loading are substituted here. Response spectrum diagrams
                // and accelerograms are left untouched.
                if (!(si.loading?.time_diagram?.Length > 0)) {
                    return;
                }

                for (int j = 0; j < si.loading.time_diagram.Length; j++) {
                    if (si.loading.time_diagram[j].item is diagram_xy_function diagram_xy_function2) {
                        foreach (KeyValuePair<string, string> item2 in list) {
                            diagram_xy_function2.definition = ReplaceWholeWordTimeFunction(diagram_xy_function2.definition, item2.Key, item2.Value);
                        }
                    }
                }
            }

            /// <summary>
            /// Returns explicit and expression diagrams unchanged. A reference is swapped for the
            /// global definition it names, which throws if the id is unknown. A null argument
            /// matches no branch and fails when GetType is called on it.
            /// </summary>
            public static diagram_xy_base GetDiagramBase(diagram_xy_base dagramBase, VelkaData VD) {
                diagram_xy_base result;
                if (dagramBase is diagram_xy) {
                    result = dagramBase;
                } else if (dagramBase is diagram_xy_ref diagram_xy_ref) {
                    result = VD.temp.GetGlobalFunction(ConvertUint(diagram_xy_ref.@ref));
                } else {
                    if (!(dagramBase is diagram_xy_function)) {
                        throw new Exception("Unsupported descendant of diagram_xy_base! Type: " + dagramBase.GetType().ToString());
                    }

                    result = dagramBase;
                }

                return result;
            }

            /// <summary>
            /// Adds a function to the pool, or reuses an equal one, and reports its position
            /// through index. Equality is whatever Function's Equals defines. doNotMerge forces a
            /// new entry. Example: with 3 entries and an equal one at position 1, index becomes 1.
            /// With no match, the function is appended and index becomes 3.
            /// </summary>
            public void AddFunction(Function Ifunction, ref int index) {
                if (!Ifunction.doNotMerge && function.Contains(Ifunction)) {
                    index = function.IndexOf(Ifunction);
                    return;
                }

                index = function.Count();
                function.Add(Ifunction);
            }

            /// <summary>
            /// Returns the stored instance that equals ff when one exists, so callers share one
            /// object per distinct fitting function. Otherwise it stores ff and returns it.
            /// </summary>
            public Function.FittingFunction AddFittingFunction(Function.FittingFunction ff) {
                Function.FittingFunction result = ff;
                int num = fittingFunctions.FindIndex((Function.FittingFunction x) => x.Equals(ff));
                if (num > -1) {
                    result = fittingFunctions[num];
                } else {
                    fittingFunctions.Add(ff);
                }

                return result;
            }

            private void LoadSpectrumDiagrams(solver_input si, VelkaData VD) {
                if (si.loading != null && si.loading.response_spectrum_diagram != null) {
                    for (int i = 0; i < si.loading.response_spectrum_diagram.Count(); i++) {
                        // The function and its spectrum type are stored as one pair. The id list
                        // gets the matching input id at the same position.
                        spectrum_diagram.Add((new Function(si.loading.response_spectrum_diagram[i]), ConvertResponseSpectrumDiagramType(si.loading.response_spectrum_diagram[i].type)));
                        spectrum_diagram_id.Add(ConvertUint(si.loading.response_spectrum_diagram[i].id));
                    }
                }
            }

            private void LoadTimeDiagrams(solver_input si, VelkaData VD) {
                if (si.loading != null && si.loading.time_diagram != null) {
                    for (int i = 0; i < si.loading.time_diagram.Count(); i++) {
                        diagram_xy_base dagramBase = GetDiagramBase(si.loading.time_diagram[i].item, VD);
                        // Keyed by input id, so a repeated time diagram id throws from
                        // Dictionary.Add.
                        time_diagram.Add(ConvertUint(si.loading.time_diagram[i].id), new Function(dagramBase, false, false, Function.function_type.Default, false, null, true, 1.0));
                    }
                }
            }

            private void LoadAccelerograms(solver_input si, VelkaData VD) {
                if (si.loading != null && si.loading.accelerogram != null) {
                    for (int i = 0; i < si.loading.accelerogram.Count(); i++) {
                        // Keyed by input id, so a repeated accelerogram id throws.
                        accelerogram.Add(ConvertUint(si.loading.accelerogram[i].id), new Accelerogram(si.loading.accelerogram[i]));
                    }
                }
            }

            private void LoadFittingFunctions(VelkaData VD) {
                // Replaces the list only if loading from files succeeds and returns a list.
                // Otherwise the constructor's empty list stays.
                if (Function.FittingFunction.LoadFromFiles(VD.name, VD.workingFolder, out var fittingFunction) && fittingFunction != null) {
                    fittingFunctions = fittingFunction;
                }
            }

            /// <summary>
            /// The id is mapped to a list position by SpectrumDiagramIdToIx, and the pair stored
            /// there is returned.
            /// </summary>
            public (Function, SpectralAnalysis.e_spectrumType) GetSpectrumDiagramById(int i) {
                return spectrum_diagram[SpectrumDiagramIdToIx(i)];
            }

            /// <summary>
            /// Uses the dictionary indexer, so an unknown id throws KeyNotFoundException.
            /// </summary>
            public Function GetTimeDiagramById(int i) {
                return time_diagram[i];
            }
        }
    }
}
