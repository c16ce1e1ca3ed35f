/*
 * Holds one structural model read from a solver input file and derives from it the per-analysis
 * copies the solver runs on. TryCreate builds an instance and calls Load, which picks a reader by
 * file suffix. The XML path turns the parsed solver_input into nodes, lines, materials, sections,
 * supports, surfaces, solids, members, loads, analyses and tasks, in an order where later
 * constructors read collections already stored on the instance. Assigning mesh afterwards finishes
 * the mesh-dependent setup of supports, surfaces, contacts and member sections. Modify deep-clones
 * the model through BinaryFormatter, applies one analysis's deactivations and modifications to the
 * clone, rebinds the tasks to it, and strips data the clone no longer needs; GetNeq counts
 * equations from the mesh.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using System.Windows;
using System.IO;
using SolverMc;
using SolverMi;
using static SolverM.NewCommunication;

using Action = SolverM.NewCommunication.Action;
using BinaryFormatter = System.Runtime.Serialization.Formatters.Binary.BinaryFormatter;
namespace SolverM
{
    public partial class VelkaData
    {
        /// <summary>
        /// Set only by the constructors; workingFolder and name are also handed to FileScriptJS
        /// when bit 7 of set is on.
        /// </summary>
        public string workingFolder { get; private set; }
        public string programFolder { get; private set; }
        public string name { get; private set; }
        /// <summary>
        /// Bit flags read with BitIsSet and changed with BitSet. The RFEMX branch of Load sets one
        /// more bit before reading, and the public Load tests two bits to decide whether to show a
        /// dialog.
        /// </summary>
        public int set { get; set; }
        /// <summary>
        /// Returns the same value for the two handled projection members and throws for any other
        /// value, so a new enum member makes this throw until a case is added for it.
        /// </summary>
        public static projection CloneProjection( projection pro )
        {
            switch(pro)
            {
                case projection.Element:
                return projection.Element;
                
                case projection.Projection:
                return projection.Projection;
                
                default:
                throw new Exception("Unknown projection:\"" + pro.ToString() + "\".");
            }
        }
        /// <summary>
        /// Starts empty. LoadXML replaces it with the uuid from the calculation settings when that
        /// parses, or with a fresh random Guid otherwise; use_guid is true only in the first case.
        /// </summary>
        public Guid guid { get; private set; } = Guid.Empty;
        public bool use_guid { get; private set; }
        private string filePath;
        public Temp temp { get; private set; }
        /// <summary>
        /// Guard for GeometrySectionsInterpolation: once true, later calls return at once, so
        /// section interpolation along members runs at most once per instance even though both
        /// LoadXML and the mesh setter request it.
        /// </summary>
        public bool geometrySectionsInterpolationLoaded;
        public Functions functions;
        public MemberNonlinearities member_nonlinearities;
        public Nodes nodes;
        public Lines lines;
        private Mesh _mesh;
        /// <summary>
        /// Assigning a non-null mesh runs the mesh-dependent setup: warping supports are created
        /// and supports reindexed, surface columns are built, and, when there is at least one
        /// member, contacts receive the mesh, member sections are interpolated before
        /// sections.Load2 runs, and INTN members are created. The support and surface steps are
        /// skipped when those collections are null. Assigning null only clears the field. Each
        /// non-null assignment repeats all steps except the interpolation, which the flag limits to
        /// once.
        /// </summary>
        public Mesh mesh
        {
            get
            {
                return _mesh;
            }
            set
            {
                _mesh = value;
                if(_mesh != null)
                {
                    if(supports != null)
                    {
                        supports.CreateWarpingSupports(_mesh, null);
                        supports.IndexSupports();
                    }
                    if(surfaces != null)
                    {
                        surfaces.Columns(_mesh);
                    }
                    if(members != null && members.member.Count > 0)
                    {
                        contacts.LoadMesh(this);
                        GeometrySectionsInterpolation(_mesh, members, sections);
                        sections.Load2(this);
                        FileTR.INTN.CreateINTNMembers(this);
                    }
                }
            }
        }
        public MeshSettings meshSettings;
        public Openings openings;
        public Members members;
        public StructureModifications modifications;
        public Surfaces surfaces;
        public Solids solids;
        public Geotechnical_models geotechnical_models;
        public Materials materials;
        public MaterialViscoParameters materialViscoParameters;
        public MaterialShrinkageParameters materialShrinkageParameters;
        public Sections sections;
        public Supports supports;
        /// <summary>
        /// Created here rather than in LoadXML because loading calls Load1, Load2 and LoadMesh on
        /// this existing object instead of constructing a new one.
        /// </summary>
        public Contacts contacts = new Contacts();
        public Sprut sprut;
        public Loads loads;
        private LoadCombinations load_combinations;
        public AnalysesSettings analyses_settings;
        public CalculationSettings CalcSet;
        public GlobalStructureSettings globalStructureSettings;
        public ReductionsForModalAnalysis reduction_modal_analysis;
        public Discontinuities discontinuities;
        public Rotations rotations;
        public Eccentricities eccentricities;
        public FiniteElementsData finiteElementsData;
        public ReferenceTemperatures referenceTemperatures;
        /// <summary>
        /// Like contacts, analyses and tasks exist before loading because LoadXML fills them
        /// through their Load methods.
        /// </summary>
        public Analyses analyses = new Analyses();
        public Tasks tasks = new Tasks();
        /// <summary>
        /// Set to false by the public Load when reading fails; nothing shown here sets it back to
        /// true.
        /// </summary>
        public bool ok = true;
        /// <summary>
        /// Leaves paths, name and every collection unset except the eagerly created contacts,
        /// analyses and tasks.
        /// </summary>
        public VelkaData(){}

        /// <summary>
        /// Copies paths and name from the manager; set keeps its default of zero, so no flag bit is
        /// on.
        /// </summary>
        public VelkaData( Manager manager )
        {
            filePath = manager.filePath;
            workingFolder = manager.WorkingFolder;
            programFolder = manager.ProgramFolder;
            name = manager.Name;
        }
        public VelkaData(
            string filePath,
            string workingFolder,
            string programFolder,
            string name,
            int set )
        {
            this.set = set;
            this.filePath = filePath;
            this.workingFolder = workingFolder;
            this.programFolder = programFolder;
            this.name = name;
        }
        /// <summary>
        /// Returns true when reading succeeds. On any exception it sets ok to false, writes the
        /// exception to the console and to the error log queue, shows a message box only when bit 5
        /// of set is on and bit 6 is off, and then throws a new exception that wraps the original.
        /// It therefore never returns false: a failed read always reaches the caller as an
        /// exception.
        /// </summary>
        public bool Load( MyQueue<Action> actions )
        {
            bool ok = false;
            try
            {
                Load( actions, this );
                ok = true;
            }
            catch(Exception e)
            {
                this.ok = false;
                Console.WriteLine("{0} Exception caught." + Environment.NewLine, e);
                actions.EnqueueMy(new AddTextToLogErr(e.ToString() + Environment.NewLine));
                // Empty branch: with bit 5 off, or with bit 6 on, no dialog is shown and the code
                // goes straight to the rethrow.
                if(!set.BitIsSet(5) || set.BitIsSet(6)){}
                else
                {
                    MessageBox.Show("Wrong XML file." + Environment.NewLine + e.ToString());
                }
                throw new Exception("Wrong XML file.", e);
            }
            return ok;
        }
        /// <summary>
        /// For a master folder C:\work and a parsed uuid this gives C:\work\ followed by that uuid.
        /// When the input had no parsable uuid, use_guid is false and the master folder comes back
        /// unchanged, so the random Guid made in LoadXML never appears in a path.
        /// </summary>
        public string GetRootWorkingFolder(string masterRootFolder)
        {
            if(use_guid == false)
            {
                return masterRootFolder;
            }
            return Path.Combine(masterRootFolder, guid.ToString());
        }
        /// <summary>
        /// Builds an instance for filePath and loads it, logging the start and the end with the
        /// elapsed time through Serilog and the action queue. The name is the file name without
        /// extension, and a name containing a space throws before anything is read. Because Load
        /// reports failure by throwing, an unreadable file leaves this method through that
        /// exception and the end-of-processing messages are not written. VD is null whenever the
        /// return value is false.
        /// </summary>
        public static bool TryCreate(
            MyQueue<Action> actions,
            string filePath,
            string workingFolder,
            string programFolder,
            int set,
            out VelkaData VD
            )
        {
            bool ok = false;
            VD = null;
            DateTime time1 = DateTime.Now;

            string name = Path.GetFileNameWithoutExtension(filePath);
            Serilog.Log.Information("Data from file {@filePath} processing start.", filePath);
            actions.EnqueueMy(new AddTextToLog("Data from file " + filePath + " processing start." + Environment.NewLine));

            if(name.Contains(' '))
            {
                throw new Exception("Name of file \"" + name + "\" contains spaces!");
            }
            // The instance exists before loading so that the collections built during Load can
            // receive it and read the ones built before them.
            VD = new VelkaData(filePath, workingFolder, programFolder, name, set);

            ok = VD.Load(actions);

            // Format "g" is the short general TimeSpan form, e.g. 0:00:03.25 for three and a
            // quarter seconds.
            string elapsedTime = DateTime.Now.Subtract(time1).ToString("g");

            if(ok)
            {
                Serilog.Log.Information("Data from file {@filePath} processed. Timespan: {time}", filePath, elapsedTime);
                actions.EnqueueMy(new AddTextToLog("Data from file " + filePath + " processed. Timespan: " + elapsedTime.ToString() + Environment.NewLine));
            }
            else
            {
                Serilog.Log.Error("Data from file {@filePath} has NOT been processed. Timespan: {time}", filePath, elapsedTime);
                actions.EnqueueMy(new AddTextToLog("Data from file " + filePath + " has NOT been processed. Timespan: " + elapsedTime.ToString() + Environment.NewLine));
            }
            
            if(ok == false)
            {
                VD = null;
            }
            return ok;
        }
        /// <summary>
        /// Dispatches on the text after the last dot, upper-cased, so model.Xml and model.XML both
        /// take the XML case. A path with no dot throws, as does any suffix not listed. XML and
        /// SENX go to the same reader; RFEMX first sets bit 10 of set and then uses that reader
        /// too. From the public Load, VD is this instance.
        /// </summary>
        private void Load( MyQueue<Action> actions, VelkaData VD)
        {
            string[] text_array = filePath.Split('.');
            if(text_array.Count() < 2 )
            {
                throw new Exception("File " + filePath + " does not have suffix!");
            }
            switch(text_array[text_array.Count() - 1].ToUpper())
            {
                case "XML":
                {
                    LoadXML(actions, ref VD);
                    return;
                }
                case "SENX":
                {
                    LoadXML(actions, ref VD);
                    return;
                }
                case "RFEMX":
                {
                    VD.set = VD.set.BitSet(10); //Mrfem mrfemXmlToSenx
                    LoadXML(actions, ref VD);
                    return;
                }
                case "JSON": {LoadJSON(actions, ref VD); return;}
                case "BIN": {LoadBINARY(); return;}
                default:
                {
                    throw new Exception("Unknown file suffix of file " + filePath + "!");
                }
            }
        }

        /// <summary>
        /// Turns a solver_input into this instance's collections. Constructors receive VD so they
        /// can read collections built earlier, which makes the order binding: openings need
        /// VD.lines, reference temperatures need the global settings' temperature, sections.Load0
        /// runs after materials, and sections.Load1 and Load2 run only after loads, combinations
        /// and modifications exist.
        /// </summary>
        void LoadXML(MyQueue<Action> actions, ref VelkaData VD, XML.solver_input loaded = null)
        {
            XML.solver_input solver_input = loaded ?? new XML.solver_input();
            Exception e = null;
            // filePath is passed by ref, so later messages use whatever path the loader leaves in
            // it. An input already loaded (from JSON) is not read again.
            if(loaded == null && !XML.Load(ref filePath, ref solver_input, out e))
            {
                throw new Exception("Unable to load file " + filePath + "!", e);
            }
            else
            {
                actions.EnqueueMy(new AddTextToLog("File " + filePath + " loaded." + Environment.NewLine));
            }
            // The calculation settings are built first because the uuid they carry decides guid
            // and use_guid just below.
            CalcSet = new CalculationSettings(solver_input, VD);
            Guid cGuid;
            if(Guid.TryParse(CalcSet.uuid, out cGuid))
            {
                guid = cGuid;
                use_guid = true;
            }
            else
            {
                // No parsable uuid: a random Guid is stored, but use_guid stays false.
                guid = Guid.NewGuid();
            }

            if(set.BitIsSet(7))
            {
                FileScriptJS.TryCreate(solver_input, VD.workingFolder.ToString(), VD.name.ToString());
            }

            Functions.ParametersSubstitution(solver_input);

            // temp carries intermediate data during loading only; it is set to null at the end of
            // this method, so nothing after loading may rely on it.
            temp = new Temp(solver_input, VD);
            globalStructureSettings = new GlobalStructureSettings(solver_input);
            functions = new Functions(solver_input, VD);
            referenceTemperatures = new ReferenceTemperatures(ref solver_input, VD.globalStructureSettings.temperature);
            rotations = new Rotations(ref solver_input);
            eccentricities = new Eccentricities(solver_input);
            member_nonlinearities = new MemberNonlinearities(ref solver_input, ref VD);
            nodes = new Nodes(ref solver_input, ref VD);
            lines = new Lines(ref solver_input, ref VD);
            meshSettings = new MeshSettings(solver_input, VD);
            openings = Openings.CreateOpenings(solver_input.structure?.openings != null ? solver_input.structure.openings : null, VD.lines);
            materialViscoParameters = new MaterialViscoParameters(ref solver_input, ref VD);
            materialShrinkageParameters = new MaterialShrinkageParameters(ref solver_input, ref VD);
            materials = new Materials(ref solver_input, ref VD);
            sections = new Sections(ref solver_input, ref VD);
            sections.Load0(VD);
            finiteElementsData = new FiniteElementsData(ref solver_input);
            supports = new Supports(ref solver_input, ref VD);
            // First contact stage, before surfaces, solids and members are built; the second
            // stage, contacts.Load2, runs once members exist.
            contacts.Load1(ref solver_input, ref VD);
            surfaces = new Surfaces(ref solver_input, ref VD);
            solids = new Solids(ref solver_input, ref VD);
            geotechnical_models = new Geotechnical_models(ref solver_input, ref VD);
            members = new Members(ref solver_input, ref VD);
            // When temp holds a mesh at this point, member sections are interpolated now that
            // members exist, and the flag then keeps the mesh setter from repeating it. temp.mesh
            // is cleared afterwards.
            if(temp.mesh != null)
            {
                GeometrySectionsInterpolation(temp.mesh, members, sections);
                temp.mesh = null;
            }
            contacts.Load2(ref solver_input, ref VD);
            globalStructureSettings.SetHangNodes(solver_input, VD);
            loads = new Loads(ref solver_input, ref VD, Loads.e_type.GeneralInputTable);
            loads.LoadImperfectionCases(ref solver_input, ref VD);
            load_combinations = new LoadCombinations(ref solver_input, ref VD);
            reduction_modal_analysis = new ReductionsForModalAnalysis(ref solver_input, ref VD);
            modifications = new StructureModifications(solver_input, ref VD); 
            // Load1 and Load2 run after loads, combinations and modifications are built. Load2
            // also runs again from the mesh setter when a mesh is assigned to a model with
            // members.
            sections.Load1(VD);
            sections.Load2(VD);
            discontinuities = new Discontinuities(ref solver_input, ref VD);
            analyses_settings = AnalysesSettings.Create(ref solver_input, ref VD);
            analyses.Load(ref solver_input, ref VD);
            tasks.Load(solver_input, VD);
            sprut = new Sprut(solver_input);
            temp = null;
            return;
        }
        /// <summary>
        /// Calls SectionsInterpolation on each member with the given sections and mesh, once per
        /// instance. The flag is only set when a mesh is given, so a call with a null mesh leaves
        /// it false and a later call with a mesh still runs.
        /// </summary>
        public void GeometrySectionsInterpolation(Mesh mesh, Members members, Sections sections)
        {
            if(geometrySectionsInterpolationLoaded == false && mesh != null)
            {   
                geometrySectionsInterpolationLoaded = true;
                for(int i = 0; i < members.member.Count; i++)
                {
                    members.member[i].SectionsInterpolation( sections, mesh);
                }
            }
        }
        /// <summary>
        /// True when at least one surface reports IsMaso, and false for an empty surface list.
        /// surfaces must already be loaded.
        /// </summary>
        public bool IsMaso()
        {
            return surfaces.surface.Any(x => x.IsMaso());
        }
        /// <summary>
        /// Produces the model for a batch of tasks. When the first task is an AnalysisTask whose
        /// analysis modifies the structure, the model is deep-cloned (through the two-argument
        /// DeepClone when _Data.vd_buffer is set), every task is reloaded against the clone,
        /// deactivations and then the first task's modification are applied, loads are adjusted,
        /// and true is returned. Otherwise venVD is the shared original model and the result is
        /// false; if the first task's type is not Analysis, venVD stays null. The list must be
        /// non-empty, and in the modifying case every element must be an AnalysisTask or the cast
        /// throws.
        /// </summary>
        public static bool Modify(VD_data _Data, List<Task> task, out VelkaData venVD)
        {
            bool ok = false;
            venVD = null;
            if(task[0].type == e_task.Analysis)
            {
                var analy = task[0] as AnalysisTask;
                if(analy != null)
                {
                    if(task[0].IsModification(_Data.vd))
                    {
                        ok = true;
                        if(_Data.vd_buffer != null)
                        {
                            venVD = DeepClone( _Data.vd, _Data.vd_buffer);
                        }
                        else
                        {
                            venVD = DeepClone( _Data.vd);
                        }
                        // Each task is reloaded against the clone first; the loops below then
                        // fetch the clone's own task objects by guid.
                        foreach(Task t in task)
                        {
                            var analyt = (AnalysisTask)t;
                            analyt.ReloadAnalysis(venVD);
                        }
                        //aplikace deaktivace
                        for(int i = 0; i < task.Count; ++i)
                        {
                            var analyt = task[i] as AnalysisTask;
                            if(analyt != null && analyt.analysis.DeactivationToApply())
                            {
                                // The clone's task with the same guid replaces the list entry, so
                                // the deactivation acts on the clone's mesh and the caller's list
                                // from here on refers to the clone's tasks, not to the original
                                // ones.
                                analyt = (AnalysisTask)venVD.tasks.GetTask(analyt.guid);
                                analyt.analysis.ApplyDeactivation(venVD.mesh);
                                task[i] = analyt;
                            }
                        }
                        //aplikace modifik.
                        venVD.ApplyModification(analy.analysis);

                        for(int i = 0; i < task.Count; ++i)
                        {
                            var analyt = task[i] as AnalysisTask;
                            if(analyt != null)
                            {
                                analyt = (AnalysisTask)venVD.tasks.GetTask(analyt.guid);

                                // Loads are adjusted to the modified members only when the clone
                                // has members, and temperature loads from the first task's
                                // modification are applied to every task.
                                if(venVD.members.member.Count > 0)
                                {
                                    analyt.analysis.ModifyLoads(venVD.members);
                                }
                                if(analy.analysis?.modification?.temperatureLoad != null)
                                {
                                    analyt.analysis.ModifyLoads(analy.analysis.modification.temperatureLoad);
                                }
                                task[i] = analyt;
                            }
                        }
                        // Clears analyses, settings, loads, combinations, modifications and tasks
                        // on the clone; the task objects stay reachable through the caller's list,
                        // which was rebound above.
                        venVD.DeleteUselessData();
                    }
                    else
                    {
                        venVD = _Data.vd;
                    }
                }
                else
                {
                    venVD = _Data.vd;
                }
            }
            return ok;
        }
        /// <summary>
        /// Does nothing when the analysis has no modification. Deactivation runs first, so the
        /// modifications that follow only see objects still present, and the imperfection support
        /// change comes last.
        /// </summary>
        void ApplyModification(Analysis a)
        {
            StructureModification m;
            if((m = a.modification) != null)
            {
                if(m.deactivation != null)
                {
                    ApplyDeactivation(a, m);
                }
                ApplyModificationOnly(a);
                ApplyImperfectionModification(m);
            }
        }
        /// <summary>
        /// Removes or disables the objects listed in the deactivation: nodes, supports and subsoils
        /// first, then members, surfaces and solids, then contact, section, nonlinearity and
        /// warping changes. Each category is skipped when its list is empty or its flag is off.
        /// Deleting solids also removes them from the contacts.
        /// </summary>
        void ApplyDeactivation(Analysis a, StructureModification modification)
        {
            StructureModification.DeactivationModification m;
            if((m = modification.deactivation) != null)
            {
                int nodes_count = m.Nodes.Count;
                int nodal_supports_count = m.Nodal_supports.Count;
                int line_supports_count = m.Line_supports.Count;
                int subsoil_on_members_count = m.Subsoil_on_members.Count;
                int subsoil_on_surfaces_count = m.Subsoil_on_surfaces.Count;
                int members_count = m.Members.Count;
                int surfaces_count = m.Surfaces.Count;
                int solids_count = m.Solids.Count;
                int contacts_count = m.Contacts.Count;

                if(nodes_count > 0){nodes.DeleteNodes(m.Nodes);}
                if(nodal_supports_count > 0){supports.DeleteSupports(m.Nodal_supports);}
                if(line_supports_count > 0){supports.DeleteSupports(m.Line_supports);}
                if(subsoil_on_members_count > 0){members.DeleteMemberSubsoils(m.Subsoil_on_members);}
                if(subsoil_on_surfaces_count > 0){surfaces.DeleteSurfaceSubsoils(m.Subsoil_on_surfaces);}

                if(members_count > 0)
                {
                    //sitations like conversion EAS_CL_PL dependend on member id being deactivated
                    List<int> sectionIdsWhichStayInAnalysis_ = new List<int>();
                    // The list holds member ids: members with any part whose start section is a
                    // geometry section, then adjusted by the section swaps in this modification.
                    // Members swapped to a geometry section are added, and members swapped to any
                    // other section are removed. E.g. members 3 and 5 on geometry sections, with
                    // member 5 swapped to a plain section, leave {3}. Duplicates added by AddRange
                    // disappear in the ToHashSet passed to DeleteMembers, and with no geometry
                    // sections the set is empty.
                    if(sections.member_sections_table.sections_geometry.Count > 0)
                    {
                        sectionIdsWhichStayInAnalysis_ = members.member
                                                                .Where(x => x.parts.Any(xx => sections.member_sections_table.sections_geometry.ContainsKey(xx.start_section.id)))
                                                                .Select(x => x.id).ToList();
                        foreach(var mS in modification.members)
                        {
                            var sS = mS as StructureModification.MemberModificationSectionSwap;
                            if(sS != null)
                            {
                                if(sections.member_sections_table.sections_geometry.ContainsKey(sS.new_section))
                                {
                                    sectionIdsWhichStayInAnalysis_.AddRange(sS.members);
                                }
                                else
                                {
                                    sectionIdsWhichStayInAnalysis_.RemoveAll(x => sS.members.Contains(x));
                                }
                            }
                        }
                    }
                    members.DeleteMembers( m.Members, sectionIdsWhichStayInAnalysis_.ToHashSet());
                }
                
                if(surfaces_count > 0)
                {
                    surfaces.DeleteSurfaces( m.Surfaces);
                }
                if(solids_count > 0)
                {
                    solids.DeleteSolids(m.Solids);
                    contacts.DeleteSolids(m.Solids);
                }
                if(contacts_count > 0)
                {
                    contacts.Modify(m.Contacts);
                }
                if(m.Member_section_parts.Count > 0)
                {
                    sections.ModifySections(m.Member_section_parts);
                }
                if(m.Surface_section_layers.Count > 0)
                {
                    sections.ModifySections(m.Surface_section_layers);
                }
                if(m.Nonlinearities.IsAny())
                {
                    var nl = m.Nonlinearities;
                    materials.ModifyMaterials(nl);
                    referenceTemperatures.Modify(nl);
                    contacts.Modify(nl);
                    members.ModifyMembers(a, nl);
                    sections.ModifySections(nl);
                    supports.ModifyDeactivate(nl);
                    if(nl.surface_nonlinearity_types)
                    {
                        surfaces.ModifyDeactivateSurfaceNonlinearTypes();
                    }
                }
                if(m.Deactivate_section_warping)
                {
                    sections.ModifySections(m.Deactivate_section_warping);
                }
            }
        }
        /// <summary>
        /// Applies the value changes of the analysis's modification to this model's own materials,
        /// sections, members, hinges, surfaces, supports and subsoils. It passes true where
        /// CreateModifiedSection passes false for the same calls on cloned data. Member and surface
        /// modification runs whenever such objects exist, even if the modification lists none for
        /// them.
        /// </summary>
        void ApplyModificationOnly(Analysis a)
        {
            StructureModification m;
            if((m = a.modification) != null)
            {
                if(m.materials.Count > 0)
                {
                    materials.ModifyMaterials(m.materials, true);
                }
                if(m.memberSections.Count > 0)
                {
                    sections.ModifySections(m.memberSections, true, true);
                }
                if(members.member.Count > 0)
                {
                    members.ModifyMembers(m, sections, false, materials, this);
                }
                if(m.memberHinges.Count > 0)
                {
                    members.ModifyMemberHinges(m.memberHinges, contacts);
                }
                if(surfaces.surface.Count > 0)
                {
                    surfaces.ModifySurfaces(m, sections, materials);
                }
                if(m.nodalSupports.Count > 0)
                {
                    supports.ModifySupports(m.nodalSupports);
                }
                if(m.lineSupports.Count > 0)
                {
                    supports.ModifySupports( m.lineSupports);
                }
                if(m.memberSubsoil.Count > 0)
                {
                    supports.ModifySupports( m.memberSubsoil, members);
                }
                if(m.surfaceSubsoil.Count > 0)
                {
                    supports.ModifySupports( m.surfaceSubsoil, surfaces);
                }
                if(sections.IsSurfaceSectionPartialDeactivation())
                {
                    //chceck
                    var allowed_partial_deactivation = Dependency.GetAllowedPartialDeactivationList();
                    // Partial deactivation of surface section layers is allowed only when every
                    // dependency of this analysis has a type in the allowed list. Otherwise it
                    // throws, naming the analysis id, its tag if it has one, and each disallowed
                    // dependency type, e.g. "... dependent on X, Y!".
                    if(a.dependency.Any(x => !allowed_partial_deactivation.Contains(x.typ)))
                    {
                        throw new Exception("SurfaceSectionPartialDeactivation is not allowed for calculation id:"
                        + a.id + " " + (!string.IsNullOrWhiteSpace(a.tag) ? a.tag : string.Empty)
                        + " dependent on " 
                        + string.Join(", ", a.dependency.Select(x => x.typ).ToList().Except(allowed_partial_deactivation).Select(x => Enum.GetName(typeof(Dependency.type), x)))
                        + "!");
                    }
                    //apply
                    sections.ApplyAllAsignedSurfaceSectionPartialDeactivation();
                }
            }
        }
        /// <summary>
        /// Runs only when the modification asks for imperfection supports.
        /// supports.ShapeTheWholeStructure runs first, and the rigid member section is switched to
        /// normal_type if it is a Rigid_Section. Then every member is replaced at its own index by
        /// a Member_TrussN built from it, and that new member gets a truss subsoil registered under
        /// its id.
        /// </summary>
        void ApplyImperfectionModification(StructureModification m)
        {
            if(m != null && m.imperfectionSupportModification)
            {
                supports.ShapeTheWholeStructure(this);
                var rs = sections.GetMemberSectionById(IntStr.id_rigid_member_section) as Rigid_Section;
                if(rs != null){rs.normal_type = true;}
                for(int i = 0; i < members.member.Count; ++i)
                {
                    members.member[i] = new Member_TrussN(members.member[i]);
                    var member = members.member[i];
                    supports.AddMemberTrussSubsoil(member.id);
                    member.SetSubsoil(supports.GetMemberTrussSubsoil());
                }
            }
        }
        /// <summary>
        /// Sets the analysis-side data to null and keeps structure, mesh and sections; anything
        /// that reads analyses, tasks, loads or modifications afterwards gets null. Modify calls it
        /// on each clone it produces.
        /// </summary>
        public void DeleteUselessData()
        {
            analyses = null;
            analyses_settings = null;
            finiteElementsData = null;
            modifications = null;
            loads = null;
            load_combinations = null;
            tasks = null;
        }
        /// <summary>
        /// Collects the geometry sections that the model's modifications would change, each
        /// distinct one only once. A cache key is the original section id, section2 and a materials
        /// string. The cache is seeded with the modified children already in this model, so those
        /// are not returned again. For each modification, a section clone holding only original
        /// geometry sections and a clone of the materials they use are modified, and each modified
        /// child with a new key is added. Returns an empty list when there are no geometry
        /// sections, no modifications or no original geometry ids.
        /// </summary>
        List<Section_geometry> CreateModifiedSection()
        {
            var un = new List<Section_geometry>();
            if(sections.member_sections_table.sections_geometry.Count > 0 && modifications.modification.Count > 0)
            {
                List<int> containOrgSectionGeometryIndexes = sections.GetOrgSectionGeometryIds();
                
                if(containOrgSectionGeometryIndexes.Count > 0)
                {
                    HashSet<(int org, (int id, double slope)? sl, string materials)> cache = new HashSet<(int org, (int id, double slope)? sl, string materials)>();
                    foreach(var k in sections.member_sections_table.sections_geometry.Keys.Intersect(sections.member_sections_table.sections_children.Keys))
                    {
                        foreach(var v in sections.member_sections_table.sections_children[k])
                        {
                            var s = sections.GetMemberSectionById(v) as Section_geometry;
                            if(s.modified)
                            {
                                // The seed keys use the live materials and a null third argument,
                                // while the loop below builds its keys from the cloned, modified
                                // materials.
                                string matcs = string.Join("", Input.CreateMatcsString(s, materials, null));
                                cache.Add((s.id_org.Value, s.section2, matcs));
                            }
                        }
                    }
                    foreach(var m in modifications.modification)
                    {
                        // setcs starts null in each iteration, so each modification gets exactly
                        // one fresh clone. It is created here when section layers are deactivated
                        // or a member section modification touches an original geometry section,
                        // and otherwise at the next step.
                        Sections setcs = null;
                        if( (m.deactivation != null && m.deactivation.Surface_section_layers.Count > 0)
                            || m.memberSections.Any(x => x.sections.Any(a => containOrgSectionGeometryIndexes.Contains(a))))
                        {
                            setcs = setcs == null ? sections.DeepClone_DeleteAllButOrgSectionGeometry() : setcs;
                            if(m.deactivation != null && m.deactivation.Surface_section_layers.Count > 0)
                            {
                                setcs.ModifySections(m.deactivation.Surface_section_layers);
                            }
                        }
                        setcs = setcs == null ? sections.DeepClone_DeleteAllButOrgSectionGeometry() : setcs;

                        // Gathers what GetAllMaterials returns for every original geometry
                        // section, deduplicated, and clones only those materials; the same set is
                        // rebuilt for each modification.
                        var containsSections = new List<int>();
                        foreach(var v in containOrgSectionGeometryIndexes)
                        {
                            var member_section = sections.GetMemberSectionById(v) as Section_geometry;
                            containsSections.AddRange(member_section.GetAllMaterials());
                        }
                        var hashM = containsSections.ToHashSet();

                        var mats = materials.DeepCloneMaterials(hashM.ToList());
                        if(m.materials.Count > 0)
                        {
                            mats.ModifyMaterials(m.materials, false);
                        }

                        if(m.memberSections.Count > 0)
                        {
                            setcs.ModifySections(m.memberSections, false, false);
                        }

                        if(members.member.Count > 0)
                        {
                            members.ModifyMembers(m, setcs, true, mats);
                        }
                        // SetMaterials runs before the children are scanned, and the key string
                        // below is built from the same cloned materials.
                        setcs.SetMaterials(mats);

                        foreach(var v in setcs.member_sections_table.sections_children)
                        {
                            foreach(var vv in v.Value)
                            {
                                var s = setcs.GetMemberSectionById(vv) as Section_geometry;
                                if(s.modified)
                                {
                                    string matcs = string.Join("", Input.CreateMatcsString(s, mats));
                                    // HashSet.Add returns false for a key already present, so a
                                    // section matching an earlier one, from the model or from a
                                    // previous modification, in original id, section2 and
                                    // materials is skipped.
                                    if(cache.Add((s.id_org.Value, s.section2, matcs)))
                                    {
                                        un.Add(s);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return un;
        }
        /// <summary>
        /// Counts equations as the sum over mesh nodes of the largest degree-of-freedom count
        /// needed by any member, surface or solid that uses the node. dofp has one slot for each
        /// index from 0 to mesh.xyz.count, and a node used by no element counts zero.
        /// </summary>
        public long GetNeq(bool withoutSupports = false)
        {
            long neq = 0;
            // six is the global DOF count per node. Cables, N-truss members, membrane surfaces and
            // gas solids need Math.Max(3, six - 3): with six = 6 that is 3, and with six = 3 it
            // stays 3 rather than dropping to 0.
            var six = globalStructureSettings.GetDOF();
            var six_cable = 0;
            var dofp = new int[mesh.xyz.count + 1];

            foreach(var m in members.member)
            {
                var numbers = mesh.lin.GetNodesOnLine(m.line.id);
                // Every case sets six_cable again, so no value carries over from the previous
                // element.
                switch(m)
                {
                    case Member_Cable mc:
                    six_cable = Math.Max(3, six - 3);
                    break;
                    
                    case Member_TrussN mt:
                    six_cable = Math.Max(3, six - 3);
                    break;

                    default:
                    six_cable = six;
                    break;
                }
                // A node keeps the largest requirement: a node shared by a beam (6) and a cable
                // (3) counts 6, whichever comes first.
                foreach(var n in numbers)
                {
                    if(dofp[n] < six_cable)
                    {
                        dofp[n] = six_cable;
                    }
                }
            }
            foreach(var s in surfaces.surface)
            {
                var numbers = mesh.GetMacro2dNodes(s.id);
                switch(s)
                {
                    case Surface_standard ss:
                    six_cable = ss.nonlinearity == Surface_standard.e_nonlinearity.membrane
                        || ss.nonlinearity == Surface_standard.e_nonlinearity.membrane_act_in_compresion
                        ? Math.Max(3, six - 3) : six;
                    break;
                    
                    // These surface types set 0, which never raises a node's count, so their nodes
                    // count only through other elements.
                    case Surface_modelling sm:
                    six_cable = 0;
                    break;
                    
                    case SectionSurface ss:
                    six_cable = 0;
                    break;

                    case DiscontinuitySurface ds:
                    six_cable = 0;
                    break;
                    
                    case DuplicatedSurface du:
                    six_cable = 0;
                    break;

                    case Surface_support_column su:
                    six_cable = 0;
                    break;

                    // Any other surface type throws with its type name and surface id, so a new
                    // surface class must be added to this switch; the solid switch below works the
                    // same way.
                    default:
                    throw new Exception("Unknown surface type \"" + s.GetType()?.ToString() + "\" in surface id = \"" + s.id.ToString() + "\".");
                }
                foreach(var n in numbers)
                {
                    if(dofp[n] < six_cable)
                    {
                        dofp[n] = six_cable;
                    }
                }
            }
            foreach(var s in solids.solid)
            {
                var numbers = mesh.GetMacro3dNodes(s.id);
                switch(s)
                {
                    case Solid_standard ss:
                    six_cable = six;
                    break;

                    case Solid_gas sg:
                    six_cable = Math.Max(3, six - 3);
                    break;

                    case Solid_contact sc:
                    six_cable = six;
                    break;

                    default:
                    throw new Exception("Unknown solid type \"" + s.GetType()?.ToString() + "\" in solid id = \"" + s.id.ToString() + "\".");
                }
                foreach(var n in numbers)
                {
                    if(dofp[n] < six_cable)
                    {
                        dofp[n] = six_cable;
                    }
                }
            }
            // Enumerable.Sum over ints returns an int and uses checked arithmetic, so a total
            // above int.MaxValue throws OverflowException instead of widening into the long.
            neq = dofp.Sum();
            if(withoutSupports)
            {
                // With withoutSupports, the equation count that supports.GetSupportedRigidNeq
                // reports for this mesh is subtracted.
                neq -= supports.GetSupportedRigidNeq(mesh);
            }
            return neq;
        }
        /// <summary>
        /// Each element is copied through its own Clone, so the copy is only as deep as those Clone
        /// methods. A null element throws NullReferenceException, and the list itself must be
        /// non-null.
        /// </summary>
        public static List<T> DeepCloneList<T>(List<T> listToClone) where T: ICloneable
        {
            return listToClone.Select(item => (T)item.Clone()).ToList();
        }

        /// <summary>
        /// Keeps the original comparer and starts at the original count; keys are shared, and each
        /// value is copied through its Clone.
        /// </summary>
        public static Dictionary<TKey, TValue> DeepCloneDictionaryCloningValues<TKey, TValue>(Dictionary<TKey, TValue> original) where TValue : ICloneable
        {
            Dictionary<TKey, TValue> ret = new Dictionary<TKey, TValue>(original.Count,
                                                                original.Comparer);
            foreach (KeyValuePair<TKey, TValue> entry in original)
            {
                ret.Add(entry.Key, (TValue)entry.Value.Clone());
            }
            return ret;
        }
        /// <summary>
        /// Copies the whole object graph by serializing it with BinaryFormatter into memory and
        /// reading it back, so every type reached must be marked serializable or Serialize throws.
        /// Position is reset to 0 between the two steps because Serialize leaves it at the end of
        /// the stream.
        /// </summary>
        public static T DeepClone<T>(T obj)
        {
            using (var ms = new MemoryStream())
            {
                var formatter = new BinaryFormatter();
                formatter.Serialize(ms, obj);
                ms.Position = 0;

                return (T) formatter.Deserialize(ms);
            }
        }
        /// <summary>
        /// The same round trip typed for VelkaData; Modify uses it when _Data has no buffer. Since
        /// BinaryFormatter copies fields, private ones such as filePath and the backing fields of
        /// the properties are copied too.
        /// </summary>
        public static VelkaData DeepClone(VelkaData obj)
        {
            using (var ms = new MemoryStream())
            {
                var formatter = new BinaryFormatter();
                formatter.Serialize(ms, obj);
                ms.Position = 0;

                return (VelkaData) formatter.Deserialize(ms);
            }
        }
        /// <summary>
        /// Also hands out the serialized bytes. GetBuffer returns the stream's internal array
        /// without copying it, and that array can be longer than the data written: only its first
        /// ms.Length bytes are the serialized form.
        /// </summary>
        public static T DeepClone<T>(T obj, out byte[] binaryArray)
        {
            binaryArray = null;
            using (var ms = new MemoryStream())
            {
                var formatter = new BinaryFormatter();
                formatter.Serialize(ms, obj);
                binaryArray = ms.GetBuffer();
                ms.Position = 0;

                return (T) formatter.Deserialize(ms);
            }
        }
    }
}
