using System;
using System.Collections.Generic;
using System.Linq;

namespace SolverM
{
	public partial class VelkaData
	{
		/// <summary>
		/// Member subsoil support for FEModel
		/// </summary>
		[Serializable]
		public class MemberSubsoil
		{
			/// <summary>
			/// Id
			/// </summary>
			public int id { get; private set; }
			/// <summary>
			/// Index
			/// </summary>
			public int ix { get; private set; }
			/// <summary>
			/// Rotation around beam axis
			/// </summary>
			public double rotation { get; private set; }
			/// <summary>
			/// Eccentricity
			/// </summary>
			public Point_yz eccentricity { get; private set; }
			/// <summary>
			/// List of assigned members
			/// </summary>
			public List<int> members { get; private set; } = new List<int>();
			/// <summary>
			/// List of components - TRANSLATION, ROTATION
			/// </summary>
			public List<Spring_base> components { get; private set; } = new List<Spring_base>();

			/// <summary>
			/// Create new member subsoil
			/// </summary>
			/// <param name="RS"></param>
			/// <param name="VD"></param>
			/// <param name="index"></param>
			public MemberSubsoil(ref SolverMi.XML.member_subsoil_type RS, ref VelkaData VD, int index)
			{
				this.ix = index;
				this.id = (int)RS.id;

				// Only directions present in the import become components, in the order x, y, z,
				// shear_x, shear_y, shear_z, phi_x.
				if (RS.translation_x != null)
				{
					this.components.Add(VelkaData.CreateSpringComponent(RS.translation_x, direction.x, VD));
				}
				if (RS.translation_y != null)
				{
					this.components.Add(VelkaData.CreateSpringComponent(RS.translation_y, direction.y, VD));
				}
				if (RS.translation_z != null)
				{
					this.components.Add(VelkaData.CreateSpringComponent(RS.translation_z, direction.z, VD));
				}
				if (RS.shear_x != null)
				{
					this.components.Add(VelkaData.CreateSpringComponent(RS.shear_x, direction.shear_x, VD));
				}
				if (RS.shear_y != null)
				{
					this.components.Add(VelkaData.CreateSpringComponent(RS.shear_y, direction.shear_y, VD));
				}
				if (RS.shear_z != null)
				{
					this.components.Add(VelkaData.CreateSpringComponent(RS.shear_z, direction.shear_z, VD));
				}
				if (RS.phi_x != null)
				{
					this.components.Add(VelkaData.CreateSpringComponent(RS.phi_x, direction.phi_x, VD));
				}

				// Without an imported eccentricity the property stays null.
				if (RS.eccentricity != null)
				{
					this.eccentricity = new Point_yz(RS.eccentricity);
				}
			}
			/// <summary>
			/// Create new member subsoil
			/// </summary>
			/// <param name="index"></param>
			/// <param name="id"></param>
			public MemberSubsoil(int id, int index)
			{
				this.ix = index;
				this.id = id;
			}
			/// <summary>
			/// Create new member subsoil
			/// </summary>
			/// <param name="id"></param>
			/// <param name="index"></param>
			/// <param name="members"></param>
			/// <param name="components"></param>
			/// <param name="rotation"></param>
			/// <param name="eccentricity"></param>
			public MemberSubsoil(int id, int index, List<int> members, List<Spring_base> components, double rotation, Point_yz eccentricity)
			{
				this.ix = index;
				this.id = id;
				// Member and component lists are stored by reference, not copied.
				this.members = members;
				this.components = components;
				this.rotation = rotation;
				this.eccentricity = eccentricity;
			}

			/// <summary>
			/// Set id
			/// </summary>
			/// <param name="id"></param>
			/// <param name="ix"></param>
			public void SetIdIx(int id, int ix)
			{
				this.id = id;
				this.ix = ix;
			}
			/// <summary>
			/// Set list of members
			/// </summary>
			/// <param name="members"></param>
			public void SetMembers(List<int> members)
			{
				this.members = members;
			}
			/// <summary>
			/// Add component
			/// </summary>
			/// <param name="component"></param>
			public void AddComponent(Spring_base component)
			{
				if (component != null)
				{
					this.components.Add(component);
				}
			}
			/// <summary>
			/// Add range of member ids
			/// </summary>
			/// <param name="members"></param>
			public void AddMembers(List<int> members)
			{
				if (members != null)
				{
					// Duplicate member ids are not filtered out.
					this.members.AddRange(members);
				}
			}
			/// <summary>
			/// Add member id
			/// </summary>
			/// <param name="memberId"></param>
			public void AddMember(int memberId)
			{
				members.Add(memberId);
			}
			/// <summary>
			/// Remove member id
			/// </summary>
			/// <param name="memberId"></param>
			public void RemoveMember(int memberId)
			{
				// Removes only the first occurrence of the id.
				members.Remove(memberId);
			}
			/// <summary>
			/// Modify subsoil support after section rotation
			/// </summary>
			/// <param name="rotation"></param>
			public MemberSubsoil ModifySubsoilDueToSectionRotation(double rotation)
			{
				// Returns a deep copy with the new rotation; this subsoil itself is left
				// unchanged.
				MemberSubsoil clone = DeepClone(this);
				clone.rotation = rotation;
				return clone;
			}
			/// <summary>
			/// Modify line support after automatic division of lines
			/// </summary>
			/// <param name="m"></param>
			/// <param name="supports"></param>
			/// <param name="mem"></param>
			/// <param name="membersList"></param>
			public void Modify(StructureModification.MemberSubsoilModification m,
				Supports supports, VelkaData.Members mem, ref List<int> membersList)
			{
				// Any null argument makes the call do nothing, and membersList is left as it was.
				if (m != null && supports != null && mem != null && membersList != null)
				{
					List<int> common = Enumerable.Intersect(this.members, membersList).ToList();
					// If every member of this subsoil is being modified, it is scaled in place;
					// otherwise the common members move to a new scaled copy.
					if (Enumerable.Except(members, common).Count() == 0)
					{
						Modify(m);
					}
					else
					{
						int count = supports.member_subsoil.Count;
						// New id is the largest key plus one; components and eccentricity are deep
						// cloned so scaling the copy does not change this subsoil.
						MemberSubsoil newSubsoil = new MemberSubsoil(supports.member_subsoil.Keys.Max() + 1,
							count, common, DeepClone(components), DeepClone(rotation),
							eccentricity == null ? null : DeepClone(eccentricity));

						newSubsoil.Modify(m);
						supports.AddMemberSubsoil(newSubsoil);

						for (int j = 0; j < common.Count; j++)
						{
							// Each moved member is pointed at the new subsoil so it no longer uses
							// this one.
							mem.GetMemberById(common[j]).SetSubsoil(newSubsoil);
						}
						this.members = Enumerable.Except(members, common).ToList();
					}

					// Members handled here are taken out of the caller's list, so the next subsoil
					// does not process them again.
					membersList = Enumerable.Except(membersList, common).ToList();
				}
			}
			private void Modify(StructureModification.MemberSubsoilModification m)
			{
				if (m != null)
				{
					for (int j = 0; j < components.Count; j++)
					{
						if (components[j] is Spring_linear s)
						{
							switch (s.direction)
							{
								case direction.x:
									// A factor within 1e-21 of 1 leaves the stiffness as it is,
									// e.g. 1.0 does nothing while 1.5 scales c by 1.5.
									if (Math.Abs(m.factor_x - 1) > 1e-21)
									{ s.ModifyC(s.c * m.factor_x); }
									break;
								case direction.y:
									if (Math.Abs(m.factor_y - 1) > 1e-21)
									{ s.ModifyC(s.c * m.factor_y); }
									break;
								case direction.z:
									if (Math.Abs(m.factor_z - 1) > 1e-21)
									{ s.ModifyC(s.c * m.factor_z); }
									break;
								case direction.shear_x:
									if (Math.Abs(m.factor_shear_x - 1) > 1e-21)
									{ s.ModifyC(s.c * m.factor_shear_x); }
									break;
								case direction.shear_y:
									if (Math.Abs(m.factor_shear_y - 1) > 1e-21)
									{ s.ModifyC(s.c * m.factor_shear_y); }
									break;
								case direction.shear_z:
									if (Math.Abs(m.factor_shear_z - 1) > 1e-21)
									{ s.ModifyC(s.c * m.factor_shear_z); }
									break;
								case direction.phi_x:
									if (Math.Abs(m.factor_phi_x - 1) > 1e-21)
									{ s.ModifyC(s.c * m.factor_phi_x); }
									break;
								// Only the seven subsoil directions are allowed; any other
								// direction throws, after earlier components may already have been
								// scaled.
								default:
									throw new Exception("Unknown direction " + s.direction.ToString() +
										" in MemberSubsoil " + id.ToString() + ".");
							}
						}
						else
						{
							// A nonlinear component throws, which can leave scaling done only
							// partway.
							throw new Exception("Component " + components[j].ToString() + " in MemberSubsoil " +
								id.ToString() + " does not inherite Spring_linear.");
						}
					}
				}
			}
			/// <summary>
			/// Modify member subsoil after deactivation of nonlinearity
			/// </summary>
			public void ModifyDeactivateNonlinearity()
			{
				int count = components.Count;
				for (int j = 0; j < count; j++)
				{
					if (components[j] is Spring_linear s)
					{
						// The rebuilt spring does not copy the on/off state; rigid springs get NaN
						// as stiffness.
						this.components[j] = new Spring_linear(s.direction,
							s.rigid == true ? double.NaN : s.c,
							s.rigid);
					}
				}
			}
		}
	}
}
