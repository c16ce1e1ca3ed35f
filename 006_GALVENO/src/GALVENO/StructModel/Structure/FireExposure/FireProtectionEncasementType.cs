namespace GALVENO.StructModel.Structure.FireExposure
{
	/// <summary>
	/// How the fire protection encases a steel member.
	/// </summary>
	public enum FireProtectionEncasementType
	{
		NotApplicable = 0,
		/// <summary>Protection following the contour of the section.</summary>
		Contour = 1,
		/// <summary>Hollow (box) encasement.</summary>
		Hollow = 2,
		Box = Hollow,
		ThreeSided = 3,
		Beam35FlangeArea = 4,
		DyrcoatT = 5,
		Unhardened = 6,
	}
}
