using GALVENO.DataModel;
using SyneLin.BriviDex;
using System.Reflection;

namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// Abstract class for graph item
	/// </summary>
	[Obfuscation(Feature = "renaming")]
	[BriviDexIgnoreClass]
	internal abstract class UserDefinedInternalForcesDataOneGraphItem : PersistentBase, IUserDefinedInternalForcesDataOneGraphItem
	{
		private double beginPosition = 0;
		private double endPosition = 1;
		private bool relative = true;

		public UserDefinedInternalForcesDataOneGraphItem(double beginPosition, double endPosition, bool relative)
		{
			this.beginPosition = beginPosition;
			this.endPosition = endPosition;
			this.relative = relative;
		}

		#region IUserDefinedInternalForcesDataOneGraphItem

		/// <summary>
		/// Gets type of graph.
		/// </summary>
		public UserDefinedInternalForcesGraphType GraphType
		{
			get
			{
				return GetGraphType();
			}
		}

		/// <summary>
		/// Gets or sets position of begin of graph.
		/// </summary>
		public double BegPosition
		{
			get
			{
				return beginPosition;
			}
			set
			{
				// Position changes smaller than 1e-05 are ignored and do not mark the object
				// modified.
				if (!GALVENO.Extension.IsEqual(value, beginPosition, 1e-05))
				{
					beginPosition = value;
					Modify();
				}
			}
		}

		/// <summary>
		/// Gets or sets position of end of graph
		/// </summary>
		public double EndPosition
		{
			get
			{
				return endPosition;
			}
			set
			{
				if (!GALVENO.Extension.IsEqual(value, endPosition, 1e-05))
				{
					endPosition = value;
					Modify();
				}
			}
		}

		/// <summary>
		/// Gets or sets information whether positions are relative(<0,1>) or absolute.
		/// </summary>
		public bool Relative
		{
			get
			{
				return relative;
			}
			set
			{
				if (value != relative)
				{
					relative = value;
					Modify();
				}
			}
		}
		#endregion IUserDefinedInternalForcesDataOneGraphItem

		#region Helpers

		/// <summary>
		/// Gets graph type from concret instance.
		/// </summary>
		/// <returns>Type of graph</returns>
		protected abstract UserDefinedInternalForcesGraphType GetGraphType();

		#endregion Helpers
	}
}
