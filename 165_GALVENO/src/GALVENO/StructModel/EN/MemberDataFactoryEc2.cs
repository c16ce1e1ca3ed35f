using GALVENO.DataModel;

namespace GALVENO.StructModel.EN
{
	/// <summary>
	/// Member data factory of the European code set; nothing in the parts asks it for an item yet.
	/// </summary>
	public class MemberDataFactoryEc2 : ModelItemFactoryBase, IMemberDataFactory
	{
		public MemberDataFactoryEc2(IContainerStorage containerStorage) : base(containerStorage)
		{
		}
	}
}
