namespace GALVENO.Services.Prestress
{
	/// <summary>
	/// The part of the long term losses at one age that a combination changes: the creep
	/// increment.
	/// </summary>
	public interface ICreepIncrement
	{
		/// <summary>
		/// Gets or sets the creep increment
		/// </summary>
		double DeltaCreep { get; set; }
	}
}
