/*
 * Applies structure modifications to the member and surface sections held by Sections.
 * Deactivations and modifications are forwarded to each target section and to the children listed
 * for it. Modified copies are created and cached under a key of section id and modification set,
 * so repeated requests return the same registered section. Interpolated geometry sections are
 * cached by ordered id pair and rounded ratio. Calculated interpolated and modified sections are
 * read back from analysis info files in a working folder. New ids are taken as the largest key in
 * member_sections_table.sections plus one, and indices from member_sections.Count, at the moment
 * each section is created.
 */
using Newtonsoft.Json;
using Serilog;
using SolverMc;
using static SolverMc.Manager;
using static SolverMi.XML;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SolverM
{
	public partial class VelkaData
	{
		public partial class Sections
		{	
			#region Informational methods
			/// <summary>
			/// Does nothing for null input or when member_nonlinearities is false; otherwise every
			/// member section receives the same object through its own Modify.
			/// </summary>
			public void ModifySections(VelkaData.StructureModification.DeactivationNonlinearities m)
			{
				if (m is null) return;
				if (m.member_nonlinearities)
				{
					int n = member_sections.Count;
					for (int i = 0; i < n; i++)
					{
						member_sections[i].Modify(m);
					}
				}
			}
			/// <summary>
			/// Only entries of type by_section whose section id is a key of sections_geometry are
			/// applied; other entries are skipped without error. The geometry section and every
			/// child id listed for it in sections_children each receive a list built by a separate
			/// ToList call.
			/// </summary>
			public void ModifySections(List<VelkaData.StructureModification.DeactivationMemberSectionPhysicalPart> m)
			{
				if (m is null) return;
				int n = m.Count;
				for (int i = 0; i < n; i++)
				{
					if (m[i].typ == VelkaData.StructureModification.DeactivationMemberSectionPhysicalPart.e_type.by_section && member_sections_table.sections_geometry.ContainsKey(m[i].section))
					{
						Section_geometry section = (Section_geometry)GetMemberSectionById(m[i].section);
						section.AddDeactivation(m[i].ToList());
						// Phased section modification
						if (member_sections_table.sections_children.TryGetValue(m[i].section, out List<int> _sec_id))
						{
							int nn = _sec_id.Count;
							for (int j = 0; j < nn; j++)
							{
								Section_geometry section_child = (Section_geometry)GetMemberSectionById(_sec_id[j]);
							
								section_child.AddDeactivation(m[i].ToList());
							}
						}
					}
				}
			}
			/// <summary>
			/// Only laminated surface sections take layer deactivations. A by_section entry naming
			/// a section of any other type is skipped, and so is any child that is not laminated.
			/// </summary>
			public void ModifySections(List<StructureModification.DeactivationSurfaceSectionLayer> m)
			{
				if (m is null) return;
				int n = m.Count;
				for (int i = 0; i < n; i++)
				{
					if (m[i].typ == StructureModification.DeactivationSurfaceSectionLayer.e_type.by_section)
					{
						SurfaceSection section = GetSurfaceSectionById(m[i].section);
						if (section is SurfaceSection_laminated section_laminated)
						{
							section_laminated.AddDeactivation(m[i].ToList());
							if (surface_section_children.TryGetValue(m[i].section, out List<int> _sec_id))
							{
								int nn = _sec_id.Count;
								for (int j = 0; j < nn; j++)
								{
									if (GetSurfaceSectionById(_sec_id[j]) is SurfaceSection_laminated child_laminated)
									{
										child_laminated.AddDeactivation(m[i].ToList());
									}
								}
							}
						}
					}
				}
			}
			/// <summary>
			/// Each modification lists several section ids. The found section gets doModif as
			/// passed, but its children from sections_children are always modified with true. When
			/// checkSectionId is false, unknown ids are skipped; otherwise the first unknown id
			/// throws.
			/// </summary>
			public void ModifySections(List<StructureModification.MemberSectionModification> m, bool doModif, bool checkSectionId = true)
			{
				if (m is null) return;
				int n = m.Count;
				for (int i = 0; i < n; i++)
				{
					int nn = m[i].sections.Count;
					for (int j = 0; j < nn; j++)
					{
						if (TryGetMemberSection(m[i].sections[j], out MemberSection section))
						{
							section.Modify(m[i], doModif);									
							// Children are looked up by the resolved section's id, not by the
							// requested id.
							if (member_sections_table.sections_children.TryGetValue(section.id, out List<int> _sec_id))
							{
								for (int jj = 0; jj < _sec_id.Count; jj++)
								{
									GetMemberSectionById(_sec_id[jj]).Modify(m[i], true);
								}
							}
						}
						else
						{
							if (checkSectionId) throw new Exception("Member section ID=\"" + m[i].sections[j] + "\" was not found! (ModifySections)");
						}
					}
				}
			}
			/// <summary>
			/// Keeps the original material id unless the modification has a creep value other than
			/// 1. For example, creep null or 1 returns orgMatId unchanged, while creep 2 returns
			/// the id given by materials.ModifyMaterial(2, orgMatId).
			/// </summary>
			private int GetMaterialId(int orgMatId, VelkaData.Materials materials, VelkaData.StructureModification.MemberModification mod)
			{
				int matId = orgMatId;
				if (mod != null && mod.creep.HasValue && mod.creep.Value != 1)
				{
					matId = materials.ModifyMaterial(mod.creep.Value, orgMatId);
				}
				return matId;
			}
			/// <summary>
			/// Returns a section that reflects key m. A cache hit returns the section already
			/// registered for (id, section2, m). Otherwise a section swap replaces the section
			/// first. Then, if there is any MemberModification or any non-null deactivation, a
			/// typed deep clone is modified, registered and cached. A null section is returned as
			/// it is.
			/// </summary>
			public MemberSection ModifySection(ModCreatedMemberSecsKey m, MemberSection section, bool preCalcOfGeometrySectionsModification = true, Materials materials = null)
			{
				MemberSection retSection = section;
				if (retSection != null)
				{
					int id = section.id;
					// section2 enters the key only for geometry sections; for every other type
					// that part is null.
					var function1_key = (id, (section as Section_geometry)?.section2, m);
					if (mod_created_mem_secs.TryGetValue(function1_key, out int _retSectionId))
					{
						retSection = GetMemberSectionById(_retSectionId);
					}
					else
					{
						if (m.mod.Count > 0)
						{
							// After a swap, any later cloning starts from the swapped-in section,
							// not from the one passed in.
							if (m.TryGetSectionSwap(out VelkaData.StructureModification.MemberModificationSectionSwap mss))
							{
								retSection = GetMemberSectionById(mss.new_section);	
								// A swap that is the only modification returns at once, so nothing
								// is added to mod_created_mem_secs for this key.
								if (m.mod.Count == 1) return retSection;
							}
						}
						// If the remaining entries hold no MemberModification and every
						// deactivation is null, no clone is made and the section, possibly
						// swapped, is returned without caching.
						if (m.mod.Count(x => x is VelkaData.StructureModification.MemberModification) > 0 || m.deact.Any(x => x is not null))
						{
							VelkaData.StructureModification.MemberModification mod_without_swap = VelkaData.StructureModification.MemberModification.MergeMemberModificationsWithoutSwap(m.mod);
							
							if (retSection is Section_geometry section_geom)
							{
								VelkaData.Section_geometry new_section = VelkaData.DeepClone(section_geom);
								// The clone keeps the original id as its source and takes a fresh
								// id and index. For example, with keys {1, 2, 7} and five
								// registered sections, it becomes id 8 with index 5.
								new_section.SetIdIx(section_geom.id, member_sections_table.sections.Keys.Max() + 1, member_sections.Count, true);
								// An embedded stiffness section gets the same ids as its geometry
								// clone. Its material id comes from the original's physical
								// properties and may be replaced by a creep-adjusted one.
								if (new_section.section_stiffness != null)
								{
									VelkaData.Section_stiffness section_ = new_section.section_stiffness;
									section_.SetIdIx(new_section.id_org.Value, new_section.id, new_section.ix, new_section.modified);
									int matId = GetMaterialId(section_geom.section_stiffness.physical_properties.GetMaterialId(), materials, mod_without_swap);
									// This call passes matId computed on the line before.
									section_.Modify(VelkaData.StructureModification.MemberModification.MergeMemberModificationsWithoutSwap(m.mod), matId);
									new_section.SetSectionStiffness(section_);
								}
								new_section.Modify(mod_without_swap, materials);
								new_section.AddDeactivation(m.deact);
								new_section.SetGuid(false, Guid.NewGuid());
								retSection = new_section;
								// When precalculation is off and the clone is phased, the clone is
								// not registered. Instead an existing child of the original
								// section (id_org, or id if that is null) with the same section2
								// and an equal material string is chosen.
								if (!preCalcOfGeometrySectionsModification && new_section.phased_section)
								{
									foreach (KeyValuePair<int, int> sect in member_sections_table.sections_geometry)
									{
										if (member_sections_table.sections_children.TryGetValue(section_geom.id_org ?? section_geom.id, out List<int> sect_ids))
										{
											string section_geom_matcs = String.Join("", Input.CreateMatcsString(new_section, materials));
											foreach (int id_sect in sect_ids)
											{
												Section_geometry refid_section = (Section_geometry)GetMemberSectionById(id_sect);
												if (new_section.section2 == refid_section.section2)
												{
													// A child's cached matcsx string is used when
													// present; otherwise its string is built from
													// materials.
													string matcs = string.IsNullOrWhiteSpace(refid_section.matcsx) ? String.Join("", Input.CreateMatcsString(refid_section, materials)) : refid_section.matcsx;
													if (matcs == section_geom_matcs)
													{
														retSection = refid_section;
														break;
													}
												}
											}
										}
										// Leaves the outer loop as soon as a matching child has
										// replaced the clone.
										if (retSection.id != new_section.id) break;
									}
									// If the returned section still has the clone's id, no
									// matching child was found, and the clone is serialized into
									// the exception message.
									if (retSection.id == new_section.id) 
									{
										throw new Exception("Corresponding modified section was not found!" + Newtonsoft.Json.JsonConvert.SerializeObject(new_section, Newtonsoft.Json.Formatting.None));
									}
								}
								else
								{
									AddMemberSection(retSection);
								}
							}
							else if (retSection is VelkaData.Section_stiffness section_stiffness)
							{
								VelkaData.Section_stiffness new_section = VelkaData.DeepClone(section_stiffness);
								// Stiffness and matrix sections follow the same steps as geometry
								// clones, but have no deactivations and no phased lookup.
								new_section.SetIdIx(section_stiffness.id, member_sections_table.sections.Keys.Max() + 1, member_sections.Count, true);
								int matId = GetMaterialId(section_stiffness.physical_properties.GetMaterialId(), materials, mod_without_swap);
								new_section.Modify(VelkaData.StructureModification.MemberModification.MergeMemberModificationsWithoutSwap(m.mod), matId);
								retSection = new_section;
								AddMemberSection(retSection);
							}
							else if (retSection is VelkaData.Section_spring section_spring)
							{
								// A spring section belongs to its member alone (id 0, not registered) and
								// its function is the one written to the functions file, so it is
								// modified in place and not cached; Member.ApplyModification takes it
								// once for both ends. A spring has no physical properties.
								section_spring.Modify(VelkaData.StructureModification.MemberModification.MergeMemberModificationsWithoutSwap(m.mod), section_spring.physical_properties?.GetMaterialId());
								retSection = section_spring;
								return retSection;
							} 
							else if (retSection is VelkaData.Section_matrix section_matrix)
							{
								VelkaData.Section_matrix new_section = VelkaData.DeepClone(section_matrix);
								new_section.SetIdIx(section_matrix.id, member_sections_table.sections.Keys.Max() + 1, member_sections.Count, true);
								int matId = GetMaterialId(section_matrix.physical_properties.GetMaterialId(), materials, mod_without_swap);
								new_section.Modify(VelkaData.StructureModification.MemberModification.MergeMemberModificationsWithoutSwap(m.mod), matId);
								retSection = new_section;
								AddMemberSection(retSection);
							}
							else throw new Exception("Unknown section type \"" + retSection?.GetType() + "\".");
							// Reached only by the geometry, stiffness and matrix branches. In the
							// phased case the cached id is the matched child's id, so later equal
							// requests return that child directly.
							mod_created_mem_secs.Add(function1_key, retSection.id);
						}
					}
				}
				return retSection;
			}				
			/// <summary>
			/// Surface counterpart of the member method. The key is (section id, m). Every known
			/// surface type is cloned, given the largest existing surface id plus one, modified,
			/// given m's deactivations and registered. Unknown types throw, and a null section is
			/// returned unchanged.
			/// </summary>
			public SurfaceSection ModifySection(ModCreatedSurfSecsKey m, SurfaceSection section, Materials materials)
			{
				SurfaceSection retSection = section;
				if (retSection != null)
				{
					var function1_key = (section.id, m);
					if (mod_created_surf_secs.TryGetValue(function1_key, out int _retSectionId))
					{
						retSection = GetSurfaceSectionById(_retSectionId);
					}
					else
					{	
						if (retSection is VelkaData.SurfaceSection_uniform secUs)
						{
							VelkaData.SurfaceSection_uniform new_section = VelkaData.DeepClone(secUs);
							new_section.SetId(secUs.id, surface_sections_Ids.Keys.Max() + 1);
							new_section.Modify(m.mod, materials);
							new_section.AddDeactivation(m.deact);
							retSection = new_section;
							AddSurfaceSection(retSection, materials);
						}
						else if (retSection is VelkaData.SurfaceSection_variable secV)
						{
							VelkaData.SurfaceSection_variable new_section = VelkaData.DeepClone(secV);
							new_section.SetId(secV.id, surface_sections_Ids.Keys.Max() + 1);
							new_section.Modify(m.mod, materials);
							new_section.AddDeactivation(m.deact);
							retSection = new_section;
							AddSurfaceSection(retSection, materials);
						}
						else if (retSection is VelkaData.SurfaceSection_circle secC)
						{
							VelkaData.SurfaceSection_circle new_section = VelkaData.DeepClone(secC);
							new_section.SetId(secC.id, surface_sections_Ids.Keys.Max() + 1);
							new_section.Modify(m.mod, materials);
							new_section.AddDeactivation(m.deact);
							retSection = new_section;
							AddSurfaceSection(retSection, materials);
						}
						else if (retSection is VelkaData.SurfaceSection_matrix secM)
						{
							VelkaData.SurfaceSection_matrix new_section = VelkaData.DeepClone(secM);
							new_section.SetId(secM.id, surface_sections_Ids.Keys.Max() + 1);
							new_section.Modify(m.mod, materials);
							new_section.AddDeactivation(m.deact);
							retSection = new_section;
							AddSurfaceSection(retSection, materials);
						}
						else if (retSection is VelkaData.SurfaceSection_laminated secL)
						{
							// Laminated sections are checked before cloning. If any modification
							// reports HasKMod at tolerance 1e-12 while any layer's material is
							// nonlinear or has a viscosity or shrinkage id, the method throws with
							// the modifications serialized.
							if (m.mod.Any(x => x.HasKMod(1e-12)))
							{
								if (secL.layers.Any(x => x.physical_properties.GetMaterial(materials).IsFempnlinNonlinear()) || secL.layers.Any(x => x.physical_properties.GetViscosityId() is not null || x.physical_properties.GetShrinkageId() is not null))
								{
									throw new Exception("Laminated surface (id" + secL.id + ") with nonlinear material or viscosity or shrinkage cannot have modification of stiffness matrix elements: " + Newtonsoft.Json.JsonConvert.SerializeObject(m.mod, Newtonsoft.Json.Formatting.None));
								}
							}
							VelkaData.SurfaceSection_laminated new_section = VelkaData.DeepClone(secL);
							new_section.SetId(secL.id, surface_sections_Ids.Keys.Max() + 1);
							new_section.Modify(m.mod, materials);
							new_section.AddDeactivation(m.deact);
							retSection = new_section;
							AddSurfaceSection(retSection, materials);
						}
						else throw new Exception("Unknown section type \"" + retSection?.GetType() + "\".");
						// The result is cached only when the clone carries a source id in id_org.
						if (retSection.id_org != null) mod_created_surf_secs.Add(function1_key, retSection.id);
					}
				}
				return retSection;
			}
			/// <summary>
			/// Returns false with a null section only when the two geometries are not similar;
			/// otherwise returns true and yields a cached or newly registered interpolated section.
			/// </summary>
			public bool TryCreateSectionInterpolation(Section_geometry section_1, Section_geometry section_2, double ratio, out MemberSection section)
			{
				bool retVal = false;
				section = null;
				if (Section_geometry.SimilarGeometry(section_1, section_2))
				{
					int sect_id_min = Math.Min(section_1.id, section_2.id);
					int sect_id_max = Math.Max(section_1.id, section_2.id);
					Section_geometry sect_geom_1, sect_geom_2;
					// Orders the pair by id so that both argument orders share one cache key, and
					// mirrors the ratio when they are swapped. For example, ids 9 and 4 with ratio
					// 0.25 give key (4, 9, 0.75).
					if (section_1.id == sect_id_min)
					{
						sect_geom_1 = section_1;
						sect_geom_2 = section_2;
					}
					else
					{
						sect_geom_1 = section_2;
						sect_geom_2 = section_1;
						ratio = 1 - ratio;
					}
					
					// Rounding to three decimals lets ratios such as 0.2501 and 0.2504 share one
					// entry, and the rounded value is also the one used to interpolate.
					var key = (sect_id_min, sect_id_max, Math.Round(ratio, 3));
					if (created_mem_secs_geom_interpolation.TryGetValue(key, out var retFunc))
					{
						section = GetMemberSectionById(retFunc.Item1);
						retVal = true;
					}
					else
					{
						Section_geometry n = Section_geometry.InterpolateGeometry(sect_geom_1, sect_geom_2, key.Item3);
						// The new section gets the next free id and the current count as index,
						// and is marked as not modified.
						n.SetIdIx(n.id, member_sections_table.sections.Keys.Max() + 1, member_sections.Count, false);
						section = n;
						AddMemberSection(section);
						retVal = true;
					}
				}
				return retVal;
			}
			/// <summary>
			/// With the flag set, warping is deactivated on each member section; otherwise nothing
			/// happens.
			/// </summary>
			public void ModifySections(bool deactivate_section_warping)
			{
				if (deactivate_section_warping)
				{ 
					int n = member_sections.Count;
					for (int i = 0; i < n; i++)
					{
						member_sections[i].DeactivateWarping();
					}
				}
			}
			#endregion
			#region Loading analyzed results
			/// <summary>
			/// For phased sections the corresponding input must already exist 
			/// </summary>
			/// <param name="sections"></param>
			/// <param name="workingFolder"></param>
			/// <param name="name"></param>
			/// <returns></returns>
			private static List<Section_geometry> LoadCalculatedInterpolatedMemberSections(VelkaData.Sections sections, string workingFolder, string name)
			{
				// Rebuilds interpolated sections from section info files of the given name. Each
				// reference holds (first id, requested id, flag, optional (second id, ratio)), a
				// subfolder and a guid string; only references carrying interpolation data are
				// used here.
				List<Section_geometry> retAr = new List<Section_geometry>();
				string path = workingFolder;
				SolverMc.AnalysesInfo.TryGetInfoFiles(path, out List<SolverMc.AnalysesInfo.AnInfo> analyses_infos, SolverMc.AnalysesInfo.e_type.Section, name);						
				int biggest_id = sections.member_sections_table.sections.Keys.Max();
				int biggest_ix = sections.member_sections.Count;

				foreach (var ai in analyses_infos)
				{
					if (!ai.error)
					{
						// New execution-calculation
						if (string.IsNullOrWhiteSpace(ai.tag) && ai.references is not null)
						{
							List<((int, int, bool, (int, double)?), string, string)> ai_references = ai.references.Where(x => x.Item1.Item4.HasValue).ToList();
							foreach (var reference in ai_references)
							{
								// The requested id is kept unless it is already registered; in
								// that case the next id after the running maximum is taken, and
								// dec_id records that one was consumed.
								int id = 0;
								bool dec_id = false;
								if (sections.member_sections_table.sections.ContainsKey(reference.Item1.Item2))
								{
									id = ++biggest_id;
									dec_id = true;
								}
								else
								{
									id = reference.Item1.Item2;
								}							
								Section_geometry section = Section_geometry.InterpolateGeometry(
									(Section_geometry)sections.GetMemberSectionById(reference.Item1.Item1), 
									(Section_geometry)sections.GetMemberSectionById(reference.Item1.Item4.Value.Item1), 
									reference.Item1.Item4.Value.Item2);
								section.SetIdIx(reference.Item1.Item1, id, biggest_ix++, false);									
								section.SetGuid(true, Guid.Parse(reference.Item3));
								string full_path = Path.Combine(path, reference.Item2, section.CreateFemTorsName());
								// If the result file is missing, the section is dropped, and its
								// index and any newly taken id are given back so the next
								// reference reuses them.
								bool fileExists = Section_geometry.ReadResultFromFile(section, full_path);
								if (fileExists)
								{
									retAr.Add(section);
								}
								else
								{
									biggest_ix--;
									if (dec_id) biggest_id--;
								}
							}
						}
						// Read-input
						else if (!string.IsNullOrWhiteSpace(ai.tag) && sections.member_sections_table.sections.ContainsKey(ai.num.Value))
						{
							// A tagged info file whose number is an existing section id is deleted
							// and produces no section.
							ai.DeleteAnInfoFile();
						}
					}
				}
				return retAr;
			}
			/// <summary>
			/// For phased sections the corresponding input must already exist 
			/// </summary>
			/// <param name="sections"></param>
			/// <param name="workingFolder"></param>
			/// <param name="name"></param>
			/// <returns></returns>
			private static List<Section_geometry> LoadCalculatedModifiedMemberSections(VelkaData.Sections sections, string workingFolder, string name)
			{
				List<Section_geometry> retAr = new List<Section_geometry>();
				string path = workingFolder;
				SolverMc.AnalysesInfo.TryGetInfoFiles(workingFolder, out var analyses_infos, SolverMc.AnalysesInfo.e_type.Section, name);
				int biggest_id = sections.member_sections_table.sections.Keys.Max();
				// Starts one below the count because the index is pre-incremented, so the first
				// loaded section gets index member_sections.Count.
				int biggest_ix = sections.member_sections.Count - 1;
				foreach (var ai in analyses_infos)
				{
					if (!ai.error)
					{
						if (string.IsNullOrWhiteSpace(ai.tag) && ai.references is not null)
						{
							// Only references whose third flag is set are treated as modified
							// sections.
							List<((int, int, bool, (int, double)?), string, string)> ai_references = ai.references.Where(x => x.Item1.Item3).ToList();
							foreach (var reference in ai_references)
							{
								int sect_ref_id = -1;
								// Without interpolation data, the base section is the one numbered
								// by the info file. With interpolation data, it is the
								// interpolated section cached under (first id, second id, ratio),
								// and the ratio must equal the stored one exactly.
								if (reference.Item1.Item4 is null)
								{
									sect_ref_id = ai.num.Value;
								}
								else
								{
									// Modifications into interpolation
									var key = (reference.Item1.Item1, reference.Item1.Item4.Value.Item1, reference.Item1.Item4.Value.Item2);
									if (!sections.created_mem_secs_geom_interpolation.TryGetValue(key, out var orgInterSect))
									{
										throw new Exception("Section from SeRe SectionInterpolation does not have representation in VelkaData!!!" + reference.ToString());
									}
									sect_ref_id = orgInterSect.Item1;
								}
								// Ids and indices are taken only when a result is read, so failed
								// reads consume nothing.
								if (Section_geometry.TryReadResultModifiedSection((Section_geometry)sections.GetMemberSectionById(sect_ref_id), Path.Combine(path, reference.Item2), out Section_geometry section))
								{
									section.SetIdIx(reference.Item1.Item1, ++biggest_id, ++biggest_ix, true);
									section.SetGuid(true, Guid.Parse(reference.Item3));
									retAr.Add(section);
								}
							}
						}
					}
				}
				return retAr;
			}				
			/// <summary>
			/// For phased sections the corresponding input must already exist 
			/// </summary>
			/// <param name="workingFolder"></param>
			/// <param name="name"></param>
			/// <returns></returns>
			private static List<Section_geometry> LoadCalculatedModifiedMemberSectionsOld(VelkaData.Sections sections, string workingFolder, string name)
			{
				// Reads modified sections from each subdirectory of the info folder's
				// SectionModification directory, using the directory name as the guid and the info
				// number as the base section. Ids and indices are left as the reader sets them.
				List<Section_geometry> retAr = new List<Section_geometry>();
				SolverMc.AnalysesInfo.TryGetInfoFiles(workingFolder, out var analyses_infos, SolverMc.AnalysesInfo.e_type.Section, name);
				foreach (var ai in analyses_infos)
				{
					if (!ai.error)
					{
						string sect_mod = Path.Combine(workingFolder, ai.folder, WorkingFolders.SectionModification);
						if (!Directory.Exists(sect_mod)) continue;						
						var d = new DirectoryInfo(sect_mod);
						foreach (var json_file in d.GetDirectories("*", SearchOption.TopDirectoryOnly))
						{
							if (Section_geometry.TryReadResultModifiedSection((Section_geometry)sections.GetMemberSectionById(ai.num.Value), json_file.FullName, out Section_geometry section))
							{
								section.SetGuid(true, Guid.Parse(json_file.Name));
								retAr.Add(section);
							}	
						}	
					}
				}
				return retAr;
			}
			#endregion
			#region Other methods
			/// <summary>
			/// Splits a member into parts for eccentricity. The first part takes its start section
			/// and the member's first node. Every part appends its end distance, its end section
			/// and a newly added node, and each later part also adds a node for its start.
			/// </summary>
			public MemberSectionParts CreateMemberPartEccentricity(part_section[] sec, int member_id, VelkaData VD)
			{
				MemberSectionParts retVal = null;
				List<Node> nds = new List<Node>();
				List<double> dists = new List<double>();
				List<double> dists1 = new List<double>();
				List<MemberSection> sectionsMemEcc = new List<MemberSection>();
				Member mem = VD.GetMemberById(member_id);
				for (int i = 0; i < sec.Count(); i++)
				{
					if (i == 0)
					{
						sectionsMemEcc.Add(VD.sections.GetMemberSectionById((int)sec[i].section_start));
						nds.Add(VD.nodes.GetNodeById(mem.line.node.First().id));
					}
					else
					{
						dists.Add((double)sec[i].distance_start);
						// AddNode appends to VD.nodes.node, so Last() is the node just created.
						VD.nodes.AddNode(ref VD);
						nds.Add(VD.nodes.node.Last());
					}
					dists1.Add((double)sec[i].distance_end);
					sectionsMemEcc.Add(VD.sections.GetMemberSectionById((int)sec[i].section_end));
					VD.nodes.AddNode(ref VD);
					nds.Add(VD.nodes.node.Last());
				}

				// A result is built only when the node, end-distance and section lists have equal
				// length; otherwise null is returned and the created nodes stay in VD. The
				// refinement places the listed nodes at the end distances, read as percentages.
				if (nds.Count == dists1.Count && dists1.Count == sectionsMemEcc.Count)
				{
					List<int?> nodesIds = nds.Select(x => (int?)x.id).ToList();
					VD.meshSettings.refinement.AddMemberRefinement(member_id, nodesIds, dists1, distance_type.Percentage);
					retVal = new MemberSectionParts(sectionsMemEcc, nds);
				}
				return retVal;
			}
			/// <summary>
			/// Accumulates surface modifications and deactivations in order. The constructor copies
			/// a previous key's entries into new lists and appends one more of each, skipping
			/// nulls, so the earlier key stays unchanged. Equals and GetHashCode are not overridden
			/// here, so as part of a cache key an instance matches only itself.
			/// </summary>
			[Serializable]
			public class ModCreatedSurfSecsKey
			{
				public List<StructureModification.SurfaceModification> mod = new List<StructureModification.SurfaceModification>();
				public List<StructureModification.DeactivationSurfaceSectionLayer> deact = new List<StructureModification.DeactivationSurfaceSectionLayer>();
				public ModCreatedSurfSecsKey(ModCreatedSurfSecsKey key, StructureModification.SurfaceModification mod, StructureModification.DeactivationSurfaceSectionLayer deact)
				{
					if (key != null)
					{
						for (int i = 0; i < key.mod.Count; i++)
						{
							this.mod.Add(key.mod[i]);
						}
						for (int i = 0; i < key.deact.Count; i++)
						{
							this.deact.Add(key.deact[i]);
						}
					}
					if (mod != null)
					{
						this.mod.Add(mod);
					}
					if (deact != null)
					{
						this.deact.Add(deact);
					}
				}
				public void Add(StructureModification.SurfaceModification mod, StructureModification.DeactivationSurfaceSectionLayer deact)
				{
					if (mod != null)
					{
						this.mod.Add(mod);
					}
					if (deact != null)
					{
						this.deact.Add(deact);
					}
				}
			}
			#endregion
		}
	}
}
