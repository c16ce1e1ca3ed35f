namespace ElroLiaToIOMLib
{
	/// <summary>
	/// Any object that implements this interface can be used as a Material factory for ElroLia object.
	/// 
	/// Because each ElroLia version has different COM objects, it is easiest to create an another assembly for each one
	/// and implement this interface. To create a Material only this library should be used.
	/// </summary>
	internal interface IMaterialProvider
	{
		/// <summary>
		/// Turns one ElroLia material, reached through a raw COM pointer, into an OpenModel
		/// material; the pointer must stay valid until the call returns.
		/// </summary>
		unsafe SyneLin.OpenModel.Material.Material GetIdeaMaterial(ElroLia.IElroLiaMaterial* axisMaterial);
	};
}
