// Stands in for the web-service client of the frame-analysis host RSTAB 9's model (namespace
// Zennefen.WS.Rstab9.Model): instead of calling the host's service it answers from a model in
// memory (nodes, members, sections, materials, eccentricities, load cases, combinations and the
// internal forces of members per load case or combination).
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;

namespace Zennefen.WS.Rstab9.Model
{
	/// <summary>The host's model as the stand-in holds it.</summary>
	public class Rstab9Model
	{
		private readonly Dictionary<(case_object_types, int, int), List<members_internal_forces>> forces = new Dictionary<(case_object_types, int, int), List<members_internal_forces>>();

		public List<node> Nodes { get; } = new List<node>();
		public List<member> Members { get; } = new List<member>();
		public List<section> Sections { get; } = new List<section>();
		public List<material> Materials { get; } = new List<material>();
		public List<member_eccentricity> MemberEccentricities { get; } = new List<member_eccentricity>();
		public List<load_case> LoadCases { get; } = new List<load_case>();
		public List<load_combination> LoadCombinations { get; } = new List<load_combination>();
		public model_settings_and_options Settings { get; } = new model_settings_and_options();

		/// <summary>Sets the internal forces of a member under a load case or combination (ordered by location).</summary>
		public void SetMemberForces(case_object_types type, int no, int memberNo, IEnumerable<members_internal_forces> rows)
		{
			forces[(type, no, memberNo)] = rows.OrderBy(r => r.location).ToList();
		}

		internal bool HasResults(case_object_types type, int no) => forces.Keys.Any(k => k.Item1 == type && k.Item2 == no);

		internal bool HasAnyResults() => forces.Count > 0;

		internal List<members_internal_forces> GetForces(case_object_types type, int no, int memberNo)
		{
			List<members_internal_forces> rows;
			return forces.TryGetValue((type, no, memberNo), out rows) ? rows : new List<members_internal_forces>();
		}
	}

	/// <summary>The client of the host's model service.</summary>
	public class RstabModelClient
	{
		private readonly Rstab9Model model;

		public RstabModelClient(Rstab9Model model)
		{
			this.model = model;
		}

		public model_settings_and_options get_model_settings_and_options() => model.Settings;

		public node get_node(int no) => Find(model.Nodes, n => n.no == no, "node", no);

		public member get_member(int no) => Find(model.Members, m => m.no == no, "member", no);

		public section get_section(int no) => Find(model.Sections, s => s.no == no, "section", no);

		public material get_material(int no) => Find(model.Materials, m => m.no == no, "material", no);

		public member_eccentricity get_member_eccentricity(int no) => Find(model.MemberEccentricities, e => e.no == no, "member eccentricity", no);

		public load_case get_load_case(int no) => Find(model.LoadCases, c => c.no == no, "load case", no);

		public load_combination get_load_combination(int no) => Find(model.LoadCombinations, c => c.no == no, "load combination", no);

		/// <summary>The numbers of all objects of a kind.</summary>
		public object_location[] get_all_object_numbers_by_type(object_types type)
		{
			IEnumerable<int> numbers;
			switch (type)
			{
				case object_types.E_TYPE_NODE: numbers = model.Nodes.Select(n => n.no); break;
				case object_types.E_TYPE_MEMBER: numbers = model.Members.Select(m => m.no); break;
				case object_types.E_TYPE_SECTION: numbers = model.Sections.Select(s => s.no); break;
				case object_types.E_TYPE_MATERIAL: numbers = model.Materials.Select(m => m.no); break;
				case object_types.E_TYPE_LOADCASE: numbers = model.LoadCases.Select(c => c.no); break;
				default: numbers = model.LoadCombinations.Select(c => c.no); break;
			}

			return numbers.Select(no => new object_location { no = no, type = type }).ToArray();
		}

		public bool has_any_results() => model.HasAnyResults();

		public bool has_results(case_object_types type, int no) => model.HasResults(type, no);

		/// <summary>
		/// The result table of the members' internal forces under a load case or combination: per
		/// member its rows in order of location, then its extremes (described "Extremes": the
		/// largest and smallest N).
		/// </summary>
		public members_internal_forces_row[] get_results_for_members_internal_forces(case_object_types type, int no, object_location[] locations)
		{
			var rows = new List<members_internal_forces_row>();
			int rowNo = 1;
			foreach (object_location location in locations.Where(l => l.type == object_types.E_TYPE_MEMBER))
			{
				List<members_internal_forces> forces = model.GetForces(type, no, location.no);
				foreach (members_internal_forces f in forces)
				{
					rows.Add(new members_internal_forces_row { no = rowNo++, description = location.no.ToString(), row = Copy(f) });
				}

				if (forces.Count > 0)
				{
					rows.Add(new members_internal_forces_row { no = rowNo++, description = "Extremes", row = Copy(forces.OrderBy(f => f.internal_force_n).Last()) });
					rows.Add(new members_internal_forces_row { no = rowNo++, description = "Extremes", row = Copy(forces.OrderBy(f => f.internal_force_n).First()) });
				}
			}

			return rows.ToArray();
		}

		private static members_internal_forces Copy(members_internal_forces f)
		{
			return new members_internal_forces
			{
				location = f.location,
				location_flags = f.location_flags ?? string.Empty,
				internal_force_n = f.internal_force_n,
				internal_force_vy = f.internal_force_vy,
				internal_force_vz = f.internal_force_vz,
				internal_force_mt = f.internal_force_mt,
				internal_force_my = f.internal_force_my,
				internal_force_mz = f.internal_force_mz,
			};
		}

		private static T Find<T>(List<T> items, System.Func<T, bool> match, string kind, int no)
		{
			T item = items.FirstOrDefault(match);
			if (item == null)
			{
				throw new FaultException("The " + kind + " " + no + " is not in the model.");
			}

			return item;
		}
	}
}
