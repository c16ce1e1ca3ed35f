/*
 * Reinforcement type for 2D members that holds a member thickness and a material ID. Each setter
 * calls Modify only when the value differs, so assigning an unchanged value leaves the object
 * unmarked.
 */
using GALVENO.DataModel;
using GALVENO.ServiceTypes.BasicTypes;
using GALVENO.StructModel.Structure;
using Perst;

namespace GALVENO.Services.Common
{
	public class ReinforcementType2D : ReinforcementType, IReinforcementType2D
	{
		public ReinforcementType2D()
		{
			// New instances start with thickness 0 and material ID -1.
			memberThickness = 0;
			memberMaterialId = -1;
		}

		/// <summary>
		/// Thickness of the member
		/// </summary>
		public double MemberThickness
		{
			get
			{
				return memberThickness;
			}
			set
			{
				// The comparison is exact, so any differing double, however small the difference,
				// counts as a change.
				if (memberThickness != value)
				{
					memberThickness = value;
					Modify();
				}
			}
		}

		/// <summary>
		/// ID of the member material
		/// </summary>
		public int MemberMaterialId
		{
			get
			{
				return memberMaterialId;
			}
			set
			{
				if (memberMaterialId != value)
				{
					memberMaterialId = value;
					Modify();
				}
			}
		}

		private double memberThickness;
		private int memberMaterialId;
	}
}
