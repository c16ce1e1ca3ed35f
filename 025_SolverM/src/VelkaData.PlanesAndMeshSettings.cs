/*
 * Turns deserialized XML solver input into serializable plane, point and mesh-setting objects, and
 * writes the mesh settings out as text lines. Plane.Create checks the runtime type of an XML
 * projection plane and builds the matching Plane subclass. That constructor copies each XML node
 * into a Point_* object, setting unspecified coordinates to 0.0. MeshSettings builds a Glob, a
 * Refinement and, when free member division settings exist, a Beam from one solver_input. Its
 * AddLinesToListDIV then has each part, and the geotechnical models, append lines to one shared
 * list in a fixed order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SolverM
{
	public partial class VelkaData
	{

		/// <summary>
		/// Structure to hold JSON data for planes.
		/// </summary>
		[Serializable]
		public class Plane
		{
			/// <summary>
			/// Tests the XML plane against plane_xy, plane_yz, plane_xz and plane_definable in that
			/// order and wraps the first match in its Plane subclass. A plane of any other type
			/// reaches the throw.
			/// </summary>
			public static Plane Create(SolverMi.XML.projection_plane_base p)
			{
				if (p is SolverMi.XML.plane_xy py)
				{
					return new Plane_xy(py);	
				}
				else if(p is SolverMi.XML.plane_yz pz)
				{
					return new Plane_yz(pz);
				}
				else if (p is SolverMi.XML.plane_xz px)
				{
					return new Plane_xz(px);
				}
				else if (p is SolverMi.XML.plane_definable pd)
				{
					return new Plane_definable_with_limit(pd);
				}
				else
				{
					throw new Exception("Unknown plane \"" + p.ToString() + "\"!");
				}
			}

			/// <summary>
			/// This overload always yields a Plane_xy from a bare point array. A null array gives a
			/// plane with an empty point list.
			/// </summary>
			public static Plane Create(SolverMi.XML.point_xy[] p)
			{
				return new Plane_xy(p);
			}
		}

		[Serializable]
		public class Plane_xy : Plane
		{
			/// <summary>
			/// Starts empty, so a plane whose XML node array is null ends up with zero points
			/// rather than a null list.
			/// </summary>
			public List<Point_xy> points { get; private set; } = new List<Point_xy>(0);

			public Plane_xy(SolverMi.XML.plane_xy p)
			{
				if (p.node != null)
				{
					for (int i = 0; i < p.node.Count(); i++)
					{
						points.Add(new Point_xy(p.node[i]));
					}
				}
			}

			public Plane_xy(SolverMi.XML.point_xy[] p)
			{
				if (p!=null)
				{
					for (int i = 0; i < p.Count(); i++)
					{
						points.Add(new Point_xy(p[i]));
					}
				}
			}
		}

		[Serializable]
		public class Plane_yz : Plane
		{
			public List<Point_yz> points { get; private set; } = new List<Point_yz>(0);

			public Plane_yz(SolverMi.XML.plane_yz p)
			{
				if (p.node != null)
				{
					for (int i = 0; i < p.node.Count(); i++)
					{
						points.Add(new Point_yz(p.node[i]));
					}
				}
			}
		}

		[Serializable]
		public class Plane_xz : Plane
		{
			public List<Point_xz> points { get; private set; } = new List<Point_xz>(0);

			public Plane_xz(SolverMi.XML.plane_xz p)
			{
				if (p.node != null)
				{
					for (int i = 0; i < p.node.Count(); i++)
					{
						points.Add(new Point_xz(p.node[i]));
					}
				}
			}
		}

		[Serializable]
		public class Plane_definable_with_limit : Plane
		{
			public List<Point_xy> points { get; private set; } = new List<Point_xy>(0);
			public Rotation rotation { get; private set; } = null;
			/// <summary>
			/// Stays at default(projection) when projection_load_on is not specified or holds a
			/// value other than DEFINABLE or GLOBAL, because the switch below has no default
			/// branch.
			/// </summary>
			public projection load_on { get; private set; }
			/// <summary>
			/// Always stored ascending, with interval[0] as the smaller bound. Example: from 5.0
			/// and to 2.0 gives {2.0, 5.0}. Equal bounds match neither branch in the constructor,
			/// so the array keeps its initial {0.0, 0.0}.
			/// </summary>
			public double[] interval { get; private set; } = new double[2];
			/// <summary>
			/// Starts as Interval_in_z and is not changed by the constructor.
			/// </summary>
			public Nullable<limit_force> limit { get; private set; } = limit_force.Interval_in_z;

			public Plane_definable_with_limit(SolverMi.XML.plane_definable p)
			{
				if (p.projection_load_onSpecified)
				{
					switch(p.projection_load_on)
					{
						case SolverMi.XML.free_load_projection.DEFINABLE:
							load_on = projection.Element;
							break;
						case SolverMi.XML.free_load_projection.GLOBAL:
							load_on = projection.Projection;
							break;

					}
				}
				if (p.node != null)
				{
					for (int i = 0; i < p.node.Count(); i++)
					{
						points.Add(new Point_xy(p.node[i]));
					}
				}
				this.rotation = Rotation.AssignRotation(p.rotation, null);
				if (p.interval_from < p.interval_to)
				{
					interval[0] = p.interval_from;
					interval[1] = p.interval_to;
				}
				else if (p.interval_from > p.interval_to)
				{
					interval[0] = p.interval_to;
					interval[1] = p.interval_from;
				}
			}
		}
		/// <summary>
		/// Structure to hold JSON data for planes - xy.
		/// </summary>
		[Serializable]
		public class Point_xy
		{
			public Nullable<int> id { get; private set; }
			public double x { get; private set; }
			public double y { get; private set; }

			/// <summary>
			/// id stays null when not specified, while x and y fall back to 0.0, so a missing
			/// coordinate cannot later be told apart from an explicit zero. The checked cast throws
			/// OverflowException for an id that does not fit in int.
			/// </summary>
			public Point_xy(SolverMi.XML.point_xy p)
			{
				if (p.idSpecified)
				{
					id = checked((int)p.id);
				}
				if (p.xSpecified)
				{
					x = p.x;
				}
				else
				{
					x = 0.0;
				}
				if (p.ySpecified)
				{
					y = p.y;
				}
				else
				{
					y = 0.0;
				}
			}
		}
		/// <summary>
		/// Structure to hold JSON data for planes - yz.
		/// </summary>
		[Serializable]
		public class Point_yz
		{
			public Nullable<int> id { get; private set; }
			public double z { get; private set; }
			public double y { get; private set; }

			/// <summary>
			/// Uses the same rules as Point_xy, applied to the z and y coordinates.
			/// </summary>
			public Point_yz(SolverMi.XML.point_yz p)
			{
				if (p.idSpecified)
				{
					id = checked((int)p.id);
				}
				if (p.zSpecified)
				{
					z = p.z;
				}
				else
				{
					z = 0.0;
				}
				if (p.ySpecified)
				{
					y = p.y;
				}
				else
				{
					y = 0.0;
				}
			}
		}

		/// <summary>
		/// Structure to hold JSON data for planes - xz.
		/// </summary>
		[Serializable]
		public class Point_xz
		{
			public Nullable<int> id { get; private set; }
			public double x { get; private set; }
			public double z { get; private set; }

			public Point_xz(SolverMi.XML.point_xz p)
			{
				if (p.idSpecified)
				{
					id = checked((int)p.id);
				}
				if (p.xSpecified)
				{
					x = p.x;
				}
				else
				{
					x = 0.0;
				}
				if (p.zSpecified)
				{
					z = p.z;
				}
				else
				{
					z = 0.0;
				}
			}
		}

		/// <summary>
		/// Structure to hold JSON data for solver input - global settings.
		/// </summary>
		[Serializable]
		public partial class MeshSettings
		{
			public Glob glob { get; private set; }
			public Refinement refinement { get; private set; }
			public Beam beam { get; private set; }

			/// <summary>
			/// Leaves glob, refinement and beam null, so AddLinesToListDIV on such an instance
			/// appends at most the geotechnical lines.
			/// </summary>
			public MeshSettings() { }

			/// <summary>
			/// glob is always created, even when mesh_settings or global_settings is missing; Glob
			/// then receives null and keeps all its defaults. beam stays null unless free member
			/// division settings exist, and AddLinesToListDIV then skips it.
			/// </summary>
			public MeshSettings(SolverMi.XML.solver_input si, VelkaData vd)
			{
				glob = new Glob(si.mesh_settings?.global_settings);
				refinement = new Refinement(si, vd);
				if (si.mesh_settings?.global_settings?.free_member_division_settings != null)
				{
					beam = new Beam(si.mesh_settings.global_settings.free_member_division_settings);
				}
			}

			/// <summary>
			/// Appends Glob lines, then Beam lines, then Refinement lines, then geotechnical solid
			/// lines only when at least one solid group exists. VD.geotechnical_models must be
			/// non-null because its solidGroups count is read unconditionally.
			/// </summary>
			public void AddLinesToListDIV(List<string> list, VelkaData VD)
			{
				if (glob != null)
				{
					glob.AddLinesToListDIV(list);
				}
				if (beam != null)
				{
					beam.AddLinesToListDIV(list);
				}

				if (refinement != null)
				{
					refinement.AddLinesToListDIV(list);
				}

				if (VD.geotechnical_models.solidGroups.Count > 0)
				{
					VD.geotechnical_models.AddGeotechSolidsToDIV(list, VD);
				}
			}

			/// <summary>
			/// Maps each of the three XML shape values to its FEShape. Any other value throws
			/// instead of falling back to a default.
			/// </summary>
			public static FEShape ConvertFEShape(SolverMi.XML.shape_of_finite_elements_type t)
			{
				FEShape shape;
				switch (t)
				{
					case SolverMi.XML.shape_of_finite_elements_type.QUADRANGLES_ONLY:
						shape = FEShape.Quadrangles;
						break;
					case SolverMi.XML.shape_of_finite_elements_type.TRIANGLES_ONLY:
						shape = FEShape.Triangles;
						break;
					case SolverMi.XML.shape_of_finite_elements_type.TRIANGLES_AND_QUADRANGLES:
						shape = FEShape.Quad_and_Tri;
						break;
					default:
						throw new Exception("Unknown shape of finite elements: \"" + t.ToString() + "\".");
				}

				return shape;
			}

			#region Glob
			[Serializable]
			public class Glob
			{
				public double globalElementLength { get; private set; }
				/// <summary>
				/// mesh_nodes element_nodes surface_elements solid_elements.
				/// </summary>
				public int[] limitOfElements { get; private set; } = new int[4];
				public double maxNodeLineIntegrationDistance { get; private set; } = 1.0e-6;
				public double maxDiagonalsRatio { get; private set; } = 1.8;
				public double maxQuadrilateralPlaneDeviation { get; private set; } = 0.5;
				/// <summary>
				/// 2 is the same code GetSolidMeshGenerator returns for GENEX_AND_T3D_FOR_GENEX, so
				/// an unspecified generator produces the same output as that choice.
				/// </summary>
				public int solidMeshGenerator { get; private set; } = 2;
				/// <summary>
				/// 0 - don't generate
				/// 1 - generate
				/// </summary>
				public int generateElasticMesh { get; private set; } = 1;
				public bool generateSameQuadrilateralsWherePossible { get; private set; } = true;
				/// <summary>
				/// Keeps default(FEShape) when the input leaves the shape unspecified.
				/// AddLinesToListDIV throws for any value other than the three cases it handles.
				/// </summary>
				public FEShape FE_shape { get; private set; }
				public bool divideLinesByNodes { get; private set; } = true;
				public bool finishGenerationAfterError { get; private set; }
				public int maxSolidRefinement { get; private set; }
				public bool connect_nodes_on_free_members { get; private set; }
				public bool generateSimpleMesh { get; private set; }

				public Glob(SolverMi.XML.mesh_global_settings set)
				{
					if (set != null)
					{
						

						    // This value is read without checking a Specified flag. The alternate
						    // required_average_lenght field replaces it only when it is exactly
						    // 0.0 and the alternate is specified. Example: 0.0 with 0.25 specified
						    // gives 0.25, while 0.5 with 0.25 specified stays 0.5.
						    globalElementLength = set.required_average_length_of_finite_elements;
						if (globalElementLength == 0.0 && set.required_average_lenght_of_finite_elementsSpecified)
						{
							globalElementLength = set.required_average_lenght_of_finite_elements;
						}
						
						if (set.maximal_finite_element_limits != null)
						{
							if (set.maximal_finite_element_limits.mesh_nodesSpecified)
							{
								// Each limit goes through a checked cast, so a count that does not
								// fit in int throws OverflowException. Unspecified limits stay 0.
								limitOfElements[0] = checked((int)set.maximal_finite_element_limits.mesh_nodes);
							}
							if (set.maximal_finite_element_limits.member_elementsSpecified)
							{
								limitOfElements[1] = checked((int)set.maximal_finite_element_limits.member_elements);
							}
							if (set.maximal_finite_element_limits.surface_elementsSpecified)
							{
								limitOfElements[2] = checked((int)set.maximal_finite_element_limits.surface_elements);
							}
							if (set.maximal_finite_element_limits.solid_elementsSpecified)
							{
								limitOfElements[3] = checked((int)set.maximal_finite_element_limits.solid_elements);
							}
						}
						if (set.maximal_node_and_line_integration_distanceSpecified)
						{
							maxNodeLineIntegrationDistance = set.maximal_node_and_line_integration_distance;
						}
						if (set.maximal_ratio_of_finite_element_rectangle_diagonalsSpecified)
						{
							maxDiagonalsRatio = set.maximal_ratio_of_finite_element_rectangle_diagonals;
						}
						if (set.maximal_out_of_plane_inclination_of_quadrangle_elementSpecified)
						{
							maxQuadrilateralPlaneDeviation = set.maximal_out_of_plane_inclination_of_quadrangle_element;
						}
						if (set.solid_mesh_generatorSpecified)
						{
							solidMeshGenerator = GetSolidMeshGenerator(set.solid_mesh_generator);
						}
						// Only an explicit false changes the default of 1; an unspecified flag or
						// true both leave elastic mesh generation on.
						if (set.generate_elastic_meshSpecified && set.generate_elastic_mesh == false)
						{
							generateElasticMesh = 0;
						}
						if (set.generate_same_squares_where_possibleSpecified)
						{
							generateSameQuadrilateralsWherePossible = set.generate_same_squares_where_possible;
						}
						if (set.connect_nodes_on_free_membersSpecified)
						{
							connect_nodes_on_free_members = set.connect_nodes_on_free_members;
						}
						if (set.finish_surface_mesh_even_solid_mesh_generation_failedSpecified)
						{
							finishGenerationAfterError = set.finish_surface_mesh_even_solid_mesh_generation_failed;
						}
						if (set.shape_of_finite_elementsSpecified)
						{
							FE_shape = ConvertFEShape(set.shape_of_finite_elements);
						}
						if (set.divide_lines_with_nodes_lying_on_themSpecified)
						{
							divideLinesByNodes = set.divide_lines_with_nodes_lying_on_them;
						}
						if (set.solid_preventive_refinement_maximal_elements_countSpecified)
						{
							maxSolidRefinement = checked((int)set.solid_preventive_refinement_maximal_elements_count);
						}
					}
				}

				/// <summary>
				/// Writes one directive per entry, each ending with Environment.NewLine. The eight
				/// lines from GLOB to CF_AREF are always written, while CF_QUAD, the shape flag,
				/// CF_TOL and CF_INDF depend on state. Example: limits {1000, 0, 500, 0} produce
				/// "CF_LIM    1000    0    500    0".
				/// </summary>
				public void AddLinesToListDIV(List<string> list)
				{
					// Doubles in these lines are written with the invariant culture, so the
					// decimal separator is always a point regardless of locale.
					list.Add("GLOB    0      " + globalElementLength.ToString(System.Globalization.CultureInfo.InvariantCulture) + System.Environment.NewLine);
					list.Add("CF_LIM    " + limitOfElements[0].ToString() + "    " + limitOfElements[1].ToString() + "    " + limitOfElements[2].ToString() + "    " + limitOfElements[3].ToString() + System.Environment.NewLine);
					list.Add("CF_MIN    " + maxNodeLineIntegrationDistance.ToString(System.Globalization.CultureInfo.InvariantCulture) + System.Environment.NewLine);
					list.Add("CF_DIAG    " + maxDiagonalsRatio.ToString(System.Globalization.CultureInfo.InvariantCulture) + System.Environment.NewLine);
					list.Add("CF_PLAN    " + maxQuadrilateralPlaneDeviation.ToString(System.Globalization.CultureInfo.InvariantCulture) + System.Environment.NewLine);
					list.Add("CF_T3D    " + solidMeshGenerator.ToString() + System.Environment.NewLine);
					list.Add("CF_ELA    " + generateElasticMesh.ToString() + System.Environment.NewLine);
					list.Add("CF_AREF    " + maxSolidRefinement.ToString() + System.Environment.NewLine);

					// CF_QUAD is written only when generateElasticMesh is 0, so
					// generateSameQuadrilateralsWherePossible reaches the output only in that
					// case.
					if (generateElasticMesh != 1)
					{
						if (generateSameQuadrilateralsWherePossible == false)
						{
							list.Add("CF_QUAD    0" + System.Environment.NewLine);
						}
						else
						{
							list.Add("CF_QUAD    1" + System.Environment.NewLine);
						}
					}
					// Only a single-shape choice emits a flag line. Mixed elements are selected by
					// writing neither CF_QUON nor CF_TRI.
					switch (FE_shape)
					{
						case FEShape.Quadrangles:
							list.Add("CF_QUON    1" + System.Environment.NewLine);
							break;
						case FEShape.Triangles:
							list.Add("CF_TRI    1" + System.Environment.NewLine);
							break;
						case FEShape.Quad_and_Tri:
							//nothing => both quarangle and triangles
							break;
						default:
							throw new Exception("Unknown finite element shape: " + FE_shape.ToString() + ".");
					}
					
					// CF_INTB is always written as 1 or 0, whereas CF_TOL and CF_INDF below appear
					// only when their flag is true.
					if(divideLinesByNodes)
					{
						list.Add("CF_INTB    1" + System.Environment.NewLine);
					}
					else
					{
						list.Add("CF_INTB    0" + System.Environment.NewLine);
					}
					if (finishGenerationAfterError)
					{
						list.Add("CF_TOL    1" + System.Environment.NewLine);
					}
					if (connect_nodes_on_free_members)
					{
						list.Add("CF_INDF     1" + System.Environment.NewLine);
					}

				}

				/// <summary>
				/// Accepts two enum values, mapping ONLY_GENEX to 0 and GENEX_AND_T3D_FOR_GENEX to
				/// 2. Any other value throws, so the initial 2 is never returned unchanged by a
				/// third path.
				/// </summary>
				private static int GetSolidMeshGenerator(SolverMi.XML.solid_mesh_generator_type sm)
				{

					int mesh = 2; 
					switch(sm)
					{
						case SolverMi.XML.solid_mesh_generator_type.ONLY_GENEX:
							mesh = 0;
							break;
						case SolverMi.XML.solid_mesh_generator_type.GENEX_AND_T3D_FOR_GENEX:
							mesh = 2;
							break;
						default:
							throw new Exception("Unknown solid_mesh_generator_type: " + sm.ToString() + ".");
					}
							
					return mesh;
				}
			}
			#endregion
			#region Beam
			[Serializable]
			public class Beam
			{
				/// <summary>
				/// These are nullable so AddLinesToListDIV can omit the BEAM and CLIN lines when
				/// the XML did not flag the value as specified.
				/// </summary>
				public double? average_lenght_of_finite_elements { get; private set; } = null;
				public double? finite_element_length_on_curved_member { get; private set; } = null;
				public int finite_elements_count { get; private set; }
				public double min_finite_element_length { get; private set; }
				public double max_finite_element_length { get; private set; }

				/// <summary>
				/// The two optional lengths are copied only when flagged as specified. Count,
				/// minimum and maximum are always copied, and the count's checked cast throws
				/// OverflowException if it does not fit in int.
				/// </summary>
				public Beam(SolverMi.XML.mesh_global_settingsFree_member_division_settings set)
				{
					if(set.average_lenght_of_finite_elementsSpecified)
					{
						average_lenght_of_finite_elements = set.average_lenght_of_finite_elements;
					}
					if(set.finite_element_length_on_curved_memberSpecified)
					{
						finite_element_length_on_curved_member = set.finite_element_length_on_curved_member;
					}
					finite_elements_count = checked((int)set.finite_elements_count);
					min_finite_element_length = set.min_finite_element_length;
					max_finite_element_length = set.max_finite_element_length;
				}

				/// <summary>
				/// BEAMN is always written, while BEAM and CLIN appear only when their nullable
				/// values are set.
				/// </summary>
				public void AddLinesToListDIV(List<string> list)
				{
					if(average_lenght_of_finite_elements != null)
					{
						list.Add("BEAM    0      " + average_lenght_of_finite_elements.ToString() + System.Environment.NewLine); 
					}
					list.Add("BEAMN   " + finite_elements_count.ToString() + "    " + min_finite_element_length.ToString() + "    " + max_finite_element_length.ToString() + System.Environment.NewLine);
					if (finite_element_length_on_curved_member != null)
					{
						list.Add("CLIN    " + finite_element_length_on_curved_member.ToString() + System.Environment.NewLine);
					}
				}
			}
			#endregion
		}
	}
}
