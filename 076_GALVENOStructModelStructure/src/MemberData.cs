using GALVENO.DataModel;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Design data of the members of one kind (beams or columns); the design members of a
	/// substructure point to it.
	/// </summary>
	public class MemberData : ElementBase, IMemberData
	{
		private MemberType memberType;

		public MemberData()
		{
		}

		public MemberData(MemberType memberType)
		{
			this.memberType = memberType;
		}

		public MemberType MemberType
		{
			get { return memberType; }
		}
	}
}
