/*
 * Graph item whose force keeps one value over its begin-to-end range; its GetGraphType override
 * makes the base GraphType report Constant.
 */
using GALVENO.DataModel;
using SyneLin.BriviDex;
using System.Reflection;

namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// Graph representation of the constant internal forces along length of 1D member.
	/// </summary>
	[Obfuscation(Feature = "renaming")]
	internal class UserDefinedInternalForcesDataOneConstantGraphItem : UserDefinedInternalForcesDataOneGraphItem, IUserDefinedInternalForcesDataOneConstantGraphItem
	{
		private double force;

		public UserDefinedInternalForcesDataOneConstantGraphItem(double beginPosition, double endPosition, bool relative, double force)
			: base(beginPosition, endPosition, relative)
		{
			this.force = force;
		}

		protected override UserDefinedInternalForcesGraphType GetGraphType()
		{
			return UserDefinedInternalForcesGraphType.Constant;
		}

		public double Force
		{
			get
			{
				return force;
			}
			set
			{
				// A value that IsEqual judges to be within 0.01 of the current force is ignored,
				// so tiny edits neither change the field nor call Modify.
				if (!GALVENO.Extension.IsEqual(value, force, 0.01))
				{
					force = value;
					Modify();
				}
			}
		}
	}
}
