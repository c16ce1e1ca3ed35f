using GALVENO.StructModel.Libraries.Material.AUS;

namespace SyneLin.MprlModel.SteelStrands
{
	/// <summary>
	/// Interface defining properties of relaxation in time tendon AUS material
	/// </summary>
	public interface IMprlRelaxationUserAUS
	{
        /// <summary>
        /// Correspond with AS3600 
        /// </summary>
        RelaxationClassTypeAUS RelaxationClass { get; set; }


		/// <summary>
		/// rho1000
		/// </summary>
		double Rho1000 { get; set; }

	}
}
