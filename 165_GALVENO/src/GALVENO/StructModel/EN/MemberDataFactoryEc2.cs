using System.Linq;
using GALVENO.DataModel;
using GALVENO.StructModel.Structure;

namespace GALVENO.StructModel.EN
{
	/// <summary>
	/// Member data factory of the European code set.
	/// </summary>
	public class MemberDataFactoryEc2 : ModelItemFactoryBase, IMemberDataFactory
	{
		public MemberDataFactoryEc2(IContainerStorage containerStorage) : base(containerStorage)
		{
		}

		public IMemberData CreateBeamData()
		{
			return new MemberData(MemberType.Beam);
		}

		public IMemberData CreateColumnData()
		{
			return new MemberData(MemberType.Column);
		}

		/// <summary>
		/// One after the highest id of the member data in the model (1 in an empty model).
		/// </summary>
		public int GetNextId()
		{
			IContainer<IMemberData> container;
			if (containerStorage == null || !containerStorage.TryGetContainer(out container) || container.GetElements().Count == 0)
			{
				return 1;
			}

			return container.GetElements().Keys.Max() + 1;
		}

		public void Add(IMemberData memberData)
		{
			containerStorage.GetContainer<IMemberData>().AddWithId(memberData, GetNextId());
		}
	}
}
