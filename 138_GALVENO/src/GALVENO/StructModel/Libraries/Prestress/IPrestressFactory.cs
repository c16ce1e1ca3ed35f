namespace GALVENO.StructModel.Libraries.Prestress
{
	/// <summary>
	/// Creates the prestressing library items of a design code: stressing procedures and ducts.
	/// </summary>
	public interface IPrestressFactory
	{
		IStressingProcedureType CreateStressingProcedureType(ProcedureType type);
		ITendonDuct CreateTendonDuct(string name);
	}
}
