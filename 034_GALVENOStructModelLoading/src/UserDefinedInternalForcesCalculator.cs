using GALVENO.DataModel;
using GALVENO.Geometry3D;
using GALVENO.StructModel.Structure;
using SyneLin.BriviDex;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// Reads the user-defined internal forces that the load cases of a structural model carry (the
	/// IUserDefinedInternalForces attribute of a load case) and gives them per 1D member and load
	/// case, as the input values UserDefinedInternalForcesProvider caches: polygons of (relative
	/// position, value) and parabolas by their begin, vertex and end values.
	/// </summary>
	[BriviDexIgnoreClass]
	internal class UserDefinedInternalForcesCalculator
	{
		private static readonly ItemName[] ForceItems = { ItemName.N, ItemName.Vy, ItemName.Vz, ItemName.Mx, ItemName.My, ItemName.Mz };

		private readonly IStructuralModel structModel;

		internal UserDefinedInternalForcesCalculator(IStructuralModel structModel)
		{
			this.structModel = structModel;
		}

		/// <summary>
		/// The members that have user-defined internal forces, each with the load cases that give
		/// them and the input values of each force. Load cases whose attribute is not in use are
		/// left out; members are given in the order they are first met.
		/// </summary>
		internal IEnumerable<UserForcesItemData> Initialize()
		{
			var result = new List<UserForcesItemData>();
			var byMember = new Dictionary<IModelItem, UserForcesItemData>();

			foreach (ILoadCase lc in structModel.ContainerStorage.GetContainer<ILoadCase>().OrderBy(l => l.Id))
			{
				IUserDefinedInternalForces forces = (lc as IMemberAttributes)?.GetAttribute<IUserDefinedInternalForces>();
				if (forces == null || !forces.Use || forces.Data == null)
				{
					continue;
				}

				foreach (IUserDefinedInternalForcesData data in forces.Data)
				{
					bool replace = data.Action == UserDefinedInternalForcesDataAction.Replace;
					// Without own members the data acts on its geometry members.
					IEnumerable<IModelItem> members = data.Members ?? (data as UserDefinedInternalForcesData)?.GeometryMembers;
					if (members == null || data.Items == null)
					{
						continue;
					}

					foreach (IMember1D member in members.OfType<IMember1D>())
					{
						double length = GeomOperation.GetLength(member.Geometry);
						List<ItemValueData> values = GetValues(data.Items, replace, length);
						if (values.Count == 0)
						{
							continue;
						}

						if (!byMember.TryGetValue(member, out UserForcesItemData itemData))
						{
							itemData = new UserForcesItemData { item = member, lcs = new List<UserForcesItemLcData>() };
							byMember.Add(member, itemData);
							result.Add(itemData);
						}

						UserForcesItemLcData lcData = itemData.lcs.FirstOrDefault(l => l.lc == lc);
						if (lcData == null)
						{
							lcData = new UserForcesItemLcData { lc = lc, listData = new List<ItemValueData>() };
							itemData.lcs.Add(lcData);
						}

						foreach (ItemValueData value in values)
						{
							lcData.listData.Add(value);
						}
					}
				}
			}

			return result;
		}

		/// <summary>
		/// The input values of the data items on a member of the given length: a constant or linear
		/// graph and the values at positions give polygons over relative positions, a parabolic
		/// graph gives a parabola over absolute positions with the member length.
		/// </summary>
		private static List<ItemValueData> GetValues(IEnumerable<IUserDefinedInternalForcesDataItem> items, bool replace, double length)
		{
			var values = new List<ItemValueData>();
			foreach (IUserDefinedInternalForcesDataItem item in items)
			{
				if (item is UserDefinedInternalForcesDataGraphItem graphItem)
				{
					if (graphItem.Values == null)
					{
						continue;
					}

					foreach (var pair in graphItem.Values)
					{
						ItemValueData value = GetGraphValue(pair.Value as UserDefinedInternalForcesDataOneGraphItem, length);
						if (value != null)
						{
							value.valueName = pair.Key;
							value.replace = replace;
							values.Add(value);
						}
					}
				}
				else if (item is UserDefinedInternalForcesDataPositionItem positionItem)
				{
					foreach (ItemName name in ForceItems)
					{
						var points = positionItem[name]?.ToList();
						if (points == null || points.Count == 0)
						{
							continue;
						}

						values.Add(new ItemValueDataPolygon
						{
							valueName = name,
							replace = replace,
							values = points.Select(p => new Tuple<double, double>(Relative(p.Item1, p.Item2, length), p.Item4)).OrderBy(p => p.Item1).ToList(),
						});
					}
				}
			}

			return values;
		}

		private static ItemValueData GetGraphValue(UserDefinedInternalForcesDataOneGraphItem graph, double length)
		{
			if (graph == null)
			{
				return null;
			}

			double begin = Relative(graph.BegPosition, graph.Relative, length);
			double end = Relative(graph.EndPosition, graph.Relative, length);
			switch (graph)
			{
				case UserDefinedInternalForcesDataOneParabolicGraphItem parabola:
					return new ItemValueDataParabola
					{
						BeginValue = new KeyValuePair<double, double>(begin * length, parabola.BeginForce),
						SpanValue = new KeyValuePair<double, double>((begin + end) / 2 * length, parabola.MiddleForce),
						EndValue = new KeyValuePair<double, double>(end * length, parabola.EndForce),
						LenghtItem = length,
					};
				case UserDefinedInternalForcesDataOneLinearGraphItem linear:
					return Polygon(begin, linear.BeginForce, end, linear.EndForce);
				case UserDefinedInternalForcesDataOneConstantGraphItem constant:
					return Polygon(begin, constant.Force, end, constant.Force);
				default:
					return null;
			}
		}

		private static ItemValueDataPolygon Polygon(double begin, double beginValue, double end, double endValue)
		{
			return new ItemValueDataPolygon
			{
				values = new List<Tuple<double, double>> { new Tuple<double, double>(begin, beginValue), new Tuple<double, double>(end, endValue) },
			};
		}

		/// <summary>
		/// A position as a fraction of the member length; absolute positions are divided by it.
		/// </summary>
		private static double Relative(double position, bool relative, double length)
		{
			if (relative || length.IsZero())
			{
				return position;
			}

			return position / length;
		}
	}
}
