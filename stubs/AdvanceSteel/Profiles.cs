// Stands in for the profile library and the data repositories of the outside steel-detailing host
// (AdvanceSteel: Autodesk.AdvanceSteel.Profiles, ASDataObjects, ASRepository and the joint
// calculation tables of Autodesk.AdvanceSteel.DotNetRoots.DatabaseAccess). The library holds what is
// registered into it (a small table in memory).
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AdvanceSteel.Geometry;
using Autodesk.AdvanceSteel.Modelling;

namespace Autodesk.AdvanceSteel.Profiles
{
	/// <summary>A profile's name in the host's form "section class#@§@section name".</summary>
	public class ProfileName
	{
		public ProfileName(string name) { Name = name; }

		public string Name { get; }
	}

	/// <summary>A profile of the library: its run name, class, dimensions (mm) and symmetry.</summary>
	public class ProfileType
	{
		public enum eCommonData
		{
			kHeight,
			kDepth,
			kWidth,
			kProfileType_CommonData_b,
			kProfileType_CommonData_ht,
			kProfileType_CommonData_tf,
			kProfileType_CommonData_wt,
			kProfileType_CommonData_r,
			kProfileType_CommonData_r1,
			kProfileType_CommonData_r2,
		}

		public ProfileType(string fullName, string runName, double height, double width, bool isSymmetric = true)
		{
			FullName = fullName;
			RunName = runName;
			IsSymmetric = isSymmetric;
			Data[eCommonData.kHeight] = height;
			Data[eCommonData.kDepth] = height;
			Data[eCommonData.kProfileType_CommonData_ht] = height;
			Data[eCommonData.kWidth] = width;
			Data[eCommonData.kProfileType_CommonData_b] = width;
		}

		public string FullName { get; }

		public string RunName { get; }

		/// <summary>The section class (the part of the full name before "#@§@").</summary>
		public string SectionClass => FullName.Split(new[] { "#@§@" }, StringSplitOptions.None)[0];

		public bool IsSymmetric { get; }

		public Dictionary<eCommonData, double> Data { get; } = new Dictionary<eCommonData, double>();

		/// <summary>A dimension of the profile; 0 for one the profile has not.</summary>
		public double GetGeometricalData(eCommonData data) => Data.TryGetValue(data, out double v) ? v : 0.0;

		/// <summary>The box of the profile's section about its centre.</summary>
		public void GetGeomExtents(out Point3d min, out Point3d max)
		{
			double w = GetGeometricalData(eCommonData.kWidth), h = GetGeometricalData(eCommonData.kHeight);
			min = new Point3d(-w / 2, -h / 2, 0);
			max = new Point3d(w / 2, h / 2, 0);
		}

		/// <summary>The offset of the reference axis from the section's centre (y across the width, z up the height).</summary>
		public void GetRefOffset(Beam.eRefAxis refAxis, out Vector2d offset)
		{
			double w = GetGeometricalData(eCommonData.kWidth) / 2, h = GetGeometricalData(eCommonData.kHeight) / 2;
			double x = 0, y = 0;
			switch (refAxis)
			{
				case Beam.eRefAxis.kUpperLeft: x = -w; y = h; break;
				case Beam.eRefAxis.kUpperMid: y = h; break;
				case Beam.eRefAxis.kUpperRight: x = w; y = h; break;
				case Beam.eRefAxis.kMidLeft: x = -w; break;
				case Beam.eRefAxis.kMidRight: x = w; break;
				case Beam.eRefAxis.kLowerLeft: x = -w; y = -h; break;
				case Beam.eRefAxis.kLowerMid: y = -h; break;
				case Beam.eRefAxis.kLowerRight: x = w; y = -h; break;
			}

			offset = new Vector2d(x, y);
		}
	}

	/// <summary>The profile library.</summary>
	public static class ProfilesManager
	{
		private static readonly Dictionary<string, ProfileType> types = new Dictionary<string, ProfileType>();

		public static void Register(ProfileType type) => types[type.FullName] = type;

		/// <summary>The profile of the name; a name not in the library throws, as the host does.</summary>
		public static ProfileType GetProfileType(ProfileName name)
		{
			if (!types.TryGetValue(name.Name, out ProfileType type))
			{
				throw new ArgumentException("Profile not found: " + name.Name);
			}

			return type;
		}
	}
}

namespace ASDataObjects.AstorBase
{
	/// <summary>A material of the host's base database (E, fu, fy in MPa; weight in kg/mm³).</summary>
	public class Material
	{
		public string Key { get; set; }

		public string RunName { get; set; }

		public double? E { get; set; }

		public double? Fu { get; set; }

		public double? Fy { get; set; }

		public double? weight { get; set; }
	}
}

namespace ASRepository
{
	public enum eDatabase
	{
		kAstorBase,
		kAstorProfiles,
		kAstorJoints,
	}

	public interface ICriteria<T>
	{
		bool Matches(T item);
	}

	public interface IRepository<T>
	{
		IEnumerable<T> Select(ICriteria<T> criteria);
	}

	/// <summary>The host's databases: rows of each type kept in memory.</summary>
	public static class RepositoryFactory
	{
		private static readonly Dictionary<Type, List<object>> rows = new Dictionary<Type, List<object>>();

		public static void Add<T>(T row)
		{
			if (!rows.TryGetValue(typeof(T), out List<object> list))
			{
				rows[typeof(T)] = list = new List<object>();
			}

			list.Add(row);
		}

		public static IRepository<T> GetRepository<T>(eDatabase database, int languageId) => new Repository<T>(rows.TryGetValue(typeof(T), out List<object> l) ? l.Cast<T>().ToList() : new List<T>());

		private class Repository<T> : IRepository<T>
		{
			private readonly List<T> items;

			public Repository(List<T> items) { this.items = items; }

			public IEnumerable<T> Select(ICriteria<T> criteria) => items.Where(criteria.Matches).ToList();
		}
	}
}

namespace ASRepository.Criteria
{
	/// <summary>Rows whose property of the name has the value.</summary>
	public class SelByPropValue<T, TValue> : ICriteria<T>
	{
		private readonly string property;
		private readonly TValue value;

		public SelByPropValue(string property, TValue value)
		{
			this.property = property;
			this.value = value;
		}

		public bool Matches(T item)
		{
			var prop = typeof(T).GetProperty(property);
			return prop != null && Equals(prop.GetValue(item), value);
		}
	}
}

namespace Autodesk.AdvanceSteel.DotNetRoots.DatabaseAccess
{
	/// <summary>The joint calculation tables of the host.</summary>
	public class AstorJointsCalculation
	{
		public static AstorJointsCalculation Instance { get; } = new AstorJointsCalculation();

		/// <summary>
		/// Tensile stress area of a metric bolt, As = π/4 (d − 0.9382 p)² with the ISO coarse pitch p
		/// of the diameter d (mm); in m² when inMeters, else mm². Unknown diameters: the pitch of the
		/// nearest smaller listed one.
		/// </summary>
		public double getBoltTensileStressArea(string boltType, double diameter, bool inMeters)
		{
			var pitches = new SortedDictionary<double, double>
			{
				{ 6, 1.0 }, { 8, 1.25 }, { 10, 1.5 }, { 12, 1.75 }, { 14, 2.0 }, { 16, 2.0 }, { 18, 2.5 }, { 20, 2.5 },
				{ 22, 2.5 }, { 24, 3.0 }, { 27, 3.0 }, { 30, 3.5 }, { 33, 3.5 }, { 36, 4.0 }, { 39, 4.0 }, { 42, 4.5 },
				{ 45, 4.5 }, { 48, 5.0 }, { 52, 5.0 }, { 56, 5.5 }, { 60, 5.5 }, { 64, 6.0 },
			};
			double pitch = pitches.Where(p => p.Key <= diameter + 1e-9).Select(p => p.Value).DefaultIfEmpty(1.0).Last();
			double d = diameter - 0.9382 * pitch;
			double area = Math.PI / 4 * d * d;
			return inMeters ? area * 1e-6 : area;
		}
	}
}
