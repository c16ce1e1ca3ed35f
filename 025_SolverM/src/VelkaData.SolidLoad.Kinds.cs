/*
 * Builds serializable solid load objects from deserialized XML load definitions. Each container
 * type (temperature, strain, mass, rotary motion, form finding) walks one or more XML arrays,
 * skips those that are null, and appends one component per entry to its components list. List
 * order follows the order in which the arrays are read. Force-type loads derive from
 * SolidLoad_Force_base, whose GetDirection reads a property named direction by reflection, so
 * callers can obtain a direction without knowing the concrete type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace SolverM
{
	public partial class VelkaData
	{
		/// <summary>
		/// Structure to hold JSON data for solid loads - temperature load.
		/// </summary>
		[Serializable]
		public class SolidLoad_Temperature : SolidLoad_base
		{
			/// <summary>
			/// Uniform entries are appended before linear ones, so every uniform temperature comes
			/// first, each group in XML array order.
			/// </summary>
			public List<SolidLoad_Temperature_base> components { get; private set; } = new List<SolidLoad_Temperature_base>();

			public SolidLoad_Temperature(SolverMi.XML.solid_temperature mf)
			{
				if (mf.uniform_temperature != null)
				{
					for (int i = 0; i < mf.uniform_temperature.Count(); i++)
					{
						components.Add(new SolidLoad_temperature_uniform(mf.uniform_temperature[i]));
					}
				}

				if (mf.linear_in_temperature!=null)
				{
					for (int i = 0; i < mf.linear_in_temperature.Count(); i++)
					{
						components.Add(new SolidLoad_temperature_linear(mf.linear_in_temperature[i]));
					}
				}
			}
		}
		/// <summary>
		/// Structure to hold JSON data for solid loads - strain load.
		/// </summary>
		[Serializable]
		public class SolidLoad_Strain : SolidLoad_base
		{
			/// <summary>
			/// Follows the same ordering: all uniform strains, then all linear ones.
			/// </summary>
			public List<SolidLoad_Strain_base> components { get; private set; } = new List<SolidLoad_Strain_base>();

			public SolidLoad_Strain(SolverMi.XML.solid_strain ss)
			{
				if (ss.uniform_strain != null)
				{
					for (int i = 0; i < ss.uniform_strain.Count(); i++)
					{
						components.Add(new SolidLoad_strain_uniform(ss.uniform_strain[i]));
					}
				}

				if (ss.linear_in_strain != null)
				{
					for (int i = 0; i < ss.linear_in_strain.Count(); i++)
					{
						components.Add(new SolidLoad_strain_linear(ss.linear_in_strain[i]));
					}
				}
			}
		}

		/// <summary>
		/// Structure to hold JSON data for solid loads - mass load.
		/// </summary>
		[Serializable]
		public class SolidLoad_Mass : SolidLoad_base
		{
			/// <summary>
			/// Only uniform global mass entries are read, and components stays empty when that
			/// array is null.
			/// </summary>
			public List<SolidLoad_Mass_base> components { get; private set; } = new List<SolidLoad_Mass_base>();

			public SolidLoad_Mass (SolverMi.XML.solid_mass ss)
			{
				if (ss.uniform_global_mass != null)
				{
					for (int i = 0; i < ss.uniform_global_mass.Count(); i++)
					{
						components.Add(new SolidLoad_mass_uniform_global(ss.uniform_global_mass[i]));
					}
				}
			}
		}

		/// <summary>
		/// Structure to hold JSON data for solid loads - rotary load.
		/// </summary>
		[Serializable]
		public class SolidLoad_rotary_motion : SolidLoad_base
		{
			public List<SolidLoad_rotary_motion_base> components { get; private set; } = new List<SolidLoad_rotary_motion_base>();

			/// <summary>
			/// Each rotary_motion entry becomes one Solid_rotary_motion_base, kept in XML order.
			/// </summary>
			public SolidLoad_rotary_motion(SolverMi.XML.solid_rotary_motion mrm)
			{
				if (mrm.rotary_motion != null)
				{
					for (int i = 0; i < mrm.rotary_motion.Count(); i++)
					{
						components.Add(new Solid_rotary_motion_base(mrm.rotary_motion[i]));
					}
				}
			}
		}

		[Serializable]
		public class SolidLoad_Force_base
		{
			/// <summary>
			/// Looks up a public property named direction on the runtime type rather than on this
			/// base class and returns its value. A type without such a property yields null. The
			/// result is cast to Nullable&lt;direction&gt;, so a property of that name with a
			/// different type would throw InvalidCastException.
			/// </summary>
			public Nullable<direction> GetDirection()
			{
				Nullable<direction> dir = null;
				PropertyInfo dir_info = this.GetType().GetProperty("direction");
				if (dir_info != null)
				{
					dir = (Nullable<direction>)dir_info.GetValue(this, null);
				}

				return dir;
			}
		}

		[Serializable]
		public class SolidLoad_Temperature_base
		{

		}
		[Serializable]
		public class SolidLoad_Strain_base
		{

		}
		[Serializable]
		public class SolidLoad_Mass_base
		{

		}
		[Serializable]
		public class SolidLoad_rotary_motion_base
		{

		}

		/// <summary>
		/// Structure to hold JSON data for solid loads - force load.
		/// </summary>
		[Serializable]
		public class SolidLoad_uniform_force : SolidLoad_Force_base
		{
			/// <summary>
			/// The exact name and type here are what GetDirection finds by reflection. Renaming
			/// this property makes GetDirection return null for this load.
			/// </summary>
			public Nullable<direction> direction { get; private set; } = null;
			public Rotation rotation { get; private set; } = null;
			public double value { get; private set; } = double.NaN;

			public SolidLoad_uniform_force(SolverMi.XML.solid_load_uniform_force m, VelkaData vd)
			{
				direction = ConvertDirection(m.direction);
				value = m.value;
				// Without a rotation element, rotation stays null; the owning VelkaData reaches
				// AssignRotation only on this path.
				if (m.rotation is not null)
				{
					rotation = Rotation.AssignRotation(m.rotation, vd);
				}
			}
		}

		/// <summary>
		/// Structure to hold JSON data for solid loads - buoyancy load.
		/// </summary>
		[Serializable]
		public class SolidLoad_buoyancy : SolidLoad_Force_base
		{
			public Nullable<direction> direction { get; private set; } = null;
			public double value { get; private set; } = double.NaN;

			public SolidLoad_buoyancy(SolverMi.XML.solid_load_buoyancy m)
			{
				// Inside this class the property named direction hides the enum type, so the enum
				// is qualified with VelkaData. The XML element supplies only the value, and the
				// direction is fixed to z.
				direction = VelkaData.direction.z;
				value = m.value;
			}
		}

		[Serializable]
		public class SolidLoad_temperature_uniform : SolidLoad_Temperature_base
		{
			public double value { get; private set; }

			public SolidLoad_temperature_uniform(SolverMi.XML.solid_load_uniform_temperature m)
			{
				value = m.value;
			}
		}

		[Serializable]
		public class SolidLoad_temperature_linear : SolidLoad_Temperature_base
		{
			public Nullable<direction> linear_in { get; private set; } = null;
			public double[] values { get; private set; } = null;
			public int[] nodes { get; private set; } = null;
			/// <summary>
			/// linear_in and nodes pass through the shared converters, while values holds the array
			/// reference returned by m.values, with no copy made here.
			/// </summary>
			public SolidLoad_temperature_linear(SolverMi.XML.solid_load_linear_in_temperature m)
			{
				linear_in = ConvertDirection(m.linear_in);
				values = m.values;
				nodes = ConvertUintArray(m.nodes);
			}
		}

		/// <summary>
		/// Structure to hold JSON data for solid loads - uniform strain.
		/// </summary>
		[Serializable]
		public class SolidLoad_strain_uniform : SolidLoad_Strain_base
		{
			public double epsilon_x { get; private set; }
			public double epsilon_y { get; private set; }
			public double epsilon_z { get; private set; }

			public SolidLoad_strain_uniform(SolverMi.XML.solid_load_uniform_strain m)
			{
				epsilon_x = m.epsilon_x;
				epsilon_y = m.epsilon_y;
				epsilon_z = m.epsilon_z;
			}
		}
		/// <summary>
		/// Structure to hold JSON data for solid loads - linear in strain.
		/// </summary>
		[Serializable]
		public class SolidLoad_strain_linear : SolidLoad_Strain_base
		{
			public Nullable<direction> linear_in { get; private set; } = null;
			/// <summary>
			/// These empty defaults are replaced unconditionally by the XML arrays in the
			/// constructor.
			/// </summary>
			public double[] epsilons_x { get; private set; } = new double[0];
			public double[] epsilons_y { get; private set; } = new double[0];
			public double[] epsilons_z { get; private set; } = new double[0];
			public int[] nodes { get; private set; } = null;
			public SolidLoad_strain_linear(SolverMi.XML.solid_load_linear_in_strain m)
			{
				linear_in = ConvertDirection(m.linear_in);
				epsilons_x = m.epsilons_x;
				epsilons_y = m.epsilons_y;
				epsilons_z = m.epsilons_z;
				nodes = ConvertUintArray(m.nodes);
			}
		}


		/// <summary>
		/// Structure to hold JSON data for solid loads - mass uniform global.
		/// </summary>
		[Serializable]
		public class SolidLoad_mass_uniform_global : SolidLoad_Mass_base
		{
			public direction effect_direction { get; private set; }
			public double value { get; private set; } = double.NaN;

			public SolidLoad_mass_uniform_global(SolverMi.XML.solid_load_uniform_global_mass m)
			{
				effect_direction = ConvertDirection(m.effect_direction);
				value = m.value;
			}

		}

		/// <summary>
		/// Structure to hold JSON data for solid loads - rotary motion global.
		/// </summary>
		[Serializable]
		public class Solid_rotary_motion_base : SolidLoad_rotary_motion_base
		{
			public double[] axisnode1 { get; private set; }
			public double[] axisnode2 { get; private set; }
			public double[] velocity { get; private set; }
			public double[] acceleration { get; private set; }

			/// <summary>
			/// The two axis nodes become coordinate arrays through ConvertPoint, and velocity and
			/// acceleration go through ConvertDoubleArray.
			/// </summary>
			public Solid_rotary_motion_base(SolverMi.XML.member_load_rotary_motion m)
			{
				axisnode1 = ConvertPoint(m.axisnode1);
				axisnode2 = ConvertPoint(m.axisnode2);
				velocity = ConvertDoubleArray(m.velocity);
				acceleration = ConvertDoubleArray(m.acceleration);
			}

		}

		[Serializable]
		public class SolidLoad_Formfinding : SolidLoad_base
		{
			public List<SolidLoad_Formfinding_base> components { get; private set; } = new List<SolidLoad_Formfinding_base>();

			/// <summary>
			/// Reads the four XML arrays in a fixed order: volume increments, resulting volumes,
			/// overpressure increments, then resulting overpressures. Each value is tagged with its
			/// load_type, so one components list can hold all four kinds.
			/// </summary>
			public SolidLoad_Formfinding(SolverMi.XML.solid_form_finding mp, ref VelkaData VD)
			{
				if (mp.volume_increment != null)
				{
					for (int i = 0; i < mp.volume_increment.Count(); i++)
					{
						components.Add(new SolidLoad_formfinding_vol(mp.volume_increment[i].value, SolidLoad_Formfinding.load_type.VolumeIncrement));
					}
				}

				if (mp.resulting_volume != null)
				{
					for (int i = 0; i < mp.resulting_volume.Count(); i++)
					{
						components.Add(new SolidLoad_formfinding_vol(mp.resulting_volume[i].value, SolidLoad_Formfinding.load_type.ResultingVolume));
					}
				}

				if (mp.overpressure_increment != null)
				{
					for (int i = 0; i < mp.overpressure_increment.Count(); i++)
					{
						components.Add(new SolidLoad_formfinding_vol(mp.overpressure_increment[i].value, SolidLoad_Formfinding.load_type.OverpressureIncrement));
					}
				}

				if (mp.resulting_overpressure != null)
				{
					for (int i = 0; i < mp.resulting_overpressure.Count(); i++)
					{
						components.Add(new SolidLoad_formfinding_vol(mp.resulting_overpressure[i].value, SolidLoad_Formfinding.load_type.ResultingOverpressure));
					}
				}
			}
			/// <summary>
			/// This tag is stored on each SolidLoad_formfinding_vol and records which XML array the
			/// value came from, since the bare number does not show it.
			/// </summary>
			public enum load_type
			{
				VolumeIncrement,
				ResultingVolume,
				OverpressureIncrement,
				ResultingOverpressure
			}
		}

		[Serializable]
		public class SolidLoad_Formfinding_base
		{
		}

		/// <summary>
		/// Structure to hold JSON data for solid loads - form finding.
		/// </summary>
		[Serializable]
		public class SolidLoad_formfinding_vol : SolidLoad_Formfinding_base
		{
			public SolidLoad_Formfinding.load_type load_type { get; private set; }

			public double value { get; private set; } = double.NaN;

			public SolidLoad_formfinding_vol(double value, SolidLoad_Formfinding.load_type type)
			{
				this.value = value;
				load_type = type;
			}
		}
	}
}
