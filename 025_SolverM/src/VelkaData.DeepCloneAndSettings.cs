/*
 * Converts parsed solver input (the SolverMi.XML types) into VelkaData settings enums and objects.
 * Most helpers are a single switch that maps one input value or runtime type to its VelkaData
 * counterpart and throws a descriptive exception on anything unrecognised. Alongside these sit
 * deep-copy helpers built on BinaryFormatter or Json.NET, and a reflection-based property copier.
 * RequiredRam_NonlinearMaterialsData estimates nonlinear state storage in stages: per-material
 * sizes first, then per-section sizes built from them, then section sizes multiplied by node or
 * element counts from the mesh. Each stage looks up keys filled by the previous one, so the stages
 * must run in that order.
 */
using Newtonsoft.Json;
using Serilog;
using SolverM;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Management;
using System.Runtime.Serialization.Formatters.Binary;
using System.Reflection;
using Serilog.Sinks.File;
using static SolverM.VelkaData;
using static SolverM.VelkaData.SurfaceSection;

namespace SolverM
{
    public partial class VelkaData
    {
        #region DeepClone
        /// <summary>
        /// Serializes the whole object graph, so every object reachable from obj must be
        /// serializable. GetBuffer returns the stream's internal array, which can be longer than
        /// the written data. DeepClone reads a single graph from its start and ignores the trailing
        /// bytes.
        /// </summary>
        public static byte[] DeepCloneBuff<T>(T obj)
        {
            using (var ms = new MemoryStream())
            {
                var formatter = new BinaryFormatter();
                formatter.Serialize(ms, obj);
                return ms.GetBuffer();
            }
        }
        /// <summary>
        /// Each call deserializes a fresh, independent graph, so one buffer from DeepCloneBuff can
        /// produce any number of separate copies. The stream wraps the given array without copying
        /// it, and the result is cast to T.
        /// </summary>
        public static T DeepClone<T>(T obj, byte[] binaryArray)
        {
            using (var ms = new MemoryStream(binaryArray))
            {
                var formatter = new BinaryFormatter();
                ms.Position = 0;
                return (T)formatter.Deserialize(ms);
            }
        }
        /// <summary>
        /// Same as the generic version but fixed to VelkaData. The cast throws InvalidCastException
        /// if the buffer holds a graph of another root type.
        /// </summary>
        public static VelkaData DeepClone(VelkaData obj, byte[] binaryArray)
        {
            using (var ms = new MemoryStream(binaryArray))
            {
                var formatter = new BinaryFormatter();
                ms.Position = 0;
                return (VelkaData)formatter.Deserialize(ms);
            }
        }
        /// <summary>
        /// This method is time consuming and require a lot of RAM Memory
        /// </summary>
        public static U DeepCloneCast<T, U>(T obj, U cast)
        {
            // Serialization and deserialization happen in one pass, so the whole graph is held
            // twice in memory for a moment. The parameter cast only lets the compiler infer U. The
            // deserialized object has obj's runtime type, so that type must be U or derive from
            // it, or the cast throws.
            using (var ms = new MemoryStream())
            {
                var formatter = new BinaryFormatter();
                formatter.Serialize(ms, obj);
                ms.Position = 0;
                return (U)formatter.Deserialize(ms);
            }
        }
        /// <summary>
        /// A null input returns default(T) without serializing. TypeNameHandling.Auto writes a
        /// $type entry wherever a member's runtime type differs from its declared type, so a
        /// base-typed property holding a derived instance comes back as the derived type. Only
        /// members Json.NET serializes are copied; others take their default values in the clone.
        /// </summary>
        public static T DeepCloneByJson<T>(T obj)
        {
            if (obj == null) { return default; }

            var JsonSettings = new JsonSerializerSettings()
            {
                TypeNameHandling = TypeNameHandling.Auto,
            };
            string json = JsonConvert.SerializeObject(obj, JsonSettings);
            return JsonConvert.DeserializeObject<T>(json, JsonSettings);
        }
        /// <summary>
        /// Serializes as T but deserializes as U, matching JSON members to U's members by name. U
        /// need not be related to T. With default settings, JSON members that U lacks are ignored
        /// and U members missing from the JSON keep their defaults.
        /// </summary>
        public static U DeepCloneByJsonCast<T, U>(T obj, U cast)
        {
            if (obj == null) { return default; }

            var JsonSettings = new JsonSerializerSettings()
            {
                TypeNameHandling = TypeNameHandling.Auto,
            };
            string json = JsonConvert.SerializeObject(obj, JsonSettings);
            return JsonConvert.DeserializeObject<U>(json, JsonSettings);
        }
        /// <summary>
        /// Shallow copy: each matching property value is assigned directly, so reference-type
        /// values end up shared between source and destination. Properties are matched by name
        /// between the two runtime types. Source properties with no usable counterpart are skipped
        /// silently, not reported.
        /// </summary>
        public static void CopyProperties(object source, object destination)
        {
            if (source == null || destination == null)
            {
                throw new Exception("Source or/and Destination Objects are null");
            }
            Type typeDest = destination.GetType();
            Type typeSrc = source.GetType();

            var srcProps = typeSrc.GetProperties();
            foreach (var srcProp in srcProps)
            {
                // Write-only source properties cannot supply a value.
                if (!srcProp.CanRead) { continue; };

                var targetProperty = typeDest.GetProperty(srcProp.Name);
                // The destination has no property of that name.
                if (targetProperty == null) { continue; }
                if (!targetProperty.CanWrite) { continue; }
                // A property with a private setter is skipped even though reflection could call
                // the setter. CanWrite passing above means a setter exists, so GetSetMethod(true)
                // is not null on the next line.
                if (targetProperty.GetSetMethod(true) != null && targetProperty.GetSetMethod(true).IsPrivate) { continue; }
                // Static setters are skipped, so only instance state of the destination is
                // changed.
                if ((targetProperty.GetSetMethod(true).Attributes & MethodAttributes.Static) != 0) { continue; }
                // Types must be assignable, not just convertible. An int source and a long target
                // are skipped, because long is not assignable from int. A string source and an
                // object target are copied.
                if (!targetProperty.PropertyType.IsAssignableFrom(srcProp.PropertyType)) { continue; }
                targetProperty.SetValue(destination, srcProp.GetValue(source, null), null);
            }
        }
        #endregion

        #region LoadJSON

        private void LoadJSON(NewCommunication.MyQueue<NewCommunication.Action> actions, ref VelkaData VD)
        {
            // Starts empty and is filled through the ref argument by the JSON loader.
            var inp = new SolverMi.XML.solver_input();
            // The path is passed by reference, so the loader may change filePath. The parsed input
            // is then converted as the XML one is.
            if (!SolverMi.XML.LoadJSON(ref this.filePath, ref inp))
            { throw new Exception("Unable to load file " + this.filePath + "!"); }
            // From here on, JSON input takes the same conversion path as XML input, filling VD and
            // queuing work in actions.
            LoadXML(actions, ref VD, inp);
        }
        #endregion

        #region LoadBINARY
        /// <summary>
        /// Binary input has no loader here. Every call throws the same kind of message a failed
        /// JSON load gives.
        /// </summary>
        private void LoadBINARY()
        {
            throw new Exception("Unable to load file " + this.filePath + "!");
        }
        #endregion

        #region Analysis settings

        /// <summary>
        /// Picks the settings class by the runtime type of the input. index is handed to the
        /// constructor along with VD so the created settings know their position.
        /// </summary>
        private static VelkaData.AnalysisSettings CreateAnalysisSettings(SolverMi.XML.analysis_setting_base set, VelkaData VD, int index)
        {
            VelkaData.AnalysisSettings analysis_settings;
            switch (set)
            {
                case SolverMi.XML.static_analysis IAnalysisSettingsStatic:
                    analysis_settings = new VelkaData.StaticAnalysis(IAnalysisSettingsStatic, VD, index);
                    break;
                case SolverMi.XML.modal_analysis IAnalysisSettingsDynamic:
                    analysis_settings = new VelkaData.ModalAnalysis(IAnalysisSettingsDynamic, VD, index);
                    break;
                default:
                    throw new Exception("Unknown analysis settings \"" + set.GetType().ToString() + "\"!");
            }
            return analysis_settings;
        }

        #endregion

        #region Geometric nonlinearity
        /// <summary>
        /// Maps the three static analysis types one to one onto the geometric nonlinearity enum.
        /// Any other value throws.
        /// </summary>
        private static VelkaData.geometric_nonlinearity CreateGeomNonlin(SolverMi.XML.static_analysis_type sat)
        {
            VelkaData.geometric_nonlinearity geometric_nonlinearity;
            switch (sat)
            {
                case SolverMi.XML.static_analysis_type.GEOMETRICALLY_LINEAR:
                    geometric_nonlinearity = VelkaData.geometric_nonlinearity.Linear;
                    break;
                case SolverMi.XML.static_analysis_type.SECOND_ORDER:
                    geometric_nonlinearity = VelkaData.geometric_nonlinearity.SecondOrder;
                    break;
                case SolverMi.XML.static_analysis_type.LARGE_DEFORMATIONS:
                    geometric_nonlinearity = VelkaData.geometric_nonlinearity.LargeDeformations;
                    break;
                default:
                    throw new Exception("Unknown static analysis type " + sat.ToString() + "!");
            }
            return geometric_nonlinearity;

        }
        #endregion

        #region Nonlinear method
        /// <summary>
        /// The mapping does not follow the names. MODIFIED_NEWTON_RAPHSON becomes TunedNewton,
        /// while NEWTON_RAPHSON_CONSTANT_STIFFNESS becomes ModifiedNewton. Keep this crossing in
        /// mind when adding or renaming methods.
        /// </summary>
        private static VelkaData.nonlinear_method CreateNonlinMethod(SolverMi.XML.static_nonlinear_method method)
        {
            VelkaData.nonlinear_method nonlinear_method;
            switch (method)
            {
                case SolverMi.XML.static_nonlinear_method.NEWTON_RAPHSON:
                    nonlinear_method = VelkaData.nonlinear_method.Newton;
                    break;
                case SolverMi.XML.static_nonlinear_method.MODIFIED_NEWTON_RAPHSON:
                    nonlinear_method = VelkaData.nonlinear_method.TunedNewton;
                    break;
                case SolverMi.XML.static_nonlinear_method.NEWTON_RAPHSON_CONSTANT_STIFFNESS:
                    nonlinear_method = VelkaData.nonlinear_method.ModifiedNewton;
                    break;
                case SolverMi.XML.static_nonlinear_method.PICARD:
                    nonlinear_method = VelkaData.nonlinear_method.Picard;
                    break;
                case SolverMi.XML.static_nonlinear_method.NEWTON_RAPHSON_PICARD:
                    nonlinear_method = VelkaData.nonlinear_method.NewtonPicard;
                    break;
                case SolverMi.XML.static_nonlinear_method.DYNAMIC_RELAXATION:
                    nonlinear_method = VelkaData.nonlinear_method.DynamicRelaxation;
                    break;
                default:
                    throw new Exception("Unknown nonlinear method \"" + method.ToString() + "\"!");
            }
            return nonlinear_method;
        }


        /// <summary>
        /// Maps input eigenvalue methods: ROOT_OF_CHARACTERISTIC_POLYNOMIAL becomes Polynom, and
        /// the other three map by name. Any other value throws.
        /// </summary>
        private static VelkaData.eigenvalue_method CreateEigenvalueMethod(SolverMi.XML.eigenvalue_method_type method)
        {
            VelkaData.eigenvalue_method eigenvalue_method;
            switch (method)
            {
                case SolverMi.XML.eigenvalue_method_type.ICG_ITERATION:
                    eigenvalue_method = VelkaData.eigenvalue_method.Icg;
                    break;
                case SolverMi.XML.eigenvalue_method_type.LANCZOS:
                    eigenvalue_method = VelkaData.eigenvalue_method.Lanczos;
                    break;
                case SolverMi.XML.eigenvalue_method_type.ROOT_OF_CHARACTERISTIC_POLYNOMIAL:
                    eigenvalue_method = VelkaData.eigenvalue_method.Polynom;
                    break;
                case SolverMi.XML.eigenvalue_method_type.SUBSPACE_ITERATION:
                    eigenvalue_method = VelkaData.eigenvalue_method.SubspaceIteration;
                    break;
                default:
                    throw new Exception("Unknown eigenvalue method \"" + method.ToString() + "\"!");
            }
            return eigenvalue_method;
        }
        #endregion

        #region Method for convert loads to mass

        /// <summary>
        /// Chooses which loads are turned into mass, from all loads, none, Z components only, or
        /// loads acting in the gravity direction.
        /// </summary>
        private static VelkaData.load_mass_conversion CreateMassConversion(SolverMi.XML.loads_to_mass_conversion_type typeLoadToMass)
        {
            VelkaData.load_mass_conversion type;
            switch (typeLoadToMass)
            {
                case SolverMi.XML.loads_to_mass_conversion_type.ALL:
                    type = VelkaData.load_mass_conversion.AllLoadsToMass;
                    break;
                case SolverMi.XML.loads_to_mass_conversion_type.NONE:
                    type = VelkaData.load_mass_conversion.None;
                    break;
                case SolverMi.XML.loads_to_mass_conversion_type.Z_COMPONENTS_OF_LOADS:
                    type = VelkaData.load_mass_conversion.ZComponentsOfLoadsToMass;
                    break;
                case SolverMi.XML.loads_to_mass_conversion_type.LOADS_IN_DIRECTION_OF_GRAVITY:
                    type = VelkaData.load_mass_conversion.LoadsInDirectionOfGravityToMass;
                    break;
                default:
                    throw new Exception("Unknown convert loads to mass \"" + typeLoadToMass.ToString() + "\"!");
            }
            return type;
        }
        #endregion

        #region Methods for preparation of eigenvalue matrices
        /// <summary>
        /// CONSISTENT maps to Full and DIAGONAL_TORSION_ELEMENTS to DiagonalAndTorsional. The
        /// remaining three map by name.
        /// </summary>
        private static VelkaData.mass_matrix_type CreateMassMtrx(SolverMi.XML.mass_matrix_type mtrx)
        {
            VelkaData.mass_matrix_type mass_matrix;
            switch (mtrx)
            {
                case SolverMi.XML.mass_matrix_type.DIAGONAL:
                    mass_matrix = VelkaData.mass_matrix_type.Diagonal;
                    break;
                case SolverMi.XML.mass_matrix_type.DIAGONAL_TORSION_ELEMENTS:
                    mass_matrix = VelkaData.mass_matrix_type.DiagonalAndTorsional;
                    break;
                case SolverMi.XML.mass_matrix_type.CONSISTENT:
                    mass_matrix = VelkaData.mass_matrix_type.Full;
                    break;
                case SolverMi.XML.mass_matrix_type.UNIT:
                    mass_matrix = VelkaData.mass_matrix_type.Unit;
                    break;
                case SolverMi.XML.mass_matrix_type.STANDARD:
                    mass_matrix = VelkaData.mass_matrix_type.Standard;
                    break;
                default:
                    throw new Exception("Unknown mass matrix type \"" + mtrx.ToString() + "\"!");
            }
            return mass_matrix;
        }
        /// <summary>
        /// The names cross here as well: input STANDARD becomes General, and input UNIT becomes
        /// Standard.
        /// </summary>
        private static VelkaData.stress_matrix_type CreateStressMtrx(SolverMi.XML.stress_matrix_type mtrx)
        {
            VelkaData.stress_matrix_type stress_matrix;
            switch (mtrx)
            {
                case SolverMi.XML.stress_matrix_type.STANDARD:
                    stress_matrix = VelkaData.stress_matrix_type.General;
                    break;
                case SolverMi.XML.stress_matrix_type.UNIT:
                    stress_matrix = VelkaData.stress_matrix_type.Standard;
                    break;
                default:
                    throw new Exception("Unknown stress matrix type \"" + mtrx.ToString() + "\"!");
            }
            return stress_matrix;
        }
        private static bool[] CreateMasses(SolverMi.XML.acting_masses_type masses)
        {
            // Fixed order of six flags: three translations u_x, u_y, u_z at indices 0 to 2, then
            // three rotations phi_x, phi_y, phi_z at 3 to 5. Consumers read it by position, so the
            // order must not change.
            return new bool[] { masses.u_x, masses.u_y, masses.u_z, masses.phi_x, masses.phi_y, masses.phi_z };
        }

        #endregion

        #region Time analysis damping
        /// <summary>
        /// Dispatches on runtime type. Inside each case the pattern variable has the concrete type,
        /// so the call binds at compile time to the matching overload below and does not recurse
        /// into this method. A null input returns null, meaning no damping. Any other type throws.
        /// </summary>
        private static TimeAnalysis.Damping_base CreateDamping(SolverMi.XML.damping_base damping)
        {
            TimeAnalysis.Damping_base damping_base = null;
            switch (damping)
            {
                case SolverMi.XML.rayleigh_damping rayleigh_damping:
                    damping_base = (CreateDamping(rayleigh_damping));
                    break;
                case SolverMi.XML.damping_ratio damping_ratio:
                    damping_base = (CreateDamping(damping_ratio));
                    break;
                case SolverMi.XML.damping_ratio_table damping_ratio_table:
                    damping_base = (CreateDamping(damping_ratio_table));
                    break;
                case null:
                    damping_base = (null);
                    break;
                default:
                    throw new Exception("Unknown damping type " + damping.ToString() + ".");
            }

            return damping_base;
        }
        private static TimeAnalysis.Damping_base CreateDamping(SolverMi.XML.rayleigh_damping damping)
        {
            // Keeps its own null check, so a direct call with null returns null just as the
            // dispatcher does.
            return damping != null ? new TimeAnalysis.RayleighDamping(damping.alpha, damping.beta) : null;
        }

        private static TimeAnalysis.Damping_base CreateDamping(SolverMi.XML.damping_ratio damping)
        {
            // The single damping ratio value is passed through unchanged.
            return new TimeAnalysis.DampingRatio(damping.value);
        }

        private static TimeAnalysis.Damping_base CreateDamping(SolverMi.XML.damping_ratio_table damping)
        {
            // The mode numbers are converted from the unsigned array to a list, and the damping
            // values are copied into a new list, so the created table does not share the input
            // arrays.
            return new TimeAnalysis.DampingRatioTable(ConvertUintArrayToList(damping.modes), damping.damping.ToList());
        }
        #endregion

        #region Numerical solver
        /// <summary>
        /// Create numerical solver
        /// </summary>
        private static VelkaData.numerical_solver CreateNumericalSolver(SolverMi.XML.method_of_equation_system_type method)
        {
            // Maps the input equation-system method onto the solver enum: direct, iterative, or
            // direct unsymmetric. Any other value throws.
            VelkaData.numerical_solver numerical_solver;
            switch (method)
            {
                case SolverMi.XML.method_of_equation_system_type.DIRECT:
                    numerical_solver = VelkaData.numerical_solver.Direct;
                    break;
                case SolverMi.XML.method_of_equation_system_type.ITERATIVE:
                    numerical_solver = VelkaData.numerical_solver.Iterative;
                    break;
                case SolverMi.XML.method_of_equation_system_type.DIRECT_UNSYM:
                    numerical_solver = VelkaData.numerical_solver.DirectUnsym;
                    break;
                default:
                    throw new Exception("Unknown solver for system of equations \"" + method.ToString() + "\"!");
            }
            return numerical_solver;
        }
        #endregion

        #region Code for Member modification (Code.cs)
        private static VelkaData.StructureModification.MemberModification.Code ConvertMemberCode(SolverMi.XML.member_code_type code)
        {
            VelkaData.StructureModification.MemberModification.Code result;
            switch (code)
            {
                case SolverMi.XML.member_code_type.DIN:
                    // Each call creates a new Code object wrapping the enum value, so callers
                    // never share a Code instance.
                    result = new VelkaData.StructureModification.MemberModification.Code(VelkaData.StructureModification.MemberModification.Code.e_code.Din);
                    break;
                case SolverMi.XML.member_code_type.EC:
                    result = new VelkaData.StructureModification.MemberModification.Code(VelkaData.StructureModification.MemberModification.Code.e_code.Ec);
                    break;
                case SolverMi.XML.member_code_type.NEN:
                    result = new VelkaData.StructureModification.MemberModification.Code(VelkaData.StructureModification.MemberModification.Code.e_code.Nen);
                    break;
                default:
                    throw new Exception(String.Format("Unknown member_code_type \"{0}\"!", code));
            }
            return result;
        }
        #endregion

        /// <summary>
        /// MINDLIN maps to the enum member spelled Midlin, and KIRCHHOFF to Kirchhoff.
        /// </summary>
        private static VelkaData.plate_theory ConvertPlateTheory(SolverMi.XML.plate_bending_theory_type method)
        {
            VelkaData.plate_theory plate_theory;
            switch (method)
            {
                case SolverMi.XML.plate_bending_theory_type.MINDLIN:
                    plate_theory = VelkaData.plate_theory.Midlin;
                    break;
                case SolverMi.XML.plate_bending_theory_type.KIRCHHOFF:
                    plate_theory = VelkaData.plate_theory.Kirchhoff;
                    break;
                default:
                    throw new Exception("Unknown plate theory \"" + method.ToString() + "\"!");
            }
            return plate_theory;
        }

        #region Create initial state type
        private static bool TryCreateInitialStateType(SolverMi.XML.initial_state_base IS, out VelkaData.Dependency.type dependency)
        {
            // Every recognised case sets this to true and every other input throws, so the method
            // returns true or throws, never false.
            bool success = false;
            // The None default is always overwritten before a normal return.
            dependency = VelkaData.Dependency.type.None;
            switch (IS)
            {
                // initial_state and equilibrium_state both map to All, so later code cannot tell
                // them apart by this value.
                case SolverMi.XML.initial_state ISInit_state:
                    dependency = VelkaData.Dependency.type.All;
                    success = true;
                    break;
                case SolverMi.XML.equilibrium_state:
                    dependency = VelkaData.Dependency.type.All;
                    success = true;
                    break;
                case SolverMi.XML.geometric_stiffness:
                    dependency = VelkaData.Dependency.type.GeometricStiffness;
                    success = true;
                    break;
                case SolverMi.XML.stiffness:
                    dependency = VelkaData.Dependency.type.Stiffness;
                    success = true;
                    break;
                case SolverMi.XML.strains:
                    dependency = VelkaData.Dependency.type.Strain;
                    success = true;
                    break;
                case SolverMi.XML.material_stiffness:
                    dependency = VelkaData.Dependency.type.MaterialStiffness;
                    success = true;
                    break;
                default:
                    throw new Exception("Unknown InitialStateType type " + IS.ToString() + "!");

            }
            return success;
        }

        #endregion

        #region RequiredRam
        /// <summary>
        /// Sums sizes returned by SizeInByteStateValueFromFemPnLin over all members, surfaces and
        /// solids that need nonlinear material state. It returns 0 when there is no mesh, or when
        /// there are no FemPnLin materials, no member section method and no visco parameters.
        /// </summary>
        public long RequiredRam_NonlinearMaterialsData()
        {
            long ram = 0;
            if (this.mesh != null)
            {
                if ((materials.material_FemPnLin.Count > 0) || (materials.Section_method != Materials.member_section_method.None) || (materialViscoParameters.material_visco_parameter.Count > 0))
                {
                    // One entry per material, keyed by the material's own id. The tuple holds
                    // sizes computed with first argument 1, 2 and 3, used below for section,
                    // surface and solid elements respectively.
                    Dictionary<int, (long one, long num, long three)> materialsValuesSize = new Dictionary<int, (long one, long num, long three)>(materials.material.Count);
                    Dictionary<int, long> section_geometrySize = new Dictionary<int, long>();
                    Dictionary<int, long> section_surfaceSize = new Dictionary<int, long>();
                    foreach (var m in materials.material)
                    {
                        // For a thermal material the sizes come from its first temperature
                        // material. The entry is still stored under the thermal material's id.
                        // First throws if materials_temp is empty.
                        var material = m;
                        (long one, long num, long three) value = (0, 0, 0);

                        // For thermal materials, we need to get the specific material for size calculations
                        if (m is Material_thermal thermalMaterial)
                        {
                            // Use the first temperature material for size calculations
                            var firstTempId = thermalMaterial.materials_temp.First().Item1;
                            material = materials.GetMaterialById(firstTempId);
                        }

                        // The visco model name and its state-variable count are passed to each of
                        // the three size calls.
                        string model = materialViscoParameters.GetMaxVisco(out int numThStVarInModel);

                        value.one = VelkaData.Material.SizeInByteStateValueFromFemPnLin(material, 1, 1, 1, model, numThStVarInModel);
                        value.num = VelkaData.Material.SizeInByteStateValueFromFemPnLin(material, 2, 1, 1, model, numThStVarInModel);
                        value.three = VelkaData.Material.SizeInByteStateValueFromFemPnLin(material, 3, 1, 1, model, numThStVarInModel);
                        materialsValuesSize.Add(m.id, value);
                    }

                    // Sizes are computed only for sections without id_org. Sections that have one
                    // are looked up later through their id_org, so they reuse these values. The
                    // cast throws if a listed section is not a Section_geometry.
                    foreach (var m in sections.member_sections_table.sections_geometry.Keys)
                    {
                        if (!section_geometrySize.ContainsKey(m))
                        {
                            var gs = (Section_geometry)sections.GetMemberSectionById(m);
                            if (!gs.id_org.HasValue)
                            {
                                long section_value = 0;
                                foreach (var ps in gs.physical_surfaces)
                                { foreach (var s in ps.surfaces) { section_value += materialsValuesSize[ps.physical_properties.GetMaterialId()].one * gs.mesh.mto.macro2d[s.id].GetElementsCount(); } }
                                section_geometrySize.Add(m, section_value);
                            }
                        }
                    }

                    // Rigid sections add nothing. Laminated sections sum the two-dimensional size
                    // of each layer's material, so three layers add three values. Other sections
                    // count only if their material is in material_FemPnLin.
                    foreach (var t in sections.surface_sections)
                    {
                        if (!section_surfaceSize.ContainsKey(t.id))
                        {
                            long section_value = 0;
                            switch (t)
                            {
                                case SurfaceSection_rigid sc:
                                    break;
                                case SurfaceSection_laminated ssl:
                                    foreach (var l in ssl.layers)
                                    { section_value += materialsValuesSize[l.physical_properties.GetMaterialId()].num; }
                                    break;
                                default:
                                    {
                                        var mat = t.GetMaterialId();
                                        if (materials.material_FemPnLin.Contains(mat))
                                        { section_value += materialsValuesSize[t.GetMaterialId()].num; }
                                    }
                                    break;
                            }
                            // Zero-sized sections are left out, so surfaces that use them add
                            // nothing further down.
                            if (section_value > 0) { section_surfaceSize.Add(t.id, section_value); }
                        }
                    }

                    // Member parts whose start section, or its id_org original, has a geometry
                    // size add that size for each span between the part's start and end nodes,
                    // times 2. For example, nodes at positions 3 and 7 give i2 = 4, and a section
                    // size of 1000 adds 8000.
                    foreach (var mm in members.member)
                    {
                        List<int> idNodes = null;
                        foreach (var part in mm.parts)
                        {
                            if (section_geometrySize.TryGetValue(part.start_section.id_org ?? part.start_section.id, out var section_value))
                            {
                                // The node list is fetched once per member and only if some part
                                // needs it.
                                if (idNodes == null) { idNodes = this.mesh.GetMacro1dNodes(mm.id, true).ToList(); }
                                int i1 = idNodes.FindIndex(x => x == part.start_node);
                                int i2 = idNodes.FindIndex(x => x == part.end_node) - i1;
                                ram += section_value * i2 * 2;
                            }
                        }

                    }
                    foreach (var s in this.surfaces.surface)
                    {
                        // Only standard surfaces carry a section here. Element counts come from
                        // the structure's mesh, not from a section mesh.
                        if (s is Surface_standard ss)
                        {
                            if (section_surfaceSize.TryGetValue(ss.section.id, out var value))
                            {
                                int elems = this.mesh.mto.macro2d[s.id].GetElementsCount();
                                ram += value * elems;
                            }
                        }
                    }
                    foreach (var sl in this.solids.solid)
                    {
                        // A solid counts only if it has physical properties, its material is in
                        // material_FemPnLin, and a size entry exists. Each of its elements adds
                        // the three-dimensional size.
                        if ((sl.physical_properties != null) && materials.material_FemPnLin.Contains(sl.physical_properties.GetMaterialId()) && materialsValuesSize.TryGetValue(sl.physical_properties.GetMaterialId(), out var val))
                        {
                            int elems = this.mesh.mto.macro3d[sl.id].GetElementsCount();
                            ram += val.three * elems;
                        }
                    }
                }
            }
            return ram;
        }
        #endregion

        #region Points
        /// <summary>
        /// Components not marked as specified stay 0. An input with only x = 2 gives [2, 0, 0].
        /// </summary>
        private static double[] CreateCoordinates(SolverMi.XML.point_3d p)
        {
            double[] c = new double[3];
            if (p.xSpecified) { c[0] = p.x; }
            if (p.ySpecified) { c[1] = p.y; }
            if (p.zSpecified) { c[2] = p.z; }
            return c;
        }
        #endregion

        #region Rotation

        /// <summary>
        /// At most one of the six optional inputs may be non-null, or the method throws. With none
        /// set it returns null. The checks follow parameter order, and both v and za produce
        /// RotationByVectors through different constructors.
        /// </summary>
        private static VelkaData.Rotation1d AddRotation1d(SolverMi.XML.rotation_angle ra = null,
                                                         SolverMi.XML.rotation_angle_around_axis raa = null,
                                                         SolverMi.XML.rotation_help_node rn = null,
                                                         int? id_object = null,
                                                         SolverMi.XML.line_axes_direction_vectors v = null,
                                                         SolverMi.XML.vector_3d za = null)
        {
            // Ensure only one rotation type is specified
            int rotationCount = 0;
            if (ra != null) rotationCount++;
            if (raa != null) rotationCount++;
            if (rn != null) rotationCount++;
            if (id_object != null) rotationCount++;
            if (v != null) rotationCount++;
            if (za != null) rotationCount++;

            if (rotationCount > 1)
            {
                throw new Exception("Wrong input rotation. Rotation are definited two or more rotations for one element.\"");
            }

            return ra != null ? new VelkaData.RotationByAngle(ra.angle) :
                   raa != null ? new VelkaData.RotationByAngleAroundAxis(raa) :
                   rn != null ? new VelkaData.RotationByNode(rn) :
                   id_object != null ? new VelkaData.RotationByIdObject(id_object.Value) :
                   v != null ? new VelkaData.RotationByVectors(v) :
                   za != null ? new VelkaData.RotationByVectors(za) : null;
        }


        /// <summary>
        /// Maps a rotation by runtime type: a double is an angle, a uint is an object id cast to
        /// int, and the two vector input types both become RotationByVectors. Unlike AddRotation1d
        /// it has no rotation_angle_around_axis case, so that type throws here.
        /// </summary>
        private static VelkaData.Rotation1d ConvertRotation(object o)
            => o switch
            {
                null => null,
                SolverMi.XML.rotation_help_node rn => new VelkaData.RotationByNode(rn),
                double d => new VelkaData.RotationByAngle(d),
                SolverMi.XML.vector_3d v3 => new VelkaData.RotationByVectors(v3),
                uint id => new VelkaData.RotationByIdObject((int)id),
                SolverMi.XML.line_axes_direction_vectors lz => new VelkaData.RotationByVectors(lz),
                _ => throw new Exception("Unknown cRotation: \"" + o.GetType().ToString() + "\".")
            };

        #endregion

        #region Member nonlinearity
        /// <summary>
        /// Maps tearing, yielding and slippage inputs to their nonlinearity classes. Slippage
        /// becomes the gap class.
        /// </summary>
        public static VelkaData.MemberNonlinearity CreateMemberNonlinearity(SolverMi.XML.member_nonlinearity_base rmn)
        {
            VelkaData.MemberNonlinearity member_nonlinearity;
            switch (rmn)
            {
                case SolverMi.XML.member_nonlinearity_tearing tearing:
                    member_nonlinearity = (new VelkaData.MemberNonlinearity_tearing(tearing));
                    break;
                case SolverMi.XML.member_nonlinearity_yielding yielding:
                    member_nonlinearity = (new VelkaData.MemberNonlinearity_yielding(yielding));
                    break;
                case SolverMi.XML.member_nonlinearity_slippage gap:
                    member_nonlinearity = (new VelkaData.MemberNonlinearity_gap(gap));
                    break;
                default:
                    throw new Exception("Unknown member nonlinearity \"" + rmn.GetType().ToString() + "\"!");
            }
            return member_nonlinearity;
        }
        #endregion

        #region MaterialViscoElastic
        /// <summary>
        /// index is passed to each created parameter set. The Maxwell and Kelvin chain constructors
        /// also receive vd, while the standard linear solid does not.
        /// </summary>
        private static VelkaData.Material_visco_parameter FillMaterialVisco(SolverMi.XML.material_visco_base RM, int index, VelkaData vd)
        {
            VelkaData.Material_visco_parameter material;
            switch (RM)
            {
                case SolverMi.XML.material_visco_isotropic_elastic_standard_linear_solid StandardSolidLinear:
                    material = new VelkaData.Material_visco_isotropic_elastic_standard_linear_solid(StandardSolidLinear, index);
                    break;
                case SolverMi.XML.material_visco_isotropic_elastic_generalized_maxwell_chain maxwell:
                    material = new VelkaData.Material_visco_isotropic_elastic_generalized_maxwell_chain(maxwell, index, vd);
                    break;
                case SolverMi.XML.material_visco_isotropic_elastic_generalized_kelvin_chain kelvin:
                    material = new VelkaData.Material_visco_isotropic_elastic_generalized_kelvin_chain(kelvin, index, vd);
                    break;
                default:
                    throw new Exception("Unknown material type \"" + RM.GetType().ToString() + "\"!");
            }
            return material;
        }
        #endregion

        #region MaterialShrinkage
        /// <summary>
        /// Chooses the initial-strain material class by whether the input targets members, surfaces
        /// or solids. Each constructor receives index and vd.
        /// </summary>
        private static VelkaData.Material_initial_strain FillMaterialShrinkage(SolverMi.XML.material_initial_strain_base RM, int index, VelkaData vd)
        {
            VelkaData.Material_initial_strain material;
            switch (RM)
            {
                case SolverMi.XML.material_initial_strain_base_member member:
                    material = new VelkaData.Material_initial_strain_member(member, index, vd);
                    break;
                case SolverMi.XML.material_initial_strain_base_surface surface:
                    material = new VelkaData.Material_initial_strain_surface(surface, index, vd);
                    break;
                case SolverMi.XML.material_initial_strain_base_solid solid:
                    material = new VelkaData.Material_initial_strain_solid(solid, index, vd);
                    break;
                default:
                    throw new Exception("Unknown material shrinkage type \"" + RM.GetType().ToString() + "\"!");
            }
            return material;
        }
        #endregion
    }
}
