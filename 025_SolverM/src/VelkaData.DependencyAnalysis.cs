/*
 * Describes solver analyses and how each one depends on the results of earlier analyses, and turns
 * those links into the text settings written for a run. A Dependency is built from an
 * initial-state input record or from a plain analysis id, and records a dependency type plus the
 * referenced analyses with their multipliers. Before the settings text is produced, SetExt and
 * TryReadDataForLinStab fill in file extensions and the stability scale from files already in the
 * run folder. GetProString then uses those values. Analysis checks its settings against its
 * analysis type, puts its dependency list in order and numbers its load sets. Later it applies any
 * deactivation modification to its settings, loads and finite element data.
 */
using SolverMc;
using static SolverMc.AnalysesInfo;
using static SolverMi.XML;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SolverM
{
    public partial class VelkaData {
        /// <summary>
        /// One link from an analysis to earlier results: the type of link, the referenced analyses
        /// with multipliers, and the file extensions found by SetExt that GetProString writes out.
        /// Types All and LinStability come paired with a Mesh dependency on the same analyses,
        /// through CreateDependencies or AddDependency.
        /// </summary>
        [Serializable]
        public class Dependency {
            /// <summary>
            /// All is 0 and every later member takes the next integer in declaration order, so
            /// inserting or reordering members changes the numeric value of every member after that
            /// point.
            /// </summary>
            public enum type {
                All = 0,
                GeometricStiffness,
                MaterialStiffness,
                LinStability,
                Spectral,
                Section,
                Stiffness,
                Strain,
                ModalTimeAnalysis,
                None,
                Mesh,
                Imperfection,
                GeotechnicStiffness,
                Pushover,
                ELF,
                AE,
            Foundation,
        }

            /// <summary>
            /// Return dependency types that allow partial deactivation.
            /// </summary>
            /// <returns></returns>
            public static List<Dependency.type> GetAllowedPartialDeactivationList() {
                // Only these three types are returned; every other type is left out.
                return new List<Dependency.type>(3) { Dependency.type.Mesh, Dependency.type.None, Dependency.type.Imperfection };
            }

            /// <summary>
            /// Result file extension used for START and STAB lines; set by SetExt only when a
            /// matching file exists in the folder, otherwise it stays null.
            /// </summary>
            public string ext { get; private set; }
            /// <summary>
            /// Extension written as OLDLOAD for type All; SetExt replaces it with F plus the
            /// formatted analysis number when an LXNF file exists for the current analysis.
            /// </summary>
            public string extLoad { get; private set; }
            /// <summary>
            /// Extension written as INI_STIFF whenever WriteProInistif is true; an empty value then
            /// makes GetProString throw.
            /// </summary>
            public string extInistiff { get; private set; }
            public string extInistiffMatrix { get; private set; }
            public Dependency.type typ { get; private set; }
            /// <summary>
            /// Holds a value only after TryReadDataForLinStab read a positive scale; while null,
            /// LinStability writes only the STAB line.
            /// </summary>
            public double? previousNonlinStabNumber { get; private set; }
            /// <summary>
            /// Set only for Strain dependencies whose input gives a default coefficient other than
            /// 1 or at least one individual factor; otherwise null.
            /// </summary>
            public StrainMultipliers strainMultipliers { get; private set; }

            /// <summary>
            /// Referenced analyses with their multipliers. Several methods read only element 0, so
            /// at least one entry is expected before SetExt, GetProString for Mesh, or
            /// GetDependencyNumberFromProInistif is called.
            /// </summary>
            public List<(int analId, double multiplier)> analysisId { get; private set; } = new List<(int analId, double multiplier)>();
            /// <summary>
            /// Create one dependendency analysis
            /// </summary>
            /// <param name="analysisId"></param>
            /// <param name="typ"></param>
            public Dependency(List<(int analId, double multiplier)> analysisId, Dependency.type typ) {
                // The caller's list is stored by reference, not copied.
                this.analysisId = analysisId;
                this.typ = typ;
            }
            /// <summary>
            /// Create one dependendency analysis
            /// </summary>
            /// <param name="analysisId"></param>
            /// <param name="typ"></param>
            public Dependency(int analysisId, Dependency.type typ, double coef = 1) {
                // A plain id reference always gets one entry; coef defaults to 1.
                this.analysisId.Add((analysisId, coef));
                this.typ = typ;
            }
            /// <summary>
            /// Create one dependendency analysis
            /// </summary>
            /// <param name="analysisId"></param>
            /// <param name="typ"></param>
            private Dependency(initial_state_base IS, Dependency.type? typ = null) {
                // With no explicit type, the type is inferred from the kind of initial state. If
                // typ is null and nothing can be inferred, typ.Value throws
                // InvalidOperationException.
                if (typ == null && TryCreateInitialStateType(IS, out Dependency.type init_typ)) {
                    this.typ = init_typ;
                }
                else {
                    this.typ = typ.Value;
                }
                // References are converted to int, and a missing multiplier counts as 1, then
                // sorted by id. For example, refs 5 (multiplier 0.5) and 2 (none given) give
                // [(2,1),(5,0.5)].
                analysisId = IS.analysis.Select(x => (ConvertUint(x.@ref), x.multiplierSpecified ? x.multiplier : 1)).OrderBy(x => x.Item1).ToList();
                // A spectral dependency must point at a single result, so a combination of two or
                // more references is rejected here.
                if (this.typ == Dependency.type.Spectral && analysisId.Count > 1) {
                    throw new Exception("Cannot run spectral analysis on result combination.");
                }
                // Strain multipliers are looked for only on Strain dependencies; for other types
                // the property stays null.
                if(this.typ == Dependency.type.Strain && StrainMultipliers.TryGetStrainMultipliers(IS, out StrainMultipliers sm)) {
                    strainMultipliers = sm;
                }
            }
            /// <summary>
            /// Creates dependencies. First dependency is created with the input type "<paramref name="typ"/>". If null, the type is specified automatically. For "All" and linear stability dependencies, mesh dependency is added too.
            /// </summary>
            /// <param name="IS"></param>
            /// <param name="typ"></param>
            /// <returns></returns>
            public static List<Dependency> CreateDependencies(initial_state_base IS, Dependency.type? typ = null) {
                List<Dependency> res = new List<Dependency>();
                // The type of the first dependency decides whether a second dependency is added,
                // so it is read back through res.Last() after construction.
                res.Add(new Dependency(IS, typ));
                if (res.Last().typ == Dependency.type.All || res.Last().typ == Dependency.type.LinStability) {
                    // The Mesh companion is built from the same initial state, so it carries the
                    // same sorted analysis references.
                    res.Add(new Dependency(IS, Dependency.type.Mesh));
                }
                return res;
            }

            /// <summary>
            /// Does the same pairing as CreateDependencies but for a single analysis id with
            /// multiplier 1.
            /// </summary>
            public static void AddDependency(List<Dependency> list, int analysis, Dependency.type type) {
                list.Add(new Dependency(analysis, type));
                if (type == Dependency.type.All || type == Dependency.type.LinStability) {
                    list.Add(new Dependency(analysis, Dependency.type.Mesh));
                }
            }
            /// <summary>
            /// Reads data for nonlinear stability analysis from AnalysesInfo.
            /// </summary>
            /// <param name="ai"></param>
            /// <param name="nDigitsFormat"></param>
            public void TryReadDataForLinStab(AnInfo ai, string nDigitsFormat) {
                // Only a positive scale is stored; zero or a negative result leaves any earlier
                // value in place.
                double previousLinStabCoef = ai.TryReadScaleForNonlinStab(nDigitsFormat);
                if (previousLinStabCoef > 0) {
                    previousNonlinStabNumber = previousLinStabCoef;
                }
            }
            /// <summary>
            /// Return e_type from SolverMc.AnalysesInfo, based on dependency analysis typ
            /// </summary>
            /// <returns></returns>
            /// <exception cref="Exception"></exception>
            public SolverMc.AnalysesInfo.e_type GetAnInfoType() {
                // Maps each dependency type to the kind of AnalysesInfo entry its results come
                // from. Section maps to Section, and Mesh and the other listed types map to
                // Analysis. None, Foundation and any unlisted value throw.
                switch (this.typ) {
                    case Dependency.type.All:
                    case (Dependency.type.GeometricStiffness):
                    case (Dependency.type.MaterialStiffness):
                    case (Dependency.type.LinStability):
                    case (Dependency.type.Spectral):
                    case (Dependency.type.Stiffness):
                    case (Dependency.type.Strain):
                    case (Dependency.type.ModalTimeAnalysis):
                    case (Dependency.type.Imperfection):
                    case (Dependency.type.GeotechnicStiffness):
                    case (Dependency.type.Pushover):
                    case (Dependency.type.ELF):
                    case (Dependency.type.AE):
                        return SolverMc.AnalysesInfo.e_type.Analysis;
                    case (Dependency.type.Section):
                        return SolverMc.AnalysesInfo.e_type.Section;
                    case (Dependency.type.Mesh):
                        return SolverMc.AnalysesInfo.e_type.Analysis;
                    case (Dependency.type.None):
                        throw new Exception("Unable to convert dependency type \"" + this.typ.ToString() + "\".");
                    default:
                        throw new Exception("Unable to convert dependency type \"" + this.typ.ToString() + "\".");
                }
            }
            /// <summary>
            /// NOT USED
            /// </summary>
            /// <param name="a"></param>
            public void AddDependency(List<Analysis> a) {
            }
            /// <summary>
            /// Return list of strings to createPro with some settings depending on analysis type. 
            /// </summary>
            /// <param name="analysis"></param>
            /// <param name="nDigitsFormat"></param>
            /// <returns></returns>
            /// <exception cref="Exception"></exception>
            public static List<string> GetProString(Analysis analysis, string nDigitsFormat) {
                List<string> l = new List<string>();
                bool tangentMatrix;
                // Chooses the tangent-matrix flag from the analysis settings, then joins the lines
                // from every dependency in list order. Settings of any other class throw.
                switch (analysis.settings) {
                    case StaticAnalysis sa:
                    case ModalAnalysis ma:
                    case TimeAnalysis ta:
                    case NonlinearStabilityAnalysis ns:
                        // Only modal analyses, and time analyses whose settings are
                        // ModalTimeAnalysis, ask for the tangent matrix here. Static and nonlinear
                        // stability analyses pass false.
                        tangentMatrix = (analysis.type == analysis_type.Modal || (analysis.type == analysis_type.Time && analysis.settings is TimeAnalysis.ModalTimeAnalysis));
                        foreach (Dependency d in analysis.dependency) {
                            l.AddRange(d.GetProString(nDigitsFormat, tangentMatrix));
                        }
                        break;
                    case LinearStabilityAnalysis la:
                        // Linear stability always requests the tangent matrix for each dependency.
                        for (int i = 0; i < analysis.dependency.Count; i++) {
                            l.AddRange(analysis.dependency[i].GetProString(nDigitsFormat, true));
                        }
                        break;
                    default:
                        throw new Exception("Unknown analysis type!!!");
                }
                return l;
            }

            /// <summary>
            /// Return list of strings to createPro with some settings depending on dependency analysis typ.
            /// </summary>
            /// <param name="nDigitsFormat"></param>
            /// <param name="tangentMatrix"></param>
            /// <returns></returns>
            /// <exception cref="Exception"></exception>
            public List<string> GetProString(string nDigitsFormat, bool tangentMatrix) {
                // Each case adds the settings lines for its type. The flag records whether a
                // required extension is missing, and an exception is raised at the end instead of
                // returning incomplete lines.
                List<string> l = new List<string>();
                bool errorInProperty = false;
                switch (this.typ) {
                    case Dependency.type.All:
                        // Type All restarts from the earlier result and also reloads its load, so
                        // it needs both ext and extLoad.
                        l.Add("START = " + ext + Environment.NewLine);
                        l.Add($"OLDLOAD = {extLoad}" + Environment.NewLine);
                        errorInProperty = string.IsNullOrWhiteSpace(ext) || string.IsNullOrWhiteSpace(extLoad);
                        break;
                    case Dependency.type.GeometricStiffness:
                        l.Add("START = " + ext + Environment.NewLine);
                        errorInProperty = string.IsNullOrWhiteSpace(ext);
                        break;
                    case Dependency.type.LinStability:
                        // With a stored scale (say 1.5), three lines are written: STAB, STAB_SCALE
                        // = 1.5 with invariant culture so the decimal point is always a dot, and
                        // START pointing at the same extension. Without a scale only STAB is
                        // written.
                        if (previousNonlinStabNumber is double n) {
                            l.Add("STAB = " + ext + Environment.NewLine);
                            l.Add("STAB_SCALE = " + n.ToString(System.Globalization.CultureInfo.InvariantCulture) + Environment.NewLine);
                            l.Add("START = " + ext + Environment.NewLine);
                        }
                        else {
                            l.Add("STAB = " + ext + Environment.NewLine);
                        }
                        errorInProperty = string.IsNullOrWhiteSpace(ext);
                        break;
                    case Dependency.type.Stiffness:
                        l.Add("START = " + ext + Environment.NewLine);
                        errorInProperty = string.IsNullOrWhiteSpace(ext);
                        break;
                    case Dependency.type.Strain:
                        // Strain needs no extension; it only turns the strain load on.
                        l.Add("STRAIN_LOAD = YES" + Environment.NewLine);
                        break;
                    case Dependency.type.Mesh:
                        // Mesh uses the raw id of the first reference with no digit formatting,
                        // for example MESH = 7.
                        l.Add("MESH = " + analysisId[0].analId.ToString() + Environment.NewLine);
                        break;
                    default:
                        // Types not listed, such as MaterialStiffness or Spectral, add nothing
                        // here; MaterialStiffness still gets its INI_STIFF line below.
                        break;
                }
                if (WriteProInistif()) {
                    // For example, extInistiff OST4 with tangentMatrix true gives "INI_STIFF =
                    // OST4[TANGENT]".
                    l.Add($"INI_STIFF = {extInistiff}" + (tangentMatrix ? "[TANGENT]" : "") + Environment.NewLine);
                    errorInProperty = string.IsNullOrWhiteSpace(extInistiff);
                }
                if (errorInProperty) {
                    throw new Exception("Wrong input values for initial conditions.");
                }
                return l;
            }
            /// <summary>
            /// Return true if the solution of this analysis should be used as the initial state (INI_STIFF).
            /// </summary>
            /// <returns></returns>
            public bool WriteProInistif() {
                // All, MaterialStiffness, LinStability and Stiffness reuse the parent stiffness.
                // Compare MakeOst, which swaps MaterialStiffness for GeometricStiffness.
                bool outBool = false;
                switch (typ) {
                    case Dependency.type.All:
                    case Dependency.type.MaterialStiffness:
                    case Dependency.type.LinStability:
                    case Dependency.type.Stiffness:
                        outBool = true;
                        break;
                }
                return outBool;
            }
            /// <summary>
            /// Return true if the solution of this analysis should be used as Ost to create another analysis.
            /// </summary>
            /// <returns></returns>
            public bool MakeOst() {
                // True for All, GeometricStiffness, LinStability and Stiffness. MaterialStiffness
                // and the remaining types return false.
                bool outBool = false;
                switch (typ) {
                    case Dependency.type.All:
                    case Dependency.type.GeometricStiffness:
                    case Dependency.type.LinStability:
                    case Dependency.type.Stiffness:
                        outBool = true;
                        break;
                }
                return outBool;
            }

            /// <summary>
            /// Set extension using restart folder inf from last run in folder
            /// </summary>
            /// <param name="folder"></param>
            /// <param name="name"></param>
            /// <param name="nDigitsFormat"></param>
            /// <param name="anId"></param>
            /// <param name="ostID"></param>
            /// <param name="ostInistif"></param>
            public void SetExt(string folder, string name, string nDigitsFormat, int anId, int? ostID = null, bool ostInistif = false) {
                // Two ways to find extensions. With ostID, an OST<ostID> file is used. Without it,
                // the first existing result file among the known result prefixes followed by the
                // formatted id of the first reference is used.
                string ExtForSetup = "";
                string propertyString;
                if (ostID != null) {
                    ExtForSetup = "OST" + ostID.Value.ToString();
                    // ext changes only if the file exists; otherwise it keeps its earlier value.
                    if (System.IO.File.Exists(System.IO.Path.Combine(folder, name + "." + ExtForSetup))) {
                        ext = ExtForSetup;
                    }
                    if (WriteProInistif()) {
                        // The parent's PRO file name is built from the first referenced analysis
                        // id with nDigitsFormat; if that format is "000" and the id is 7, the file
                        // is name.PRO007.
                        if (SolverMc.Functions.TryGetProLine(System.IO.Path.Combine(folder, name + ".PRO" + analysisId[0].analId.ToString(nDigitsFormat)), "INI_STIFF", out propertyString)) {
                            if (SolverMc.Functions.TryGetProValue(propertyString, out string propValue)) {
                                // An existing INI_STIFF value from the parent is reused with any
                                // trailing bracket part, such as [TANGENT], removed, so the
                                // tangent flag is applied again only by GetProString.
                                extInistiff = SolverMc.Functions.RemoveAllBehindLeftRectangularBracket(propValue);
                            }
                        }
                        else {
                            // When the parent PRO file has no INI_STIFF line, the stiffness comes
                            // from the OST file itself.
                            extInistiff = ExtForSetup;
                        }
                    }
                }
                else {
                    // Prefixes are tried in list order and the loop stops at the first existing
                    // file, so earlier prefixes take priority.
                    for (int i = 0; i < SolverMc.Manager.Files.Nexx.Result.Count; i++) {
                        string res = SolverMc.Manager.Files.Nexx.Result[i];
                        ExtForSetup = res + analysisId[0].analId.ToString(nDigitsFormat);
                        if (System.IO.File.Exists(System.IO.Path.Combine(folder, name + "." + ExtForSetup))) {
                            // All three extensions start equal to the found result; extInistiff
                            // can then be replaced from the parent PRO file, and extLoad by the
                            // LXNF check below.
                            ext = ExtForSetup;
                            extLoad = ExtForSetup;
                            extInistiff = ExtForSetup;
                            if (WriteProInistif()) {
                                if (SolverMc.Functions.TryGetProLine(System.IO.Path.Combine(folder, name + ".PRO" + analysisId[0].analId.ToString(nDigitsFormat)), "INI_STIFF", out propertyString)) {
                                    if (SolverMc.Functions.TryGetProValue(propertyString, out string propValue)) {
                                        extInistiff = SolverMc.Functions.RemoveAllBehindLeftRectangularBracket(propValue);
                                    }
                                }
                            }
                            break;
                        }
                    }
                }
                // This check uses anId (the analysis being set up), not the referenced analysis.
                // If the file exists, it replaces any extLoad chosen above.
                if (System.IO.File.Exists(System.IO.Path.Combine(folder, name + ".LXNF" + anId.ToString(nDigitsFormat)))) {
                    extLoad = "F" + anId.ToString(nDigitsFormat);
                }
            }
            /// <summary>
            /// Analysis is going to be continued (Linear stabil or Mesh refinement). 
            /// INI_STIFF array will be taken from a Pro file of the parent analysis. 
            /// </summary>
            /// <param name="folder"></param>
            /// <param name="name"></param>
            /// <param name="nDigitsFormat"></param>
            /// <param name="numberString">Provides number to string if the string were found.</param>
            /// <returns></returns>
            public bool GetDependencyNumberFromProInistif(string folder, string name, string nDigitsFormat, out string numberString) {
                // Returns true only when the parent PRO file has an INI_STIFF line, its value can
                // be read, and that value has an integer numeric part, which is returned as text.
                // Otherwise numberString stays empty.
                numberString = string.Empty;
                bool isWrittenInPro = false;
                if (SolverMc.Functions.TryGetProLine(System.IO.Path.Combine(folder, name + ".PRO" + analysisId[0].analId.ToString(nDigitsFormat)), "INI_STIFF", out string propertyString)) {
                    if (SolverMc.Functions.TryGetProValue(propertyString, out string propValue)) {

                        if (SolverMc.Functions.TryGetProValueIntegerNumericPart(propValue, out string num)) {
                            numberString = num;
                            isWrittenInPro = true;
                        }
                    }
                }
                return isWrittenInPro;
            }

            /// <summary>
            /// Scale factors for strain loads: a default coefficient, plus lists that give a
            /// coefficient for a group of member, surface or solid ids.
            /// </summary>
            [Serializable]
            public class StrainMultipliers {
                public double coef_default { get; private set; } = 1.0;
                public List<(double coef, List<int> members)> coef_members { get; private set; } = new List<(double coef, List<int> coef_members)>();
                public List<(double coef, List<int> coef_members)> coef_surfaces { get; private set; } = new List<(double coef, List<int> coef_members)>();
                public List<(double coef, List<int> coef_members)> coef_solids { get; private set; } = new List<(double coef, List<int> coef_members)>();

                /// <summary>
                /// Null lists are ignored, so each list property stays at least an empty list.
                /// </summary>
                public StrainMultipliers(double coef_default, List<(double coef, List<int> members)> coef_members, List<(double coef, List<int> coef_members)> coef_surfaces, List<(double coef, List<int> coef_members)> coef_solids) {
                    this.coef_default = coef_default;
                    if (coef_members != null) {
                        this.coef_members = coef_members;
                    }
                    if (coef_surfaces != null) {
                        this.coef_surfaces = coef_surfaces;
                    }
                    if (coef_solids != null) {
                        this.coef_solids = coef_solids;
                    }
                }

                /// <summary>
                /// A null input leaves the list null. Entries with an empty reference array are
                /// skipped, so the method can return false with an empty, non-null list.
                /// </summary>
                public static bool TryGetMultiplier(initial_strain_individual_objects[] so, out List<(double coef, List<int> coef_members)> list) {
                    bool added = false;
                    list = null;
                    if (so != null) {
                        list = new List<(double coef, List<int> coef_members)>();
                        foreach (var item in so) {
                            if (item.@ref.Length > 0) {
                                list.Add((item.factor, ConvertUintArrayToList(item.@ref)));
                                added = true;
                            }
                        }
                    }
                    return added;
                }

                public static bool TryGetStrainMultipliers(initial_state_base IS, out StrainMultipliers strainMultipliers) {
                    bool set = false;
                    strainMultipliers = null;
                    // Only a strains initial state that has a strain_multiplication block is read;
                    // any other state returns false with a null result.
                    if (IS is strains st && st.strain_multiplication != null) {
                        var l_mem = new List<(double coef, List<int> members)>();
                        var l_sur = new List<(double coef, List<int> coef_members)>();
                        var l_sol = new List<(double coef, List<int> coef_members)>();
                        // A missing default coefficient counts as 1.0.
                        double def_coef = st.strain_multiplication.default_coefficientSpecified ? st.strain_multiplication.default_coefficient : 1.0;
                        if (st.strain_multiplication.individual_factors != null) {
                            List<(double coef, List<int> members)> tmp;
                            if (TryGetMultiplier(st.strain_multiplication.individual_factors.members, out tmp)) {
                                l_mem.AddRange(tmp);
                            }
                            if (TryGetMultiplier(st.strain_multiplication.individual_factors.surfaces, out tmp)) {
                                l_sur.AddRange(tmp);
                            }
                            if (TryGetMultiplier(st.strain_multiplication.individual_factors.solids, out tmp)) {
                                l_sol.AddRange(tmp);
                            }
                        }
                        // An object is created only when it changes something. A default of 1.0
                        // with no individual factors returns false, whereas a default of 0.8
                        // alone, or one member factor, returns true.
                        if (def_coef != 1 || l_mem.Count > 0 || l_sur.Count > 0 || l_sol.Count > 0) {
                            strainMultipliers = new StrainMultipliers(def_coef, l_mem, l_sur, l_sol);
                            set = true;
                        }
                    }
                    return set;
                }
            }
        }
        /// <summary>
        /// One analysis with its settings, dependencies, load sets and modifications. The
        /// constructor checks that these fit the analysis type and adds the dependencies that the
        /// type or the geotechnical settings imply.
        /// </summary>
        [Serializable]
        public class Analysis {
            public int id { get; private set; }
            public int ix { get; private set; }
            public string tag { get; private set; }
            public analysis_type type { get; private set; }
            public AnalysisSettings settings { get; private set; }
            public AnalysisGeotechnicalSettings geotechnicalSettings {get; private set;}
            public Loads specialTemperatureLoadForTemperatureMaterials { get; private set; }
            public TimeDependent timeDependent { get; private set; }
            public StructureModification modification { get; private set; }
            public FiniteElementData finiteElementData { get; private set; }
            public bool additionalGeostaticStress { get; private set; }
            public bool calculateCuttingPatterns { get; private set; }
            public int? imperfection { get; private set; }
            public ReductionForModalAnalysis reduction { get; private set; }
            /// <summary>
            /// Never assigned in this class, so it stays null unless set elsewhere.
            /// </summary>
            public int? mesh { get; private set; }
            public MeshSettings.Refinement.AutoMeshRefinement adaptiveMesh { get; private set; }

            /// <summary>
            /// Kept in order with at most one Mesh dependency, placed last; dependencies added
            /// later by the constructor (geotechnic, ELF, AE) come after it.
            /// </summary>
            public List<Dependency> dependency { get; private set; } = new List<Dependency>();
            public List<Loads> loads { get; private set; } = new List<Loads>();
            public List<Discontinuity> discontinuity { get; private set; } = new List<Discontinuity>();

            /// <summary>
            /// Create Analysis.
            /// </summary>
            /// <param name="id"></param>
            /// <param name="index"></param>
            /// <param name="tag"></param>
            /// <param name="type"></param>
            /// <param name="dependency"></param>
            /// <param name="settings"></param>
            /// <param name="loads"></param>
            /// <param name="timeDependent"></param>
            /// <param name="modification"></param>
            /// <param name="finiteElementData"></param>
            /// <param name="discontinuity"></param>
            /// <param name="imperfection"></param>
            /// <param name="geotechnicalSettings"></param>
            /// <param name="reduction"></param>
            /// <param name="additionalGeostaticStress"></param>
            /// <param name="calculateCuttingPatterns"></param>
            /// <param name="irs_ref"></param>
            /// <param name="elf_ref"></param>
            /// <param name="spectral_elf_ref"></param>
            /// <exception cref="Exception"></exception>
            public Analysis(int id,
                            int index,
                            string tag,
                            analysis_type type,
                            List<Dependency> dependency,
                            AnalysisSettings settings,
                            List<Loads> loads,
                            TimeDependent timeDependent,
                            StructureModification modification,
                            FiniteElementData finiteElementData,
                            List<Discontinuity> discontinuity,
                            int? imperfection,
                            AnalysisGeotechnicalSettings geotechnicalSettings,
                            ReductionForModalAnalysis reduction,
                            bool additionalGeostaticStress = false,
                            bool calculateCuttingPatterns = false,
                            int? irs_ref = null,
                            int? elf_ref = null,
                            int? spectral_elf_ref = null) {

                this.id = id;
                this.ix = index;
                this.tag = tag;
                this.type = type;
                // This is the caller's list, so the Mesh filtering below edits it in place.
                this.dependency = dependency;
                if (dependency.Count > 0) {// keep only the last mesh dependency, at the end of the list
                    int dependency_count = dependency.Count;
                    List<Dependency> dependency_mesh = new List<Dependency>();
                    // The index advances only when nothing is removed, because RemoveAt shifts the
                    // next item into slot i. For example, [A, M1, B, M2] becomes [A, B] with M1
                    // and M2 collected, then M2 is appended, giving [A, B, M2].
                    for (int i = 0; i < dependency_count;) {
                        if (dependency[i].typ == Dependency.type.Mesh) {
                            dependency_mesh.Add(dependency[i]);
                            this.dependency.RemoveAt(i);
                            dependency_count--;
                        }
                        else {
                            i++;
                        }
                    }
                    if (dependency_mesh.Count > 0) {
                        this.dependency.Add(dependency_mesh.Last());
                    }
                }
                this.settings = settings;
                this.modification = modification;
                if (modification != null) {
                    // A member code set by the modification must match the one in static settings,
                    // when both are given; two different codes throw.
                    StructureModification.MemberModification.Code.e_code? member_code = modification.GetCode();
                    if (member_code != null) {
                        if (this.settings is StaticAnalysisSettings s_setting && s_setting.members_code != null) {
                            if (s_setting.members_code.code != member_code.Value) {
                                throw new Exception(string.Format("Multiple member codes cannot by combined in one analysis[id={0};{1}] (settings:{2} and modification:{3}).", id, tag, s_setting.members_code.code, member_code.Value));
                            }
                        }
                    }
                }
                this.finiteElementData = finiteElementData;
                this.discontinuity = discontinuity;
                this.imperfection = imperfection;
                this.additionalGeostaticStress = additionalGeostaticStress;
                this.calculateCuttingPatterns = calculateCuttingPatterns;
                this.timeDependent = timeDependent;
                this.geotechnicalSettings = geotechnicalSettings;
                this.reduction = reduction;
                if (this.geotechnicalSettings is GeotechnicalAssignStiffnessSettings g_settings) {
                    // Assigned soil stiffness takes its values from the analysis named in the
                    // settings, which is recorded as a GeotechnicStiffness dependency.
                    this.dependency.Add(new Dependency(g_settings.analysis, Dependency.type.GeotechnicStiffness));
                }
                else if (this.geotechnicalSettings is GeotechnicalSoilinSettings || this.geotechnicalSettings is GeotechnicalPasternakSettings) {
                    // Soilin and Pasternak soil settings are accepted only on static analyses; the
                    // exception text includes the settings serialized as JSON.
                    if (this.type != analysis_type.Static) {
                        throw new Exception("Wrong geotechnicalSettings in this analysis " + tag + " id=" + id + " " + Newtonsoft.Json.JsonConvert.SerializeObject(geotechnicalSettings, Newtonsoft.Json.Formatting.None));
                    }
                }
                // A null loads argument keeps the empty default list.
                if (loads != null) {
                    this.loads = loads;
                }
                switch (type) {
                    case analysis_type.Static:
                    case analysis_type.Stability:
                    case analysis_type.Modal:
                        // These types accept one load set at most. That set gets the analysis id
                        // and index 0.
                        if (this.loads.Count > 1) {
                            throw new Exception("Too many loads defined in Analysis ID=\"" + id.ToString() + "\"!");
                        }
                        this.loads[0].SetIdIx(id, 0);
                        // Dynamic relaxation adds a second, mass-based load set at index 1.
                        if (this.settings is StaticAnalysisSettings st && st.nonlinear_method == nonlinear_method.DynamicRelaxation) {
                            this.loads.Add(new MassLoads(new List<OwnLoad>() { new OwnLoad(0, 0, 10) }));
                            this.loads[1].SetIdIx(id, 1);
                        }
                        break;
                    case analysis_type.Spectral:
                        // Spectral analyses take no load sets of their own.
                        if (this.loads.Count > 0) {
                            throw new Exception("Loads defined in Spectral Analysis ID=\"" + id.ToString() + "\"!");
                        }
                        break;
                    case analysis_type.Time:
                        // Load sets get ids counting up from 1, skipping the analysis id. For
                        // analysis id 1 with three sets, iLoadID goes 1, clashes and becomes 2, so
                        // the sets get ids 2, 3 and 4 and indexes 0, 1, 2.
                        int iLoadID = 0;//load id is kept in consecutive order
                        for (int i = 0; i < this.loads.Count; i++) {
                            if (this.id != loads[i].id) {
                                iLoadID++;
                                if (this.id == iLoadID) { iLoadID++; }//load id must not be equal to analysis id
                                this.loads[i].SetIdIx(iLoadID, i);
                            }
                        }
                        break;
                    case analysis_type.Static_elf:
                        if (irs_ref == null) {
                            throw new Exception("Missing elf references to irs \"!");
                        }
                        // A static ELF analysis needs its irs reference; this is added as an ELF
                        // dependency.
                        this.dependency.Add(new Dependency(irs_ref.Value, Dependency.type.ELF));
                        break;
                    case analysis_type.Static_ae:
                        if (elf_ref == null) {
                            // For Static_ae, elf_ref takes priority. spectral_elf_ref is used only
                            // when elf_ref is null, and the break exits the switch, so only one AE
                            // dependency is added. With neither reference set, the constructor
                            // throws.
                            if (spectral_elf_ref == null) {
                                throw new Exception("Missing elf references to irs \"!");
                            }
                            else {
                                this.dependency.Add(new Dependency(spectral_elf_ref.Value, Dependency.type.AE));
                                break;
                            }
                        }
                        this.dependency.Add(new Dependency(elf_ref.Value, Dependency.type.AE));
                        break;
                    case analysis_type.Static_unit:
                        break;

                    default:
                        throw new Exception("Unknown analysis_type \"" + type.ToString() + "\"!");
                }
            }
            public void SetAdaptiveMesh(MeshSettings.Refinement.AutoMeshRefinement adaptiveMesh) {
                this.adaptiveMesh = adaptiveMesh;
            }
            /// <summary>
            /// Apply deactivation on all loads in one analysis
            /// </summary>
            /// <param name="mesh"></param>
            public void ApplyDeactivation(Mesh mesh) {
                // Does nothing without a deactivation modification. Otherwise settings, loads and
                // finite element data are changed in that order, with the mesh used only for the
                // element data.
                if (DeactivationToApply()) {
                    ApplyDeactivationOnSettings(modification.deactivation);
                    ApplyDeactivationOnLoads(modification.deactivation);
                    ApplyDeactivationOnFiniteElementData(modification.deactivation, mesh);
                }
            }
            /// <summary>
            /// Return true if modification was set in this analysis.
            /// </summary>
            /// <returns></returns>
            public bool ModificationToApply() {
                return modification != null;
            }
            /// <summary>
            /// Return true if deactivation was set in modification of this analysis.
            /// </summary>
            /// <returns></returns>
            public bool DeactivationToApply() {
                return (modification != null && modification.deactivation != null);
            }
            public void ModifyLoads(Members members) {
                // Runs only when members holds at least one member, and reloads every member load
                // in every load case of every load set.
                if (members?.member?.Count > 0) {
                    for (int i = 0; i < loads.Count; i++) {
                        for (int j = 0; j < loads[i].lc.Count; j++) {
                            for (int k = 0; k < loads[i].lc[j].member_load.Count; k++) {
                                loads[i].lc[j].member_load[k].ReloadMembers(members);
                            }
                        }
                    }
                }
            }
            public void ModifyLoads(StructureModification.TemperatureLoadModification m) {
                if (m != null && m.loads != null) {
                    // The temperature loads are stored even without deactivation; when a
                    // deactivation is set, it is applied to them at once.
                    specialTemperatureLoadForTemperatureMaterials = m.loads;
                    if (DeactivationToApply()) {
                        ApplyDeactivationOnSpecialTemperatureLoadForTemperatureMaterials(modification.deactivation);
                    }
                }
            }
            /// <summary>
            /// Apply deactivation on settings in one analysis
            /// </summary>
            /// <param name="deactivation"></param>
            private void ApplyDeactivationOnSettings(StructureModification.DeactivationModification deactivation) {
                if (deactivation != null) {
                    // Only static settings are changed; other settings classes are left as they
                    // are.
                    if (settings is StaticAnalysisSettings st) {
                        st.Modify(deactivation);
                    }
                }
            }
            /// <summary>
            /// Apply deactivation on load in one analysis
            /// </summary>
            /// <param name="deactivation"></param>
            private void ApplyDeactivationOnLoads(StructureModification.DeactivationModification deactivation) {
                if (deactivation != null) {
                    // The count is read once before the loop, so the loop assumes
                    // ApplyDeactivation on a load set does not add or remove sets.
                    for (int i = 0, load_count = loads.Count; i < load_count; i++) {
                        loads[i].ApplyDeactivation(deactivation);
                    }
                }
            }
            private void ApplyDeactivationOnSpecialTemperatureLoadForTemperatureMaterials(StructureModification.DeactivationModification deactivation) {
                if (deactivation != null && specialTemperatureLoadForTemperatureMaterials != null) {
                    specialTemperatureLoadForTemperatureMaterials.ApplyDeactivation(deactivation);
                }
            }
            /// <summary>
            /// Apply deactivate element in data in one analysis
            /// </summary>
            /// <param name="deactivation"></param>
            private void ApplyDeactivationOnFiniteElementData(StructureModification.DeactivationModification deactivation, Mesh mesh) {
                if (deactivation != null && finiteElementData != null) {
                    FiniteElementData.ApplyDeactivation(finiteElementData, deactivation, mesh);
                }
            }
            /// <summary>
            /// Return list of ids (int) of all discontinuities in one combination.
            /// </summary>
            /// <returns></returns>
            public List<int> GetDiscontinuityIds() {
                // Ids come back in the same order as the discontinuity list, duplicates included.
                List<int> l = new List<int>(discontinuity.Count);
                for (int i = 0; i < discontinuity.Count; i++) {
                    l.Add(discontinuity[i].id);
                }
                return l;
            }
        }
        [Serializable]
        public partial class Loads {
            /// <summary>
            /// Id and index start at -1 with the own-load constructor and are set later, for
            /// example through the SetIdIx calls in Analysis.
            /// </summary>
            public int id { get; set; }
            public int ix { get; set; }
            public e_type typ { get; private set; }

            public List<LoadCase> lc { get; private set; } = new List<LoadCase>();
            /// <summary>
            /// Kept parallel to lc: each load case added gets a factor at the same index.
            /// </summary>
            public List<double> lc_factor { get; private set; } = new List<double>();
            Dictionary<int, int> lcIds { get; set; } = new Dictionary<int, int>();
            public ImperfectionCase imperfectionCase { get; private set; } = null;
            private List<ImperfectionCase> imperfectionCases { get; set; } = new List<ImperfectionCase>();
            private Dictionary<int, int> impIds { get; set; } = new Dictionary<int, int>();
            public bool additionalGeostaticStress { get; set; } = false;

            /// <summary>
            /// Leaves lc empty and id and ix at 0.
            /// </summary>
            public Loads(e_type typ) {
                this.typ = typ;
            }

            public Loads(List<OwnLoad> ownLoad, e_type typ) {
                this.typ = typ;
                this.id = -1;
                this.ix = -1;
                // If no load case can be created from the own loads, the set keeps empty lc and
                // lc_factor lists; otherwise it holds one case with factor 1.
                if (LoadCase.CreateLoadCase(out var lc, -1, -1, ownLoad, null, null, null, null, null, null)) {
                    this.lc.Add(lc);
                    this.lc_factor.Add(1);
                }
            }
        }
    }
}
