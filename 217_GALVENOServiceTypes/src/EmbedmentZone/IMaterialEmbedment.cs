namespace GALVENO.ServiceTypes.EmbedmentZone
{
	/// <summary>
	/// The concrete around an embedded reinforcement, as the embedment-zone checks read it: its
	/// tensile strength.
	/// </summary>
	public interface IConcreteMaterialEmbedment
	{
		double Ft { get; }
	}

	/// <summary>
	/// The embedded reinforcement, as the embedment-zone checks read it: its yield strength.
	/// </summary>
	public interface ISteelMaterialEmbedment
	{
		double Fy { get; }
	}
}
