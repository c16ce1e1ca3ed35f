namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// How a support acts in one of its six directions: free, rigid, flexible (a spring of
	/// the given stiffness), or as a formwork/standard support of a span.
	/// </summary>
	public enum SupportTypeInDirrection
	{
		Free,
		Rigid,
		Flexible,
		Standard,
		Support,
		SPRING,
		SupportTypeInDirrection_Free = Free,
		SupportTypeInDirrection_Fixed = Rigid,
		SupportTypeInDirrection_Flexible = Flexible,
	}
}
