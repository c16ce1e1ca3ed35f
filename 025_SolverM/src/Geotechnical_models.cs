/*
 * Builds in-memory geotechnical model objects from parsed XML. Solid groups tie 3D solids to
 * optional groundwater and mapped-mesh settings. Surface groups are either a minimum-curvature
 * surface with a list of z values per node, or layered soil samples grouped into geological
 * regions. The layered constructor reads samples first, then checks and builds the regions that
 * reference them by id, then fills min_data and table_data per region, layer and value type. A
 * surface group can be written to a JSON definition file and compared with one on disk.
 * TryCreateGeotechSolidInfo_Old walks the mesh elements of each solid group to compute each
 * element's center z and a geostatic pressure.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using XML = SolverMi.XML;

namespace SolverM
{
	public partial class VelkaData
	{
		public partial class Geotechnical_models
		{
            /// <summary>
            /// Common base of both group kinds. The constructor stores the given support-surface
            /// list reference as is, so later changes the caller makes to that list show here.
            /// </summary>
            [Serializable]
			public class GeotechnicalMasive
			{
				public int id { get; private set; }

				public int ix { get; private set; }

				public List<int> support_surfaces { get; private set; } = new List<int>();

				public GeotechnicalMasive(int id, int ix, List<int> support_surfaces)
				{
					this.id = id;
					this.ix = ix;
					this.support_surfaces = support_surfaces;
				}
			}

			/// <summary>
			/// Geotechnical group made of 3D solids, with optional groundwater and, when meshed as
			/// one, a mapped-mesh definition.
			/// </summary>
			[Serializable]
			public class SolidGroup : GeotechnicalMasive
			{
				public List<int> solids { get; private set; } = new List<int>();

				public bool mesh_as_one { get; private set; }

				public bool rigid_bottom_layers { get; private set; }

				public UndergroundWater undergroundWater { get; private set; }

				public MapMesh map_mesh { get; private set; }

				public SolidGroup(int id, int ix, List<int> solids, List<int> soilin_surfaces,
					bool mesh_as_one = false, UndergroundWater undergroundWater = null,
					bool rigid_bottom_layers = false, MapMesh mapref = null) : base(id, ix, soilin_surfaces)
				{
					this.solids = solids;

					this.mesh_as_one = mesh_as_one;
					this.undergroundWater = undergroundWater;

					this.rigid_bottom_layers = rigid_bottom_layers;

					// map_mesh is kept only when meshing as one, so it stays null otherwise even
					// if a MapMesh was passed.
					if (mesh_as_one)
					{
						this.map_mesh = mapref;
					}
				}

				/// <summary>
				/// Optional XML booleans default to false when their Specified flag is unset.
				/// MapMesh.Create gets the same mesh_as_one value, so it returns null exactly when
				/// the constructor would drop it anyway.
				/// </summary>
				public static SolidGroup CreateSolidGroup(XML.geotechnical_solids sg,
					VelkaData vd, int ix)
				{
					int id = ConvertUint(sg.id);
					UndergroundWater uw = UndergroundWater.CreateUndergroundWater(sg.underground_water);
					MapMesh mapref = MapMesh.Create(sg.mesh_as_oneSpecified ? sg.mesh_as_one : false, sg.solid_geotechnic_map_mesh);

					SolidGroup solidGroup = new SolidGroup(
						id,
						ix,
						ConvertUintArrayToList(sg.solids),
						ConvertUintArrayToList(sg.manual_subsoil_surfaces_selection),
						sg.mesh_as_oneSpecified ? sg.mesh_as_one : false,
						uw,
						sg.bottom_layer_rigidSpecified ? sg.bottom_layer_rigid : false,
						mapref);
					return solidGroup;
				}
			}

			/// <summary>
			/// Geotechnical group defined by surfaces. Its data comes either from a
			/// minimum-curvature surface or from soil samples with layers grouped into geological
			/// regions; typ records which constructor built it.
			/// </summary>
			[Serializable]
			public class SurfaceGroup : GeotechnicalMasive
			{
				private const string definitionFileName = "GeSuDef";

				/// <summary>
				/// soilin is set by the layered constructor and minCurvaruteFunction by the
				/// minimum-curvature constructor.
				/// </summary>
				public enum e_type
				{
					soilin = 0,
					minCurvaruteFunction = 1
				}

				/// <summary>
				/// Third part of the keys of table_data and min_data. The layered constructor
				/// writes one entry of every member for each layer of each sample.
				/// </summary>
				public enum SoilDataValueType
				{
					teren,
					thickness,
					BotEdgeSurface,
					E_modul,
					Mi,
					Gamma,
					StructulStrenght,
					GammaSat,
					WaterHeight
				}

				public e_type typ { get; private set; }

				public bool control_intersections { get; private set; }

				public bool rigid_bottom_layers { get; private set; }

				/// <summary>
				/// Keeps 1 unless the XML gives mesh_size.
				/// </summary>
				public double mesh_size { get; private set; } = 1d;

				public UndergroundWater undergroundWater { get; private set; }

				public Nodes nodes { get; private set; }

				public Lines lines { get; private set; }

				public Openings openings { get; private set; }

				public Surfaces surfaces { get; private set; }

				/// <summary>
				/// Keyed by the converted sample id. Dictionary.Add throws if two samples share an
				/// id.
				/// </summary>
				public Dictionary<int, SoilSample> soil_samples { get; private set; } = new Dictionary<int, SoilSample>();

				/// <summary>
				/// Filled in XML order. The layered constructor's second pass indexes this list
				/// with the same index as sg.geological_regions, so no region may be added before
				/// that pass. The minimum-curvature constructor adds a single region with id 1.
				/// </summary>
				public List<SoilRegion> geological_regions { get; private set; } = new List<SoilRegion>();

				/// <summary>
				/// Key(int regionId, int layerId, SoilDataValueType type), Value(int id of the case, bool whether the row only adds weight, List(double) values)
				/// </summary>
				public Dictionary<(int soilin_id, int layer_id, SoilDataValueType dataValueType), (int caseId, bool addWeight, List<double> data)>
					table_data { get; private set; } = new Dictionary<(int, int,SoilDataValueType), (int, bool, List<double>)>();

				/// <summary>
				/// Key(int regionId, int layerId, SoilDataValueType type), value
				/// </summary>
				public Dictionary<(int, int,SoilDataValueType), double> min_data = new Dictionary<(int, int, SoilDataValueType), double>();

				/// <summary>
				///Hloubka od +0 (terén)
				/// </summary>
				public List<(int nodeId, List<double> z)> minCurvarutenodes { get; private set; }

				/// <summary>
				/// Largest layer count over all samples referenced by regions. Only the layered
				/// constructor sets it, so it stays 0 for a minimum-curvature group.
				/// </summary>
				public int number_of_layers { get; private set; }

				/// <summary>
				/// Regular surface with Minimum Curvature Function.
				/// </summary>
				public SurfaceGroup(int ix, XML.min_curvature_surface mcs, List<int> soilin_surfaces) : base(ConvertUint(mcs.id), ix, soilin_surfaces)
				{
					typ = e_type.minCurvaruteFunction;
					// The null-conditional and ?? give false when values is missing, so the flag
					// keeps its default.
					if (mcs.values?.control_intersectionsSpecified ?? false)
					{
						this.control_intersections = mcs.values.control_intersections;
					}
					if (mcs.mesh_sizeSpecified)
					{
						this.mesh_size = mcs.mesh_size;
					}

					// Nodes, lines and surfaces must be built in this order, because each later
					// collection takes the previous one as an argument.
					this.nodes = new Nodes(mcs.nodes);
					this.lines = new Lines(mcs.lines, this.nodes);
					this.surfaces = new Surfaces(mcs.surfaces, this.lines, this.openings);

					// The first node's z count becomes the required count for every node. For
					// example, first node with 3 values and another with 2 throws. First() throws
					// when there are no value nodes.
					int check = mcs.values.node.First().z.Length;
					if (mcs.values.node.Any(x => x.z.Length != check))
					{
						throw new Exception("Not all values in the XML.min_curvature_surface has the same number of z values.");
					}
					this.minCurvarutenodes = new List<(int nodeId, List<double> z)>(mcs.values.node.Length);
					foreach (var item in mcs.values.node)
					{
						this.minCurvarutenodes.Add((ConvertUint(item.node), item.z.ToList()));
					}

					// One region covering all value nodes: id 1, position 0, no sample list, a
					// copy of the support surfaces, check as the layer count, and bottom layer
					// rigid. control_data is false so that the null sample list is not compared
					// with the node count.
					this.geological_regions.Add(new SoilRegion(1, 0, this.minCurvarutenodes.Select(x => x.nodeId).ToList(),
						null, soilin_surfaces.ToList(), check, true, null, false));

				}


				/// <summary>
				/// Regular surface (with layers).
				/// </summary>
				public SurfaceGroup(int ix, XML.geotechnical_surfaces sg, Materials materials, List<int> soilin_surfaces) : base(ConvertUint(sg.id), ix, soilin_surfaces)
				{
					typ = e_type.soilin;
					if (sg.mesh_sizeSpecified)
					{
						this.mesh_size = sg.mesh_size;
					}
					this.nodes = new Nodes(sg.nodes);
					this.lines = new Lines(sg.lines, this.nodes);
					this.surfaces = new Surfaces(sg.surfaces, this.lines, this.openings);


					// One SoilSample per XML sample. Each layer's ix is its position in the XML
					// list. A missing water_z is passed as NaN, which the SoilSample constructor
					// turns into 0.
					for (int isam = 0; isam < sg.soil_samples.Length; ++isam)
					{
						List<SoilLayer> layers = new List<SoilLayer>();
						for (int il = 0; il < sg.soil_samples[isam].soil_layer.Length; ++il)
						{
							layers.Add(new SoilLayer(ConvertUint(sg.soil_samples[isam].soil_layer[il].id), il,
								ConvertUint(sg.soil_samples[isam].soil_layer[il].material), sg.soil_samples[isam].soil_layer[il].thickness));
						}

						int sample_id = ConvertUint(sg.soil_samples[isam].id);
                        soil_samples.Add(sample_id, new SoilSample(sample_id, isam,
							sg.soil_samples[isam].terrain_z, sg.soil_samples[isam].water_zSpecified ? sg.soil_samples[isam].water_z : double.NaN,
							layers));
					}

					// The rigid-bottom flag is read from the first region that lists the first
					// sample and is then applied to every region. It is false when no region lists
					// that sample or the flag is unspecified. First() throws on an empty sample
					// array.
					int sample_id_first = ConvertUint(sg.soil_samples.First().id);

					bool bottom_layer_rigid = false;
					foreach (var item in sg.geological_regions)
					{
						if (item.samples.Any(x => x == sample_id_first))
						{
							bottom_layer_rigid = item.bottom_layer_rigidSpecified ? item.bottom_layer_rigid : false;
							break;
						}
					}


					// First pass checks each region: every referenced sample must exist, and all
					// must have the layer count of the first one. For example, samples with 3, 3
					// and 4 layers throw at the third. A region with no samples gets a layer count
					// of 0.
					for (int ir = 0; ir < sg.geological_regions.Length; ++ir)
					{
						List<int> sample_id = ConvertUintArrayToList(sg.geological_regions[ir].samples);
						int layer = 0;
						for (int i = 0; i < sample_id.Count(); ++i)
						{
                            if (soil_samples.TryGetValue(sample_id[i], out SoilSample item)) {
								if (i == 0)
								{
									layer = item.layer.Count();
								}
								else if (layer != item.layer.Count())
								{
									throw new Exception("Wrong numver layer in sample id: \"" + sample_id[i] + "region id: \"" + id + "\"!");
								}
							}						
							else
							{
								throw new Exception("Different number nodes and sample in soil region id: \"" + id + "\"!");
							}
						}						

						// control_data is false, so node and sample counts are not compared here.
						// Missing or empty result_nodes become null, and SoilRegion then keeps its
						// empty set.
						geological_regions.Add(new SoilRegion(
						ConvertUint(sg.geological_regions[ir].id),
						ir,
						ConvertUintArrayToList(sg.geological_regions[ir].nodes),
						sample_id,
						ConvertUintArrayToList(sg.geological_regions[ir].surfaces),
						layer,
						bottom_layer_rigid,
						sg.geological_regions[ir].result_nodes != null && sg.geological_regions[ir].result_nodes.Length > 0
                                ? ConvertUintArrayToList(sg.geological_regions[ir].result_nodes).ToHashSet() : null, false));
					}

					// Second pass fills the tables region by region. table_id restarts at 1 for
					// each region and grows only when a new key is added. With samples of 2
					// layers, the first sample's layer 0 keys get ids 1 to 9 and layer 1 keys get
					// 10 to 18. Later samples only append values to these lists.
					for (int ir = 0; ir < sg.geological_regions.Length; ++ir)
					{
						int id = geological_regions[ir].id;
						int table_id = 1;
						for (int isam_id = 0; isam_id < geological_regions[ir].sample_id.Count(); ++isam_id)
						{
							SoilSample ss;
							// The result is not checked because the first pass already threw for
							// any sample id not in soil_samples.
							soil_samples.TryGetValue(geological_regions[ir].sample_id[isam_id], out ss);
							number_of_layers = number_of_layers < ss.layer.Count() ? ss.layer.Count() : number_of_layers;
							foreach (SoilLayer item in ss.layer)
							{

								Material mat = materials.GetMaterialById(item.material_id);
								mat.TryGetMaterialParametres(out double E, out double mi,
									out double minaci_napeti_v_rovine, out double[] minaci_napeti_v_ose,
									out double structural_strenght, out StructureModification.SurfaceModification surfaceModification);

								bec(id, item.ix, SoilDataValueType.teren, ss.terrain_z);
								bec(id, item.ix, SoilDataValueType.thickness, item.thickness);
								// BotEdgeSurface is stored as the fixed 0.9 for every layer.
								bec(id, item.ix, SoilDataValueType.BotEdgeSurface, 0.9);
								bec(id, item.ix, SoilDataValueType.E_modul, E);
								bec(id, item.ix, SoilDataValueType.Mi, mi);
								bec(id, item.ix, SoilDataValueType.Gamma, mat.GetSpecificWeight(false, false));
								bec(id, item.ix, SoilDataValueType.StructulStrenght, structural_strenght);
								// The stored value is the saturated specific weight plus 10000.
								// For example, 19000 is stored as 29000.
								bec(id, item.ix, SoilDataValueType.GammaSat, mat.GetSpecificWeight(false, true) + 10000);
								// A sample without a water level contributes 0 here.
								bec(id, item.ix, SoilDataValueType.WaterHeight, ss.water_z);


								// Keeps the smallest value per key in min_data and appends every
								// value to that key's list in table_data. For example, values 5,
								// 3, 7 for one key leave min 3 and list [5, 3, 7]. A new key gets
								// the current table_id and addWeight false.
								void bec(int regionId, int layer_id, SoilDataValueType type, double value)
								{
									if (min_data.TryGetValue((regionId, layer_id, type), out double min_value))
									{
										if (min_value > value)
										{
											min_data[(regionId, layer_id, type)] = value;
										}
									}
									else
									{
										min_data.Add((regionId, layer_id, type), value);
									}

									// The tuple is copied out, but its List is a shared reference,
									// so Add updates the stored entry without writing the tuple
									// back.
									if (table_data.TryGetValue((regionId, layer_id, type),
										out (int id, bool isMin, List<double> values) tabs))
									{
										tabs.values.Add(value);
									}
									else
									{
										table_data.Add((regionId, layer_id, type), (table_id, false, new List<double>() { value
										}));
										table_id++;
									}
								}
							}
						}

					}
				}

				/// <summary>
				/// Water is read here and set on the returned group after the constructor runs.
				/// </summary>
				public static SurfaceGroup CreateSurfaceGroup(XML.geotechnical_surfaces sg, VelkaData VD, int ix)
				{
					// The constructor takes no water argument, so water is assigned to the
					// finished group.
					UndergroundWater uw = UndergroundWater.CreateUndergroundWater(sg.underground_water);
					SurfaceGroup surfaceGroup = new SurfaceGroup(
						ix,
						sg,
						VD.materials,
						ConvertUintArrayToList(sg.manual_subsoil_surfaces_selection));
					surfaceGroup.undergroundWater = uw;
					int id = ConvertUint(sg.id);
					return surfaceGroup;
				}

				/// <summary>
				/// The support surfaces are the ids of this surface's own XML surfaces, not a
				/// manual selection.
				/// </summary>
				public static SurfaceGroup CreateSurfaceGroup(XML.min_curvature_surface mcs, int ix)
				{
					int id = ConvertUint(mcs.id);
					SurfaceGroup surfaceGroup = new SurfaceGroup(
						ix,
						mcs,
						ConvertUintArrayToList(mcs.surfaces.Select(x => x.id).ToArray()));
					return surfaceGroup;
				}

				/// <summary>
				/// Writes the JSON from CreateDefinitionFileContent to name plus ".GeSuDef" in the
				/// working directory, passing FileMode.Create and FileShare.None.
				/// </summary>
				public void CreateDefinitionFile(string workingDirectory, string name)
				{
					SolverMc.Functions.WriteAllText(Path.Combine(workingDirectory, name + ".GeSuDef"), CreateDefinitionFileContent(),
						Encoding.UTF8, 4096, FileMode.Create, FileShare.None);
				}

				public string CreateDefinitionFileContent()
				{
					// Newtonsoft serializes public properties, including those with private
					// setters, and public fields such as min_data. Indented output keeps the text
					// comparable after spaces are removed.
					return JsonConvert.SerializeObject(this, Formatting.Indented);
				}

				/// <summary>
				/// True only when the file exists, can be read, and matches the current content
				/// ignoring spaces. A missing file gives false.
				/// </summary>
				private bool CompareWithDefinitionFile(string workingDirectory, string name)
				{
					bool fileExist = false;
					string fileName = Path.Combine(workingDirectory, name + ".GeSuDef");
					if (File.Exists(fileName))
					{
						if (TryLoadDefinitionFile(fileName, out string json))
						{
							fileExist = CompareDefinitionFiles(CreateDefinitionFileContent(), json);
						}
					}

					return fileExist;
				}

				/// <summary>
				/// json stays empty and the result is false when the file is missing.
				/// </summary>
				private static bool TryLoadDefinitionFile(string filePath, out string json)
				{
					bool a = false;
					json = string.Empty;

					if (System.IO.File.Exists(filePath))
					{
						json = System.IO.File.ReadAllText(filePath, Encoding.UTF8);
						a = true;
					}
					return a;
				}

				/// <summary>
				/// Only space characters are removed. For example, "a": 1 and "a":1 match, but
				/// differing tabs or line endings still make the texts unequal.
				/// </summary>
				private static bool CompareDefinitionFiles(string file1, string file2)
				{
					return string.Equals(file1.Replace(" ", ""), file2.Replace(" ", ""));
				}

				/// <summary>
				/// One borehole-like sample: terrain level, optional water level and its ordered
				/// layers.
				/// </summary>
				[Serializable]
				public class SoilSample
				{
					public int id { get; private set; }

					public int ix { get; private set; }

					public double terrain_z { get; private set; }

					public double water_z { get; private set; }

					public List<SoilLayer> layer { get; private set; } = new List<SoilLayer>();

					/// <summary>
					/// NaN marks a missing water level, which leaves water_z at 0.
					/// </summary>
					public SoilSample(int id, int ix, double terrain_z, double water_z, List<SoilLayer> layer)
					{
						this.id = id;
						this.ix = ix;
						this.terrain_z = terrain_z;
						if (!double.IsNaN(water_z))
						{
							this.water_z = water_z;
						}
						this.layer = layer;
					}
				} // SoilSample

				/// <summary>
				/// One layer of a sample: its id, position in the sample, material id and
				/// thickness.
				/// </summary>
				[Serializable]
				public class SoilLayer
				{
					public int id { get; private set; }

					public int ix { get; private set; }

					public int material_id { get; private set; }

					public double thickness { get; private set; }

					public SoilLayer(int id, int ix, int material_id, double thickness)
					{
						this.id = id;
						this.ix = ix;
						this.material_id = material_id;
						this.thickness = thickness;
					}
				} // SoilLayer

				/// <summary>
				/// Geological region linking node ids to sample ids by position, plus its surfaces,
				/// layer count, rigid-bottom flag and optional result nodes.
				/// </summary>
				[Serializable]
				public class SoilRegion
				{
					public int id { get; private set; }

					public int ix { get; private set; }

					public List<int> node_id { get; private set; } = new List<int>();

					public List<int> sample_id { get; private set; } = new List<int>();



					public List<int> surfaces { get; private set; } = new List<int>();

					public int number_layer_max { get; private set; }

					public bool bottom_layer_rigid { get; private set; }

					public HashSet<int> result_node { get; private set; }  = new HashSet<int>();

					/// <summary>
					/// With control_data true, node and sample lists must have equal counts. Both
					/// constructors in this file pass false. A null result_node keeps the empty
					/// set.
					/// </summary>
					public SoilRegion(int id, int ix, List<int> node_id, List<int> sample_id, List<int> surfaces, int number_layer_max, bool bottom_layer_rigid, HashSet<int> result_node, bool control_data = true)
					{
						this.id = id;
						this.ix = ix;
						if (control_data && node_id.Count() != sample_id.Count())
						{
							throw new Exception("Different number nodes and sample in soil region id: \"" + id + "\"!");
						}

						this.node_id = node_id;
						this.sample_id = sample_id;
						this.surfaces = surfaces;
						this.number_layer_max = number_layer_max;
						this.bottom_layer_rigid = bottom_layer_rigid;
						if (result_node != null)
						{
							this.result_node = result_node;
						}
					}
				} // SoilRegion

				/// <summary>
				/// Per-layer data gathered across samples and regions.
				/// </summary>
				[Serializable]
				public class SoilLayerSampleData
				{
					public int layer_id { get; private set; }

					public int ix { get; private set; }

					/// <summary>
					/// SoilSample id list without order
					/// </summary>
					public List<int> sample_id { get; private set; } = new List<int>();

					/// <summary>
					/// Geological regions id list without order
					/// </summary>
					public List<int> LX_id { get; private set; } = new List<int>();


					public bool same_thickness { get; private set; }

					public List<double> thickness { get; private set; } = new List<double>();


					public bool same_material { get; private set; }

					public List<int> material_id { get; private set; } = new List<int>();

					public SoilLayerSampleData()
					{
					}

					/// <summary>
					/// Starts the record from one layer of one sample. The material list and both
					/// same_ flags keep their defaults.
					/// </summary>
					public SoilLayerSampleData(SoilLayer layer, int ix, int sample_id)
					{
						layer_id = layer.id;
						this.ix = ix;
						this.sample_id.Add(sample_id);
						thickness.Add(layer.thickness);
					}
				} // SoilLayerSampleData

			} // SurfaceGroup


			/// <summary>
			/// Groundwater given either as height ranges or as pairs of surface ids.
			/// </summary>
			[Serializable]
			public class UndergroundWater
			{
				public List<(int dleted_surface_id, int add_surface_id)> surfaces { get; private set; } = new List<(int dleted_surface_id, int add_surface_id)>();

				public List<(double from, double to)> values { get; private set; } = new List<(double from, double to)>();

				public UndergroundWater(List<(double from, double to)> values, List<(int dleted_surface_id, int add_surface_id)> surfaces)
				{
					this.values = values;
					this.surfaces = surfaces;
				}

				/// <summary>
				/// Returns null when there is no element or it has no items. Otherwise each item
				/// goes to the value list or the surface list by its XML type, keeping XML order
				/// within each list. Any other item type throws.
				/// </summary>
				public static UndergroundWater CreateUndergroundWater(XML.underground_water uw)
				{
					UndergroundWater underground = null;
					if (uw != null && uw.Items != null && uw.Items.Length > 0)
					{
						List<(double from, double to)> values = new List<(double from, double to)>();
						List<(int dleted_surface_id, int add_surface_id)> surfaces = new List<(int dleted_surface_id, int add_surface_id)>(); ;
						foreach (var item in uw.Items)
						{
							if (item is XML.underground_water_by_values value)
							{
								values.Add((value.from, value.to));
							}
							else if (item is XML.underground_water_by_surfaces surface)
							{
								surfaces.Add((ConvertUint(surface.from), ConvertUint(surface.to)));
							}
							else
							{
								throw new Exception("Unknown UndergroundWater type");
							}
						}
						underground = new UndergroundWater(values, surfaces);
					}
					return underground;
				}
			} // UndergroundWater

			/// <summary>
			/// Mapped-mesh settings used when a solid group is meshed as one solid.
			/// </summary>
			[Serializable]
			public class MapMesh
			{
				public List<int> surfaces { get; private set; } = new List<int>();

				public bool connect_up { get; private set; }

				public bool connect_down { get; private set; }

				public bool sphere { get; private set; }

				public double distance { get; private set; }

				public double element_length { get; private set; }

				public double gradient { get; private set; }

				private MapMesh(List<int> surfaces, bool connect_up, bool connect_down, bool sphere, double distance,
					double element_length, double gradient)
				{
					this.surfaces = surfaces;

					this.connect_up = connect_up;

					this.connect_down = connect_down;

					this.sphere = sphere;

					this.distance = distance;

					this.element_length = element_length;

					this.gradient = gradient;
				}

				/// <summary>
				/// Returns null unless meshing as one and an XML element exists. Unspecified values
				/// default to false for the connect flags, 1 for distance, and -1 for element
				/// length and gradient. sphere is taken directly from the XML.
				/// </summary>
				public static MapMesh Create(bool generate_as_one_solid, XML.solid_geotechnic_map_mesh mp)
				{
					MapMesh map = null;
					if (generate_as_one_solid && mp != null)
					{
						map = new MapMesh(ConvertUintArrayToList(mp.surfaces),
							mp.connect_upSpecified ? mp.connect_up : false,
							mp.connect_downSpecified ? mp.connect_down : false,
							mp.sphere ? mp.sphere : false,
							mp.distanceSpecified ? mp.distance : 1d,
							mp.element_lengthSpecified ? mp.element_length : -1,
							mp.gradientSpecified ? mp.gradient : -1);
					}
					return map;
				}
			} // MapMesh


			/// <summary>
			/// Returns false with a null map when there are no solid groups, no mesh, or no element
			/// yields a center. Water height is the sum of |to - from| over the value ranges, so
			/// (0,2) and (5,3) give 4. Surface-based water pairs do not add to it. Pressure is
			/// center z times specific weight minus height times 10. For example, z 5 and weight 18
			/// with height 4 give 90 - 40 = 50.
			/// </summary>
			private bool TryCreateGeotechSolidInfo_Old(VelkaData VD, ElementsSpecialChar ET,
				out Dictionary<int, (double, double)> geotechSolidInfo)
			{
				bool result = false;
				geotechSolidInfo = null;
				if (this.solidGroups.Count > 0 && VD.mesh != null)
				{
					Dictionary<int, (double, double)> geotechSolidInfo_pom =
						new Dictionary<int, (double, double)>();
					for (int i = 0; i < this.solidGroups.Count; ++i)
					{
						double h_vody = 0;
						if (this.solidGroups[i].undergroundWater != null && this.solidGroups[i].undergroundWater.values != null)
						{
							foreach (var item in this.solidGroups[i].undergroundWater.values)
							{
								h_vody += Math.Abs(item.to - item.from);
							}
						}
						List<int> solidsIds = this.solidGroups[i].solids;
						for (int s = 0; s < solidsIds.Count; ++s)
						{
							Mesh.Mto.Macro3d mto = VD.mesh.mto.GetMacro3d(solidsIds[s]);
							VelkaData.Solid solid = VD.solids.GetSolidById(mto.macro);
							// Each solid's elements run from firstElem to lastElem inclusive.
							// Elements without a computable center are skipped.
							for (int elem = mto.firstElem; elem <= mto.lastElem; elem++)
							{
								if (VD.mesh.TryGetElem3dCenterAndVolume(elem, out var center, out var _, true))
								{
									// An element reached through two solid groups throws instead
									// of being overwritten.
									if (geotechSolidInfo_pom.ContainsKey(elem))
									{
										throw new Exception("3d element " + elem + " is defined multiple times" +
											" in different solid groups.");
									}
									double center_z = center[2];
									// The z value is negated when the global axis does not point
									// down.
									if (!VD.globalStructureSettings.globalAxisDown)
									{
										center_z *= -1;
									}
									Material material = Material.TakeMaterial(3,
										elem, solid.physical_properties.GetMaterial(VD.materials),
										VD.materials, ref ET, ET.solid_temperature_water);

									double geostatisticky_tlak_v_zeminach_stredu_prvku_v_MPa = (center_z * material.GetSpecificWeight(false, false)) - (h_vody * 10); // (m * kN/m3 = kN/m2) - (m * kN/m3 = kN/m2) = kN/m2 - hydrostaticky tlak od vody odectu

									geotechSolidInfo_pom.Add(elem, (center_z, geostatisticky_tlak_v_zeminach_stredu_prvku_v_MPa));
								}
							}
						}
					}

					if (geotechSolidInfo_pom.Count > 0)
					{
						geotechSolidInfo = geotechSolidInfo_pom;
						result = true;
					}
				}

				return result;
			}
		}
	}
}
