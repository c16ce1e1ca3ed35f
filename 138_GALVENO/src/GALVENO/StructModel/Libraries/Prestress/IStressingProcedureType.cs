namespace GALVENO.StructModel.Libraries.Prestress
{
	/// <summary>
	/// The stressing procedure of a tendon.
	/// </summary>
	public interface IStressingProcedureType
	{
		ProcedureType Type { get; }
	}
}
