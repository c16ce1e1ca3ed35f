namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// How a hinge releases one rotation: kept (Fixed), released (Free, Hinge) or held by a spring.
	/// </summary>
	public enum HingeTypeInDirrection
	{
		Fixed,
		Free,
		Spring,
		Hinge = Free,
		HingeTypeInDirrection_Fixed = Fixed,
		HingeTypeInDirrection_Hinged = Free,
		HingeTypeInDirrection_Flexible = Spring,
	}
}
