/*
 * Builds solver member objects (beam, nonlinear truss variants, cable, spring) from input records
 * and keeps the material-side tables they refer to. Each member constructor resolves its section,
 * eccentricity, hinge and nonlinearity ids through lookups on VelkaData, then asks
 * MemberPart.TryCreateMemberParts to split the member line into parts; when that returns false the
 * constructor throws with the member id. The visco, initial-strain and material containers each
 * keep a list and an id-to-index dictionary filled in input order, and their lookups throw when an
 * id is unknown. Materials.AddMaterial also updates summary flags and sets that later code can
 * query without rescanning the list.
 */
using System;
using System.Collections.Generic;
using static SolverMi.XML;
using System.Linq;
using static SolverM.VelkaData.Member;
using System.Diagnostics.Eventing.Reader;
using System.Windows.Markup;
using System.Windows;

namespace SolverM
{
    public partial class VelkaData
	{
		public partial class Member_beam : Member
		{
			/// <summary>
			/// Plain serializable record of a node placed on a member: node id, its position along
			/// the member and the distance type saying how that position is measured.
			/// </summary>
			[Serializable]
			public class NodeOnMember
			{
				public int node_id;
				public double position;
				public distance_type distance_type;
				
				public NodeOnMember(int node_id, double position, distance_type distance_type)
				{
					this.node_id = node_id;
					this.position = position;
					this.distance_type = distance_type;
				}
			}


			/// <summary>
			/// Hinges come from contact defaults rather than from the record. The second argument
			/// is true when any nodal support with fixed rotations exists. The subsoil is
			/// registered for this id first and fetched afterwards, so the fetch returns the entry
			/// that now includes this member. The checked casts throw OverflowException for ids
			/// above int.MaxValue instead of wrapping to negative numbers.
			/// </summary>
			public Member_beam(member_type_truss MB, VelkaData VD, int index) : base(MB, VD, index)
			{
				start_hinge = VD.contacts.GetStartMemberHinge(VD.contacts.set_default_at_hinges_as_free, VD.supports.nodalSupportFixedRotations.Count > 0);
				end_hinge = VD.contacts.GetEndMemberHinge(VD.contacts.set_default_at_hinges_as_free, VD.supports.nodalSupportFixedRotations.Count > 0);
				VD.supports.AddMemberTrussSubsoil(id);
				subsoil = VD.supports.GetMemberTrussSubsoil();
				
				if (MB.nonlinearitySpecified)
					nonlinearity = VD.GetMemberNonlinearityById(checked((int)MB.nonlinearity));

				MemberSection section = VD.sections.GetMemberSectionById(checked((int)MB.section));
				
				MemberEccentricity start_ecc = null;
				if (MB.start_eccentricitySpecified)
					start_ecc = VD.eccentricities.GetMemberEccentricityById(ConvertUint(MB.start_eccentricity));
				MemberEccentricity end_ecc = null;
				if (MB.end_eccentricitySpecified)
					end_ecc = VD.eccentricities.GetMemberEccentricityById(ConvertUint(MB.end_eccentricity));

				// On success, the first and last parts must exist, because First and Last throw on
				// an empty list. An end eccentricity whose hinge location is still None is moved
				// to OnEccentricity. A location that is already set is left as it is.
				if (MemberPart.TryCreateMemberParts(VD, id, section, line, start_ecc, end_ecc, null, null, MB.member_eccentricities, out List<MemberPart> x, out List<(int, int, Rotation1d)> sub))
				{
					SetParts(x);
					SetSubRotations(sub);
					if (x.First().start_ecc != null && x.First().start_ecc.hingeLocation == MemberEccentricity.HingeLocation.None)
						x.First().start_ecc.SetHingeLocation(MemberEccentricity.HingeLocation.OnEccentricity);
					if (x.Last().end_ecc != null && x.Last().end_ecc.hingeLocation == MemberEccentricity.HingeLocation.None)
						x.Last().end_ecc.SetHingeLocation(MemberEccentricity.HingeLocation.OnEccentricity);
				}
				else
					throw new Exception("Error in Member \"" + MB.id.ToString() + "\"!");
			}

			/// <summary>
			/// An explicit hinge id always wins. Without one, a warping-free default hinge is used
			/// only when the caller asks for it and the contacts default-as-free flag is on.
			/// Otherwise the result is null, meaning no hinge.
			/// </summary>
			private MemberHinge GetMemberHinge(uint? hinge_id, VelkaData VD, bool useWarpingHingeAsDefault, (int, int)? warpInfo)
			{
				MemberHinge hinge = null;

				if (hinge_id != null)
					hinge = VD.GetMemberHingeById(ConvertUint(hinge_id.Value));
				else if (useWarpingHingeAsDefault && VD.contacts.set_default_as_free)
					hinge = VD.contacts.GetWarpingFreeMemberHinge(warpInfo);

				return hinge;
			}

			public override void DeactivateNonlinearity()
			{
				nonlinearity = null;
			}

			public override void SetNonlinearity(MemberNonlinearity nonlinearity)
			{
				this.nonlinearity = nonlinearity;
			}
			
			/// <summary>
			/// Removes this member's id from the subsoil's member collection before dropping the
			/// reference, so the subsoil no longer lists a member that has stopped using it.
			/// </summary>
			public override void DeactivateSubsoil()
			{
				if (subsoil != null)
					subsoil.members.Remove(id);
				subsoil = null;
			}
			
			public virtual void SetSubsoil(MemberSubsoil subsoil)
			{
				this.subsoil = subsoil;
			}

			public virtual MemberSubsoil GetSubsoil()
			{
				return subsoil;
			}

			public void SetStartHinge(MemberHinge hinge)
			{
				start_hinge = hinge;
			}
			
			public void SetEndHinge(MemberHinge hinge)
			{
				end_hinge = hinge;
			}
		}

		/// <summary>
		/// Truss member whose axial behaviour can be nonlinear. The constructors taking tension,
		/// compression and buckling records fix the nonlinearity from a constant id instead of
		/// reading one from input.
		/// </summary>
		[Serializable]
		public class Member_TrussN : Member
		{
			public MemberNonlinearity nonlinearity { get; private set; }
			public bool isNonlinearityBeamType { get; private set; }
			public MemberHinge start_hinge { get; private set; }
			public MemberHinge end_hinge { get; private set; }

			/// <summary>
			/// Converts any member. It takes the member's current nonlinearity and marks it as
			/// beam-type. Hinges are copied only when the source is a Member_beam; for other
			/// sources they stay null.
			/// </summary>
			public Member_TrussN(Member c) : base(c)
			{
				this.nonlinearity = c.GetNonlinearity();
				isNonlinearityBeamType = true;
				
				if (c is Member_beam MB)
				{
					start_hinge = MB.start_hinge;
					end_hinge = MB.end_hinge;
				}
			}

			/// <summary>
			/// If nonlinearity is non-null at this point, it is replaced by a deep copy, so this
			/// member holds its own instance instead of a reference shared with the cable.
			/// </summary>
			public Member_TrussN(Member_Cable c) : base(c)
			{
				if (this.nonlinearity != null)
					this.nonlinearity = DeepClone<MemberNonlinearity>(this.nonlinearity);
			}

			public Member_TrussN(Member_Spring c) : base(c)
			{
			}

			/// <summary>
			/// Unlike the other truss constructors, hinges are read from the record when specified.
			/// Each eccentricity-hinge flag counts only when it is both specified and true. With
			/// neither set, a false flag reaches SetHingesLocation.
			/// </summary>
			public Member_TrussN(member_type_truss_n MB, VelkaData VD, int index) : base(MB, VD, index)
			{
				if (MB.nonlinearitySpecified)
					nonlinearity = VD.GetMemberNonlinearityById(checked((int)MB.nonlinearity));

				MemberSection section = VD.sections.GetMemberSectionById(checked((int)MB.section));

				MemberEccentricity start_ecc = null;
				if (MB.start_eccentricitySpecified)
					start_ecc = VD.eccentricities.GetMemberEccentricityById(ConvertUint(MB.start_eccentricity));
				MemberEccentricity end_ecc = null;
				if (MB.end_eccentricitySpecified)
					end_ecc = VD.eccentricities.GetMemberEccentricityById(ConvertUint(MB.end_eccentricity));

				if (MB.start_hingeSpecified)
					start_hinge = VD.GetMemberHingeById(ConvertUint(MB.start_hinge));
				if (MB.end_hingeSpecified)
					end_hinge = VD.GetMemberHingeById(ConvertUint(MB.end_hinge));

				if (MemberPart.TryCreateMemberParts(VD, id, section, line, start_ecc, end_ecc, null, null, MB.member_eccentricities, out List<MemberPart> x, out List<(int, int, Rotation1d)> sub))
				{
					SetParts(x);
					SetSubRotations(sub);
					Member_beam.SetHingesLocation(x, start_hinge, start_ecc, MB.member_hinge_eccentricity_startSpecified && MB.member_hinge_eccentricity_start, end_hinge, end_ecc, MB.member_hinge_eccentricity_endSpecified && MB.member_hinge_eccentricity_end, false);
				}
				else
					throw new Exception("Error in Member \"" + MB.id.ToString() + "\"!");
			}

			/// <summary>
			/// The nonlinearity is always the one stored under IntStr.id_failure_in_compresion,
			/// whatever the record holds. No hinges are read, so start_hinge and end_hinge stay
			/// null.
			/// </summary>
			public Member_TrussN(member_type_tension MB, VelkaData VD, int index) : base(MB, VD, index)
			{
				isNonlinearityBeamType = true;
				nonlinearity = VD.GetMemberNonlinearityById(IntStr.id_failure_in_compresion);
				MemberSection section = VD.sections.GetMemberSectionById(checked((int)MB.section));

				MemberEccentricity start_ecc = null;
				if (MB.start_eccentricitySpecified)
					start_ecc = VD.eccentricities.GetMemberEccentricityById(ConvertUint(MB.start_eccentricity));
				MemberEccentricity end_ecc = null;
				if (MB.end_eccentricitySpecified)
					end_ecc = VD.eccentricities.GetMemberEccentricityById(ConvertUint(MB.end_eccentricity));

				if (MemberPart.TryCreateMemberParts(VD, id, section, line, start_ecc, end_ecc, null, null, MB.member_eccentricities, out List<MemberPart> x, out List<(int, int, Rotation1d)> sub))
				{
					SetParts(x);
					SetSubRotations(sub);
				}
				else
					throw new Exception("Error in Member \"" + MB.id.ToString() + "\"!");
			}

			/// <summary>
			/// Same steps as the tension constructor, but the fixed nonlinearity is looked up under
			/// IntStr.id_failure_in_tension.
			/// </summary>
			public Member_TrussN(member_type_compression MB, VelkaData VD, int index) : base(MB, VD, index)
			{
				isNonlinearityBeamType = true;
				nonlinearity = VD.GetMemberNonlinearityById(IntStr.id_failure_in_tension);
				MemberSection section = VD.sections.GetMemberSectionById(checked((int)MB.section));

				MemberEccentricity start_ecc = null;
				if (MB.start_eccentricitySpecified)
					start_ecc = VD.eccentricities.GetMemberEccentricityById(ConvertUint(MB.start_eccentricity));
				MemberEccentricity end_ecc = null;
				if (MB.end_eccentricitySpecified)
					end_ecc = VD.eccentricities.GetMemberEccentricityById(ConvertUint(MB.end_eccentricity));

				if (MemberPart.TryCreateMemberParts(VD, id, section, line, start_ecc, end_ecc, null, null, MB.member_eccentricities, out List<MemberPart> x, out List<(int, int, Rotation1d)> sub))
				{
					SetParts(x);
					SetSubRotations(sub);
				}
				else
					throw new Exception("Error in Member \"" + MB.id.ToString() + "\"!");
			}

			/// <summary>
			/// Same steps again, with the fixed nonlinearity looked up under IntStr.id_buckling.
			/// </summary>
			public Member_TrussN(member_type_buckling MB, VelkaData VD, int index) : base(MB, VD, index)
			{
				isNonlinearityBeamType = true;
				nonlinearity = VD.GetMemberNonlinearityById(IntStr.id_buckling);
				MemberSection section = VD.sections.GetMemberSectionById(checked((int)MB.section));

				MemberEccentricity start_ecc = null;
				if (MB.start_eccentricitySpecified)
					start_ecc = VD.eccentricities.GetMemberEccentricityById(ConvertUint(MB.start_eccentricity));
				MemberEccentricity end_ecc = null;
				if (MB.end_eccentricitySpecified)
					end_ecc = VD.eccentricities.GetMemberEccentricityById(ConvertUint(MB.end_eccentricity));

				if (MemberPart.TryCreateMemberParts(VD, id, section, line, start_ecc, end_ecc, null, null, MB.member_eccentricities, out List<MemberPart> x, out List<(int, int, Rotation1d)> sub))
				{
					SetParts(x);
					SetSubRotations(sub);
				}
				else
					throw new Exception("Error in Member \"" + MB.id.ToString() + "\"!");
			}

			public override void DeactivateNonlinearity()
			{
				nonlinearity = null;
			}

			public override void SetNonlinearity(MemberNonlinearity nonlinearity)
			{
				this.nonlinearity = nonlinearity;
			}
		}

		/// <summary>
		/// Cable member. Part creation gets null for both eccentricities and for the member
		/// eccentricity list, so cables always run straight along their line.
		/// </summary>
		[Serializable]
		public class Member_Cable : Member
		{
			public MemberNonlinearity nonlinearity { get; set; }

			public Member_Cable(member_type_cable MB, VelkaData VD, int index) : base(MB, VD, index)
			{
				MemberSection section = VD.sections.GetMemberSectionById(checked((int)MB.section));

				if (MemberPart.TryCreateMemberParts(VD, id, section, line, null, null, null, null, null, out List<MemberPart> x, out List<(int, int, Rotation1d)> sub))
				{
					SetParts(x);
					SetSubRotations(sub);
				}
				else
					throw new Exception("Error in Member \"" + MB.id.ToString() + "\"!");
			}

			public override void SetNonlinearity(MemberNonlinearity nonlinearity)
			{
				this.nonlinearity = nonlinearity;
			}
		}

		[Serializable]
		public class Member_Spring : Member
		{
			public double? dashpot { get; private set; }

			/// <summary>
			/// The section is not looked up by id but built from the spring record itself. dashpot
			/// stays null when the record does not specify one, so consumers can tell "no dashpot"
			/// apart from a zero value.
			/// </summary>
			public Member_Spring(member_type_spring MB, VelkaData VD, int index) : base(MB, VD, index)
			{
				MemberSection section = new Section_spring(MB, VD, 0, -1);
				if (MB.dashpotSpecified)
					dashpot = MB.dashpot;

				if (MemberPart.TryCreateMemberParts(VD, id, section, line, null, null, null, null, null, out List<MemberPart> x, out List<(int, int, Rotation1d)> sub))
				{
					SetParts(x);
					SetSubRotations(sub);
				}
				else
					throw new Exception("Error in Member \"" + MB.id.ToString() + "\"!");
			}



			/// <summary>
			/// Springs have no nonlinearity field to clear. Instead, each part whose start section
			/// is a spring with a function has that function made linear, using the spring
			/// component's c. Parts without a function are skipped, and end sections are not
			/// touched.
			/// </summary>
			public override void DeactivateNonlinearity()
			{
				foreach (MemberPart p in parts)
				{
					if (p.start_section is Section_spring ss)
						if (ss.function != null)
							ss.function.MakeLinear(ss.component.c);
				}
			}
		}

		/// <summary>
		/// Visco parameters in input order. The dictionary maps each input id to the record's ix,
		/// which equals its list position because records are added with ix = i.
		/// </summary>
		[Serializable]
		public class MaterialViscoParameters
		{
			public List<Material_visco_parameter> material_visco_parameter { get; private set; } = [];
			public Dictionary<int, int> materialviscoparameterIds { get; private set; } = [];

			public MaterialViscoParameters() { }
			public MaterialViscoParameters(ref solver_input si, ref VelkaData vd)
			{
				// A missing structure or an empty array leaves both collections empty. A duplicate
				// id makes Dictionary.Add throw ArgumentException partway through the loop.
				if (si.structure?.material_visco_parameters != null && si.structure.material_visco_parameters.Count() > 0)
				{
					material_visco_parameter = new List<Material_visco_parameter>(si.structure.material_visco_parameters.Count());
					for (int i = 0; i < si.structure.material_visco_parameters.Count(); i++)
					{
						material_visco_parameter.Add(FillMaterialVisco(si.structure.material_visco_parameters[i], i, vd));
						materialviscoparameterIds.Add(material_visco_parameter.Last().id, material_visco_parameter.Last().ix);
					}
				}
			}

			/// <summary>
			/// Returns the enum name of the highest e_name value present, and through size_chain
			/// the largest chain_size among Kelvin and Maxwell chains. Example: a standard linear
			/// solid (1) plus a Maxwell chain (2) of size 3 gives the Maxwell chain name and
			/// size_chain 3. An empty list gives "NONE" and 0.
			/// </summary>
			public string GetMaxVisco(out int size_chain)
			{
				size_chain = 0;
				int valMax = 0;

				foreach (Material_visco_parameter m in material_visco_parameter) 
				{ 
					int val = (int)m.name;
					if (m is Material_visco_isotropic_elastic_generalized_kelvin_chain && size_chain < (m as Material_visco_isotropic_elastic_generalized_kelvin_chain)!.chain_size)
						size_chain = (m as Material_visco_isotropic_elastic_generalized_kelvin_chain)!.chain_size;
					else if (m is Material_visco_isotropic_elastic_generalized_maxwell_chain && size_chain < (m as Material_visco_isotropic_elastic_generalized_maxwell_chain)!.chain_size)
						size_chain = (m as Material_visco_isotropic_elastic_generalized_maxwell_chain)!.chain_size;
					if(val > valMax)
						valMax = val;
				}
				return Enum.GetName(typeof(Material_visco_parameter.e_name), valMax)!;
			}
			/// <summary>
			/// Turns an input id into a list index. Unknown ids throw instead of returning a
			/// sentinel value, so every ...ById caller fails at the lookup.
			/// </summary>
			private int IdToIxMaterialViscoParameter(int i)
			{
				if (materialviscoparameterIds.TryGetValue(i, out int index))
				{
					return index;
				}
				else
				{
					throw new Exception("Material Visco Parameter with ID=\"" + i.ToString() + "\" was not found!");
				}
			}
			public Material_visco_parameter GetMaterialViscoParameterById(int i)
			{
				return material_visco_parameter[IdToIxMaterialViscoParameter(i)];
			}
		}

		/// <summary>
		/// Common base of visco parameter records: the input id, the list index ix and the e_name
		/// tag that GetMaxVisco compares as integers.
		/// </summary>
		[Serializable]
		public class Material_visco_parameter
		{
			public int id { get; private set; } = -1;
			public int ix { get; private set; } = -1;
			public e_name name;
			/// <summary>
			/// The declaration order sets the integer values that GetMaxVisco uses to pick a
			/// maximum, so reordering these members changes its result.
			/// </summary>
			public enum e_name
			{
				NONE,
				MATERIAL_VISCO_ISOTROPIC_ELASTIC_STANDARD_LINEAR_SOLID,
				MATERIAL_VISCO_ISOTROPIC_ELASTIC_GENERALIZED_MAXWELL_CHAIN,
				MATERIAL_VISCO_ISOTROPIC_ELASTIC_GENERALIZED_KELVIN_CHAIN
			}

			public Material_visco_parameter(material_visco_base rmb, int index, e_name name)
			{
				this.name = name;
				// The checked cast throws for ids above int.MaxValue.
				id = checked((int)rmb.id);
				ix = index;
			}
			public int GetId()
			{
				return id;
			}
		}

		/// <summary>
		/// Initial-strain (shrinkage) records, stored in input order and indexed exactly like the
		/// visco parameters.
		/// </summary>
		[Serializable]
		public class MaterialShrinkageParameters
		{
			public List<Material_initial_strain> shrinkage { get; private set; } = [];
			public Dictionary<int, int> shrinkageIds { get; private set; } = [];

			public MaterialShrinkageParameters() { }
			public MaterialShrinkageParameters(ref solver_input si, ref VelkaData vd)
			{
				if (si.structure?.material_initial_strains != null && si.structure.material_initial_strains.Count() > 0)
				{
					shrinkage = new List<Material_initial_strain>(si.structure.material_initial_strains.Count());
					for (int i = 0; i < si.structure.material_initial_strains.Count(); i++)
					{
						shrinkage.Add(FillMaterialShrinkage(si.structure.material_initial_strains[i], i, vd));
						shrinkageIds.Add(shrinkage.Last().id, shrinkage.Last().ix);
					}
				}
			}

			public string GetMaxShrinkage()
			{
				return "";
			}
			/// <summary>
			/// Unknown ids throw with the id in the message.
			/// </summary>
			private int IdToIxMaterialShrinkageParameter(int i)
			{
				if (shrinkageIds.TryGetValue(i, out int index))
				{
					return index;
				}
				else
				{
					throw new Exception("Material Shrinkage Parameter with ID=\"" + i.ToString() + "\" was not found!");
				}
			}
			public Material_initial_strain GetMaterialShrinkageParameterById(int i)
			{
				return shrinkage[IdToIxMaterialShrinkageParameter(i)];
			}
		}

		[Serializable]
		public class Material_initial_strain
		{
			public int id { get; private set; } = -1;
			public int ix { get; private set; } = -1;
			public int nfunction { get; private set; }
			/// <summary>
			/// When a diagram is given, it is wrapped as an InitialStrain function, checked by
			/// ControlFunctionIsFunction and registered in VD.functions. nfunction stores one more
			/// than the n that AddFunction writes back, so if n comes back as 4, nfunction is 5.
			/// Without a diagram, nfunction stays 0.
			/// </summary>
			public Material_initial_strain(uint id, int index, diagram_xy diagram, VelkaData VD)
			{
				this.id = checked((int)id);
				ix = index;
				if (diagram != null)
				{
					int n = 0;
					Function function = new Function(diagram, false, false, Function.function_type.InitialStrain, false, null, false, 1.1574074074074073e-05);
					function.ControlFunctionIsFunction();
					VD.functions.AddFunction(function, ref n);
					this.nfunction = n + 1;
				}
			}
			public int GetId()
			{
				return id;
			}
		}

		[Serializable]
		public class Material_initial_strain_member : Material_initial_strain
		{
			public double eps_x { get; private set; }
			public double eps_y { get; private set; }
			public double kappa_y { get; private set; }
			public double kappa_z { get; private set; }

			/// <summary>
			/// Passes the id and diagram to the base constructor, then copies eps_x and eps_y from
			/// the record.
			/// </summary>
			public Material_initial_strain_member(material_initial_strain_base_member ms, int index, VelkaData VD) : base(ms.id, index, ms.initial_strain_diagram, VD)
			{
				this.eps_x = ms.eps_x;
				this.eps_y = ms.eps_y;
			}
		}

		[Serializable]
		public class Material_initial_strain_surface : Material_initial_strain
		{
			public double eps_x { get; private set; }
			public double eps_y { get; private set; }
			public double kappa_y { get; private set; }
			public double kappa_z { get; private set; }

			/// <summary>
			/// Same construction as the member variant, for surface records.
			/// </summary>
			public Material_initial_strain_surface(material_initial_strain_base_surface ms, int index, VelkaData VD) : base(ms.id, index, ms.initial_strain_diagram, VD)
			{
				this.eps_x = ms.eps_x;
				this.eps_y = ms.eps_y;
			}
		}

		[Serializable]
		public class Material_initial_strain_solid : Material_initial_strain
		{
			/// <summary>
			/// Solid records carry only what the base class stores: id, index and the optional
			/// strain function.
			/// </summary>
			public Material_initial_strain_solid(material_initial_strain_base_solid ms, int index, VelkaData VD) : base(ms.id, index, ms.initial_strain_diagram, VD)
			{
			}
		}


		/// <summary>
		/// Tension-stiffening settings read from input. A default instance keeps type
		/// WITHOUT_TENSION_STIFFENING and all values 0.
		/// </summary>
		[Serializable]
		public class TensionStiffening
		{
			public enum type_stiffness_tension
			{
				WITHOUT_TENSION_STIFFENING,
				QUAST,
				MODIFIED_QUAST
			}
			public type_stiffness_tension type { get; private set; }
			public double calculational_axial_tensile_strength { get; private set; }
			public double calculational_crack_strain { get; private set; }
			public double exponent_parabola { get; private set; }
			public double exponent_tension_stiffening { get; private set; }
			public TensionStiffening() { }
			public TensionStiffening(tension_stiffening_base ts)
			{
				// A null record leaves the defaults. The modified Quast check comes first, so such
				// a record is tagged MODIFIED_QUAST even if it would also match the Quast check;
				// in that case exponent_parabola and calculational_crack_strain stay 0. Any other
				// record type keeps WITHOUT_TENSION_STIFFENING but still copies strength and
				// exponent.
				if (ts != null)
				{
					calculational_axial_tensile_strength = ts.calculational_axial_tensile_strength;
					exponent_tension_stiffening = ts.exponent_tension_stiffening;
					if (ts is tension_stiffening_modified_quast)
						type = type_stiffness_tension.MODIFIED_QUAST;
					else if (ts is tension_stiffening_quast tsq)
					{
						type = type_stiffness_tension.QUAST;
						exponent_parabola = tsq.exponent_parabola;
						calculational_crack_strain = tsq.calculational_crack_strain;
					}
				}
			}
			/// <summary>
			/// Sets the four values directly but leaves type at its default,
			/// WITHOUT_TENSION_STIFFENING.
			/// </summary>
			public TensionStiffening(double calculational_axial_tensile_strength, double calculational_crack_strain, double exponent_parabola, double exponent_tension_stiffening)
			{
				this.calculational_axial_tensile_strength = calculational_axial_tensile_strength;
				this.calculational_crack_strain = calculational_crack_strain;
				this.exponent_parabola = exponent_parabola;
				this.exponent_tension_stiffening = exponent_tension_stiffening;
			}
		}


		/// <summary>
		/// Empty common base for time-dependent dynamic material data.
		/// </summary>
		[Serializable]	
		public class Time_dependent_dynamic
		{
			public Time_dependent_dynamic() { }
		}

		[Serializable]
		public class Diagram_dynamic_increase_factor_strain_rate : Time_dependent_dynamic
		{
			public Function diagram { get; private set; }
			public Material_visco_parameter material_visco_parameter;
			/// <summary>
			/// The diagram is wrapped as a Default-type function. The visco parameter reference is
			/// stored as given, so it is shared with its container rather than copied, and a null
			/// argument leaves the field null.
			/// </summary>
			public Diagram_dynamic_increase_factor_strain_rate(diagram_xy diagram, Material_visco_parameter material_visco_parameter)
			{
				this.diagram = new Function(diagram, false, false, Function.function_type.Default, false, null, false, 1d);
				if(material_visco_parameter != null)
					this.material_visco_parameter = material_visco_parameter;
			}
		}

		[Serializable]
		public partial class Materials
		{
			/// <summary>
			/// Materials in insertion order. Each material's ix is expected to be its position
			/// here, since materialIds maps ids to ix and callers then index this list.
			/// </summary>
			public List<Material> material { get; private set; } = new List<Material>();
			/// <summary>
			/// Maps a parent id (id_org) to the ids of the materials added with that parent, in the
			/// order they were added.
			/// </summary>
			public Dictionary<int, List<int>> material_children { get; set; } = new Dictionary<int, List<int>>();
			public Dictionary<int, int> materialIds { get; private set; } = new Dictionary<int, int>(); // connect structure IDs with "real" index in material
			public bool isThermalMaterial { get; private set; }
			public bool isTensionStiffening_1D { get; private set; }
			public bool isTensionStiffening_2D { get; private set; }
			private member_section_method section_method { get; set; }
			public member_section_method Section_method
			{
				get => section_method;
				private set => section_method = value;
			}
			/// <summary>
			/// Ids of materials for which MaterialForFempnlin returned true when they were added.
			/// </summary>
			public HashSet<int> material_FemPnLin { get; private set; } = new HashSet<int>();
			/// <summary>
			/// The key holds a List, which tuples compare by reference, so the custom comparer
			/// decides when two modification lists count as the same key.
			/// </summary>
			private Dictionary<(int, List<StructureModification.SurfaceModification>), int> mod_created_surf_secs { get; set; } = new Dictionary<(int, List<StructureModification.SurfaceModification>), int>(new ModCreatedSurfSecsKeyComparer());
			private Dictionary<(int, float), int> mod_creep_created_mats { get; set; } = new Dictionary<(int, float), int>();

			public Materials() { }
			public Materials(ref solver_input si, ref VelkaData vd)
			{
				// A missing structure or an empty array leaves the list empty. Each built material
				// goes through AddMaterial so the flags, children and id map stay in step with the
				// list.
				if (si.structure?.materials != null && si.structure.materials.Length > 0)
				{
					material = new List<Material>(si.structure.materials.Length);
					for (int i = 0; i < si.structure.materials.Length; i++)
					{

						Material material = FillMaterial(si.structure.materials[i], i, vd);
						AddMaterial(material);
					}
				}
			}
			private int IdToIxMaterial(int i)
			{
				if (materialIds.TryGetValue(i, out int index))
				{
					return index;
				}
				else
				{
					throw new Exception("Material with ID=\"" + i.ToString() + "\" was not found!");
				}
			}
			/// <summary>
			/// Flags only ever switch from false to true, so they record whether any material added
			/// so far qualified. Example: if the first material gives 1D tension stiffening and the
			/// second gives 2D, both flags are set, and IsTensionStiffening is no longer called for
			/// later materials. A duplicate id makes materialIds.Add throw after the material has
			/// already been appended to the list.
			/// </summary>
			public void AddMaterial(Material m)
			{
				if (!isThermalMaterial && m is Material_thermal)
					isThermalMaterial = true;

				material.Add(m);
				materialIds.Add(m.id, m.ix);

				if (m.id_org != null)
				{
					if (material_children.ContainsKey(m.id_org.Value))
						material_children[m.id_org.Value].Add(m.id);
					else
						material_children.Add(m.id_org.Value, new List<int> { m.id });
				}
				if (MaterialForFempnlin(m))
					material_FemPnLin.Add(m.id);

				if (isTensionStiffening_1D == false || isTensionStiffening_2D == false)
				{
					IsTensionStiffening(m, out bool ts1d, out bool ts2d);

					if (ts1d == true)
						this.isTensionStiffening_1D = ts1d;
					if (ts2d == true)
						this.isTensionStiffening_2D = ts2d;
				}
			}
		}
	}
}
