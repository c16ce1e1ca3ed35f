using GALVENO.DataModel;
using SyneLin.BriviDex;
using System.Reflection;

namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// Graph representation of the linear changes of the internal forces along length of 1D member.
	/// </summary>
	[Obfuscation(Feature = "renaming")]
	internal class UserDefinedInternalForcesDataOneLinearGraphItem : UserDefinedInternalForcesDataOneGraphItem, IUserDefinedInternalForcesDataOneLinearGraphItem
	{
		private double beginForce;
		private double endForce;

		public UserDefinedInternalForcesDataOneLinearGraphItem(double beginPosition, double endPosition, bool relative, double beginForce, double endForce)
			: base(beginPosition, endPosition, relative)
		{
			this.beginForce = beginForce;
			this.endForce = endForce;
		}

		protected override UserDefinedInternalForcesGraphType GetGraphType()
		{
			return UserDefinedInternalForcesGraphType.Linear;
		}

		/// <summary>
		/// Gets or sets value of begin of linear graph.
		/// </summary>
		public double BeginForce
		{
			get
			{
				return beginForce;
			}
			set
			{
				// Changes smaller than 0.01 are ignored, as for the end force.
				if (!GALVENO.Extension.IsEqual(value, beginForce, 0.01))
				{
					beginForce = value;
					Modify();
				}
			}
		}

		/// <summary>
		/// Gets or sets value of end of linear graph.
		/// </summary>
		public double EndForce
		{
			get
			{
				return endForce;
			}
			set
			{
				if (!GALVENO.Extension.IsEqual(value, endForce, 0.01))
				{
					endForce = value;
					Modify();
				}
			}
		}
	}
}
