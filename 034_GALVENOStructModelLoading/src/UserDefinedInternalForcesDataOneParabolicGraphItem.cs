using GALVENO.DataModel;
using SyneLin.BriviDex;
using System.Reflection;

namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// Graph representation of the quadratic changes of the internal forces along length of 1D member.
	/// </summary>
	[Obfuscation(Feature = "renaming")]
	internal class UserDefinedInternalForcesDataOneParabolicGraphItem : UserDefinedInternalForcesDataOneLinearGraphItem, IUserDefinedInternalForcesDataOneParabolicGraphItem
	{
		private double middleForce;

		public UserDefinedInternalForcesDataOneParabolicGraphItem(double beginPosition, double endPosition, bool relative, double beginForce, double endForce, double middleForce)
			: base(beginPosition, endPosition, relative, beginForce, endForce)
		{
			this.middleForce = middleForce;
		}

		protected override UserDefinedInternalForcesGraphType GetGraphType()
		{
			return UserDefinedInternalForcesGraphType.Parabolic;
		}

		/// <summary>
		/// Gets or sets middle value of quadratic graph.
		/// </summary>
		public double MiddleForce
		{
			get
			{
				return middleForce;
			}
			set
			{
				// Changes smaller than 0.01 are ignored and do not mark the object modified.
				if (!GALVENO.Extension.IsEqual(value, middleForce, 0.01))
				{
					middleForce = value;
					Modify();
				}
			}
		}
	}
}
