using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace SolverM {
/*/star@brief trieda agregujuca data konkretnej konstruiovanej konstrukcie
  / /end*/

	/// <summary>
	/// Class representing structural members with their properties, supports, and ID management
	/// </summary>
	public partial class VelkaData {
		/// <summary>
		/// Contains member data and provides methods for member manipulation
		/// </summary>
		public partial class Members {
			/// <summary>
			/// List of structural members
			/// </summary>
			public List<Member>									member { get; private set; } = new List<Member>();
			/// <summary>
			/// Dictionary mapping member IDs to their indexes
			/// </summary>
			public Dictionary<int, int>							memberIds { get; private set; } = new Dictionary<int, int>();
			/// <summary>
			/// Dictionary mapping macro IDs to a list of member IDs
			/// </summary>
			public Dictionary<int, List<int>>					macro_member { get; private set; } = new Dictionary<int, List<int>>();
			/// <summary>
			/// Dictionary mapping member IDs to their reduction values
			/// </summary>
			public Dictionary<int, double?>						member_reduction { get; private set; } = new Dictionary<int, double?>();
			/*/star@brief konstruktor triedy Members
			  /// trieda agregujuca data o prutoch konstrukcie
			  /// @param si input data
			  /// @param VD referencia na data konkretnej konstruiovanej konstrukcie
			  /// @return trieda agregujuca data o prutoch konstrukcie
			  ///red_end*/
			public Members( ref SolverMi.XML.solver_input SI , ref VelkaData VD ) {
				if(SI.structure?.members is not null &&	SI.structure.members.member is not null) {
					// update stiffness consideration global settings
					if(SI.structure.members.consider_stress_stiffness_for_rigid_membersSpecified)
						consider_stress_stiffness_for_rigid_members = SI.structure.members.consider_stress_stiffness_for_rigid_members;
					int member_vel = SI.structure.members.member.Length;
					originalCount = member_vel;
					member = new List<Member>( member_vel );
					List<int> enforceTendonConsistency_indexses = new List<int>();
					for(int j = 0 ; j < member_vel ; j++) {
						if(SI.structure.members.member[j] is SolverMi.XML.member_type_beam T) {
							Member_beam MB = new Member_beam( T, VD, j );
							// Warping supports are registered right after the beam is added, so
							// the lookup in member_warping_sup further down finds them for this
							// member.
							member.Add( MB );

							// warping supports
							VD.supports.AddMemberWarpingSupport( member[j].id, T.warping_supports );

							// nodes on member
							if(T.node_on_member is not null) {
								MB.nodes_on_member.Capacity = T.node_on_member.Length;
								foreach(var x in T.node_on_member)
									MB.nodes_on_member.Add( new Member_beam.NodeOnMember( ConvertUint( x.node_id ), x.distance_on_line, ConvertDistanceType( x.type ) ) );
								// Percentage and metre positions are passed to the refinement in
								// separate calls, since each call carries a single distance type
								// for all its positions.
								var nomPerc = MB.nodes_on_member.Where( x => x.distance_type == distance_type.Percentage ).ToList();
								foreach(var xx in nomPerc)
									VD.meshSettings.refinement.AddMemberRefinement( MB.id,
										nomPerc.Select( xx => (int?)null ).ToList(),
										nomPerc.Select( xx => xx.position ).ToList(),
										xx.distance_type
									);
								var nomMeters = MB.nodes_on_member.Where( x => x.distance_type == distance_type.Meters ).ToList();
								foreach(var xx in nomMeters)
									VD.meshSettings.refinement.AddMemberRefinement(
										MB.id,
										nomMeters.Select( xx => (int?)null ).ToList(),
										nomMeters.Select( xx => xx.position ).ToList(),
										xx.distance_type
									);
							}
							// add pile
							if(T.pile is not null) {
								// A pile uses its own line when one is given, otherwise the beam's
								// line. Its list of pile beams starts empty and is filled by
								// AddPileMembers.
								int pile_line = T.pile.lineSpecified ? ConvertUint( T.pile.line ) : ConvertUint( T.line );
								MB.SetPile( (T.pile.diameter, T.pile.angles_count, pile_line, new List<int>()) );
							}
						} else if(SI.structure.members.member[j] is SolverMi.XML.member_type_rigid R) {
							Member_beam MB = new Member_beam( R, VD, j );
							member.Add( MB );
						} else if(SI.structure.members.member[j] is SolverMi.XML.member_type_cable C) {
							Member_Cable MC = new Member_Cable( C, VD, j );
							member.Add( MC );
						} else if(SI.structure.members.member[j] is SolverMi.XML.member_type_truss TR) {
							Member_beam M = new Member_beam( TR, VD, j );
							member.Add( M );
							// Only truss members are collected here. In a warping analysis they
							// get the modification below, and no other member type does.
							enforceTendonConsistency_indexses.Add( M.id );
						} else if(SI.structure.members.member[j] is SolverMi.XML.member_type_truss_n TRN) {
							Member_TrussN MTRN = new Member_TrussN( TRN, VD, j );
							member.Add( MTRN );
						} else if(SI.structure.members.member[j] is SolverMi.XML.member_type_tension TEN) {
							Member_TrussN MTEN = new Member_TrussN( TEN, VD, j );
							member.Add( MTEN );
						} else if(SI.structure.members.member[j] is SolverMi.XML.member_type_compression COM) {
							Member_TrussN MCOM = new Member_TrussN( COM, VD, j );
							member.Add( MCOM );
						} else if(SI.structure.members.member[j] is SolverMi.XML.member_type_buckling B) {
							Member_TrussN MB = new Member_TrussN( B, VD, j );
							member.Add( MB );
						} else if(SI.structure.members.member[j] is SolverMi.XML.member_type_spring S) {
							Member_Spring MS = new Member_Spring( S, VD, j );
							member.Add( MS );
						} else {
							throw new Exception( "Unknown member type \"" + SI.structure.members.member[j].GetType().ToString() + "\"!" );
						}
						MemberPart.CreatePartsMeshRefinement( VD, member[j].id, member[j].parts, VD.supports.member_warping_sup.TryGetValue( member[j].id, out List<MemberWarpingSupport> ws ) ? ws : null );
						// memberIds maps id to list index j; this holds only because exactly one
						// member is added per input entry, so member[j] is the one just built. A
						// repeated id makes Add throw.
						memberIds.Add( member[j].id, j );
					}

					// apply warping free nodes fot tendons in warping analysis
					if(VD.globalStructureSettings.model_real == model_type.WARPING && enforceTendonConsistency_indexses.Count > 0) {
						// Every factor is 1, so no stiffness is scaled. The modification only
						// carries the two flags to the collected truss members.
						Sections.ModCreatedMemberSecsKey mod = new Sections.ModCreatedMemberSecsKey( null,
							new StructureModification.MemberModification( enforceTendonConsistency_indexses,
								true, false, // BTT, code
								1d, 1d, 1d, 1d, 1d, 1d, 1d, 1d, 1d,
								null, null
							),
							null
						);
						foreach(var id in enforceTendonConsistency_indexses) {
							GetMemberById( id ).ApplyModification( mod,
						VD.sections, false, null );
						}
					}

					// add used tendons
					if(SI.structure.tendons is not null) {
						List<int> tend_dims = new List<int>( 2 ) { 1, 2 };
						foreach(var dimIterator in tend_dims) {
							SolverMi.XML.member_set_base[] tmp_tend = dimIterator switch {
								1 => SI.structure.tendons.on_1d,
								2 => SI.structure.tendons.on_2d,
								_ => throw new Exception( "Unknown dimIterator value \"" + dimIterator.ToString() + "\" in tendons." ),
							};
							if(tmp_tend is not null) {
								foreach(var want_tendon in tmp_tend) {
									if(want_tendon is SolverMi.XML.member_set_tendon T) {
										var master_tendon = ConvertUintArrayToList( T.macros );
										var slave_tendon = ConvertUintArrayToList( T.tendon_members );
										// The same tendon member must not appear twice in one
										// tendon. Example: [5, 7, 5] has 3 entries but only 2
										// distinct ones, so it throws.
										if(slave_tendon.Count != slave_tendon.Distinct().Count()) {
											throw new Exception( "Some tendon macros in tendons are used multiple times -> $" + JsonConvert.SerializeObject( T, Formatting.None ) );
										}
										{
											int end_node_id = 0;
											// The tendon members must form a chain in the order
											// given: each member's first node has to be the
											// previous member's last node. Example: 5 runs 1→2 and
											// 7 runs 2→3, which passes; 7 running 3→4 would throw.
											for(int it_mem = 0 ; it_mem < slave_tendon.Count ; it_mem++) {
												var it_topo = GetMemberById( slave_tendon[it_mem] ).line.node;
												if(it_mem > 0 && it_topo.First().id != end_node_id) {
													throw new Exception( $"Tendon macro ${it_mem} in tendons is not continuing on the previous one -> ${JsonConvert.SerializeObject( T, Formatting.None )}" );
												}
												end_node_id = it_topo.Last().id;
											}


											// add tendon to dictionary
											if(tendons == null)
												tendons = new List<List<int>>();
											tendons.Add( slave_tendon );

											// check masters topology
											if(dimIterator == 1) {
												// end_node_id is not reset here, so the first 1D
												// master macro has to start where the last tendon
												// member ends, and the masters then continue as a
												// chain. 2D tendons skip this check.
												for(int it_mem = 0 ; it_mem < master_tendon.Count ; it_mem++) {
													var it_topo = GetMemberById( master_tendon[it_mem] ).line.node;
													if(it_mem > 0 && it_topo.First().id != end_node_id) {
														throw new Exception( $"Master 1D macro ${it_mem} in tendons is not continuing on the previous one -> ${JsonConvert.SerializeObject( T, Formatting.None )}" );
													}
													end_node_id = it_topo.Last().id;
												}
											}

											// assign is_tendon to members
											for(int it_mem = 0 ; it_mem < slave_tendon.Count ; it_mem++) {
												var mem = GetMemberById( slave_tendon[it_mem] );
												if(mem.is_tendon == null) {
													// is_tendon is created lazily. A member shared by
													// several tendon sets keeps adding entries to the
													// same list.
													mem.SetIsTendon( new List<(Member.Tendon, int, int)>() );
												}
												foreach(var it_tendon in master_tendon) {
													// Each tendon member gets one entry per master
													// macro, holding the master id and whether the
													// tendon lies on 1D or 2D.
													mem.is_tendon.Add( new ValueTuple<Member.Tendon, int, int>( new Member.Tendon( it_tendon,
														Member.Tendon.ConvertPripojeni( T.start ),
														Member.Tendon.ConvertPripojeni( T.end ),
														Member.Tendon.ConvertPripojeni( T.along ) ), it_tendon, dimIterator ) );
												}
											}
										}
									} else {
										throw new Exception( "Unsupported member set: $" + JsonConvert.SerializeObject( want_tendon, Formatting.None ) );
									}
								}
							}
						}
					}
				}
			}

			/// <summary>
			/// Converts member ID to its index
			/// </summary>
			/// <param name="i">Member ID</param>
			/// <returns>Index of the member</returns>
			/// <exception cref="Exception">Thrown when member ID is not found</exception>
			private int IdToIxMember( int i ) {
				if(memberIds.TryGetValue( i, out int ix )) {
					return ix;
				} else {
					throw new Exception( "Member with ID=\"" + i.ToString() + "\" was not found!" );
				}
			}

			/// <summary>
			/// Gets a member by its ID
			/// </summary>
			/// <param name="i">Member ID</param>
			/// <returns>Member with the specified ID</returns>
			public Member GetMemberById( int i ) {
				return member[IdToIxMember( i )];
			}

			/// <summary>
			/// Deletes specified members and updates indexes
			/// </summary>
			/// <param name="membersIds">List of member IDs to delete</param>
			/// <param name="members_with_sectionGeometry">HashSet of member IDs with defined section geometry. Members with contained geometry will not be deleted.</param>
			public void DeleteMembers( List<int> membersIds, HashSet<int> members_with_sectionGeometry ) {
				// Listed members that have section geometry are kept and marked deactivated below
				// instead of being removed. Every member not in the list is kept unchanged.
				member = member.Where( x => !membersIds.Contains( x.id ) || members_with_sectionGeometry.Contains( x.id ) ).ToList();
				// upd indexes
				memberIds = new();
				int restMembersCount = member.Count;
				for(int ix = 0 ; ix < restMembersCount ; ix++) {
					int mem_id = member[ix].id;
					if(members_with_sectionGeometry.Contains( mem_id ) && membersIds.Contains( mem_id )) {
						member[ix].deactivated = true;
					}
					memberIds.Add( mem_id, ix );
				}
				// This keeps reductions only for the members that
				// remain.
				member_reduction = member_reduction.Where( x => memberIds.ContainsKey( x.Key ) ).ToDictionary( x => x.Key, x => x.Value );
			}

			/// <summary>
			/// Deletes subsoils of specified members
			/// </summary>
			/// <param name="membersIds">List of member IDs whose subsoils should be deleted</param>
			public void DeleteMemberSubsoils( List<int> membersIds ) {
				if(membersIds != null) {
					int ixs = membersIds.Count;
					for(int ix = 0 ; ix < ixs ; ix++) {
						// Ids that are not found are skipped silently, unlike GetMemberById, which
						// throws.
						if(memberIds.TryGetValue( membersIds[ix], out int k )) {
							member[k].DeactivateSubsoil();
						}
					}
				}
			}
			/*/star@brief aplikovanie pile prvkov na members
			  /// @param vd data konstrukcie
			  /// @param membersIds zoznam id pilot
			  ///red_end*/
			public void AddPileMembers( VelkaData vd, List<int> membersIds ) {
				if(membersIds != null) {
					// The pile lines are taken once, before the loop. Rigid pile members added in
					// this loop have no pile value, so they never appear here.
					var member_with_pile = member.Where( x => x.pile.HasValue ).Select( x => (x.pile.Value.line, x.id) ).ToList();
					var nod_str_ids = vd.nodes.GetNodesIds().ToHashSet();
					for(int ix = 0 ; ix < membersIds.Count ; ix++) {
						int id = membersIds[ix];
						var pile_nod = vd.mesh.GetMacro1dNodes( id ).ToList();
						var pile_lin = vd.mesh.mto.GetMacro1d( id ).line;
						// A macro with no line (id below 1) gets a new mesh line through its
						// nodes.
						if(pile_lin < 1) {
							pile_lin = vd.mesh.lin.AddLine( null, pile_nod );
						}
						var eNodeI = pile_nod.First();
						var eNodeJ = pile_nod.Last();
						// The end nodes are added to the structure only once. nod_str_ids is
						// updated so that a later pile sharing the node does not add it again.
						if(!nod_str_ids.Contains( eNodeI )) {
							vd.nodes.AddNode( ref vd, eNodeI );
							nod_str_ids.Add( eNodeI );
						}
						if(!nod_str_ids.Contains( eNodeJ )) {
							vd.nodes.AddNode( ref vd, eNodeJ );
							nod_str_ids.Add( eNodeJ );
						}
						var pile_nod_ref = new List<Node>( 2 ) { vd.GetNodeById( eNodeI ), vd.GetNodeById( eNodeJ ) };
						if(!vd.lines.TryGetLineById( pile_lin, out var _ )) {
							vd.lines.AddLine( pile_lin, pile_nod_ref );
						}


						var pileData = new SolverMi.XML.member_type_rigid();
						pileData.id = (uint)id;
						pileData.line = (uint)pile_lin;
						pileData.lineSpecified = true;
						// The new member goes at the end of the list, so its index is the count
						// before the Add. memberIds must stay in step with that.
						int member_rigid_id = member.Count;
						Member_beam pile = new Member_beam( pileData, vd, member_rigid_id );
						member.Add( pile );
						memberIds.Add( pile.id, member_rigid_id );
						foreach(var mem in member_with_pile) {
							pile_nod = vd.mesh.lin.GetNodesOnLine( mem.line );
							// The pile is attached to the first pile-carrying member whose line
							// contains the pile's start node. If none matches, pile_master stays
							// unset.
							if(pile_nod.Contains( eNodeI )) {
								GetMemberById( mem.id ).pile.Value.pile_beams.Add( pile.id );
								pile.pile_master = mem.id;
								break;
							}
						}
					}
				}
			}
			/*/star@brief modifikacia prutu
			  /// @param mod modifikacie
			  /// @param sections sekcie
			  /// @param preCalcOfGeometrySectionsModification urcenie prekalkulacie geometrie sekcii pri vologych vrstvach
			  /// @param materials dodatocne materialy
			  ///red_end*/
			public void ModifyMembers( StructureModification mod, Sections sections, bool preCalcOfGeometrySectionsModification = false, Materials materials = null, VelkaData vd = null ) {
				if(mod != null) {
					int mod_ixs;
					int member_ixs;
					Dictionary<(int mods_temp_id, (int section, double range)? wf, Sections.ModCreatedMemberSecsKey group), List<int>> additional_modification = new(new Sections.ModCreatedMemberSecsKeyComparer());
					Dictionary<int, Sections.ModCreatedMemberSecsKey> additional_modification_tmp_id_2_original_id = new();
					if(mod.members != null) {
						mod_ixs = mod.members.Count;
						for(int ixM = 0 ; ixM < mod_ixs ; ixM++) {
							// Prestressing tendon modifications only switch the nonlinearity, and
							// are ignored during geometry precalculation. Without vd they go to
							// the general path.
							if(vd != null && mod.members[ixM] is StructureModification.MemberModificationTendonPrestressing MMTP) {
								if(!preCalcOfGeometrySectionsModification) { // apply prestressing nonlinearity
									var nonlinPrestressing = vd.GetMemberNonlinearityById( IntStr.id_tendon_prestressing );
									foreach(var mmtp_member in mod.members[ixM].members) {
										int ix_member = IdToIxMember( mmtp_member );
										member[ix_member].SetNonlinearity( nonlinPrestressing );
									}
								}
							} else {
								member_ixs = mod.members[ixM].members.Count;
								// expanded members source from group
								for(int ixG = 0 ; ixG < member_ixs ; ixG++) {
									int member_id = mod.members[ixM].members[ixG];
									// All modifications and deactivations for one member id are
									// gathered into a single key. Members with equal keys are then
									// grouped, so the group is applied once.
									if(!additional_modification_tmp_id_2_original_id.TryGetValue( member_id, out var mem_old )) {
										additional_modification_tmp_id_2_original_id.Add( member_id, new( null, mod.members[ixM], null ) );
									} else {
										additional_modification_tmp_id_2_original_id[member_id].Add( mod.members[ixM], null );
									}
								}
							}
						}
					}
					if(mod.deactivation != null) {
						var dmp = mod.deactivation.Member_section_parts;
						mod_ixs = dmp.Count;
						for(int ix_info = 0 ; ix_info < mod_ixs ; ix_info++) {
							if(dmp[ix_info].typ == StructureModification.DeactivationMemberSectionPhysicalPart.e_type.by_members) {
								int members_c = dmp[ix_info].members.Count;
								for(int mem_ix = 0 ; mem_ix < members_c ; mem_ix++) {
									int temp_group_mem = dmp[ix_info].members[mem_ix];
									// A newly created key already includes this deactivation part,
									// and Add then puts it in a second time, so a first entry
									// holds it twice.
									if(!additional_modification_tmp_id_2_original_id.TryGetValue( temp_group_mem, out var mem_old )) {
										additional_modification_tmp_id_2_original_id.Add( temp_group_mem, new( null, null, dmp[ix_info] ) );
									}
									additional_modification_tmp_id_2_original_id[temp_group_mem].Add( null, dmp[ix_info] );
								}
							}
						}
					}
					// merge according to modification id and additional data
					foreach(var mem_with_mod in additional_modification_tmp_id_2_original_id) {
						// The key comparer decides which gathered keys count as equal, so
						// identical modification sets share one list of members.
						if(additional_modification.TryGetValue( (0, null, mem_with_mod.Value), out var s )) {
							s.Add( mem_with_mod.Key );
						} else {
							additional_modification.Add( (0, null, mem_with_mod.Value), new List<int>() { mem_with_mod.Key } );
						}
					}
					// apply changes
					foreach(var mem_W_mod in additional_modification) {
						foreach(var mem_id in mem_W_mod.Value) {
							// In precalculation only members that have section parts being
							// deactivated are modified. When there are no deactivations, every
							// member is modified.
							if(preCalcOfGeometrySectionsModification && mod.deactivation != null && !mod.deactivation.Member_section_parts.Any( item => item.members.Contains( mem_id ) )) {
								// for prec.geometry calculation only members with section parts going to be deactivated are modified
							} else if(memberIds.TryGetValue( mem_id, out var ids )) {
								member[ids].ApplyModification( mem_W_mod.Key.group, sections, preCalcOfGeometrySectionsModification, materials );
								// store reduction code information
								if(!preCalcOfGeometrySectionsModification) {
									var merged_mod = StructureModification.MemberModification.MergeMemberModificationsWithoutSwap( mem_W_mod.Key.group.mod );
									if(merged_mod != null && merged_mod.code != null) {
										member[ids].SetCode( merged_mod.code );
										// Only the code of the last member that has one is kept
										// here.
										members_reduction_code = merged_mod.code;
										// Dictionary.Add throws if the same member id gets a
										// reduction twice.
										member_reduction.Add( mem_id, merged_mod.code.reduction_factor );
									}
								}
							}
						}
					}
				}
			}
			/// <summary>
			/// Modifies member hinges based on the provided modifications and contacts
			/// </summary>
			/// <param name="m">List of hinge modifications to apply</param>
			/// <param name="contacts">Contact system containing hinge definitions</param>
			public void ModifyMemberHinges( List<StructureModification.MemberHingeModification> m, Contacts contacts ) {
				if(m != null) {
					int ixs = m.Count;
					for(int ixM = 0 ; ixM < ixs ; ixM++) {
						int member_ixs = m[ixM].members.Count;
						int ix = 0;
						for(int ixG = 0 ; ixG < member_ixs ; ixG++) {
							if(memberIds.TryGetValue( m[ixM].members[ixG], out ix )) {
								// The modification records its own position in the list. This runs
								// only when at least one of its members is found.
								m[ixM].ix = ixM;
								if(member[ix] is Member_beam Mb) {
									// Only hinges that already exist are modified. A missing hinge
									// is never created here.
									if(Mb.start_hinge != null) {
										if(m[ixM].location == StructureModification.MemberHingeModification.e_location.start || m[ixM].location == StructureModification.MemberHingeModification.e_location.both) {
											// TURN_OFF removes the hinge. Otherwise the contact
											// system derives a changed hinge from the current one.
											Mb.SetStartHinge( m[ixM].deactivate.HasValue && m[ixM].deactivate.Value == StructureModification.DeactivationContacts.e_type.TURN_OFF ? null : contacts.ModifyMemberHinge( m[ixM], Mb.start_hinge ) );
										}
									}
									if(Mb.end_hinge != null) {
										if(m[ixM].location == StructureModification.MemberHingeModification.e_location.end || m[ixM].location == StructureModification.MemberHingeModification.e_location.both) {
											Mb.SetEndHinge( m[ixM].deactivate.HasValue && m[ixM].deactivate.Value == StructureModification.DeactivationContacts.e_type.TURN_OFF ? null : contacts.ModifyMemberHinge( m[ixM], Mb.end_hinge ) );
										}
									}
								}
							}
						}
					}
				}
			}
			/// <summary>
			/// Modifies members based on nonlinearity and type deactivation settings
			/// </summary>
			/// <param name="a">Analysis containing model type information</param>
			/// <param name="mod">Deactivation settings for nonlinearities</param>
			public void ModifyMembers( Analysis a, StructureModification.DeactivationNonlinearities mod ) {
				// deactivate nonlinearities
				if(mod != null && mod.member_nonlinearities) {
					// Clearing nonlinearities also drops the reduction code that ModifyMembers
					// stored.
					members_reduction_code = null;
					int memberIxs = member.Count;
					for(int memberIx = 0 ; memberIx < memberIxs ; memberIx++) {
						member[memberIx].DeactivateNonlinearity();
					}
				}
				// deactivate types
				if(mod != null && mod.member_types) {
					int memberIxs = member.Count;
					for(int memberIx = 0 ; memberIx < memberIxs ; memberIx++) {
						// DeactivateTypes may return a different object, so the list slot is
						// replaced. memberIds stays valid because the index and id do not change.
						member[memberIx] = member[memberIx].DeactivateTypes( false );
					}
				}
				// transform to nonlinearity type
				if(mod != null && mod.member_nonlinearity_types) {
					int memberIxs = member.Count;
					for(int memberIx = 0 ; memberIx < memberIxs ; memberIx++) {
						// This runs after the plain type deactivation when both are set, and turns
						// types into their nonlinear form.
						member[memberIx] = member[memberIx].DeactivateTypes( true );
					}
				}
			}
		}
		/// <summary>
		/// Class for managing member eccentricities in the structural model
		/// </summary>
		[Serializable]
		public partial class Eccentricities {
			/// <summary>
			/// List of member eccentricity definitions
			/// </summary>
			public List<MemberEccentricity> member { get; private set; } = new List<MemberEccentricity>();
			/// <summary>
			/// List of member eccentricity IDs for lookup
			/// </summary>
			private List<int> memberIds { get; set; } = new List<int>();
			public Eccentricities() {
			}
			/*/star@brief konstruktor triedy Eccentricity
			  /// trieda agregujuca data o excentricitach pouzitych prutov
			  /// @param si input data
			  /// @return trieda agregujuca data o excentricitach pouzitych prutov
			  ///red_end*/
			public Eccentricities( SolverMi.XML.solver_input si ) {
				// With no structure the lists stay empty, and every lookup by id throws.
				if(si.structure is null) {
					return;
				}
				if(si.structure.member_eccentricities is not null)
					for(int i = 0 ; i < si.structure.member_eccentricities.Count() ; i++) {
						member.Add( CreateMemberEccentricity( si.structure.member_eccentricities[i], i ) );
						// memberIds lines up with member by index. Lookup is a linear search, and
						// with repeated ids the first match is returned.
						memberIds.Add( member[i].id );
					}
			}
			/// <summary>
			/// Gets member eccentricity by its ID
			/// </summary>
			/// <param name="i">Member eccentricity ID</param>
			/// <returns>Member eccentricity with specified ID</returns>
			public MemberEccentricity GetMemberEccentricityById( int i ) {
				return member[IdToIxMemberEccentricity( i )];
			}
			/// <summary>
			/// Converts member eccentricity ID to list index
			/// </summary>
			/// <param name="i">Member eccentricity ID</param>
			/// <returns>List index of the member eccentricity</returns>
			/// <exception cref="Exception">Thrown when member eccentricity ID is not found</exception>
			private int IdToIxMemberEccentricity( int i ) {
				int ix = memberIds.FindIndex( x => x == i );
				if(ix != -1) {
					return ix;
				}
				else {
					throw new Exception( "Member Eccentricity id: \"" + i.ToString() + "\" was not found!" );
				}
			}
			/// <summary>
			/// Creates a MemberEccentricity object from input data
			/// </summary>
			/// <param name="me">Member eccentricity input data</param>
			/// <param name="index">Index for the new member eccentricity</param>
			/// <returns>New MemberEccentricity object</returns>
			/// <exception cref="Exception">Thrown for unknown member eccentricity types</exception>
			public MemberEccentricity CreateMemberEccentricity( SolverMi.XML.member_eccentricity_base me, int index ) {
				MemberEccentricity memEcc;
				if(me is SolverMi.XML.member_eccentricity_local memL) {
					// checked makes an id beyond int range throw OverflowException instead of
					// wrapping to a negative value.
					memEcc = new MemberEccentricity( checked( (int)memL.id ), index, ConvertPoint( memL ), MemberEccentricity.CoordinateSystem.Local, MemberEccentricity.GetHingeLocation( memL ) );
				} else if(me is SolverMi.XML.member_eccentricity_global memG) {
					memEcc = new MemberEccentricity( checked( (int)memG.id ), index, ConvertPoint( memG ), MemberEccentricity.CoordinateSystem.Global, MemberEccentricity.GetHingeLocation( memG ) );
				} else {
					throw new Exception( "Unknown member_eccentricity type \"" + me.GetType().ToString() + "\"!" );
				}
				return memEcc;
			}
		}
	}
}
