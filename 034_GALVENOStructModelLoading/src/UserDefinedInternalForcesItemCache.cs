using SyneLin.BriviDex;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// Cached user-defined internal forces of one 1D member: one entry per load case, each with its
	/// input values and the forces worked out from them at the positions last asked for.
	/// </summary>
	[Obfuscation(Feature = "renaming")]
	[BriviDexIgnoreClass]
	internal class UserDefinedInternalForcesItemCache : Perst.Persistent
	{
		private int id;
		private List<UserDefinedInternalForcesItemLoadCache> lcValues;

		internal UserDefinedInternalForcesItemCache(int id)
		{
			this.id = id;
			lcValues = new List<UserDefinedInternalForcesItemLoadCache>();
		}

		/// <summary>
		/// Id of the member.
		/// </summary>
		public int Id
		{
			get { return id; }
		}

		public IEnumerable<UserDefinedInternalForcesItemLoadCache> LcValues
		{
			get { return lcValues; }
		}

		/// <summary>
		/// The entry of the load case with the given id; null when the load case gives none.
		/// </summary>
		public UserDefinedInternalForcesItemLoadCache this[int lcId]
		{
			get { return lcValues.FirstOrDefault(v => v.LcId == lcId); }
		}

		public void AddLcValue(UserDefinedInternalForcesItemLoadCache value)
		{
			lcValues.Add(value);
			Modify();
		}

		/// <summary>
		/// The relative positions where the input values of any load case break (ends of graphs,
		/// given points), each with the number of values given there; positions within 1e-5 count
		/// as one.
		/// </summary>
		public IEnumerable<KeyValuePair<double, int>> AdvancedPosition
		{
			get
			{
				var positions = new Dictionary<double, int>(new KeyValueComparer());
				foreach (var lc in lcValues)
				{
					foreach (var input in lc.InputForces)
					{
						foreach (var position in input.GetPositions())
						{
							positions.TryGetValue(position.Key, out int count);
							positions[position.Key] = count + position.Value;
						}
					}
				}

				return positions.OrderBy(p => p.Key).ToList();
			}
		}

		/// <summary>
		/// Works out the forces of every load case at the given relative positions.
		/// </summary>
		public void RecalculateForcesForPositions(IList<double> positions)
		{
			foreach (var lc in lcValues)
			{
				lc.RecalculateForcesForPositions(positions);
			}

			Modify();
		}
	}

	/// <summary>
	/// Cached user-defined internal forces of one member in one load case: the input values of each
	/// force and the forces at positions (null until worked out).
	/// </summary>
	[Obfuscation(Feature = "renaming")]
	[BriviDexIgnoreClass]
	internal class UserDefinedInternalForcesItemLoadCache : Perst.Persistent
	{
		private int lcId;
		private List<UserDefinedInternalForcesInputForceValuesCache> inputForces;
		private List<UserDefinedInternalForcesItemLoadValuesCache> forces;

		internal UserDefinedInternalForcesItemLoadCache(int lcId, IEnumerable<UserDefinedInternalForcesItemLoadValuesCache> forces)
		{
			this.lcId = lcId;
			this.forces = forces?.ToList();
			inputForces = new List<UserDefinedInternalForcesInputForceValuesCache>();
		}

		public int LcId
		{
			get { return lcId; }
		}

		public IEnumerable<UserDefinedInternalForcesInputForceValuesCache> InputForces
		{
			get { return inputForces; }
		}

		/// <summary>
		/// The forces per position, in the order of the positions; null until worked out.
		/// </summary>
		public IEnumerable<UserDefinedInternalForcesItemLoadValuesCache> Forces
		{
			get { return forces; }
		}

		public void AddInputForces(UserDefinedInternalForcesInputForceValuesCache input)
		{
			inputForces.Add(input);
			Modify();
		}

		/// <summary>
		/// At each position every force takes the value of the inputs that cover it (a later input
		/// of the same force replaces an earlier one) and is marked to replace the calculated force
		/// when its input says so; a force no input covers stays zero and unmarked.
		/// </summary>
		internal void RecalculateForcesForPositions(IList<double> positions)
		{
			int count = positions.Count;
			var values = new double[count, 6];
			var replace = new bool[count][];
			for (int i = 0; i < count; i++)
			{
				replace[i] = new bool[6];
			}

			foreach (var input in inputForces)
			{
				int component = (int)input.ForceItem;
				IList<KeyValuePair<double, bool>> inputValues = input.GetValuesForPositions(positions);
				for (int i = 0; i < count; i++)
				{
					if (inputValues[i].Value)
					{
						values[i, component] = inputValues[i].Key;
						replace[i][component] = input.Replace;
					}
				}
			}

			forces = new List<UserDefinedInternalForcesItemLoadValuesCache>(count);
			for (int i = 0; i < count; i++)
			{
				forces.Add(new UserDefinedInternalForcesItemLoadValuesCache(positions[i], values[i, 0], values[i, 1], values[i, 2], values[i, 3], values[i, 4], values[i, 5], replace[i]));
			}

			Modify();
		}
	}

	/// <summary>
	/// Input values of one force given as a polygon: (relative position, value) points joined by
	/// straight lines; two points at one position make a jump.
	/// </summary>
	[Obfuscation(Feature = "renaming")]
	[BriviDexIgnoreClass]
	internal class UserDefinedInternalForcesInputForceValuesPolygonCache : UserDefinedInternalForcesInputForceValuesCache
	{
		private List<KeyValuePair<double, double>> values;

		internal UserDefinedInternalForcesInputForceValuesPolygonCache(ItemName forceItem, bool replace)
			: base(forceItem, replace)
		{
			values = new List<KeyValuePair<double, double>>();
		}

		public IList<KeyValuePair<double, double>> Values
		{
			get { return values; }
			set
			{
				values = value == null ? new List<KeyValuePair<double, double>>() : value.ToList();
				Modify();
			}
		}

		/// <summary>
		/// Value by linear interpolation between the points around each position; positions outside
		/// the polygon (beyond 1e-5) are not covered and give zero.
		/// </summary>
		public override IList<KeyValuePair<double, bool>> GetValuesForPositions(IList<double> positions)
		{
			var result = new List<KeyValuePair<double, bool>>(positions.Count);
			foreach (double position in positions)
			{
				result.Add(GetValue(position));
			}

			return result;
		}

		private KeyValuePair<double, bool> GetValue(double position)
		{
			if (values.Count == 0 || position.IsLesser(values[0].Key, 1e-05) || position.IsGreater(values[values.Count - 1].Key, 1e-05))
			{
				return new KeyValuePair<double, bool>(0, false);
			}

			for (int i = 0; i < values.Count; i++)
			{
				if (position.IsEqual(values[i].Key, 1e-05))
				{
					return new KeyValuePair<double, bool>(values[i].Value, true);
				}

				if (i + 1 < values.Count && position < values[i + 1].Key)
				{
					var a = values[i];
					var b = values[i + 1];
					return new KeyValuePair<double, bool>(GALVENO.Mathematics.Tools.Interpolate(a.Key, a.Value, b.Key, b.Value, position), true);
				}
			}

			return new KeyValuePair<double, bool>(values[values.Count - 1].Value, true);
		}

		public override IList<KeyValuePair<double, int>> GetPositions()
		{
			return values.GroupBy(v => v.Key, new KeyValueComparer()).Select(g => new KeyValuePair<double, int>(g.Key, g.Count())).ToList();
		}
	}

	/// <summary>
	/// Input values of one force given as a parabola through its begin and end values with the
	/// middle value as its vertex; positions of the parabola are absolute along the member, asked
	/// positions relative to the member length.
	/// </summary>
	[Obfuscation(Feature = "renaming")]
	[BriviDexIgnoreClass]
	internal class UserDefinedInternalForcesInputForceValuesParabolaCache : UserDefinedInternalForcesInputForceValuesCache
	{
		private KeyValuePair<double, double> beginValue;
		private KeyValuePair<double, double> spanValue;
		private KeyValuePair<double, double> endValue;
		private double lengthItem;

		internal UserDefinedInternalForcesInputForceValuesParabolaCache(ItemName forceItem, bool replace,
			KeyValuePair<double, double> beginValue, KeyValuePair<double, double> spanValue, KeyValuePair<double, double> endValue, double lengthItem)
			: base(forceItem, replace)
		{
			this.beginValue = beginValue;
			this.spanValue = spanValue;
			this.endValue = endValue;
			this.lengthItem = lengthItem;
		}

		/// <summary>
		/// Value of the parabola at each position; positions outside it (beyond 1e-5 of the member
		/// length) are not covered and give zero.
		/// </summary>
		public override IList<KeyValuePair<double, bool>> GetValuesForPositions(IList<double> positions)
		{
			var parabola = new ParabolaHelper(beginValue.Key, endValue.Key, beginValue.Value, spanValue.Value, endValue.Value);
			var result = new List<KeyValuePair<double, bool>>(positions.Count);
			foreach (double position in positions)
			{
				double x = position * lengthItem;
				if (x.IsLesser(beginValue.Key, 1e-05 * lengthItem) || x.IsGreater(endValue.Key, 1e-05 * lengthItem))
				{
					result.Add(new KeyValuePair<double, bool>(0, false));
				}
				else
				{
					result.Add(new KeyValuePair<double, bool>(parabola.GetValue(Math.Min(Math.Max(x, beginValue.Key), endValue.Key)), true));
				}
			}

			return result;
		}

		public override IList<KeyValuePair<double, int>> GetPositions()
		{
			if (lengthItem.IsZero())
			{
				return new List<KeyValuePair<double, int>>();
			}

			return new List<KeyValuePair<double, int>>
			{
				new KeyValuePair<double, int>(beginValue.Key / lengthItem, 1),
				new KeyValuePair<double, int>(endValue.Key / lengthItem, 1),
			};
		}
	}
}
