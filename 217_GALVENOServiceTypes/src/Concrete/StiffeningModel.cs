namespace GALVENO.ServiceTypes.Concrete
{
	/// <summary>
	/// Model of the tension stiffening of reinforcement in cracked concrete.
	/// </summary>
	public enum StiffeningModel
	{
		EC,
		CodeCom,
		Birtel
	}
}
