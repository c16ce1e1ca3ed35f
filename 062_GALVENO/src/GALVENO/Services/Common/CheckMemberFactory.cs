using GALVENO.Common.CheckMember;
using GALVENO.DataModel;

namespace GALVENO.Services.Common
{
	/// <summary>
	/// Makes the design members of a model and puts them in its container storage.
	/// </summary>
	public class CheckMemberFactory : ModelItemFactoryBase
	{
		public CheckMemberFactory(IContainerStorage containerStorage) : base(containerStorage)
		{
		}

		/// <summary>
		/// A new empty design member under the given id (the importers give it the id of the
		/// member it is made for).
		/// </summary>
		public IDesignMember CreateDesignMember(int id)
		{
			var designMember = new DesignMember();
			if (containerStorage != null)
			{
				containerStorage.GetContainer<IDesignMember>().AddWithId(designMember, id);
			}
			else
			{
				designMember.Id = id;
			}

			return designMember;
		}
	}
}
