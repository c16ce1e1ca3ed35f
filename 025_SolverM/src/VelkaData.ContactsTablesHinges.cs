/*
 * Holds the contact and release definitions of the solver model: hinge spring sets for members,
 * node, line and surface release types, kinematic and general contacts, and a sum table that links
 * each definition to the mesh entity carrying it. Constructors read XML input records and turn
 * each direction present in the input into a Spring_base component, usually through
 * CreateSpringComponent or CreateHingeComponent. Modify methods later rewrite these component
 * lists for structure modifications: they make springs rigid, rebuild them as plain linear
 * springs, rescale their stiffness or clear them. ContactsSumTable.Load reads lookups from
 * vd.mesh, so it can only run once the mesh and its release macros exist.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SolverM
{

	public partial class VelkaData
	{
		public partial class Contacts
		{
			/// <summary>
			/// Serializable container of hinge and release-type lookups keyed by int; every
			/// dictionary starts empty through the collection expression.
			/// </summary>
			[Serializable()]
			public class ContactsTable
			{
				public Dictionary<int, MemberHinge> member_hinges { get; set; } = [];
				public Dictionary<int, NodeReleaseType> node_release_type { get; set; } = [];
				public Dictionary<int, NodeReleaseType> deact_created_node_release_type { get; set; } = [];
				public Dictionary<int, LineReleaseType> line_release_type { get; set; } = [];
				public Dictionary<int, LineReleaseType> deact_created_line_release_type { get; set; } = [];
				public Dictionary<int, LineReleaseType> nonlin_deact_created_line_release_type { get; set; } = [];
				public Dictionary<int, SurfaceReleaseType> surface_release_type { get; set; } = [];
			}

			[Serializable()]
			public class ContactsSumTable
			{
				/// <summary>
				/// Contact kinds that form the first part of the sum-table key; values start at 1.
				/// </summary>
				public enum e_masterTyp
				{
					member_hinge = 1, node_release = 2, line_release = 3, surface_release = 4, contact_solid = 5, connection = 6
				}

				/// <summary>
				/// Key is (kind, user id, ix). ix is 1 for a start hinge, 2 for an end hinge and 0
				/// for every other kind. The value is the mesh 0D element id for hinges, the
				/// release-macro lookup for releases and connections, and the solid id itself for
				/// contact solids.
				/// </summary>
				public Dictionary<(e_masterTyp masterTyp, int userId, int ix), int> data { get; set; } = [];
				/// <summary>
				/// Rebuilds the table from scratch, one pass per kind. Dictionary.Add throws
				/// ArgumentException on a repeated key, so each (kind, id, ix) may appear only
				/// once.
				/// </summary>
				public void Load(VelkaData vd)
				{
					data.Clear();
					foreach (Member mem in vd.members.member)
					{
						if (mem is Member_beam mb)
						{
							if (mb.start_hinge != null)
							{
								// The macro is looked up by member id, but the key stores m1.macro
								// rather than mb.id.
								Mesh.Mto.Macro1d m1 = vd.mesh.mto.GetMacro1d(mb.id);
								// A first0dElem of 0 means the macro has no start 0D element, and
								// the hinge is skipped without an entry.
								if (m1.first0dElem != 0)
								{
									Mesh.E1dc.E1dcData e_member = vd.mesh.elem0d.elements_0d_member[m1.first0dElem];
									data.Add((e_masterTyp.member_hinge, m1.macro, 1), e_member.id);
								}
							}
							if (mb.end_hinge != null)
							{
								Mesh.Mto.Macro1d m1 = vd.mesh.mto.GetMacro1d(mb.id);
								// Same lookup as for the start hinge, repeated so the end-hinge
								// branch works on its own when only an end hinge exists.
								if (m1.last0dElem != 0)
								{
									Mesh.E1dc.E1dcData e_member = vd.mesh.elem0d.elements_0d_member[m1.last0dElem];
									data.Add((e_masterTyp.member_hinge, m1.macro, 2), e_member.id);
								}
							}
						}
					}
					foreach (NodeRelease nr in vd.contacts.node_releases)
					{
						int e_nrTyp = vd.mesh.relmacr.release_0d[nr.id];
						data.Add((e_masterTyp.node_release, nr.id, 0), e_nrTyp);
					}
					foreach (LineRelease lr in vd.contacts.line_releases)
					{
						int e_lrTyp = vd.mesh.relmacr.release_1d[lr.general_id];
						data.Add((e_masterTyp.line_release, lr.general_id, 0), e_lrTyp);
					}
					foreach (SurfaceRelease sr in vd.contacts.surface_releases)
					{
						int e_srTyp = vd.mesh.relmacr.release_2d[sr.id];
						data.Add((e_masterTyp.surface_release, sr.id, 0), e_srTyp);
					}
					foreach (Contact_solid cs in vd.contacts.contact_solid)
					{
						int sId;
						// Both solid-contact variants resolve to the id of their solid. Any other
						// subclass stops the load with an exception.
						switch (cs)
						{
							case ContactSolidBySolid csd:
								sId = csd.solid.id;
								break;
							case ContactSolidBySurfaces csd:
								sId = csd.solid.id;
								break;
							default:
								throw new Exception("Unknown contact solid \"" + cs.GetType().ToString() + "\"!");
						}
						// The stored value equals the user id, since solid contacts have no
						// separate release macro.
						data.Add((e_masterTyp.contact_solid, sId, 0), sId);
					}
					foreach (Connection co in vd.contacts.connection)
					{
						// Connections read the same release_1d lookup as line releases, keyed by
						// general_id. They stay apart in the table because their kind differs.
						int e_grTyp = vd.mesh.relmacr.release_1d[co.general_id];
						data.Add((e_masterTyp.connection, co.general_id, 0), e_grTyp);
					}
				}
			}

		}

		/// <summary>
		/// Base for hinge-like objects. The private setter lets subclasses fill the component list
		/// but not replace it.
		/// </summary>
		[Serializable()]
		public class Hinge
		{
			public List<Spring_base> components { get; private set; } = [];
		}

		[Serializable()]
		public class MemberHinge : Hinge
		{
			/// <summary>
			/// Stays null until SetIdIx supplies a source id.
			/// </summary>
			public int? id_org { get; private set; } = null;
			public int id { get; private set; }
			public int ix { get; private set; }

			public MemberHinge(int id, int ix)
			{
				this.id = id;
				this.ix = ix;
			}

			public void SetIdIx(int id_org, int id, int ix)
			{
				this.id_org = id_org;
				this.id = id;
				this.ix = ix;
			}

			/// <summary>
			/// Puts a zero-stiffness, non-rigid dof_7 spring in place of the first existing dof_7
			/// component, or appends one if none exists, so warping is released once.
			/// </summary>
			public void SetWarpingFree()
			{
				int ix = components.FindIndex(x => x.direction == direction.dof_7);

				if (ix > -1)
				{
					components[ix] = new Spring_linear(direction.dof_7, 0, false);
				}
				else
				{
					components.Add(new Spring_linear(direction.dof_7, 0, false));
				}
			}

			/// <summary>
			/// The STIFFEN branch turns components into rigid Spring_linear objects with no
			/// stiffness value. A null deactivateList stiffens every direction; otherwise only the
			/// listed ones. Any other modification rescales linear springs, and any non-linear
			/// component there throws.
			/// </summary>
			public void Modify(StructureModification.MemberHingeModification m)
			{
				if (m.deactivate != null && m.deactivate == StructureModification.DeactivationContacts.e_type.STIFFEN)
				{
					for (int i = 0; i < components.Count; i++)
					{
						// Here the list names the directions to stiffen, the opposite of
						// NodeReleaseType.Modify.
						if (m.deactivateList == null || m.deactivateList.Contains(components[i].direction))
						{
							switch (components[i])
							{
								case Spring_linear s_:
									components[i] = new Spring_linear(s_.direction, null, true);
									// ModifyIndication(1) marks the replaced component as changed
									// by a modification.
									components[i].ModifyIndication(1);
									break;
								case Spring_Add s_:
									components[i] = new Spring_linear(s_.direction, null, true);
									components[i].ModifyIndication(1);
									break;
								default:
									throw new Exception("Unknown MemberHinge type \"" + GetType()?.ToString() + "\".");
							}
						}
					}
				}
				else
				{
					for (int i = 0; i < components.Count; i++)
					{
						switch (components[i])
						{
							case Spring_linear s_:
								// CalcModifiedC returns the new stiffness. A result of 1, within
								// 1e-21, leaves the spring untouched, so ModifyC is called only
								// for other values.
								double newC = m.CalcModifiedC(s_.c, s_.direction);
								if (Math.Abs(newC - 1) > 1.0E-21)
								{
									s_.ModifyC(newC);
								}
								break;
							default:
								throw new Exception("Unknown MemberHinge type \"" + GetType()?.ToString() + "\".");
						}
					}
				}
			}

			/// <summary>
			/// Acts only when member hinges are flagged. Each component that is a Spring_linear, or
			/// a type derived from it, is rebuilt as a plain Spring_linear with the same c and
			/// rigid flag and is marked. Other component types are left as they are.
			/// </summary>
			public void Modify(StructureModification.DeactivationNonlinearities m)
			{
				if (m.member_hinges)
				{
					for (int i = 0; i < components.Count; i++)
					{
						switch (components[i])
						{
							case Spring_linear s_:
								components[i] = new Spring_linear(s_.direction, s_.c, s_.rigid);
								components[i].ModifyIndication(1);
								break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Adds one component per direction present in the input, in the order x, y, z, phi_x,
		/// phi_y, phi_z. The Rotation and rel_* arrays are not set by this constructor and stay
		/// null after it.
		/// </summary>
		[Serializable()]
		public class Rel_1D : Hinge
		{
			public int id { get; private set; }
			public int ix { get; private set; }

			public double[] Rotation { get; private set; }

			public int[] rel_members { get; private set; }
			public int[] rel_surfaces { get; private set; }
			public int[] rel_solids { get; private set; }

			public Rel_1D(ref SolverMi.XML.member_hinge_type RH, ref VelkaData VD, int index)
			{
				// checked makes an id above int.MaxValue throw OverflowException instead of
				// wrapping to a negative value.
				id = checked((int)RH.id);
				ix = index;
				if (RH.x is not null)
				{
					components.Add(CreateSpringComponent(RH.x, direction.x, VD, false, false));
				}
				if (RH.y is not null)
				{
					components.Add(CreateSpringComponent(RH.y, direction.y, VD, false, false));
				}
				if (RH.z is not null)
				{
					components.Add(CreateSpringComponent(RH.z, direction.z, VD, false, false));
				}
				if (RH.phi_x is not null)
				{
					components.Add(CreateSpringComponent(RH.phi_x, direction.phi_x, VD, false, false));
				}
				if (RH.phi_y is not null)
				{
					components.Add(CreateSpringComponent(RH.phi_y, direction.phi_y, VD, false, false));
				}
				if (RH.phi_z is not null)
				{
					components.Add(CreateSpringComponent(RH.phi_z, direction.phi_z, VD, false, false));
				}
			}
		}

		/// <summary>
		/// Builds hinge components through CreateHingeComponent in the order x, y, z, phi_x, phi_y,
		/// phi_z. It also enforces pairing rules for scaffold hinges.
		/// </summary>
		[Serializable()]
		public class General_MemberHinge : MemberHinge
		{
			public Rotation rotation { get; private set; } = null;

			public General_MemberHinge(ref SolverMi.XML.member_hinge_type RH, ref VelkaData VD, int index) : base(checked((int)RH.id), index)
			{
				if (RH.x is not null)
				{
					components.Add(CreateHingeComponent(RH.x, direction.x, VD));
					// A scaffold hinge on x requires scaffold hinges on both phi_y and phi_z. For
					// example, phi_z left null or set to another type throws.
					if (RH.x is SolverMi.XML.spring_scaffold_hinge)
					{
						if (RH.phi_y is not SolverMi.XML.spring_scaffold_hinge
							|| RH.phi_z is not SolverMi.XML.spring_scaffold_hinge)
						{
							throw new Exception("Wrong input data for hinge type: spring_scaffold_hinge.");
						}
					}

				}
				if (RH.y is not null)
				{
					components.Add(CreateHingeComponent(RH.y, direction.y, VD));
					// A scaffold uy_uz hinge on y needs the matching type on z as well.
					if (RH.y is SolverMi.XML.spring_scaffold_hinge_uy_uz && RH.z is not SolverMi.XML.spring_scaffold_hinge_uy_uz)
					{
						throw new Exception("Wrong input data for hinge type: spring_scaffold_hinge_uy_uz.");
					}
				}
				if (RH.z is not null)
				{
					components.Add(CreateHingeComponent(RH.z, direction.z, VD));
				}
				if (RH.phi_x is not null)
				{
					components.Add(CreateHingeComponent(RH.phi_x, direction.phi_x, VD));
				}
				if (RH.phi_y is not null)
				{
					components.Add(CreateHingeComponent(RH.phi_y, direction.phi_y, VD));
				}
				if (RH.phi_z is not null)
				{
					components.Add(CreateHingeComponent(RH.phi_z, direction.phi_z, VD));
				}
				// Rotation is optional and stays null when the input gives none.
				if (RH.rotation is not null)
				{
					rotation = Rotation.AssignRotation(RH.rotation, VD);
				}
			}
		}


		[Serializable()]
		public class Truss_MemberHinge : MemberHinge
		{
			/// <summary>
			/// The *_node aliases share the values of start, end and both, so either name selects
			/// the same branch.
			/// </summary>
			public enum location
			{ start, end, both,
            start_node = start,
            end_node = end,
            both_nodes = both,
        }

			/// <summary>
			/// phi_x is released only for start or both, while phi_y and phi_z always are. end
			/// therefore yields two zero-stiffness springs and start or both yield three.
			/// </summary>
			public Truss_MemberHinge(location location, int id, int ix) : base(id, ix)
			{
				if (location == location.start || location == location.both)
				{
					components.Add(new Spring_linear(direction.phi_x, 0, false));
				}

				components.Add(new Spring_linear(direction.phi_y, 0, false));
				components.Add(new Spring_linear(direction.phi_z, 0, false));
			}
		}

		[Serializable()]
		public class FreeWarping_MemberHinge : MemberHinge
		{
			/// <summary>
			/// Releases warping alone through one zero-stiffness dof_7 spring.
			/// </summary>
			public FreeWarping_MemberHinge(int id, int ix) : base(id, ix)
			{
				components.Add(new Spring_linear(direction.dof_7, 0, false));
			}
		}


		[Serializable()]
		public class K_contact
		{
			//<id_type id optional> Required unique ID of the contact by kinematic method. This ID is used to assign contact condition to a specific element or structure part.</id_type> 
			public int id { get; private set; }
			// Internal id used in program. It is given by index of the contacts. 
			public int ix { get; private set; }
			//<defines_direction_type direction optional> Optional property by which direction the contact will be enforced or all (default).</defines_direction_type> 
			public direction direction { get; private set; }
			//<element_id_type dimension required ref required>Type of the slave end entity (its dimension):
			//	0 - node.
			//	1 - member.
			//	2 - surface.
			// And reference on this entity.
			//	<float optional name="material_density_per_dimension" unit="""/>Linear/areal/volume density of the mass of the member/surface/solid [kg/m, kg/m^3, kg/m^2].</ float > </element_id_type>
			// first = dimension, second = ref, third = material_density_per_dimension
			public List<(int, int, double)> slave { get; private set; } = [];
			//<element_id_type dimension required ref required>Type of the master end entity (its dimension):
			//	1 - member.
			//	2 - surface. And reference on this entity.</element_id_type> 
			// first = dimension, second = ref, third = material_density_per_dimension
			public List<(int, int, double)> master { get; private set; } = [];

			/// <summary>
			/// Tuple lists keep input order, and master entries are read before slave entries.
			/// ConvertUint converts the unsigned XML dimension and ref values to int.
			/// </summary>
			public K_contact(SolverMi.XML.k_contact con, ref VelkaData VD, int index)
			{
				id = ConvertUint(con.id);
				ix = index;
				direction = ConvertDirection(con.direction);

				foreach (SolverMi.XML.k_contact_entity c in con.master)
				{
					master.Add((ConvertUint(c.dimension), ConvertUint(c.@ref), c.material_density_per_dimension));
				}
				foreach (SolverMi.XML.k_contact_entity c in con.slave)
				{
					slave.Add((ConvertUint(c.dimension), ConvertUint(c.@ref), c.material_density_per_dimension));
				}
			}
		}

		[Serializable()]
		public class D_contact
		{
			// Slave end - material copied to master when objects hit, dimension 0, 1, 2 a 3
			public SortedSet<uint> slaveElements;
			// Slave end - material penetrating master end, dimension 0, 1, 2 a 3, 3 plus herust
			public SortedSet<uint> masterElements;
			/// <summary>
			/// Macro ids are kept in unordered hash sets. Element ids use SortedSet, which iterates
			/// in ascending order. Both drop duplicate ids.
			/// </summary>
			public HashSet<uint> slaveMacros;
			public HashSet<uint> masterMacros;

			// ID of contact
			public int id { get; private set; }
			public int ix { get; private set; }

			public int slaveDimension { get; private set; }
			public int masterDimension { get; private set; }
			// If 0 than direction is missing, what means 7
			public direction direction { get; private set; }
			// Yes or no - additional contacts to allow two-direction contack.
			public bool positiveDirection { get; private set; }
			// Gap to be enforced for master object by slave object
			public double gap { get; private set; }
			/// <summary>
			/// 0 when the input does not specify a penalty stiffness.
			/// </summary>
			public double penaltyStiffness { get; private set; }
			// 1 - off
			// 2 - enforced contact
			// 4 - penalty_contact 
			// 8 - explicit_stability
			// 16 - kinematic_method
			// 32 - energy_method
			public int method { get; private set; }
			/// <summary>
			/// Never lower than masterDimension, and slaveMacroType follows the same rule.
			/// </summary>
			public int masterMacroType { get; private set; }
			public int slaveMacroType { get; private set; }


			public D_contact(SolverMi.XML.global_contact_type con, ref VelkaData VD, int idx)
			{
				ix = idx;
				// The DOF_7 input value maps to direction.all. Every other value goes through
				// ConvertDirection.
				direction = con.direction == SolverMi.XML.direction.DOF_7 ? direction.all : ConvertDirection(con.direction);
				positiveDirection = con.positive_direction;
				// An unspecified gap becomes 0.
				gap = con.gapSpecified ? con.gap : 0;
				penaltyStiffness = con.penalty_stiffnessSpecified ? con.penalty_stiffness : 0;

				slaveDimension = ConvertType(con.slave_type);
				masterDimension = ConvertType(con.master_type);
				// An unspecified macro type defaults to the entity dimension. A lower one is
				// raised: master_type surface (2) with master_macro_type line (1) gives 2.
				masterMacroType = con.master_macro_typeSpecified ? ConvertType(con.master_macro_type) : masterDimension;
				if (masterMacroType < masterDimension)
				{
					masterMacroType = masterDimension;
				}
				slaveMacroType = con.slave_macro_typeSpecified ? ConvertType(con.slave_macro_type) : slaveDimension;
				if (slaveMacroType < slaveDimension)
				{
					slaveMacroType = slaveDimension;
				}

				// All four sets are created even when the input lists are null, so later code sees
				// empty sets rather than null.
				masterElements = new();
				slaveElements = new();
				masterMacros = new();
				slaveMacros = new();
				if (con.master_macros != null)
				{
					foreach (uint el in con.master_macros)
					{
						masterMacros.Add(el);
					}
				}
				if (con.slave_macros != null)
				{
					foreach (uint el in con.slave_macros)
					{
						slaveMacros.Add(el);
					}
				}
				if (con.master_elements != null)
				{
					foreach (uint el in con.master_elements)
					{
						masterElements.Add(el);
					}
				}
				if (con.slave_elements != null)
				{
					foreach (uint el in con.slave_elements)
					{
						slaveElements.Add(el);
					}
				}

				// Each method maps to a distinct power of two. An unexpected enum value throws
				// ArgumentOutOfRangeException.
				method = con.method switch
				{
					SolverMi.XML.general_contact_method.off => 1,
					SolverMi.XML.general_contact_method.lagrange_multipliers => 2,
					SolverMi.XML.general_contact_method.penalty => 4,
					SolverMi.XML.general_contact_method.explicit_stability => 8,
					SolverMi.XML.general_contact_method.kinematic_method => 16,
					SolverMi.XML.general_contact_method.energy_method => 32,
					_ => throw new ArgumentOutOfRangeException("method", $"Not expected method type in contacts: {con.method}"),
				};
			}

			/// <summary>
			/// Maps point, line, surface and solid to dimensions 0 to 3.
			/// </summary>
			private int ConvertType(SolverMi.XML.contact_entity e)
			{
				return e switch
				{
					SolverMi.XML.contact_entity.point => 0,
					SolverMi.XML.contact_entity.line => 1,
					SolverMi.XML.contact_entity.surface => 2,
					SolverMi.XML.contact_entity.solid => 3,
					_ => throw new ArgumentOutOfRangeException("e", $"Not expected element type in contacts: {e}"),
				};
			}
		}

		/// <summary>
		/// Pairs a release id with the dimension of the entity it belongs to.
		/// </summary>
		[Serializable()]
		public class ContactEntity
		{
			// One of the releases
			public int id { get; private set; }
			// With this dimension - may be 1, 2 or 3 with 3 meaning solids
			public ushort dimension { get; private set; }

			public ContactEntity(int _id, ushort _dim)
			{
				id = _id;
				dimension = _dim;
			}
		}


		[Serializable()]
		public class Release
		{
			// Id
			public int id { get; private set; }
			// Internal id
			public int ix { get; private set; }
			// Released members and released surfaces and released solids (combination for members)
			public Member[] relesed_member { get; private set; }
			public Surface[] relesed_surface { get; private set; }
			public Solid[] relesed_solid { get; private set; }
			// Eccentricity of releases
			public double[] ecc { get; private set; }

			/// <summary>
			/// Each released-entity array stays null when its input list is absent, and is filled
			/// otherwise by looking each id up through VD. checked conversions throw on ids above
			/// int.MaxValue.
			/// </summary>
			public Release(SolverMi.XML.releases_base rb, int index, VelkaData VD)
			{
				// ID
				id = checked((int)rb.id);
				// Internal id
				ix = index;

				//Released member
				if (rb.released_member != null)
				{
					relesed_member = new Member[rb.released_member.Count()];
					for (int i = 0; i < rb.released_member.Count(); i++)
					{
						relesed_member[i] = VD.GetMemberById(checked((int)rb.released_member[i]));
					}
				}

				//Released surface
				if (rb.released_surfaces != null)
				{
					relesed_surface = new Surface[rb.released_surfaces.Count()];
					for (int i = 0; i < rb.released_surfaces.Count(); i++)
					{
						relesed_surface[i] = VD.GetSurfaceById(checked((int)rb.released_surfaces[i]));
					}
				}

				//Released solid
				if (rb.released_solids != null)
				{
					relesed_solid = new Solid[rb.released_solids.Count()];
					for (int i = 0; i < rb.released_solids.Count(); i++)
					{
						relesed_solid[i] = VD.solids.GetSolidById(checked((int)rb.released_solids[i]));
					}
				}

				//Eccentricity
				if (rb.eccentricity != null)
				{
					// Only the first eccentricity point is read. An all-zero offset such as (0, 0,
					// 0) is reset to null, while (0, 0.1, 0) is kept, so null means no
					// eccentricity.
					ecc = ConvertPoint(rb.eccentricity[0]);

					if (!ecc.Any(x => x != 0))
					{
						ecc = null;
					}
				}
			}

			//Constructor for automaticaly created contact
			public Release(int index, VelkaData VD, int? release_surface = null)
			{
				// ID
				id = index + 1;
				// Internal id
				ix = index;

				// The id is index + 1, so index 4 gives id 5. Only a surface can be attached here,
				// and the member, solid and eccentricity fields stay null.
				if (release_surface != null)
				{

					relesed_surface = new Surface[1];
					relesed_surface[0] = VD.GetSurfaceById(release_surface.Value);

				}
			}
		}

		[Serializable()]
		public class NodeReleaseType
		{
			public int id { get; private set; }
			public int? id_org { get; private set; } = null;
			public int ix { get; private set; }
			public List<Spring_base> components { get; private set; } = [];
			public Rotation rotation { get; private set; } = null;

			/// <summary>
			/// Private so that only CreateHingeReleaseType can build an instance with no input
			/// record.
			/// </summary>
			NodeReleaseType()
			{
			}

			public NodeReleaseType(ref SolverMi.XML.member_hinge_type RS, ref VelkaData VD, int index)
			{
				ix = index;
				id = checked((int)RS.id);
				if (RS.x is not null)
				{
					components.Add(CreateSpringComponent(RS.x, direction.x, VD, false, false));
				}
				if (RS.y is not null)
				{
					components.Add(CreateSpringComponent(RS.y, direction.y, VD, false, false));
				}
				if (RS.z is not null)
				{
					components.Add(CreateSpringComponent(RS.z, direction.z, VD, false, false));
				}
				if (RS.phi_x is not null)
				{
					components.Add(CreateSpringComponent(RS.phi_x, direction.phi_x, VD, false, false));
				}
				if (RS.phi_y is not null)
				{
					components.Add(CreateSpringComponent(RS.phi_y, direction.phi_y, VD, false, false));
				}
				if (RS.phi_z is not null)
				{
					components.Add(CreateSpringComponent(RS.phi_z, direction.phi_z, VD, false, false));
				}
				if (RS.rotation is not null)
				{
					rotation = Rotation.AssignRotation(RS.rotation, VD);
				}
			}

			/// <summary>
			/// Releases all three rotations with zero-stiffness springs through the two-argument
			/// Spring_linear constructor, and adds dof_7 when setWarpingFree is set. id_org stays
			/// null.
			/// </summary>
			public static NodeReleaseType CreateHingeReleaseType(int id, int index, bool setWarpingFree)
			{
				NodeReleaseType rel = new();
				rel.SetIdIx(null, id, index);
				rel.components.Add(new Spring_linear(direction.phi_x, 0));
				rel.components.Add(new Spring_linear(direction.phi_y, 0));
				rel.components.Add(new Spring_linear(direction.phi_z, 0));
				if (setWarpingFree)
				{
					rel.components.Add(new Spring_linear(direction.dof_7, 0));
				}

				return rel;
			}

			/// <summary>
			/// Three modes. makeRigid turns components into rigid springs; otherwise
			/// deactivateNonlin rebuilds linear springs as plain copies; with neither set, the
			/// release loses all components.
			/// </summary>
			public void Modify(bool makeRigid, bool deactivateNonlin, List<direction> specDirections)
			{
				if (makeRigid)
				{
					for (int i = 0; i < components.Count; i++)
					{
						// Unlike MemberHinge.Modify, directions listed in specDirections are
						// skipped, and a null list stiffens every direction.
						if (specDirections == null || !specDirections.Contains(components[i].direction))
						{
							components[i] = new Spring_linear(components[i].direction, null, true);
							components[i].ModifyIndication(1);
						}
					}
				}
				else
				{
					if (deactivateNonlin)
					{
						for (int i = 0; i < components.Count; i++)
						{
							switch (components[i])
							{
								case Spring_linear s_:
									components[i] = new Spring_linear(s_.direction, s_.c, s_.rigid);
									components[i].ModifyIndication(1);
									break;
							}
						}
					}
					else
					{
						// Leaves an empty component list, so the release no longer contributes any
						// spring.
						components.Clear();
					}
				}
			}

			public void SetIdIx(int? id_org, int id, int ix)
			{
				this.id_org = id_org;
				this.id = id;
				this.ix = ix;
			}
		}

		[Serializable()]
		public partial class LineReleaseType
		{
			public int id { get; private set; }
			public int? id_org { get; private set; } = null;
			public int ix { get; private set; }
			public List<Spring_base> components { get; private set; } = [];
			/// <summary>
			/// Null unless the input gives a pile definition.
			/// </summary>
			public Pile pile { get; private set; } = null;

			LineReleaseType()
			{
			}

			public LineReleaseType(ref SolverMi.XML.line_release_type RS, ref VelkaData VD, int index)
			{
				ix = index;
				id = checked((int)RS.id);
				// True when any translation or phi_x entry is a coupled diagram spring. Every
				// missing one of those four directions then gets a Spring_Add placeholder.
				bool diag_coupled_spring_exists = RS.translation_x is SolverMi.XML.spring_diagram_coupled
					|| RS.translation_y is SolverMi.XML.spring_diagram_coupled
					|| RS.translation_z is SolverMi.XML.spring_diagram_coupled
					|| RS.phi_x is SolverMi.XML.spring_diagram_coupled;

				// For a pile, each translation absent from the input first gets a zero-stiffness
				// linear spring.
				if (RS.pile_definition is not null)
				{
					pile = new Pile(RS.pile_definition);
					//default values are not defined in schemas neither for rigid hinged nor grillage
					//the rigid and hinged are defined the following piece of code
					//in grillage modify(bool rigidity) in special section DEFAULT
					if (RS.translation_x is null)
					{
						components.Add(new Spring_linear(direction.x, 0, false));
					}
					if (RS.translation_y is null)
					{
						components.Add(new Spring_linear(direction.y, 0, false));
					}
					if (RS.translation_z is null)
					{
						components.Add(new Spring_linear(direction.z, 0, false));
					}
				}

				if (RS.translation_x is not null)
				{
					components.Add(CreateSpringComponent(RS.translation_x, direction.x, VD, false, false));
				}
				else if (diag_coupled_spring_exists)
				{
					components.Add(new Spring_Add(direction.x));
				}

				if (RS.translation_y is not null)
				{
					components.Add(CreateSpringComponent(RS.translation_y, direction.y, VD, false, false));
				}
				else if (diag_coupled_spring_exists)
				{
					components.Add(new Spring_Add(direction.y));
				}

				if (RS.translation_z is not null)
				{
					components.Add(CreateSpringComponent(RS.translation_z, direction.z, VD, false, false));
				}
				else if (diag_coupled_spring_exists)
				{
					components.Add(new Spring_Add(direction.z));
				}

				if (RS.phi_x is not null)
				{
					components.Add(CreateSpringComponent(RS.phi_x, direction.phi_x, VD, false, false));
				}
				else if (diag_coupled_spring_exists)
				{
					components.Add(new Spring_Add(direction.phi_x));
				}

				// If there is a translation_z line release assume rigid phi_y
				if (diag_coupled_spring_exists || RS.translation_z is not null)
				{
					components.Add(new Spring_Add(direction.phi_y));
				}
				// If there is a translation_y line release assume rigid phi_z
				if (diag_coupled_spring_exists || RS.translation_y is not null)
				{
					components.Add(new Spring_Add(direction.phi_z));
				}
			}

			/// <summary>
			/// A null list keeps the empty default. Otherwise the given list object itself is
			/// stored, so later changes to it through either reference are shared.
			/// </summary>
			public LineReleaseType(int id, int ix, List<Spring_base> components, int? id_org = null)
			{
				this.ix = ix;
				this.id = id;
				this.id_org = id_org;
				if (components != null)
				{
					this.components = components;
				}
			}

			public void SetIdIx(int? id_org, int id, int ix)
			{
				this.id_org = id_org;
				this.id = id;
				this.ix = ix;
			}
		}
	}
}
