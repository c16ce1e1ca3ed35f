using GALVENO.DataModel;
using GALVENO.ServiceTypes.BasicTypes;
using GALVENO.StructModel.Structure;
using Perst;

namespace GALVENO.Services.Common
{
	/// <summary>
	/// Reinforcement type for bar members, keeping up to two cross-section ids; -1 means no
	/// cross-section is set.
	/// </summary>
	public class ReinforcementType1D : ReinforcementType, IReinforcementType1D
	{
		public ReinforcementType1D()
		{
			crossSectionId = -1;
			crossSectionId2 = -1;
		}
		/// <summary>
		/// The ID of the cross-section
		/// </summary>
		public int CrossSectionId
		{
			get
			{
				return crossSectionId;
			}
			set
			{
				// Modify is called only when the value changes, so setting the same id does not
				// mark the object dirty.
				if (crossSectionId != value)
				{
					crossSectionId = value;
					Modify(); // store changes to the database
				}
			}
		}

		/// <summary>
		/// The ID of the second cross-section
		/// </summary>
		public int CrossSectionId2
		{
			get
			{
				return crossSectionId2;
			}
			set
			{
				if (crossSectionId2 != value)
				{
					crossSectionId2 = value;
					Modify();
				}
			}
		}

		/// <summary>
		/// The ID of the cross-section
		/// </summary>
		private int crossSectionId;
		private int crossSectionId2;
	}
}
