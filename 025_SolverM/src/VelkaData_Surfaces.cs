/*
 * Keeps a list of surfaces together with a table from each surface id to its position in that
 * list. The solver_input constructor reads global surface settings and builds each input surface
 * through CreateSurface. It then appends support column surfaces for surface subsoils and nodal
 * supports, and collects ids of surfaces with reversed local axes. Later calls keep the list and
 * table in step: Columns attaches original surface ids from the mesh and drops surfaces missing
 * from the 2D macro map, the delete and regen methods rebuild the table, and ModifySurfaces swaps
 * or derives sections. Static helpers read materials and thickness by section kind.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static SolverMi.XML;
using static SolverM.VelkaData.StructureModification;

namespace SolverM {
    public partial class VelkaData {
        [Serializable()]
        public class Surfaces {
            public List<Surface> surface { get; private set; } = new List<Surface>();
            /// <summary>
            /// Maps surface id to index in surface; every lookup by id goes through it, so it must
            /// be rebuilt whenever the list changes order or length. Dictionary.Add throws on a
            /// duplicate id.
            /// </summary>
            public Dictionary<int, int> surfaceIds { get; private set; } = new Dictionary<int, int>();
            public double surface_PS_linear { get; private set; } = double.NaN;
            public double surface_PS_nonlinear { get; private set; } = double.NaN;
            /// <summary>
            /// Default of 9 integration points, kept when the surface settings omit the value.
            /// </summary>
            public int number_of_integration_points { get; private set; } = 9;
            /// <summary>
            /// Surface ids whose local axis is reversed, taken from the mesh refinement settings.
            /// </summary>
            public List<int> reverse_local_axis_on_surfaces { get; private set; } = new List<int>();
            public bool save_results_in_all_integration_points { get; private set; }
            public bool membranes_act_in_compresion { get; private set; }
            public quadrature_type quadrature_type { get; private set; } = quadrature_type.GAUSS_LOBATTO_QUADRATURE;
            /// <summary>
            /// Leaves an empty list and an empty id table.
            /// </summary>
            public Surfaces() { }
            public Surfaces(ref solver_input SI, ref VelkaData VD) {
                // The parsing block is skipped when there is no surface array or it is empty, but
                // support columns and reversed axes below are still processed, so the list may end
                // up holding only columns.
                if (SI.structure?.surfaces?.surface!=null && SI.structure.surfaces.surface.Length!=0) { 
                // Surfaces.
                //	Global settings for All surfaces of the structure
                    if (SI.structure.surfaces.surface_settings != null) {
                        // Each setting overwrites its default only when its XML Specified flag is
                        // true; an unflagged value is ignored even if non-default.
                        if (SI.structure.surfaces.surface_settings.stabilization_element_material_linearSpecified) {
                            this.surface_PS_linear = SI.structure.surfaces.surface_settings.stabilization_element_material_linear;
                        }
                        if (SI.structure.surfaces.surface_settings.stabilization_element_material_nonlinearSpecified) {
                            this.surface_PS_nonlinear = SI.structure.surfaces.surface_settings.stabilization_element_material_nonlinear;
                        }
                        if (SI.structure.surfaces.surface_settings.number_of_integration_pointsSpecified) {
                            this.number_of_integration_points = SI.structure.surfaces.surface_settings.number_of_integration_points;
                        }
                        if (SI.structure.surfaces.surface_settings.save_results_in_all_integration_pointsSpecified) {
                            this.save_results_in_all_integration_points = SI.structure.surfaces.surface_settings.save_results_in_all_integration_points;
                        }
                        if (SI.structure.surfaces.surface_settings.membranes_act_in_compressionSpecified) {
                            this.membranes_act_in_compresion = SI.structure.surfaces.surface_settings.membranes_act_in_compression;
                        }
                        if (SI.structure.surfaces.surface_settings.quadrature_typeSpecified) {
                            // Maps the XML quadrature enum onto the solver's own quadrature_type
                            // of the same names; any other value throws.
                            switch (SI.structure.surfaces.surface_settings.quadrature_type) {
                                case SolverMi.XML.quadrature_type.GAUSS_LOBATTO_QUADRATURE:
                                    this.quadrature_type =  quadrature_type.GAUSS_LOBATTO_QUADRATURE;
                                    break;
                                case SolverMi.XML.quadrature_type.TRAPEZOIDAL_RULE:
                                    this.quadrature_type = quadrature_type.TRAPEZOIDAL_RULE;
                                    break;
                                case SolverMi.XML.quadrature_type.SIMPSONS_RULE:
                                    this.quadrature_type = quadrature_type.SIMPSONS_RULE;
                                    break;
                                default:
                                    throw new Exception("Unknown type of quadrature: \"" + SI.structure.surfaces.surface_settings.quadrature_type.GetType().ToString() + "\".");
                            }
                        }
                    }
                //	Surface scope
                    int SI_surfacec_length = SI.structure.surfaces.surface.Length;
                    // The capacity is preset to the input count; the index a passed as ix equals
                    // the list position, which is what the id table stores.
                    this.surface = new List<Surface>(SI_surfacec_length);
                    for (int a=0; a< SI_surfacec_length; a++) {
                        this.surface.Add(Surfaces.CreateSurface( ref SI.structure.surfaces.surface[a], ref VD, a));
                        // Input surfaces that share an id make Add throw here.
                        this.surfaceIds.Add(this.surface[a].id, this.surface[a].ix);
                    }
                }

                // Generated column ids count up from the largest existing id, or from 0 when there
                // are none; with ids {3, 7} the first generated id is 8 and the next 9.
                int maxId = surfaceIds.Count > 0 ? surfaceIds.Keys.Max() : 0;

                // Create remaining support columns
                foreach (var surfSub in VD.supports.surface_subsoil) {
                    // Only subsoils that define a column produce surfaces, one per column node.
                    if (surfSub.Value.column != null) {
                        for (int colIx = 0; colIx < surfSub.Value.column.nodes.Count; colIx++) {
                            int newId;
                            // Ids listed in surfaces_to_create are used by position; once the list
                            // runs out, later nodes take ++maxId. With 3 nodes and list [20], ids
                            // are 20, maxId+1 and maxId+2.
                            if(surfSub.Value.column.surfaces_to_create!=null && surfSub.Value.column.surfaces_to_create.Count >= colIx + 1) {
                                newId = surfSub.Value.column.surfaces_to_create[colIx];
                            } else {
                                newId = ++maxId;
                            }
                            // Passing here null for orgSurfIds, will be drawn from Mesh.Lin at the end of refinement
                            var col = new Surface_support_column(newId, surface.Count, surfSub.Value.column.nodes[colIx], null, surfSub.Value, ref VD);
                            // The column was given surface.Count as ix, the position it takes on
                            // this Add, with the subsoil passed and the nodal support null; its
                            // original surface ids stay null until Columns supplies them.
                            surface.Add(col);
                            surfaceIds.Add(col.id, col.ix);
                        }
                    }
                }
                // Create remaining support columns
                foreach (var nodeSub in VD.supports.nodal_support) {
                    // Same scheme for nodal supports with a column: one surface per support node,
                    // using Item1 of each node tuple, with the nodal support passed and the
                    // subsoil null.
                    if(nodeSub.Value.column != null) {
                        for (int colIx = 0; colIx < nodeSub.Value.node.Count; colIx++) {
                            int newId;
                            if (nodeSub.Value.column.surfaces_to_create != null && nodeSub.Value.column.surfaces_to_create.Count >= colIx + 1) {
                                newId = nodeSub.Value.column.surfaces_to_create[colIx];
                            } else {
                                newId = ++maxId;
                            }
                            // Passing here null for orgSurfIds, will be drawn from Mesh.Lin at the end of refinement
                            var col = new Surface_support_column(newId, surface.Count, nodeSub.Value.node[colIx].Item1, nodeSub.Value, null, ref VD);
                            surface.Add(col);
                            surfaceIds.Add(col.id, col.ix);
                        }
                    }
                }


                //Mesh
                if(SI.mesh_settings?.refinement_settings?.surface_reverse_local_axis != null) {
                    // Each listed id is converted from the XML unsigned form through ConvertUint
                    // before being stored.
                    for (int a = 0, b = SI.mesh_settings.refinement_settings.surface_reverse_local_axis.surfaces.Count(); a < b; a++) {
                        this.reverse_local_axis_on_surfaces.Add(ConvertUint(SI.mesh_settings.refinement_settings.surface_reverse_local_axis.surfaces[a]));
                    }
                }

            }
            /// <summary>
            /// Builds SectionSurface objects for member section input, using the array index as ix;
            /// a null or empty array leaves the list and table empty.
            /// </summary>
            public Surfaces(SolverMi.XML.surface_member_section[] surfaces, Lines lines, Openings openings) {
                if (surfaces != null && surfaces.Count() > 0) {
                    int _surfaceCount = surfaces.Count();
                    this.surface = new List<Surface>(_surfaceCount);
                    for (int a = 0; a < _surfaceCount; a++) {
                        this.surface.Add(new SectionSurface(ref surfaces[a], lines, openings, a));
                        this.surfaceIds.Add(this.surface[a].id, this.surface[a].ix);
                    }
                }
            }
            /// <summary>
            /// Builds DiscontinuitySurface objects in the same way, indexed by position; a null or
            /// empty array leaves everything empty.
            /// </summary>
            public Surfaces(SolverMi.XML.surface_discontinuity[] SG, VelkaData.Discontinuity VdSg, ref VelkaData VD) { 
                if (SG != null && SG.Count() > 0) {
                    int _surfaceCount = SG.Count();
                    this.surface = new List<Surface>(_surfaceCount);
                    for (int a = 0; a < _surfaceCount; a++) {
                        this.surface.Add(new DiscontinuitySurface(ref SG[a], ref VD, VdSg, a));
                        this.surfaceIds.Add(this.surface[a].id, this.surface[a].ix);
                    }
                }
            }
            /// <summary>
            /// Rejects a null record, builds a Surface_geometry from the record with the model's
            /// lines and openings, and then chooses the class by the record's runtime type. Rigid
            /// input is also built as Surface_standard. Any other type throws.
            /// </summary>
            private static Surface CreateSurface( ref surface_base RS, ref VelkaData VD, int index) {
                if (RS == null) {
                    throw new System.Exception("Missing any surface!");
                }
                Surface_geometry RSG = new Surface_geometry(RS, VD.lines, VD.openings, VD);

                //	Generate surface
                switch (RS) {
                    // Pattern cases bind the record as its concrete type so the matching
                    // constructor overload receives it by ref.
                    case surface_type_standard rStandard:
                        return new Surface_standard(ref rStandard, RSG, ref VD, index);
                    case surface_type_for_modelling rModelling:
                        return new Surface_modelling(ref rModelling, RSG, ref VD, index);
                    case surface_type_rigid rRigid:
                        return new Surface_standard(ref rRigid, RSG, ref VD, index);
                    case surface_type_duplicate rDuplicate:
                        return new DuplicatedSurface(ref rDuplicate, RSG, ref VD, index);
                    default:
                        throw new System.Exception("Unknown surface \"" + RS.GetType().ToString() + "\".");
                }
            }
            /// <summary>
            /// Throws through IdToIxSurface when the id is unknown.
            /// </summary>
            public Surface GetSurfaceById(int i) {
                return surface[this.IdToIxSurface(i)];
            }
            /// <summary>
            /// A single dictionary lookup; an unknown id throws with the id in the message instead
            /// of returning a sentinel.
            /// </summary>
            public int IdToIxSurface(int i) {
                int _ix;
                if (this.surfaceIds.TryGetValue(i, out _ix)) {
                    return _ix;
                } else { throw new Exception("Surface ID=\"" + i.ToString() + "\" was not found!"); }
            }
            /// <summary>
            /// Removes every surface whose id is in the list, then rebuilds the table from the new
            /// positions; the surfaces' own ix values are not touched here, while
            /// RegenSurfaceIdsTable does update them.
            /// </summary>
            public void DeleteSurfaces(List<int> surfacesIds) {
                this.surface = this.surface.Where(x => !surfacesIds.Contains(x.id)).ToList();

                this.surfaceIds = new Dictionary<int, int>();
                int surfaceCount = this.surface.Count;
                for (int a = 0; a < surfaceCount; a++) {
                    this.surfaceIds.Add(this.surface[a].id, a);
                }
            }

            /// <summary>
            /// Renumbers each surface's ix to its current position and rebuilds the table, so id
            /// lookups and stored indices agree after removals.
            /// </summary>
            public void RegenSurfaceIdsTable() {
                this.surfaceIds = new Dictionary<int, int>();
                int surfaceCount = this.surface.Count;
                for (int a = 0; a < surfaceCount; a++) {
                    this.surface[a].SetIx(a);
                    this.surfaceIds.Add(this.surface[a].id, a);
                }
            }

            /// <summary>
            /// A null list does nothing, and ids missing from the table are skipped silently; each
            /// found surface has its subsoil deactivated.
            /// </summary>
            public void DeleteSurfaceSubsoils(List<int> surfacesIds) {
                if (surfacesIds != null) {
                    int surfaceCount = surfacesIds.Count;
                    for (int a = 0; a < surfaceCount; a++) {
                        if (this.surfaceIds.TryGetValue(surfacesIds[a], out int surfIx)) {
                            this.surface[surfIx].DeactivateSubsoil();
                        }
                    }
                }
            }
            /// <summary>
            /// Runs after mesh refinement. First each support column whose id the mesh recorded
            /// gets its original surface ids, which were left null at construction. Then every
            /// surface whose id is not a key of mesh.mto.macro2d is removed.
            /// </summary>
            public void Columns(Mesh mesh) {
                if (mesh.lin.columns.Count > 0) {
                    for (int a = 0; a < this.surface.Count; a++) {
                        if(this.surface[a] is Surface_support_column surfCol) {
                            if(mesh.lin.columns.TryGetValue(surfCol.id, out var orgSfIds)) {
                                surfCol.SetOrgSurfaceIds(orgSfIds);
                            }
                        }
                    }
                }


                // Delete non exisitng surfaces
                bool performRegen = false;
                // Walking backward keeps RemoveAt from shifting the elements not yet visited.
                for (int i = this.surface.Count - 1; i > -1; i--) {
                    if (!mesh.mto.macro2d.ContainsKey(this.surface[i].id)){
                        performRegen = true;
                        this.surface.RemoveAt(i);
                    }
                }
                // The table is rebuilt only after a removal, since positions are otherwise
                // unchanged.
                if (performRegen) {
                    RegenSurfaceIdsTable();
                }
            }
            /// <summary>
            /// Returns true if any material was successfully found
            /// </summary>
            public static bool TryGetMaterialSurfce(Materials mats, Surface surface, out List<VelkaData.Material> material, out List<double> thisckness) {
                // ret starts true. Uniform, variable, circle and matrix sections add one material.
                // Laminated sections add one material per layer plus a parallel thickness list, so
                // material[i] and thickness[i] belong to layer i. Rigid sections and non-standard
                // surfaces return false with an empty material list. thickness stays null except
                // for laminated sections, and an unknown section kind throws.
                bool ret = true;
                material = new List<VelkaData.Material>();
                thisckness = null;
                if (surface is VelkaData.Surface_standard surfaceStandard) {
                    switch (surfaceStandard.section) {
                        case VelkaData.SurfaceSection_uniform surfaceSectionUniform:
                            material.Add(surfaceSectionUniform.physical_properties.GetMaterial(mats));
                            break;
                        case VelkaData.SurfaceSection_variable surfaceSectionVariable:
                            material.Add(surfaceSectionVariable.physical_properties.GetMaterial(mats));
                            break;
                        case VelkaData.SurfaceSection_circle surfaceSectionCircle:
                            material.Add(surfaceSectionCircle.physical_properties.GetMaterial(mats));
                            break;
                        case VelkaData.SurfaceSection_matrix surfaceSectionMatrix:
                            material.Add(surfaceSectionMatrix.physical_properties.GetMaterial(mats));
                            break;
                        // A rigid section has no material to report.
                        case VelkaData.SurfaceSection_rigid _:
                            ret = false;
                            break;
                        case VelkaData.SurfaceSection_laminated surfaceSectionLaminated:
                            thisckness = new List<double>();
                            for (int a = 0; a < surfaceSectionLaminated.layers.Count(); a++) {
                                material.Add(surfaceSectionLaminated.layers[a].physical_properties.GetMaterial(mats));
                                thisckness.Add(surfaceSectionLaminated.layers[a].thickness);
                            }
                            break;
                        default:
                            ret = false;
                            throw new Exception("Unknown surface section \"" + surfaceStandard.section.GetType().ToString() + "\".");
                    }
                } else {
                    ret = false;
                }

                return ret;
            }

            /// <summary>
            /// Uniform sections give their thickness and matrix sections their self_thickness.
            /// Variable, circle and rigid sections, empty laminates and non-standard surfaces
            /// return false with 0. A laminate with layers 0.1 and 0.2 gives 0.3 when allLayers is
            /// true and 0.1 when it is false.
            /// </summary>
            public static bool TryGetThicknesstSurfce(Surface surface, out double thickness, bool allLayers = true) {
                bool ret = false;
                thickness = 0;
                if (surface is VelkaData.Surface_standard surfaceStandard) {
                    switch (surfaceStandard.section) {
                        case VelkaData.SurfaceSection_uniform surfaceSectionUniform:
                            ret = true;
                            thickness = surfaceSectionUniform.thickness;
                            break;
                        case VelkaData.SurfaceSection_variable _:
                            break;
                        case VelkaData.SurfaceSection_circle _:
                            break;
                        case VelkaData.SurfaceSection_rigid _:
                            break;
                        case VelkaData.SurfaceSection_matrix surfaceSectionMatrix:
                            ret = true;
                            thickness = surfaceSectionMatrix.self_thickness;
                            break;
                        case VelkaData.SurfaceSection_laminated surfaceSectionLaminated:
                            if (surfaceSectionLaminated.layers.Count > 0) {
                                ret = true;
                                if (allLayers) {
                                    thickness = 0;
                                    for (int a = 0; a < surfaceSectionLaminated.layers.Count; a++) {
                                        thickness += surfaceSectionLaminated.layers[a].thickness;
                                    }
                                } else {
                                    thickness = surfaceSectionLaminated.layers[0].thickness;
                                }
                            }
                            break;
                        default:
                            ret = false;
                            throw new Exception("Unknown surface section \"" + surfaceStandard.section.GetType().ToString() + "\".");
                    }
                }
                return ret;
            }

            /// <summary>
            /// Only standard surfaces have their nonlinearity types switched off; other kinds are
            /// left as they are.
            /// </summary>
            public void ModifyDeactivateSurfaceNonlinearTypes() {
                int surfacesCount = surface.Count;
                for (int surfaceIndex = 0; surfaceIndex < surfacesCount; surfaceIndex++) {
                    if (surface[surfaceIndex] is Surface_standard surfaceStandard) {
                        surfaceStandard.DeactivateNonlinearityTypes();
                    }
                }
            }
            /// <summary>
            /// A null modification does nothing. Otherwise explicit new sections are applied first.
            /// Other surface modifications and layer deactivations are then collected into one key
            /// per surface, surfaces with equal keys and the same current section are grouped, and
            /// each group gets one derived section.
            /// </summary>
            public void ModifySurfaces(StructureModification mod, Sections sections, Materials materials) {
                if (mod != null) {

                    // - ValueTuple<int, Sections.ModCreatedSurfSecsKey, List<int>> - <surface section, key,[surface ids] >
                    int surfacesCount;
                    // createSections holds (base section id, key, surface ids); sectionData groups
                    // surface ids by key with the custom comparer; surfaceModKey gathers one key
                    // per surface id.
                    List<(int, Sections.ModCreatedSurfSecsKey, List<int>)> createSections = new List<(int, Sections.ModCreatedSurfSecsKey, List<int>)>();
                    Dictionary<(int,Sections.ModCreatedSurfSecsKey), List<int>> sectionData = new Dictionary<(int, Sections.ModCreatedSurfSecsKey), List<int>>(new Sections.ModCreatedSurfSecsKeyComparer());
                    Dictionary<int, Sections.ModCreatedSurfSecsKey> surfaceModKey = new Dictionary<int, Sections.ModCreatedSurfSecsKey>();
                    // - ValueTuple<int, Sections.ModCreatedSurfSecsKey> - <surface id, key>

                    // Code below might run much faster if surface deactivation was processed at the files of section_id while creating sections
                    // Current implementation solves problem with deactivation surfaces that have surface_id set for them
                    if (mod.surfaces != null) {
                        // Entries with new_section replace the section directly. The surface is
                        // looked up first and surfaceId is then reused for the section id. An
                        // unknown surface id throws in GetSurfaceById. This runs before grouping,
                        // so later derived sections start from the replaced section.
                        List<StructureModification.SurfaceModification> tempList = mod.surfaces.Where(x => x.new_section.HasValue).ToList();
                        surfacesCount = tempList.Count;
                        for (int b = 0; b < surfacesCount; b++) {
                            for (int surfaceIterator = tempList[b].surfaces.Count, i = 0; i < surfaceIterator; i++) {
                                int surfaceId = tempList[b].surfaces[i];
                                Surface surface = GetSurfaceById(surfaceId);
                                surfaceId = tempList[b].new_section.Value;
                                SurfaceSection section = sections.GetSurfaceSectionById(surfaceId);
                                surface.SetSection(section);
                            }
                        }
                        // Entries without new_section are merged into the surface's key: the first
                        // creates the key and later ones are added to it.
                        tempList = mod.surfaces.Where(x => !x.new_section.HasValue).ToList();
                        surfacesCount = tempList.Count;
                        for (int b = 0; b < surfacesCount; b++) {
                            for (int surfaceIterator = tempList[b].surfaces.Count, i = 0; i < surfaceIterator; i++) {
                                int surfaceId = tempList[b].surfaces[i];
                                if (!surfaceModKey.TryGetValue(surfaceId, out var modKey)){
                                    surfaceModKey.Add(surfaceId, new Sections.ModCreatedSurfSecsKey(null, tempList[b], null));
                                } else {
                                    surfaceModKey[surfaceId].Add(tempList[b], null);
                                }
                            }
                        }
                    }
                    if (mod.deactivation != null) {
                        List<DeactivationSurfaceSectionLayer> list = mod.deactivation.Surface_section_layers;
                        surfacesCount = list.Count;
                        for (int b = 0; b < surfacesCount; b++) {
                            // Only deactivations given by surface list take part here.
                            if (list[b].typ == DeactivationSurfaceSectionLayer.e_type.by_surfaces) {
                                for (int surfaceIterator = list[b].surfaces.Count, i = 0; i < surfaceIterator; i++) {
                                    int surfaceId = list[b].surfaces[i];
                                    // Makes sure the surface has a key, then adds the deactivated
                                    // layer to it.
                                    if (!surfaceModKey.TryGetValue(surfaceId, out var modKey)) {
                                        surfaceModKey.Add(surfaceId, new Sections.ModCreatedSurfSecsKey( null, null, list[b]));
                                    }
                                    surfaceModKey[surfaceId].Add(null, list[b]);
                                }
                            }
                        }
                    }

                    // Surfaces whose keys compare equal under ModCreatedSurfSecsKeyComparer land
                    // in one list; the first tuple element is always 0 at this step.
                    foreach (var createSecMod in surfaceModKey) {
                        if (sectionData.TryGetValue((0, createSecMod.Value), out List<int> surfaceList)) {
                            surfaceList.Add(createSecMod.Key);
                        } else {
                            sectionData.Add((0, createSecMod.Value), new List<int> { createSecMod.Key });
                        }
                    }

                    // Each key group is split by the surface's current section id, because one
                    // modification on different base sections needs different derived sections.
                    // Surfaces 1 and 2 on section 10 and surface 3 on section 11 give (10, key,
                    // [1, 2]) and (11, key, [3]). Modelling and support column surfaces throw with
                    // their own message, and other non-standard surfaces throw as well.
                    foreach (var modKey in sectionData) {
                        Dictionary<int,(int, Sections.ModCreatedSurfSecsKey, List<int>)> currentDictCreateSections = new Dictionary<int, (int, Sections.ModCreatedSurfSecsKey, List<int>)>();
                        foreach (var surfaceId in modKey.Value) {
                            if(GetSurfaceById(surfaceId) is Surface_standard surfaceStandard) {
                                int sectionId = surfaceStandard.section.id;
                                if (!currentDictCreateSections.TryGetValue(sectionId, out var currentCreatedSections)) {
                                    currentDictCreateSections.Add(sectionId, (sectionId, modKey.Key.Item2, new List<int>()));
                                }
                                currentDictCreateSections[sectionId].Item3.Add(surfaceId);
                            } else if(GetSurfaceById(surfaceId) is Surface_modelling || GetSurfaceById(surfaceId) is Surface_support_column) {
                                throw new Exception("Cannot modify section id = " + surfaceId.ToString());
                            } else {
                                throw new Exception("Unsupported surface to modify section id = " + surfaceId.ToString());
                            }

                        }
                        createSections.AddRange(currentDictCreateSections.Values.ToList());
                    }


                    // For each group the base section is looked up and passed with the key to
                    // sections.ModifySection. The result is set on every surface of the group
                    // still present in the table, and ids that are no longer there are skipped.
                    surfacesCount = createSections.Count;
                    for (int a = 0; a < surfacesCount; a++) {
                        SurfaceSection sectionToModify = sections.GetSurfaceSectionById(createSections[a].Item1);
                        sectionToModify = sections.ModifySection(createSections[a].Item2, sectionToModify, materials);
                        int ids = createSections[a].Item3.Count;
                        int indx = 0;
                        for (int i = 0; i < ids; i++) {
                            if (this.surfaceIds.TryGetValue(createSections[a].Item3[i], out indx)) {
                                surface[indx].SetSection(sectionToModify);
                            }
                        }
                    }
                }
            }

            
        }
    }
}
