/*
 * Converts member-load descriptions parsed from XML (strain, rotation and form-finding inputs)
 * into the solver's own load objects. Each constructor copies direction, values and distances and
 * converts enum fields through the Convert helpers. A rotation is resolved only when the input
 * carries one. The two aggregate classes gather every non-null input list into one components
 * list, in a fixed order per list type. Connected local strain segments can be joined with Merge.
 * For loads at the start or end of a member chain, TryFindNode picks the chain's outer node from
 * the member ids in the set and the nodes of their lines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static SolverMi.XML;
using NameObject = System.Collections.Generic.KeyValuePair<string, object>;
using System.Reflection;
using SolverMc;

namespace SolverM
{
		public partial class VelkaData
		{
				public partial class MemberLoad_concentrated_strain : MemberLoad_Strain_base
				{
						public distance_type distance_type { get; private set; }
						public projection? distance_on { get; private set; }
						public Rotation rotation { get; private set; }

						/// <summary>
						/// Optional inputs are guarded: distance_on is set only when the XML flag
						/// distance_onSpecified is true, so it stays null otherwise. rotation stays
						/// null when the input has none, because AssignRotation is called only for
						/// a non-null rotation.
						/// </summary>
						public MemberLoad_concentrated_strain(member_load_concentrated_strain m, VelkaData vd)
						{
								this.direction = ConvertDirection(m.direction);
								this.values = m.values;
								this.distances = m.distances;
								this.distance_type = ConvertDistanceType(m.type);
								if (m.distance_onSpecified)
										this.distance_on = ConvertProjection(m.distance_on);
								// AssignRotation receives the VelkaData, presumably so the
								// rotation can be resolved against model data; local variants take
								// no VelkaData and never get a rotation.
								if (m.rotation != null)
										this.rotation = Rotation.AssignRotation(m.rotation, vd);
						}
				}

				[Serializable]
				public class MemberLoad_variable_local_strain : MemberLoad_Strain_base
				{
						public direction? direction { get; private set; }
						public double[] values { get; private set; }
						public double[] distances { get; private set; }
						public distance_type distance_type { get; private set; }
						/// <summary>
						/// The values and distances arrays are taken by reference from the input
						/// object, not copied, so later changes to either side are shared until
						/// Merge replaces them.
						/// </summary>
						public MemberLoad_variable_local_strain(member_load_variable_local_strain m)
						{
								this.direction = ConvertDirection(m.direction);
								this.values = m.values;
								this.distances = m.distances;
								this.distance_type = ConvertDistanceType(m.type);
						}

						/// <summary>
						/// Extends this segment in place with vs0 when the two join end to start;
						/// vs0 is not changed, and false means neither object changed.
						/// </summary>
						public bool Merge(MemberLoad_variable_local_strain vs0)
						{
								// Joining needs the same direction and distance type, plus an
								// exact double match between this segment's last value and
								// distance and vs0's first ones. Last() and First() throw on empty
								// arrays.
								bool cond = this.direction == vs0.direction &&
														this.distance_type == vs0.distance_type &&
														this.values.Last() == vs0.values.First() &&
														this.distances.Last() == vs0.distances.First();

								if (cond)
								{
										List<double> tmpValues = this.values.ToList();
										// vs0's first entry repeats this segment's last entry, so
										// CopyArray is given start 1 and count Length - 1 to
										// append only the entries after it. For example, values
										// [0, 2] merged with [2, 5] would give [0, 2, 5].
										tmpValues.AddRange(vs0.values.CopyArray(1, vs0.values.Length - 1));
										this.values = tmpValues.ToArray();

										// Distances are joined the same way as values, so both
										// arrays grow by the same number of entries when the input
										// arrays already had matching lengths.
										List<double> tmpDist = this.distances.ToList();
										tmpDist.AddRange(vs0.distances.CopyArray(1, vs0.distances.Length - 1));
										this.distances = tmpDist.ToArray();
								}

								// On true the caller can drop vs0, because its data now lives in
								// this object.
								return cond;
						}
				}

				[Serializable]
				public class MemberLoad_variable_strain : MemberLoad_Strain_base
				{
						public direction? direction { get; private set; }
						public double[] values { get; private set; }
						public double[] distances { get; private set; }
						public distance_type distance_type { get; private set; }
						public projection? distance_on { get; private set; }
						public projection on { get; private set; }
						public Rotation rotation { get; private set; }

						/// <summary>
						/// Same pattern as the concentrated strain, plus the on projection, which
						/// is always converted because it is not optional in the input.
						/// </summary>
						public MemberLoad_variable_strain(member_load_variable_strain m, VelkaData vd)
						{
								this.direction = ConvertDirection(m.direction);
								this.values = m.values;
								this.distances = m.distances;
								this.distance_type = ConvertDistanceType(m.type);
								this.on = ConvertProjection(m.on);
								if (m.distance_onSpecified)
										this.distance_on = ConvertProjection(m.distance_on);
								if (m.rotation != null)
										this.rotation = Rotation.AssignRotation(m.rotation, vd);
						}
				}

				[Serializable]
				public class MemberLoad_Rotation : MemberLoad_base
				{
						/// <summary>
						/// Starts as an empty list, so a rotation with no sub-loads still has a
						/// usable, empty components list.
						/// </summary>
						public List<MemberLoad_Rotation_base> components { get; private set; } = new List<MemberLoad_Rotation_base>();

						/// <summary>
						/// Each non-null list is added in this order: uniform_local, uniform,
						/// concentrated_local, concentrated, variable_local, variable. Components
						/// of one kind therefore stay together and keep their input order; null
						/// lists are skipped.
						/// </summary>
						public MemberLoad_Rotation(member_rotation mr, VelkaData vd)
						{
								if (mr.uniform_local != null)
										for (int i = 0; i < mr.uniform_local.Count(); i++)
												components.Add(new MemberLoad_uniform_local_rotation(mr.uniform_local[i]));
								if (mr.uniform != null)
										for (int i = 0; i < mr.uniform.Count(); i++)
												components.Add(new MemberLoad_uniform_rotation(mr.uniform[i], vd));
								if (mr.concentrated_local != null)
										for (int i = 0; i < mr.concentrated_local.Count(); i++)
												components.Add(new MemberLoad_concentrated_local_rotation(mr.concentrated_local[i]));
								if (mr.concentrated != null)
										for (int i = 0; i < mr.concentrated.Count(); i++)
												components.Add(new MemberLoad_concentrated_rotation(mr.concentrated[i], vd));
								if (mr.variable_local != null)
										for (int i = 0; i < mr.variable_local.Count(); i++)
												components.Add(new MemberLoad_variable_local_rotation(mr.variable_local[i]));
								if (mr.variable != null)
										for (int i = 0; i < mr.variable.Count(); i++)
												components.Add(new MemberLoad_variable_rotation(mr.variable[i], vd));
						}

				}

				[Serializable]
				public class MemberLoad_Rotation_base
				{
						/// <summary>
						/// Reads the direction through reflection so callers holding only the base
						/// type can get it without casting. Every rotation subclass here declares a
						/// public direction property of type direction?.
						/// </summary>
						public direction? GetDirection()
						{
								direction? dir = null;
								// The lookup uses the runtime type, so the property found is the
								// one the subclass declares. A type without such a property leaves
								// dir null.
								PropertyInfo property = this.GetType().GetProperty("direction");
								if (property != null)
								{
										// The boxed value is cast back to direction?; a null value
										// gives null, not an exception.
										dir = (direction?)property.GetValue(this, null);
								}
								return dir;
						}
				}

				[Serializable]
				public class MemberLoad_uniform_local_rotation : MemberLoad_Rotation_base
				{
						public direction? direction { get; private set; }
						public double value { get; private set; } = double.NaN;

						public MemberLoad_uniform_local_rotation(member_load_uniform_local_rotation m)
						{
								this.direction = ConvertDirection(m.direction);
								this.value = m.value;
						}
				}

				[Serializable]
				public class MemberLoad_uniform_rotation : MemberLoad_Rotation_base
				{
						public direction? direction { get; private set; }
						public double value { get; private set; } = double.NaN;
						public projection on { get; private set; }
						public Rotation rotation { get; private set; }

						/// <summary>
						/// A uniform rotation has no distances. It carries one value, the on
						/// projection, and an optional rotation resolved through vd.
						/// </summary>
						public MemberLoad_uniform_rotation(member_load_uniform_rotation m, VelkaData vd)
						{
								this.direction = ConvertDirection(m.direction);
								this.value = m.value;
								this.on = ConvertProjection(m.on);
								if (m.rotation != null)
										this.rotation = Rotation.AssignRotation(m.rotation, vd);
						}
				}

				[Serializable]
				public class MemberLoad_concentrated_local_rotation : MemberLoad_Rotation_base
				{
						public direction? direction { get; private set; }
						public double[] values { get; private set; }
						public double[] distances { get; private set; }
						public distance_type distance_type { get; private set; }
						public MemberLoad_concentrated_local_rotation(member_load_concentrated_local_rotation m)
						{
								this.direction = ConvertDirection(m.direction);
								this.values = m.values;
								this.distances = m.distances;
								this.distance_type = ConvertDistanceType(m.type);
						}
				}

				[Serializable]
				public class MemberLoad_concentrated_rotation : MemberLoad_Rotation_base
				{
						public direction? direction { get; private set; }
						public double[] values { get; private set; }
						public double[] distances { get; private set; }
						public distance_type distance_type { get; private set; }
						public projection? distance_on { get; private set; }
						public Rotation rotation { get; private set; }

						/// <summary>
						/// Concentrated rotations hold parallel values and distances arrays. Like
						/// the strain variant, distance_on and rotation are filled only when
						/// present in the input.
						/// </summary>
						public MemberLoad_concentrated_rotation(member_load_concentrated_rotation m, VelkaData vd)
						{
								this.direction = ConvertDirection(m.direction);
								this.values = m.values;
								this.distances = m.distances;
								this.distance_type = ConvertDistanceType(m.type);
								if (m.distance_onSpecified)
										this.distance_on = ConvertProjection(m.distance_on);
								if (m.rotation != null)
										this.rotation = Rotation.AssignRotation(m.rotation, vd);
						}
				}

				[Serializable]
				public class MemberLoad_variable_local_rotation : MemberLoad_Rotation_base
				{
						public direction? direction { get; private set; }
						public double[] values { get; private set; }
						public double[] distances { get; private set; }
						public distance_type distance_type { get; private set; }
						public MemberLoad_variable_local_rotation(member_load_variable_local_rotation m)
						{
								this.direction = ConvertDirection(m.direction);
								this.values = m.values;
								this.distances = m.distances;
								this.distance_type = ConvertDistanceType(m.type);
						}
				}

				[Serializable]
				public class MemberLoad_variable_rotation : MemberLoad_Rotation_base
				{
						public direction? direction { get; private set; }
						public double[] values { get; private set; }
						public double[] distances { get; private set; }
						public distance_type distance_type { get; private set; }
						public projection? distance_on { get; private set; }
						public projection on { get; private set; }
						public Rotation rotation { get; private set; }

						/// <summary>
						/// This variant carries every optional field: the on projection is always
						/// converted, while distance_on and rotation are filled only when present.
						/// </summary>
						public MemberLoad_variable_rotation(member_load_variable_rotation m, VelkaData vd)
						{
								this.direction = ConvertDirection(m.direction);
								this.values = m.values;
								this.distances = m.distances;
								this.distance_type = ConvertDistanceType(m.type);
								this.on = ConvertProjection(m.on);
								if (m.distance_onSpecified)
										this.distance_on = ConvertProjection(m.distance_on);
								if (m.rotation != null)
										this.rotation = Rotation.AssignRotation(m.rotation, vd);
						}
				}

				[Serializable]
				public partial class MemberLoad_Formfinding : MemberLoad_base
				{
						public List<MemberLoad_Formfinding_base> components { get; private set; } = new List<MemberLoad_Formfinding_base>();

						/// <summary>
						/// Builds one component per entry of each non-null form-finding list, in
						/// the order written below. Each force list is tagged with its
						/// load_type_form_finding kind. VD is passed by reference into each load
						/// constructor.
						/// </summary>
						public MemberLoad_Formfinding(member_form_finding mp, ref VelkaData VD)
						{
								// Average, minimal, maximal, density and horizontal-component
								// loads pass null for the member set, because they do not refer to
								// a chain end.
								if (mp.average_load != null)
										for (int i = 0; i < mp.average_load.Count(); i++)
												components.Add(new MemberLoad_formfinding_load(mp.average_load[i].value, mp.average_load[i].direction_type, load_type_form_finding.AverageForce, mp.average_load[i].load_type, null, ref VD));
								if (mp.minimal_load != null)
										for (int i = 0; i < mp.minimal_load.Count(); i++)
												components.Add(new MemberLoad_formfinding_load(mp.minimal_load[i].value, mp.minimal_load[i].direction_type, load_type_form_finding.MinimalForce, mp.minimal_load[i].load_type, null, ref VD));
								if (mp.maximal_load != null)
										for (int i = 0; i < mp.maximal_load.Count(); i++)
												components.Add(new MemberLoad_formfinding_load(mp.maximal_load[i].value, mp.maximal_load[i].direction_type, load_type_form_finding.MaximalForce, mp.maximal_load[i].load_type, null, ref VD));
								if (mp.load_density != null)
										for (int i = 0; i < mp.load_density.Count(); i++)
												components.Add(new MemberLoad_formfinding_load(mp.load_density[i].value, mp.load_density[i].direction_type, load_type_form_finding.ForceDensity, mp.load_density[i].load_type, null, ref VD));
								if (mp.horizontal_load_component != null)
										for (int i = 0; i < mp.horizontal_load_component.Count(); i++)
												components.Add(new MemberLoad_formfinding_load(mp.horizontal_load_component[i].value, mp.horizontal_load_component[i].direction_type, load_type_form_finding.HorizontalForceComponent, mp.horizontal_load_component[i].load_type, null, ref VD));
								// Start and end loads, including the minimum variants, pass
								// mp.member_set; TryFindNode uses such a set to locate the chain's
								// first or last node.
								if (mp.load_at_the_start != null)
										for (int i = 0; i < mp.load_at_the_start.Count(); i++)
												components.Add(new MemberLoad_formfinding_load(mp.load_at_the_start[i].value, mp.load_at_the_start[i].direction_type, load_type_form_finding.ForceAtTheStart, mp.load_at_the_start[i].load_type, mp.member_set, ref VD));
								if (mp.load_at_the_end != null)
										for (int i = 0; i < mp.load_at_the_end.Count(); i++)
												components.Add(new MemberLoad_formfinding_load(mp.load_at_the_end[i].value, mp.load_at_the_end[i].direction_type, load_type_form_finding.ForceAtTheEnd, mp.load_at_the_end[i].load_type, mp.member_set, ref VD));
								if (mp.minimum_load_at_the_start != null)
										for (int i = 0; i < mp.minimum_load_at_the_start.Count(); i++)
												components.Add(new MemberLoad_formfinding_load(mp.minimum_load_at_the_start[i].value, mp.minimum_load_at_the_start[i].direction_type, load_type_form_finding.MinimumForceAtTheStart, mp.minimum_load_at_the_start[i].load_type, mp.member_set, ref VD));
								if (mp.minimum_load_at_the_end != null)
										for (int i = 0; i < mp.minimum_load_at_the_end.Count(); i++)
												components.Add(new MemberLoad_formfinding_load(mp.minimum_load_at_the_end[i].value, mp.minimum_load_at_the_end[i].direction_type, load_type_form_finding.MinimumForceAtTheEnd, mp.minimum_load_at_the_end[i].load_type, mp.member_set, ref VD));
								// Length targets take only a value and a lenght_type; no direction
								// or load type is passed.
								if (mp.lenght_resulting_absolute != null)
										for (int i = 0; i < mp.lenght_resulting_absolute.Count(); i++)
												components.Add(new MemberLoad_formfinding_lenght(mp.lenght_resulting_absolute[i].value, lenght_type.ResultingAbsolute));
								if (mp.lenght_resulting_relative != null)
										for (int i = 0; i < mp.lenght_resulting_relative.Count(); i++)
												components.Add(new MemberLoad_formfinding_lenght(mp.lenght_resulting_relative[i].value, lenght_type.ResultingRelative));
								if (mp.lenght_undeformed_absolute != null)
										for (int i = 0; i < mp.lenght_undeformed_absolute.Count(); i++)
												components.Add(new MemberLoad_formfinding_lenght(mp.lenght_undeformed_absolute[i].value, lenght_type.UndeformedAbsolute));
								if (mp.lenght_undeformed_relative != null)
										for (int i = 0; i < mp.lenght_undeformed_relative.Count(); i++)
												components.Add(new MemberLoad_formfinding_lenght(mp.lenght_undeformed_relative[i].value, lenght_type.UndeformedRelative));
								// Resulting sags pass no node, while low-point sags below resolve
								// theirs through VD.GetNodeById.
								if (mp.sag_resulting_absolute != null)
										for (int i = 0; i < mp.sag_resulting_absolute.Count(); i++)
												components.Add(new MemberLoad_formfinding_sag(mp.sag_resulting_absolute[i].value, mp.sag_resulting_absolute[i].direction_type, sag_type.ResultingAbsolute, null));
								if (mp.sag_resulting_relative != null)
										for (int i = 0; i < mp.sag_resulting_relative.Count(); i++)
												components.Add(new MemberLoad_formfinding_sag(mp.sag_resulting_relative[i].value, mp.sag_resulting_relative[i].direction_type, sag_type.ResultingRelative, null));
								// The low-point node id from the input is cast to int before
								// lookup.
								if (mp.sag_low_point_absolute != null)
										for (int i = 0; i < mp.sag_low_point_absolute.Count(); i++)
												components.Add(new MemberLoad_formfinding_sag(mp.sag_low_point_absolute[i].value, mp.sag_low_point_absolute[i].direction_type, sag_type.LowPointAbsolute, VD.GetNodeById((int)mp.sag_low_point_absolute[i].node)));
								if (mp.sag_low_point_relative != null)
										for (int i = 0; i < mp.sag_low_point_relative.Count(); i++)
												components.Add(new MemberLoad_formfinding_sag(mp.sag_low_point_relative[i].value, mp.sag_low_point_relative[i].direction_type, sag_type.LowPointRelative, VD.GetNodeById((int)mp.sag_low_point_relative[i].node)));
								// End prestress uses a dedicated component type with the
								// EndPrestress kind and the input's own load_type.
								if (mp.end_prestress != null)
										for (int i = 0; i < mp.end_prestress.Count(); i++)
												components.Add(new MemberLoad_formfinding_end_prestress(mp.end_prestress[i].value, load_type_form_finding.EndPrestress, mp.end_prestress[i].load_type));
						}

						/// <summary>
						/// Maps the XML load_type to the nested enum one to one: FORCE to force,
						/// STRESS to stress, and so on.
						/// </summary>
						public static MemberLoad_Formfinding.load_type ConvertMemberFormFindingType(SolverMi.XML.load_type d)
						{
								switch (d)
								{
										case SolverMi.XML.load_type.FORCE: return MemberLoad_Formfinding.load_type.force;

										case SolverMi.XML.load_type.STRESS: return MemberLoad_Formfinding.load_type.stress;

										case SolverMi.XML.load_type.SURFACE: return MemberLoad_Formfinding.load_type.surface;

										case SolverMi.XML.load_type.SAG: return MemberLoad_Formfinding.load_type.sag;

										case SolverMi.XML.load_type.ENDPRESTRESS: return MemberLoad_Formfinding.load_type.endprestress;

										// Any value outside the five handled cases throws, so a
										// new XML enum value needs a case here.
										default: throw new Exception("Unknow formfinding load type type :\"" + d.GetType().ToString());
								}
						}

						/// <summary>
						/// Returns true and the node id only for the four start or end kinds. Any
						/// other kind returns false, with node left at -1.
						/// </summary>
						public static bool TryFindNode(load_type_form_finding type, member_set_type member_set, ref VelkaData VD, out int node)
						{
								node = -1;
								bool found = false;
								// With several members, the chain's direction is worked out from
								// the first two or last two members. The if test uses Count() > 1,
								// so an empty set falls to the single-member branch, where First()
								// throws.
								if (member_set.members.Count() > 1)
								{
										// If the first member's last node is one of the second
										// member's end nodes, the chain continues from there and
										// the free start is the first node. For example, members
										// 1→2 and 2→3 give node 1. With 2→1 and 2→3, node 1 is not
										// shared, so the last node, 1, is the start.
										if (type == load_type_form_finding.ForceAtTheStart || type == load_type_form_finding.MinimumForceAtTheStart)
										{
												Member m = VD.GetMemberById((int)member_set.members.First());
												Member nextM = VD.GetMemberById((int)member_set.members[1]);
												// Nodes are compared with ==, so which nodes count
												// as shared depends on how the node type defines
												// equality.
												if (m.line.node.Last() == nextM.line.node.First() ||
														m.line.node.Last() == nextM.line.node.Last())
												{
														node = (int)m.line.node.First().id;
												}
												else
												{
														node = (int)m.line.node.Last().id;
												}
												found = true;
										}
										else if (type == load_type_form_finding.ForceAtTheEnd || type == load_type_form_finding.MinimumForceAtTheEnd)
										{
												Member m = VD.GetMemberById((int)member_set.members.Last());
												Member prevM = VD.GetMemberById((int)member_set.members[member_set.members.Count() - 2]);
												// This mirrors the start case on the last member: if
												// its last node touches the previous member, the
												// free end is its first node. For example, 2→3 after
												// 1→2 gives node 2, and 3→2 after 1→2 gives node 3.
												if (m.line.node.Last() == prevM.line.node.First() ||
														m.line.node.Last() == prevM.line.node.Last())
												{
														node = (int)m.line.node.First().id;
												}
												else
												{
														node = (int)m.line.node.Last().id;
												}
												found = true;
										}
								}
								else
								{
										// With one member, start means the first node of its line
										// and end means its last node, so the line's own
										// orientation decides.
										if (type == load_type_form_finding.ForceAtTheStart || type == load_type_form_finding.MinimumForceAtTheStart)
										{
												Member m = VD.GetMemberById((int)member_set.members.First());
												node = (int)m.line.node.First().id;
												found = true;
										}
										else if (type == load_type_form_finding.ForceAtTheEnd || type == load_type_form_finding.MinimumForceAtTheEnd)
										{
												Member m = VD.GetMemberById((int)member_set.members.Last());
												node = (int)m.line.node.Last().id;
												found = true;
										}
								}
								// found is true only when one of the four start or end kinds
								// matched in either branch.
								return found;
						}
				}
		}
}
