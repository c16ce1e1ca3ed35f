/*
 * Reads the mesh refinement part of a solver_input into typed objects and writes most of them back
 * out as text records for a mesh generator list. The Refinement constructor walks each refinement
 * collection of the input. Static Create factories pick a subclass from the runtime type of each
 * input element. Excluded nodes are registered on the node set of the VelkaData passed in.
 * AddLinesToListDIV then asks each stored object to append its records, each a string ending in
 * Environment.NewLine, to a caller-supplied list in a fixed category order. Member and
 * AutoMeshRefinement objects are kept but add no records there.
 */
using static SolverMi.XML;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SolverM
{
	public partial class VelkaData
	{
		/// <summary>
		/// Settings for finite elements mesh generator. This structure contains information about finite elements shape,
		/// mesh refinement
		/// -Added Shape_type, refinement (+cilcular, rectangular, line, member, mapped surface, mapped member, surface,
		/// surface triangle, solid, solid layered, auto mesh refinements)
		/// </summary>
		public partial class MeshSettings
		{
			/// <summary>
			/// The list properties start empty, while mapped_surface, mapped_member and
			/// auto_mesh_refinement stay null unless the input supplies them.
			/// </summary>
			[Serializable]
			public class Refinement
			{
				public List<Nodal> nodals { get; private set; } = new List<Nodal>();
				public List<Line> lines { get; private set; } = new List<Line>();
				public List<Member> members { get; private set; } = new List<Member>();
				public List<Surface> surfaces { get; private set; } = new List<Surface>();
				public List<Solid> solids { get; private set; } = new List<Solid>();
				public List<SolidLayered> solids_layered { get; private set; } = new List<SolidLayered>();
				public List<SurfaceWithTriangleMesh> triangle_on_surfaces { get; private set; } = new List<SurfaceWithTriangleMesh>();
				public MappedSurface mapped_surface { get; private set; }
				public MappedMember mapped_member { get; private set; }
				public AutoMeshRefinement auto_mesh_refinement { get; private set; }

				/// <summary>
				/// Returns with every list empty when the input has no mesh settings or no
				/// refinement settings. Each collection is converted in input order, so records
				/// within a category later come out in that same order. Nodal refinements resolve
				/// node ids through vd.GetNodeById, so vd must be able to resolve those ids when
				/// this runs.
				/// </summary>
				public Refinement(solver_input si, VelkaData vd)
				{
					if (si.mesh_settings == null) return;
					var s = si.mesh_settings.refinement_settings;
					if (s != null)
					{
						if (s.nodal_mesh_refinement != null)
						{
							var cnt = s.nodal_mesh_refinement.Count();
							for (int i = 0; i < cnt; i++)
							{
								var n = s.nodal_mesh_refinement[i];
								// Create chooses Cilcular or Rectangular from the element's
								// runtime type and throws for any other subtype.
								if (n != null) nodals.Add(Nodal.Create(n, vd));
								else throw new Exception("Unknown nodal_mesh_refinement \"" + s.nodal_mesh_refinement[i].ToString() + "\".");
							}
						}
						if (s.line_mesh_refinement != null)
						{
							var cnt = s.line_mesh_refinement.Count();
							for (int i = 0; i < cnt; i++)
							{
								// Line.Create picks the element-count, element-length or gradual
								// subclass from the runtime type and throws for anything else.
								lines.Add(Line.Create(s.line_mesh_refinement[i]));
							}
						}
						if (s.member_mesh_refinement != null)
						{
							var cnt = s.member_mesh_refinement.Count();
							for (int i = 0; i < cnt; i++)
							{
								members.Add(new Member(s.member_mesh_refinement[i], vd));
							}
						}
						if (s.surface_mesh_refinement != null)
						{
							var cnt = s.surface_mesh_refinement.Count();
							for (int i = 0; i < cnt; i++)
							{
								surfaces.Add(new Surface(s.surface_mesh_refinement[i]));
							}
						}
						if (s.surface_mesh_refinement_triangle != null)
						{
							// Unlike the other categories, the triangle setting is a single input
							// object, so it becomes one entry of the list.
							triangle_on_surfaces.Add(new SurfaceWithTriangleMesh(s.surface_mesh_refinement_triangle));
						}
						if (s.solid_mesh_refinement != null)
						{
							var cnt = s.solid_mesh_refinement.Count();
							for (int i = 0; i < cnt; i++)
							{
								solids.Add(new Solid(s.solid_mesh_refinement[i]));
							}
						}
						if (s.solid_layered_mesh != null)
						{
							var cnt = s.solid_layered_mesh.Count();
							for (int i = 0; i < cnt; i++)
							{
								solids_layered.Add(new SolidLayered(s.solid_layered_mesh[i]));
							}
						}
						// The mapped-mesh and auto-refinement settings are single objects rather
						// than lists, so each is stored directly.
						if (s.prefer_mapped_mesh != null)
						{
							mapped_surface = new MappedSurface(s.prefer_mapped_mesh);
						}
						if (s.prefer_mapped_mesh_on_member != null)
						{
							mapped_member = new MappedMember(s.prefer_mapped_mesh_on_member);
						}
						if (s.auto_mesh_refinement != null)
						{
							auto_mesh_refinement = new AutoMeshRefinement(s.auto_mesh_refinement);
						}
						// Excluded node ids are not kept on this object; they are appended to the
						// collection owned by vd's nodes, and only when refinement settings exist.
						vd.nodes.nodeDiscardedFromMesh.AddRange(VelkaData.ConvertUintArray(s.excluded_nodes));
					}
				}

				public void AddMemberRefinement(int member_id, List<VelkaData.MemberPart> parts)
				{

				}

				/// <summary>
				/// Adds a refinement for one member only when at least one node id is given and ids
				/// and distances pair one to one; otherwise the call does nothing. For example, two
				/// node ids with two distances add one Member, while two ids with three distances
				/// add nothing. Both lists are stored by reference, so later changes by the caller
				/// show through.
				/// </summary>
				public void AddMemberRefinement(int member_id, List<int?> nodes_id, List<double> distances, distance_type distance_type = distance_type.Percentage)
				{
					if (nodes_id.Count > 0 && nodes_id.Count == distances.Count) members.Add(new Member(member_id, nodes_id, distances, distance_type));
				}

				/// <summary>
				/// Appends records by category: nodal, line, surface, solid, layered solid,
				/// triangle surfaces, then mapped surfaces and mapped members. Member refinements
				/// and auto_mesh_refinement produce no records here. Numbers are turned into text
				/// with the current culture, so the decimal separator follows the running thread's
				/// culture settings.
				/// </summary>
				public void AddLinesToListDIV(List<string> list)
				{
					foreach (var n in nodals)
					{
						n.AddLinesToListDIV(list);
					}
					foreach (var l in lines) l.AddLinesToListDIV(list);
					foreach (var s in surfaces) s.AddLinesToListDIV(list);
					foreach (var s in solids) s.AddLinesToListDIV(list);
					foreach (var s in solids_layered) s.AddLinesToListDIV(list);
					foreach (var t in triangle_on_surfaces) t.AddLinesToListDIV(list);
					if (mapped_surface != null) mapped_surface.AddLinesToListDIV(list);
					if (mapped_member != null) mapped_member.AddLinesToListDIV(list);
				}

				[Serializable]
				public class Nodal
				{
					public List<Node> nodes { get; private set; } = new List<Node>();
					public List<double[]> points { get; private set; } = new List<double[]>();

					/// <summary>
					/// Needs at least one of nodes and point, or it throws. When both are given,
					/// only nodes are read and points stays empty. Each node id is resolved to a
					/// Node object at construction, so records later use the node's coordinates as
					/// they are then.
					/// </summary>
					public Nodal(nodal_mesh_refinement_base b, VelkaData vd)
					{
						if (b.nodes == null && b.point == null) throw new Exception("No nodes or points specified in nodal mesh refinement: \"" + b.ToString() + "\"");
						if (b.nodes != null)
						{
							var cnt = b.nodes.Count();
							for (int i = 0; i < cnt; i++)
							{
								nodes.Add(vd.GetNodeById((int)b.nodes[i]));
							}
						}
						else
						{
							if (b.point != null)
							{
								foreach (var p in b.point)
								{
									points.Add(VelkaData.ConvertPoint(p));
								}
							}
						}
					}

					/// <summary>
					/// Dispatches on the runtime type of the input: circular input yields Cilcular,
					/// rectangular input yields Rectangular, and any other subtype throws with the
					/// type name.
					/// </summary>
					public static Nodal Create(nodal_mesh_refinement_base b, VelkaData vd)
					{
						Nodal n;
						var c = b as nodal_mesh_refinement_circular;
						if (c != null)
						{
							n = new Cilcular(c, vd);
						}
						else
						{
							var r = b as nodal_mesh_refinement_rectangular;
							if (r != null)
							{
								n = new Rectangular(r, vd);
							}
							else throw new Exception("Unknown Nodal Refinement \"" + b.GetType().ToString() + "\".");
						}
						return n;
					}

					/// <summary>
					/// The subclasses declare their own AddLinesToListDIV that hides this one
					/// instead of overriding it, so this method casts to the runtime type to reach
					/// them. Calling it on an object that is neither subclass throws.
					/// </summary>
					public void AddLinesToListDIV(List<string> list)
					{
						var n = this as Cilcular;
						if (n != null)
						{
							n.AddLinesToListDIV(list);
						}
						else
						{
							var r = this as Rectangular;
							if (r != null)
							{
								r.AddLinesToListDIV(list);
							}
							else throw new Exception("Unknown nodal_mesh_refinement_circular_type \"" + this.ToString() + "\".");

						}
					}
				}

				[Serializable]
				public class Cilcular : Nodal
				{
					public enum e_type
					{
						Radial, Gradually, Combination_rad_grad, Trapezoid
					}
					public e_type type { get; private set; }
					public double radius { get; private set; }
					public double inner_finite_element_length { get; private set; }
					public double outer_finite_element_length { get; private set; }
					public List<int> specific_surfaces { get; private set; } = new List<int>();


					/// <summary>
					/// The base constructor runs first and fills nodes or points. The type
					/// conversion then throws for an unknown input type before the remaining fields
					/// are copied.
					/// </summary>
					public Cilcular(nodal_mesh_refinement_circular r, VelkaData vd) : base(r, vd)
					{
						type = ConvertCircularType(r.type);
						radius = r.radius;
						inner_finite_element_length = r.inner_finite_element_length;
						outer_finite_element_length = r.outer_finite_element_length;
						specific_surfaces = VelkaData.ConvertUintArrayToList(r.specific_surfaces);
					}

					/// <summary>
					/// Writes one record per node and then one per free point. Each holds the type
					/// tag, x, y, z, radius and the inner and outer element lengths, separated by
					/// five spaces. When specific surfaces are listed, every location record is
					/// followed by its own INFS record. For example, surfaces 3 and 7 give "INFS
					/// 3   7".
					/// </summary>
					public void AddLinesToListDIV(List<string> list)
					{
						for (int i = 0; i < nodes.Count; i++)
						{
							list.Add(GetTypeString() + "     " + nodes[i].coordinate[0] + "     " +
								nodes[i].coordinate[1] + "     " + nodes[i].coordinate[2] + "     " +
								radius + "     " + inner_finite_element_length + "     " + outer_finite_element_length + Environment.NewLine);
							if (specific_surfaces.Count > 0)
							{
								string line = "INFS";
								foreach (var s in specific_surfaces)
								{
									line += "   " + s;
								}
								list.Add(line + Environment.NewLine);
							}
						}

						foreach (var p in points)
						{
							list.Add(string.Format("{0}     {1}     {2}     {3}     {4}     {5}     {6}{7}", GetTypeString(), p[0], p[1], p[2], radius, inner_finite_element_length, outer_finite_element_length, Environment.NewLine));
							if (specific_surfaces.Count > 0)
							{
								string line = "INFS";
								foreach (var s in specific_surfaces)
								{
									line += "   " + s;
								}
								list.Add(line + Environment.NewLine);
							}
						}
					}

					/// <summary>
					/// Maps each e_type member to its four-letter record tag. The default branch is
					/// reached only for a value outside the four named members.
					/// </summary>
					private string GetTypeString()
					{
						string ret;
						switch (type)
						{
							case e_type.Gradually: ret = "DENG"; break;
							case e_type.Radial: ret = "DENW"; break;
							case e_type.Combination_rad_grad: ret = "DENS"; break;
							case e_type.Trapezoid: ret = "DENQ"; break;
							default: throw new Exception("Unknown nodal_mesh_refinement_circular_type \"" + type.ToString() + "\".");
						}
						return ret;
					}

					/// <summary>
					/// Translates the input enum one to one onto e_type and throws for any value
					/// outside the four known cases.
					/// </summary>
					private e_type ConvertCircularType(nodal_mesh_refinement_circular_types t)
					{
						switch (t)
						{
							case nodal_mesh_refinement_circular_types.GRADUALLY: return e_type.Gradually;
							case nodal_mesh_refinement_circular_types.RADIAL: return e_type.Radial;
							case nodal_mesh_refinement_circular_types.RADIAL_AND_GRADUALLY_COMBINED: return e_type.Combination_rad_grad;
							case nodal_mesh_refinement_circular_types.TRAPEZOID: return e_type.Trapezoid;
							default: throw new Exception("Unknown nodal_mesh_refinement_circular_type \"" + t.ToString() + "\".");
						}
					}
				}

				[Serializable]
				public class Rectangular : Nodal
				{
					public double FE_length { get; private set; }
					public double[] vectorU { get; private set; }
					public double[] vectorV { get; private set; }

					/// <summary>
					/// vectorU and vectorV are copied component by component into new three-element
					/// arrays, and each stays null when the input omits it.
					/// </summary>
					public Rectangular(nodal_mesh_refinement_rectangular r, VelkaData vd) : base(r, vd)
					{
						FE_length = r.inside_finite_element_length;
						if (r.vectorU != null)
						{
							vectorU = new double[3];
							vectorU[0] = r.vectorU.x;
							vectorU[1] = r.vectorU.y;
							vectorU[2] = r.vectorU.z;
						}
						if (r.vectorV != null)
						{
							vectorV = new double[3];
							vectorV[0] = r.vectorV.x;
							vectorV[1] = r.vectorV.y;
							vectorV[2] = r.vectorV.z;
						}
					}

					/// <summary>
					/// Each DENR record holds the location's x, y and z, then the three vectorU
					/// components, then the three vectorV components, then FE_length: ten values
					/// after the tag. Nodes are written first, then free points.
					/// </summary>
					public void AddLinesToListDIV(List<string> list)
					{
						for (int i = 0; i < nodes.Count; i++)
						{
							list.Add("DENR     " + nodes[i].coordinate[0] + "     " +
								 nodes[i].coordinate[1] + "     " + nodes[i].coordinate[2] + "     " +
								 vectorU[0] + "     " + vectorU[1] + "     " + vectorU[2] + "     " +
								 vectorV[0] + "     " + vectorV[1] + "     " + vectorV[2] + "     " +
								 FE_length + Environment.NewLine);
						}
						foreach (var p in points)
						{
							list.Add(string.Format("DENR     {0}     {1}     {2}     {3}     {4}     {5}     {6}     {7}     {8}     {9}{10}", p[0], p[1], p[2], vectorU[0], vectorU[1], vectorU[2], vectorV[0], vectorV[1], vectorV[2], FE_length, Environment.NewLine));
						}
					}
				}

				[Serializable]
				public class Line
				{
					public List<int> lines { get; private set; } = new List<int>();
					public int layers { get; private set; }

					/// <summary>
					/// Input ids are cast to int. layers is read for every subtype and becomes the
					/// last field of each record. A missing id list leaves lines empty, so no
					/// records are written.
					/// </summary>
					public Line(line_mesh_refinement_base b)
					{
						if (b.lines != null)
						{
							var cnt = b.lines.Count();
							for (int i = 0; i < cnt; i++)
							{
								lines.Add((int)b.lines[i]);
							}
						}
						layers = (int)b.layers_count;
					}

					/// <summary>
					/// Dispatches on runtime type to one of three subclasses, checked in the order
					/// count, length, gradual. Any other subtype throws with its type name.
					/// </summary>
					public static Line Create(line_mesh_refinement_base b)
					{
						Line l;
						var c = b as line_mesh_refinement_number_of_finite_elements;
						if (c != null)
						{
							l = new LineElementCount(c);
						}
						else
						{
							var r = b as line_mesh_refinement_target_finite_element_length;
							if (r != null)
							{
								l = new LineElementLength(r);
							}
							else
							{
								var s = b as line_mesh_refinement_gradually;
								if (s != null)
								{
									l = new LineGradually(s);
								}
								else throw new Exception("Unknown Line Refinement \"" + b.GetType().ToString() + "\".");
							}
						}
						return l;
					}

					/// <summary>
					/// Subclass methods hide rather than override this one, so it casts down to
					/// reach them and throws when no subclass matches.
					/// </summary>
					public void AddLinesToListDIV(List<string> list)
					{
						var n = this as LineElementCount;
						if (n != null)
						{
							n.AddLinesToListDIV(list);
						}
						else
						{
							var r = this as LineElementLength;
							if (r != null)
							{
								r.AddLinesToListDIV(list);
							}
							else
							{
								var g = this as LineGradually;
								if (g != null)
								{
									g.AddLinesToListDIV(list);
								}
								else throw new Exception("Unknown line_mesh_refinement \"" + this.ToString() + "\".");
							}
						}
					}
				}

				[Serializable]
				public class LineElementCount : Line
				{
					public int FE_count { get; private set; }

					public LineElementCount(line_mesh_refinement_number_of_finite_elements r) : base(r)
					{
						FE_count = (int)r.number_of_finite_elements;
					}

					public void AddLinesToListDIV(List<string> list)
					{
						for (int i = 0; i < lines.Count; i++)
						{
							list.Add("NUMB     " + lines[i] + "     " + FE_count + "     " + layers + Environment.NewLine);
						}
					}
				}

				[Serializable]
				public class LineElementLength : Line
				{
					public double FE_lenght { get; private set; }

					public LineElementLength(line_mesh_refinement_target_finite_element_length r) : base(r)
					{
						FE_lenght = r.length;
					}

					/// <summary>
					/// One LINE record per line id, carrying the target element length and the
					/// layer count.
					/// </summary>
					public void AddLinesToListDIV(List<string> list)
					{
						for (int i = 0; i < lines.Count; i++)
						{
							list.Add("LINE     " + lines[i] + "     " + FE_lenght + "     " + layers + Environment.NewLine);
						}
					}
				}

				[Serializable]
				public class LineGradually : Line
				{
					public int coef { get; private set; }

					public LineGradually(line_mesh_refinement_gradually r) : base(r)
					{
						coef = (int)r.number_of_rows;
					}

					/// <summary>
					/// One NLRS record per line id, carrying the number of rows read from the input
					/// and the layer count.
					/// </summary>
					public void AddLinesToListDIV(List<string> list)
					{
						for (int i = 0; i < lines.Count; i++)
						{
							list.Add("NLRS     " + lines[i] + "     " + coef + "     " + layers + Environment.NewLine);
						}
					}
				}

				[Serializable]
				public class Member
				{
					public List<int> members_id { get; private set; } = new List<int>();
					public List<int?> node_id { get; private set; }
					public distance_type distance_type { get; private set; }
					public List<double> distances { get; private set; } = new List<double>();

					/// <summary>
					/// When the input lists no members, the object stays empty with the default
					/// distance_type. node_id stays null unless the input supplies node ids.
					/// </summary>
					public Member(member_mesh_refinement_distance b, VelkaData VD)
					{
						if (b.members != null)
						{
							this.distance_type = ConvertDistanceType(b.type);
							members_id = ConvertUintArrayToList(b.members);

							var cnt = b.distances.Count();
							for (int i = 0; i < cnt; i++)
							{
								distances.Add(b.distances[i]);
							}
							if (b.node_id != null)
							{
								node_id = new List<int?>();
								cnt = b.node_id.Count();
								for (int i = 0; i < cnt; i++)
								{
									node_id.Add((int?)b.node_id[i]);
								}
							}
						}
					}

					/// <summary>
					/// Wraps a single member id; the caller's lists become this object's lists
					/// without copying.
					/// </summary>
					public Member(int member_id, List<int?> nodes_id, List<double> distances, distance_type distance_type = distance_type.Percentage)
					{
						members_id.Add(member_id);
						this.distance_type = distance_type;
						this.distances = distances;
						node_id = nodes_id;
					}
				}

				[Serializable]
				public class Surface
				{
					public List<int> surfaces { get; private set; } = new List<int>();
					public double FE_size { get; private set; }
					public List<int> triangle_on_surfaces { get; private set; } = new List<int>();

					public Surface(mesh_refinement_settingsSurface_mesh_refinement r)
					{
						surfaces = VelkaData.ConvertUintArray(r.surfaces).ToList();
						FE_size = r.average_finite_element_length;
					}

					/// <summary>
					/// One MACR record per surface id, all sharing the same average element length.
					/// </summary>
					public void AddLinesToListDIV(List<string> list)
					{
						var SM_cnt = this.surfaces.Count;
						for (int j = 0; j < SM_cnt; j++)
						{
							list.Add("MACR     " + (this.surfaces[j]) + "     " + FE_size + Environment.NewLine);
						}
					}
				}

				[Serializable]
				public class SurfaceWithTriangleMesh
				{
					public List<int> surfaces { get; private set; } = new List<int>();

					public SurfaceWithTriangleMesh(mesh_refinement_settingsSurface_mesh_refinement_triangle r)
					{
						surfaces = VelkaData.ConvertUintArray(r.on_surfaces).ToList();
					}
					/// <summary>
					/// One LTRI record per surface id, with no further values.
					/// </summary>
					public void AddLinesToListDIV(List<string> list)
					{
						var cnt = surfaces.Count;
						for (int j = 0; j < cnt; j++)
						{
							list.Add("LTRI     " + (surfaces[j]) + Environment.NewLine);
						}
					}
				}

				[Serializable]
				public class Solid
				{
					public List<int> solids { get; private set; } = new List<int>();
					public double FE_size { get; private set; }

					public Solid(mesh_refinement_settingsSolid_mesh_refinement r)
					{
						solids = VelkaData.ConvertUintArray(r.solids).ToList();
						FE_size = r.average_finite_element_length;
					}

					/// <summary>
					/// One SOLD record per solid id, all sharing the same average element length.
					/// </summary>
					public void AddLinesToListDIV(List<string> list)
					{
						var cnt = this.solids.Count;
						for (int j = 0; j < cnt; j++)
						{
							list.Add("SOLD     " + (this.solids[j]) + "     " + FE_size + Environment.NewLine);
						}
					}
				}

				[Serializable]
				public class MappedSurface
				{
					public bool all_surfaces { get; private set; }
					public List<int> surfaces { get; private set; } = new List<int>();

					public MappedSurface(mesh_refinement_settingsPrefer_mapped_mesh m)
					{
						all_surfaces = m.all_surfaces;
						surfaces = VelkaData.ConvertUintArray(m.surfaces).ToList();
					}

					/// <summary>
					/// all_surfaces takes precedence: it writes a single "QUEX     0" record and
					/// ignores the id list. Otherwise every id goes on one record, separated by
					/// four spaces, and an empty list writes nothing.
					/// </summary>
					public void AddLinesToListDIV(List<string> list)
					{
						if (all_surfaces)
						{
							list.Add("QUEX     0" + Environment.NewLine);
						}
						else
						{
							var cnt = surfaces.Count;
							if (cnt > 0)
							{
								string pol = "QUEX";
								for (int i = 0; i < cnt; i++)
								{
									pol += "    " + surfaces[i];
								}
								list.Add(pol + Environment.NewLine);
							}
						}
					}
				}

				[Serializable]
				public class MappedMember
				{
					public bool all_members { get; private set; }
					public List<int> members { get; private set; } = new List<int>();

					public MappedMember(mesh_refinement_settingsPrefer_mapped_mesh_on_member m)
					{
						all_members = m.all_members;
						members = VelkaData.ConvertUintArray(m.members).ToList();
					}

					/// <summary>
					/// all_members takes precedence and writes "DENB     0". Otherwise all member
					/// ids go on one record separated by four spaces, and an empty list writes
					/// nothing.
					/// </summary>
					public void AddLinesToListDIV(List<string> list)
					{
						if (all_members)
						{
							list.Add("DENB     0" + Environment.NewLine);
						}
						else
						{
							var cnt = members.Count;
							if (cnt > 0)
							{
								string pol = "DENB";
								for (int i = 0; i < cnt; i++)
								{
									pol += "    " + members[i];
								}
								list.Add(pol + Environment.NewLine);
							}
						}
					}
				}

				[Serializable]
				public class SolidLayered
				{
					public int solid_id { get; private set; }
					public int definition_surface { get; private set; }
					public bool according_mesh_settings { get; private set; }
					/// <summary>
					/// The value 1 is used when the input leaves the layer count unspecified.
					/// </summary>
					public double finite_element_layers_count { get; private set; } = 1;

					/// <summary>
					/// Optional input fields are taken only when their Specified flag is set, so
					/// unset values keep false and 1.
					/// </summary>
					public SolidLayered(mesh_refinement_settingsSolid_layered_mesh m)
					{
						solid_id = VelkaData.ConvertUint(m.solid);
						definition_surface = VelkaData.ConvertUint(m.definition_surface);
						if (m.according_mesh_settingsSpecified) according_mesh_settings = m.according_mesh_settings;
						if (m.finite_element_layers_countSpecified) finite_element_layers_count = m.finite_element_layers_count;
					}

					/// <summary>
					/// When according_mesh_settings is set, 0 replaces the layer count. For
					/// example, solid 2 with 3 layers gives "CLRS     2    3", and with the flag
					/// set it gives "CLRS     2    0".
					/// </summary>
					public void AddLinesToListDIV(List<string> list)
					{
						var s = "CLRS     " + solid_id;
						if (according_mesh_settings) s += "    0";
						else s += "    " + finite_element_layers_count;
						list.Add(s + Environment.NewLine);
					}
				}

				[Serializable]
				public class AutoMeshRefinement
				{
					public int iteration { get; private set; }
					public (Guid, int) mesh_task;
					public int analysis { get; private set; }
					public double target_error { get; private set; }
					public int max_iterations { get; private set; }
					public List <(Guid,int)> slave_tasks = new List<(Guid,int)>();

					/// <summary>
					/// Copies the analysis number, target error and iteration limit; the unsigned
					/// input values go through VelkaData.ConvertUint.
					/// </summary>
					public AutoMeshRefinement(mesh_refinement_settingsAuto_mesh_refinement m)
					{
						analysis = VelkaData.ConvertUint(m.analysis);
						target_error = m.target_error;
						max_iterations = VelkaData.ConvertUint(m.max_iter);
					}

					public void SetIteration(int iteration)
					{
						this.iteration = iteration;
					}
				}
			}

			public enum FEShape
			{
				Quad_and_Tri, Quadrangles, Triangles
			}
		}
	}
}
