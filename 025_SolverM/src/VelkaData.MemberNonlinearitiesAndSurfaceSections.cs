/*
 * Builds the solver's surface sections and member nonlinearities from records read from XML
 * (SolverMi.XML types). Each surface section looks up its material in VD.materials and stores only
 * that material's id in a PhysicalProperties object. Optional viscosity, shrinkage, integration
 * points and quadrature are applied only when the XML marks them present through its *Specified
 * flags. ApplyPartialDeactivation trims a section's thickness from the bottom (Item1) and the top
 * (Item2), and Modify swaps the material for the one returned by Materials.ModifyMaterial.
 * MemberNonlinearities registers four built-in nonlinearities and then the XML ones, keeping them
 * in a list and in a dictionary keyed by id.
 */
using SolverMc;
using static SolverMi.XML;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace SolverM
{
	public partial class VelkaData
	{
		#region NESTED CLASSES

		#region SURFACE SECTIONS
		/// <summary>
		/// Surface section -> circle.
		/// </summary>
		public partial class SurfaceSection_circle : SurfaceSection
		{
			#region PUBLIC PROPERTIES

			/// <summary>
			/// Both values stay NaN until the constructor copies them from the XML record.
			/// </summary>
			public double gradient { get; private set; } = double.NaN;
			public double thickness_center { get; private set; } = double.NaN;

			#endregion // PUBLIC PROPERTIES

			#region CONSTRUCTORS

			/// <summary>
			/// Reads a variable-thickness circular section; an XML material id that GetMaterialById
			/// cannot resolve fails here, before any other data is read.
			/// </summary>
			public SurfaceSection_circle(SolverMi.XML.surface_section_variable_circle ss, ref VelkaData VD, int ix) : base((int)ss.id)
			{
				Material M = VD.materials.GetMaterialById((int)ss.material);
				this.physical_properties = new Sections.PhysicalProperties(M.id, null, null);

				// Viscosity and shrinkage are optional; the Specified flags follow the
				// XmlSerializer convention for optional values, so an absent value leaves the
				// property untouched.
				if (ss.material_visco_parameterSpecified)
					this.physical_properties.SetViscosity(ConvertUint(ss.material_visco_parameter));

				if (ss.material_initial_strainSpecified)
					this.physical_properties.SetShrinkage(ConvertUint(ss.material_initial_strain));

				// center and the two thickness parameters are stored exactly as read, with no
				// checks on their ranges.
				this.center = ConvertPoint(ss.center_circle);
				this.gradient = ss.gradient;
				this.thickness_center = ss.thickness_center;

				// Check optional parts of surface section data
				// Integration points
				if (ss.number_of_integration_pointsSpecified)
					SetNumberOfIntegrationPoints(ss.number_of_integration_points);

				// Quadrature type
				if (ss.quadrature_typeSpecified)
					SetQuadratureType(ConvertQuadratureType(ss.quadrature_type));
			}

			#endregion // CONSTRUCTORS

			#region METHODS

			/// <summary>
			/// Subtracts both partial amounts from the center thickness, e.g. 0.20 with partial
			/// (0.03, 0.05) gives 0.12; a result of exactly 0.0 is accepted and only a negative one
			/// throws. Each call subtracts again, so calling it twice doubles the reduction.
			/// </summary>
			public void ApplyPartialDeactivation()
			{
				if (this.deactivation != null && this.deactivation.partial != null)
				{
					this.thickness_center -= this.deactivation.partial.Value.Item1 + this.deactivation.partial.Value.Item2;

					if (this.thickness_center < 0.0)
						throw new Exception("There is too large partial deactivation on surface section id = " + this.id.ToString() + ((this.id_org != null) ? ", orig_id = " + this.id_org.Value.ToString() + "!" : "!"));
				}
			}

			/// <summary>
			/// A null modification list leaves the material unchanged; otherwise ModifyMaterial
			/// receives the list and the current material, and only the returned material's id is
			/// kept.
			/// </summary>
			public void Modify(List<StructureModification.SurfaceModification> m, Materials materials)
			{
				if (m != null)
				{
					Material modified_material = materials.ModifyMaterial(m, physical_properties.GetMaterial(materials));
					this.physical_properties.SetMaterial(modified_material.id);
				}
			}

			/// <summary>
			/// A null material is ignored and leaves the current material id in place.
			/// </summary>
			public virtual void SetMaterial(Material material)
			{
				if (material != null)
					this.physical_properties.SetMaterial(material.id);
			}

			#endregion // METHODS
		}

		/// <summary>
		/// Surface section -> stiffness matrix.
		/// </summary>
		[Serializable]
		public class SurfaceSection_matrix : SurfaceSection
		{
			#region PUBLIC PROPERTIES

			/// <summary>
			/// This section keeps its own physical_properties; the constructors fill it with the
			/// resolved material id and no viscosity or shrinkage.
			/// </summary>
			public Sections.PhysicalProperties physical_properties { get; private set; }
			public double rotation_z_axis { get; private set; } = double.NaN;
			public double self_thickness { get; private set; } = double.NaN;
			/// <summary>
			/// Packed stiffness coefficients, 21 entries: indices 0-5 hold d11,d12,d13,d22,d23,d33;
			/// 6-8 hold d44,d45,d55; 9-14 hold d66,d67,d68,d77,d78,d88; 15-20 hold
			/// d16,d17,d18,d27,d28,d38.
			/// </summary>
			public double[] matrix { get; private set; } = new double[21];

			#endregion // PUBLIC PROPERTIES

			#region CONSTRUCTORS

			/// <summary>
			/// The matrix supplies the stiffness directly, so this constructor throws if the XML
			/// also gives viscosity, shrinkage, integration points or a quadrature type.
			/// </summary>
			public SurfaceSection_matrix(SolverMi.XML.surface_section_stiffness_matrix ss, ref VelkaData VD, int ix) : base((int)ss.id)
			{
				Material M = VD.materials.GetMaterialById((int)ss.material);
				this.physical_properties = new Sections.PhysicalProperties(M.id, null, null);

				if (ss.material_visco_parameterSpecified)
					throw new Exception("Cannot use viscosity on surface_section_stiffness_matrix!");

				if (ss.material_initial_strainSpecified)
					throw new Exception("Cannot use shrinkage on surface_section_stiffness_matrix!");

				// Check optional parts of surface section data
				// Integration points
				if (ss.number_of_integration_pointsSpecified)
					throw new Exception("Unable to to set number of integration point on surface_section_stiffness_matrix");

				// Quadrature type
				if (ss.quadrature_typeSpecified)
					throw new Exception("Unable to to set type of quadrature on surface_section_stiffness_matrix");

				// Its data
				this.rotation_z_axis = ss.stiffness_matrix.rotation_z_axis;
				// self_thickness is documented on the copy constructor as the thickness used for
				// the substitute shear stiffness.
				this.self_thickness = ss.self_thickness;

				// Indices 0-5: upper triangle of the 1-3 block, row by row.
				this.matrix[0] = ss.stiffness_matrix.d11;
				this.matrix[1] = ss.stiffness_matrix.d12;
				this.matrix[2] = ss.stiffness_matrix.d13;

				this.matrix[3] = ss.stiffness_matrix.d22;
				this.matrix[4] = ss.stiffness_matrix.d23;

				this.matrix[5] = ss.stiffness_matrix.d33;
				// Index 6 starts the 4-5 block (d44, d45, d55 at 6-8).
				this.matrix[6] = ss.stiffness_matrix.d44;

				this.matrix[7] = ss.stiffness_matrix.d45;
				this.matrix[8] = ss.stiffness_matrix.d55;
				// Index 9 starts the 6-8 block, which runs to index 14.
				this.matrix[9] = ss.stiffness_matrix.d66;

				this.matrix[10] = ss.stiffness_matrix.d67;
				this.matrix[11] = ss.stiffness_matrix.d68;
				this.matrix[12] = ss.stiffness_matrix.d77;

				this.matrix[13] = ss.stiffness_matrix.d78;
				this.matrix[14] = ss.stiffness_matrix.d88;
				// Indices 15-20 hold the coupling terms between the 1-3 and 6-8 blocks.
				this.matrix[15] = ss.stiffness_matrix.d16;

				this.matrix[16] = ss.stiffness_matrix.d17;
				this.matrix[17] = ss.stiffness_matrix.d18;
				this.matrix[18] = ss.stiffness_matrix.d27;

				this.matrix[19] = ss.stiffness_matrix.d28;
				this.matrix[20] = ss.stiffness_matrix.d38;
			}

			/// <summary>
			/// Constructor only for copy.
			/// </summary>
			/// <param name="section_id">uint section_id</param>
			/// <param name="matrix">array containing data for stiffness matrix</param>
			/// <param name="self_thickness">for substitute shear stiffness</param>
			/// <param name="rotation_z_axis">in local coor XYZ</param>
			/// <param name="material_id"></param>
			/// <param name="viscosity_id"></param>
			/// <param name="shrinkage_id"></param>
			public SurfaceSection_matrix(int section_id, double[] matrix, double self_thickness, double rotation_z_axis, int material_id, Materials mats, int ix, int? viscosity_id, int? shrinkage_id) : base(section_id)
			{
				// Same rules as the XML constructor: the material is resolved through mats, and
				// any non-null viscosity or shrinkage id throws.
				Material M = mats.GetMaterialById(material_id);
				this.physical_properties = new Sections.PhysicalProperties(M.id, null, null);

				if (viscosity_id != null)
					throw new Exception("Cannot use viscosity on surface_section_stiffness_matrix!");

				if (shrinkage_id != null)
					throw new Exception("Cannot use shrinkage on surface_section_stiffness_matrix!");

				// Its data
				this.rotation_z_axis = rotation_z_axis;
				this.self_thickness = self_thickness;
				// The array is passed through SolverMc.Functions.CopyArray rather than assigned
				// directly, and it must follow the 21-entry layout described above.
				this.matrix = SolverMc.Functions.CopyArray(matrix);
			}

			#endregion // CONSTRUCTORS

			#region METHODS

			/// <summary>
			/// Throws whenever a partial deactivation is set; a deactivation without a partial part
			/// passes without changes.
			/// </summary>
			public void ApplyPartialDeactivation()
			{
				if (this.deactivation != null && this.deactivation.partial != null)
					throw new Exception("Partial deactivation cannot be applied on matrix surface section id = " + this.id.ToString() + ((this.id_org != null) ? ", orig_id = " + this.id_org.Value.ToString() + "!" : "!"));
			}

			/// <summary>
			/// Same material rule as the circle section: a null list means no change, otherwise the
			/// id of the material returned by ModifyMaterial is stored.
			/// </summary>
			public void Modify(List<StructureModification.SurfaceModification> m, Materials materials)
			{
				// Modify Material
				if (m != null)
				{
					Material material = materials.ModifyMaterial(m, physical_properties.GetMaterial(materials));
					this.physical_properties.SetMaterial(material.id);
				}
			}
			
			public virtual void SetMaterial(Material material)
			{
				if (material != null)
					this.physical_properties.SetMaterial(material.id);
			}

			#endregion // METHODS
		}

		/// <summary>
		/// Surface section -> laminated.
		/// </summary>
		[Serializable]
		public class SurfaceSection_laminated : SurfaceSection
		{
			#region PUBLIC PROPERTIES

			/// <summary>
			/// Both flags keep these defaults (false and true) unless the XML explicitly specifies
			/// them.
			/// </summary>
			public bool phase_section { get; private set; } = false;
			public bool automatic_shear_stiffness { get; private set; } = true;
			
			/// <summary>
			/// Layers keep their XML order, and the position i becomes each layer's ix.
			/// </summary>
			public List<SurfaceSection_laminated_layer> layers { get; private set; } = new List<SurfaceSection_laminated_layer>();

			#endregion // PUBLIC PROPERTIES

			#region CONSTRUCTORS

			/// <summary>
			/// Integration points and quadrature type are rejected at section level; each layer
			/// reads its own from its layer record.
			/// </summary>
			public SurfaceSection_laminated(SolverMi.XML.surface_section_laminated ss, ref VelkaData VD, int ix) : base((int)ss.id)
			{
				if (ss.phase_sectionSpecified)
					this.phase_section = ss.phase_section;

				if (ss.automatic_shear_stiffnessSpecified)
					this.automatic_shear_stiffness = ss.automatic_shear_stiffness;

				// Check optional parts of surface section data
				// Integration points
				if (ss.number_of_integration_pointsSpecified)
					throw new Exception("Unable to to set number of integration point to laminated surface section ID: \"" + id.ToString() + "\".");

				// Quadrature type
				if (ss.quadrature_typeSpecified)
					throw new Exception("Unable to to set type of quadrature to laminated surface section ID: \"" + id.ToString() + "\".");

				// Its data
				if (ss.layers != null)
					for (int i = 0, iS = ss.layers.layer.Length; i < iS; i++)
					{
						// Besides building the layer, the layer's material id is added to
						// VD.materials.material_FemPnLin, once per layer.
						layers.Add(new SurfaceSection_laminated_layer(ss.layers.layer[i], i, ref VD));
						VD.materials.material_FemPnLin.Add((int)ss.layers.layer[i].material);
					}
			}

			#endregion // CONSTRUCTORS

			#region METHODS

			/// <summary>
			/// Trims the layer stack. Example: three 0.04 layers centred at -0.04, 0 and 0.04 span
			/// -0.06 to 0.06; partial (0.03, 0.01) gives a kept range of -0.03 to 0.05. The bottom
			/// layer becomes 0.01 thick at z -0.025, the middle layer is kept, and the top layer
			/// becomes 0.03 thick at z 0.035.
			/// </summary>
			public void ApplyPartialDeactivation()
			{
				if (this.deactivation != null && this.deactivation.partial != null)
				{
					// Starting from MaxValue and MinValue lets the first layer set both bounds;
					// total_thickness sums the layer thicknesses, so it equals the span only when
					// layers neither overlap nor leave gaps.
					double z_min = double.MaxValue, z_max = double.MinValue, total_thickness = 0.0;

					// Find total interval in z-coordinates
					for (int i = 0; i < layers.Count; i++)
					{
						SurfaceSection_laminated_layer l = layers[i];

						double z_pos = l.z_location - 0.5 * l.thickness, z_pos2 = l.z_location + 0.5 * l.thickness;
						if (z_pos < z_min)
							z_min = z_pos;

						if (z_pos2 > z_max)
							z_max = z_pos2;

						total_thickness += l.thickness;
					}

					// Item1 is cut from the lowest z and Item2 from the highest z.
					z_min += this.deactivation.partial.Value.Item1;
					z_max -= this.deactivation.partial.Value.Item2;

					// An empty or inverted range throws, e.g. a total span of 0.12 with partial
					// (0.06, 0.06) gives z_min == z_max.
					if (z_min >= z_max)
						throw new Exception("There is too large partial deactivation on surface section id = " + this.id.ToString() + ((this.id_org != null) ? ", orig_id = " + this.id_org.Value.ToString() + "!" : "!"));

					// Collects the ids of layers that lie completely outside the kept range; after
					// the loop they are united with deactivation.layers, so ids already listed
					// there are not duplicated.
					List<int> void_layers = new List<int>(layers.Count);
					// Move z-coordinate or decrease thickness of proceeded layer
					for (int i = 0; i < layers.Count; i++)
					{
						SurfaceSection_laminated_layer l = layers[i];

						double z_pos = l.z_location - 0.5 * l.thickness, z_pos2 = l.z_location + 0.5 * l.thickness;
						// A layer that reaches below z_min is either dropped, if it lies entirely
						// below, or trimmed so its bottom sits exactly on z_min.
						if (z_pos < z_min)
						{
							if (z_pos2 <= z_min)
							{
								void_layers.Add(l.id);
								continue;
							}
							else
							{
								double new_thickness = Math.Abs(z_pos2 - z_min);
								l.Set_z_and_thickness(l.z_location + 0.5 * (l.thickness - new_thickness), new_thickness);
								// Moving z_pos to the new bottom lets a layer cut at both ends get
								// its top trim measured from the trimmed bottom: a single layer
								// from -0.06 to 0.06 with partial (0.03, 0.01) ends 0.08 thick at
								// z 0.01.
								z_pos = z_min;
							}
						}

						// Mirror of the bottom case: a layer entirely above z_max is dropped,
						// otherwise its top is trimmed down to z_max.
						if (z_pos2 > z_max)
						{
							if (z_pos >= z_max)
							{
								void_layers.Add(l.id);
								continue;
							}
							else
							{
								double new_thickness = Math.Abs(z_max - z_pos);
								l.Set_z_and_thickness(l.z_location - 0.5 * (l.thickness - new_thickness), new_thickness);
							}
						}

						if (l.thickness < 0.0)
							void_layers.Add(l.id);
					}

					// Merge original layer deactivation with partial deactivation
					this.deactivation.layers = deactivation.layers.Union(void_layers).ToList();

					// Without eccentricities
					if (this.deactivation.without_eccentricities == true)
					{
						// Get new layers without deactivated layers
						List<SurfaceSection_laminated_layer> new_layers = new List<SurfaceSection_laminated_layer>();
						// Without eccentricities, the surviving layers are restacked so the
						// reduced section is centred on z = 0; new_total_thicknes sums the
						// thicknesses of the survivors.
						double new_total_thicknes = 0.0;
						for (int i = 0; i < layers.Count; i++)
						{
							int found = 0;
							// Linear search of void_layers; a layer whose id is found there is
							// left out of new_layers.
							for (int l = 0; l < void_layers.Count(); l++)
							{
								if (layers[i].id == void_layers[l])
									found++;
							}
							if (found == 0)
							{
								new_layers.Add(layers[i]);
								new_total_thicknes += layers[i].thickness;
							}
						}

						// With a single surviving layer, its thickness is set directly to the
						// original total minus both partial amounts, centred at 0.
						if (new_layers.Count == 1)
						{
							new_total_thicknes = total_thickness - (this.deactivation.partial.Value.Item1 + this.deactivation.partial.Value.Item2);
							new_layers[0].Set_z_and_thickness(0.0, new_total_thicknes);
						}

						// Consistency check: in the example, the survivors give 0.01 + 0.04 + 0.03
						// = 0.08, which equals 0.12 - 0.04; a difference above 1e-9 throws.
						if (Math.Abs(new_total_thicknes - (total_thickness - (this.deactivation.partial.Value.Item1 + this.deactivation.partial.Value.Item2))) > 1e-9)
							throw new Exception("Incorrect calculation in charring without eccentricities! Contact Jan Novy.");

						// shift new layers to get center as 0.0
						double z_actual = new_total_thicknes * -0.5; ;
						// Restacks from -total/2 upward: with 0.01, 0.04 and 0.03 this gives z =
						// -0.035, -0.01 and 0.025, and z_actual ends at 0.04 = 0.08/2.
						for (int i = 0; i < new_layers.Count; i++)
						{
							new_layers[i].Set_z_and_thickness(z_actual + new_layers[i].thickness * 0.5, new_layers[i].thickness);
							z_actual += new_layers[i].thickness;
						}

						// Check if center is at 0.0
						if (Math.Abs(z_actual - new_total_thicknes * 0.5) > 1e-9)
							throw new Exception("Incorrect calculation in charring without eccentricities! Contact Jan Novy.");

						// Overwrite actual layers with new layers
						for (int i = 0; i < layers.Count; i++)
							for (int j = 0; j < new_layers.Count; j++)
							{
								// Matching is by layer id; the entries of new_layers are the same
								// objects taken from layers, so the restacked z values are already
								// on them.
								if (layers[i].id == new_layers[j].id)
									layers[i] = new_layers[j];
							}
					}
				}
			}

			/// <summary>
			/// Each layer modifies its own material independently; a null list changes nothing.
			/// </summary>
			public void Modify(List<StructureModification.SurfaceModification> m, Materials materials)
			{
				// Modify Material
				if (m != null)
				{
					for (int i = 0; i < layers.Count; i++)
						layers[i].Modify(m, materials);
				}
			}

			/// <summary>
			/// layer_index is a position in layers, not an id; the answer is false when the section
			/// has no deactivation.
			/// </summary>
			public virtual bool IsLayerDeactivation(int layer_index)
			{
				return (this.deactivation != null && this.deactivation.layers.Any(x => x == layers[layer_index].id));
			}
			#endregion // METHODS
		}

		/// <summary>
		/// Layer of laminated surface section.
		/// </summary>
		[Serializable]
		public class SurfaceSection_laminated_layer
		{
			#region PUBLIC PROPERTIES

			/// <summary>
			/// id comes from the XML record; ix is the layer's position within its section.
			/// </summary>
			public int id { get; private set; }
			public int ix { get; private set; }

			public Sections.PhysicalProperties physical_properties { get; private set; }

			/// <summary>
			/// null means the XML did not specify the value for this layer.
			/// </summary>
			public int? integration_points { get; private set; } = null;
			public quadrature_type? quadrature_type { get; private set; } = null;

			public double thickness { get; private set; } = double.NaN;
			public double z_location { get; private set; } = double.NaN;
			public double direction_angle { get; private set; } = double.NaN;

			#endregion // PUBLIC PROPERTIES

			#region CONSTRUCTORS

			public SurfaceSection_laminated_layer(SolverMi.XML.surface_section_laminated_layer ssl, int index, ref VelkaData VD)
			{
				this.id = (int)ssl.id;
				this.ix = index;

				// Check optional parts of surface section data
				// Integration points
				if (ssl.number_of_integration_pointsSpecified)
					this.integration_points = ssl.number_of_integration_points;

				// Quadrature type
				if (ssl.quadrature_typeSpecified)
				{
					// Maps the three XML quadrature kinds onto VelkaData.quadrature_type; any
					// other value throws.
					switch (ssl.quadrature_type)
					{
						case SolverMi.XML.quadrature_type.GAUSS_LOBATTO_QUADRATURE:
							this.quadrature_type = VelkaData.quadrature_type.GAUSS_LOBATTO_QUADRATURE;
							break;
						case SolverMi.XML.quadrature_type.TRAPEZOIDAL_RULE:
							this.quadrature_type = VelkaData.quadrature_type.TRAPEZOIDAL_RULE;
							break;
						case SolverMi.XML.quadrature_type.SIMPSONS_RULE:
							this.quadrature_type = VelkaData.quadrature_type.SIMPSONS_RULE;
							break;
						default:
							throw new Exception("Unknown type of quadrature: \"" + ssl.quadrature_type.GetType().ToString() + "\".");
					}
				}

				// Its data
				Material M = VD.materials.GetMaterialById((int)ssl.material);
				// As for the other sections, only the resolved material id is kept, and viscosity
				// and shrinkage are added only when specified.
				this.physical_properties = new Sections.PhysicalProperties(M.id, null, null);

				if (ssl.material_visco_parameterSpecified)
					this.physical_properties.SetViscosity(ConvertUint(ssl.material_visco_parameter));

				if (ssl.material_initial_strainSpecified)
					this.physical_properties.SetShrinkage(ConvertUint(ssl.material_initial_strain));

				// The XML direction value is stored as direction_angle without conversion.
				this.thickness = ssl.thickness;
				this.z_location = ssl.z_location;
				this.direction_angle = ssl.direction;
			}

			#endregion // CONSTRUCTORS

			#region METHODS

			public void Modify(List<StructureModification.SurfaceModification> m, Materials materials)
			{
				// Modify Material
				if (m != null)
				{
					Material modified_material = materials.ModifyMaterial(m, physical_properties.GetMaterial(materials));
					this.physical_properties.SetMaterial(modified_material.id);
				}
			}

			public void SetMaterial(Material material)
			{
				if (material != null)
					this.physical_properties.SetMaterial(material.id);
			}

			/// <summary>
			/// This is the only way to change z_location and thickness after construction;
			/// ApplyPartialDeactivation relies on it to trim and restack layers.
			/// </summary>
			public void Set_z_and_thickness(double z, double thickness)
			{
				this.z_location = z;
				this.thickness = thickness;
			}
			#endregion // METHODS
		}
		#endregion // SURFACE SECTIONS
		
		#region MemberNonlinearities
		/// <summary>
		/// Storage for member nonlinearities.
		/// </summary>
		[Serializable]
		public class MemberNonlinearities
		{
			#region PUBLIC PROPERTIES

			/// <summary>
			/// The list keeps registration order; table maps each id to the same object for lookup.
			/// </summary>
			public List<MemberNonlinearity> member_nonlinearity { get; private set; } = new List<MemberNonlinearity>();
			public Dictionary<int, MemberNonlinearity> table { get; private set; } = new Dictionary<int, MemberNonlinearity>(); // table of member nonlinearities

			#endregion // PUBLIC PROPERTIES

			#region CONSTRUCTORS

			/// <summary>
			/// Leaves both collections empty.
			/// </summary>
			public MemberNonlinearities() { }

			/// <summary>
			/// Registers the four built-in entries under the IntStr ids first, then every XML
			/// entry; Dictionary.Add throws ArgumentException if any id repeats, including an XML
			/// id equal to a built-in one.
			/// </summary>
			public MemberNonlinearities(ref solver_input SI, ref VelkaData VD)
			{
				// Create member nonlinearities for IntStr
				// Failure in compresim
				MemberNonlinearity_tearing mn_failure_in_compresion = new MemberNonlinearity_tearing(IntStr.id_failure_in_compresion, 0.0, double.PositiveInfinity);
				// Built with Inegative 0.0 and Ipositive +infinity, so compresion_force is 0 and
				// tension_force is unlimited.
				this.member_nonlinearity.Add(mn_failure_in_compresion);
				this.table.Add(mn_failure_in_compresion.id, mn_failure_in_compresion);

				// Failure in tension
				MemberNonlinearity_tearing mn_failure_in_tension = new MemberNonlinearity_tearing(IntStr.id_failure_in_tension, double.NegativeInfinity, 0.0);
				// The reverse of the previous entry: compresion_force is -infinity and
				// tension_force is 0.
				this.member_nonlinearity.Add(mn_failure_in_tension);
				this.table.Add(mn_failure_in_tension.id, mn_failure_in_tension);

				// Buckling
				MemberNonlinearity_buckling mn_buckling = new MemberNonlinearity_buckling(IntStr.id_buckling);
				this.member_nonlinearity.Add(mn_buckling);
				this.table.Add(mn_buckling.id, mn_buckling);

				// Prestressing
				MemberNonlinearity_prestressing mn_prestressing = new MemberNonlinearity_prestressing(IntStr.id_tendon_prestressing);
				this.member_nonlinearity.Add(mn_prestressing);
				this.table.Add(mn_prestressing.id, mn_prestressing);
								
				// Create MemberNonlinearitis from XML
				if (SI.structure?.member_nonlinearities != null)
				{
					// Count() is the LINQ count over the XML collection.
					int iS = SI.structure.member_nonlinearities.Count();
					for (int i = 0; i < iS; i++)
					{
						MemberNonlinearity TMN = CreateMemberNonlinearity(SI.structure.member_nonlinearities[i]);
						this.member_nonlinearity.Add(TMN);
						this.table.Add(TMN.id, TMN);
					}
				}
			}

			#endregion // CONSTRUCTORS

			#region METHODS

			/// <summary>
			/// Looks the id up in table; a missing id throws an Exception that names the id, rather
			/// than returning null.
			/// </summary>
			public MemberNonlinearity GetMemberNonlinearityById(int id)
			{
				MemberNonlinearity MN;
				if (!this.table.TryGetValue(id, out MN))
					throw new Exception("Unable to find MemberNonlinearity ID: \"" + id.ToString() + "\".");

				return MN;
			}

			#endregion // METHODS
		}

		/// <summary>
		/// This represents the InfStr failure of tendon prestressing.
		/// </summary>
		[Serializable]
		public class MemberNonlinearity_prestressing : MemberNonlinearity
		{
			#region CONSTRUCTORS
			public MemberNonlinearity_prestressing(int Iid) : base(Iid) { }
			#endregion // CONSTRUCTORS

			#region PUBLIC FIELDS

			/// <summary>
			/// A single static value shared by all instances and changeable from anywhere, since it
			/// is a public static field.
			/// </summary>
			public static double coef = 1e6;

			#endregion // PUBLIC FIELDS

		}

		/// <summary>
		/// MemberNonlinearity for tearing (IntStr failure in tension/compresion).
		/// </summary>
		[Serializable]
		public class MemberNonlinearity_tearing : MemberNonlinearity
		{
			#region PUBLIC PROPERTIES 

			/// <summary>
			/// Both forces stay NaN unless a constructor sets them.
			/// </summary>
			public double tension_force { get; private set; } = double.NaN;
			public double compresion_force { get; private set; } = double.NaN;

			public double reduct_factor { get; private set; } = double.NaN;
			#endregion // PUBLIC PROPERTIES

			#region CONSTRUCTORS

			/// <summary>
			/// n_t becomes tension_force and n_c becomes compresion_force; reduct_factor stays NaN
			/// for XML input.
			/// </summary>
			public MemberNonlinearity_tearing(member_nonlinearity_tearing rmn) : base((int)rmn.id)
			{
				this.tension_force = rmn.n_t;
				this.compresion_force = rmn.n_c;
			}

			/// <summary>
			/// The negative bound comes first: Inegative becomes compresion_force and Ipositive
			/// becomes tension_force, e.g. (0.0, +infinity) for failure in compression.
			/// </summary>
			public MemberNonlinearity_tearing(int Iid, double Inegative, double Ipositive, double reduct_factor = double.NaN) : base(Iid)
			{
				this.tension_force = Ipositive;
				this.compresion_force = Inegative;
				this.reduct_factor = reduct_factor;
			}
			#endregion // CONSTRUCTORS

		}

		/// <summary>
		/// MemberNonlinearity for yielding.
		/// </summary>
		[Serializable]
		public class MemberNonlinearity_yielding : MemberNonlinearity
		{
			#region PUBLIC PROPERTIES 

			public double tension_force { get; private set; } = double.NaN;
			public double compresion_force { get; private set; } = double.NaN;

			#endregion // PUBLIC PROPERTIES

			#region CONSTRUCTORS

			/// <summary>
			/// Same mapping as for tearing: n_t becomes tension_force and n_c becomes
			/// compresion_force.
			/// </summary>
			public MemberNonlinearity_yielding(member_nonlinearity_yielding rmn) : base((int)rmn.id)
			{
				this.tension_force = rmn.n_t;
				this.compresion_force = rmn.n_c;
			}

			/// <summary>
			/// Argument order matches tearing: the negative bound first, then the positive one.
			/// </summary>
			public MemberNonlinearity_yielding(int Iid, double Inegative, double Ipositive) : base(Iid)
			{
				this.tension_force = Ipositive;
				this.compresion_force = Inegative;
			}

			#endregion // CONSTRUCTORS
		}

		/// <summary>
		/// This class represents the IntStr failure of gap.
		/// </summary>
		[Serializable]
		public class MemberNonlinearity_gap : MemberNonlinearity
		{

			#region PUBLIC PROPERTIES 

			public double negative_gap { get; private set; } = double.NaN;
			public double positive_gap { get; private set; } = double.NaN;

			#endregion // PUBLIC PROPERTIES

			#region CONSTRUCTORS

			/// <summary>
			/// Built from the XML slippage record: u_c becomes negative_gap and u_t becomes
			/// positive_gap.
			/// </summary>
			public MemberNonlinearity_gap(member_nonlinearity_slippage rmn) : base((int)rmn.id)
			{
				this.negative_gap = rmn.u_c;
				this.positive_gap = rmn.u_t;
			}

			#endregion // CONSTRUCTORS
		}

		/// <summary>
		/// This represents the InfStr failure of buckling.
		/// </summary>
		[Serializable]
		public class MemberNonlinearity_buckling : MemberNonlinearity
		{
			/// <summary>
			/// Carries only its id.
			/// </summary>
			public MemberNonlinearity_buckling(int Iid) : base(Iid) { }
		}

		/// <summary>
		/// This is a base class for all other Member Nonlinearities (IntStr failures!).
		/// </summary>
		[Serializable]
		public class MemberNonlinearity
		{
			#region PUBLIC PROPERTIES
			/// <summary>
			/// Set once in the constructor and used as the key in MemberNonlinearities.table.
			/// </summary>
			public int id { get; private set; }
			#endregion // PUBLIC PROPERTIES

			#region CONSTRUCTORS
			public MemberNonlinearity(int Iid)
			{
				this.id = Iid;
			}
			#endregion // CONSTRUCTORS
		}
		#endregion // MemberNonlinearities

		#region Members
		/// <summary>
		/// This is a storage of member ids placed in groups (from tcl script: "group {list of member ids}").
		/// <para>It includes for example beam ids, batten ids, angle ids and so on.</para>
		/// </summary>
		[Serializable]
		public partial class Members
		{
			#region PUBLIC PROPERTIES

			public bool consider_stress_stiffness_for_rigid_members { get; private set; }
			public int originalCount { get; private set; }
			/// <summary>
			/// All four properties have private setters, so only code of Members itself can assign
			/// them.
			/// </summary>
			public List<List<int>> tendons { get; private set; }
			public StructureModification.MemberModification.Code members_reduction_code { get; private set; }

			#endregion // PUBLIC PROPERTIES
		}
		#endregion
		#endregion // NESTED CLASSES
	}
}
