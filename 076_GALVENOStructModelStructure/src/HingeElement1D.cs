using GALVENO.DataModel;
using SyneLin.BriviDex;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Hinge at an end of a 1D member. A new hinge keeps every rotation (Hinge in none of them).
	/// </summary>
	[IdeaAddToXML]
	public class HingeElement1D : ElementBase, IHingeElement1D
	{
		private HingeTypeInDirrection hingeTypeRX;
		private HingeTypeInDirrection hingeTypeRY;
		private HingeTypeInDirrection hingeTypeRZ;
		private double initialStiffnessRY;

		public HingeTypeInDirrection HingeTypeRX
		{
			get { return hingeTypeRX; }
			set { if (hingeTypeRX != value) { hingeTypeRX = value; Modify(); } }
		}

		public HingeTypeInDirrection HingeTypeRY
		{
			get { return hingeTypeRY; }
			set { if (hingeTypeRY != value) { hingeTypeRY = value; Modify(); } }
		}

		public HingeTypeInDirrection HingeTypeRZ
		{
			get { return hingeTypeRZ; }
			set { if (hingeTypeRZ != value) { hingeTypeRZ = value; Modify(); } }
		}

		public double InitialStiffnessRY
		{
			get { return initialStiffnessRY; }
			set { if (initialStiffnessRY != value) { initialStiffnessRY = value; Modify(); } }
		}
	}
}
