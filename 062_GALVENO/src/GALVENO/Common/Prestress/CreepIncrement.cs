namespace GALVENO.Common.Prestress
{
	using System;

	using GALVENO.Services.Prestress;

	/// <summary>
	/// The partial image of ILongTermLossesAge for combination
	/// </summary>
	[Serializable]
	public class CreepIncrement : ICreepIncrement
	{
		/// <summary>
		/// Gets or sets the creep increment
		/// </summary>
		public double DeltaCreep { get; set; }
	}
}
