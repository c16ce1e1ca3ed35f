namespace GALVENO.StructModel.Libraries.Prestress
{
	/// <summary>
	/// A stressing procedure of the library: its kind only.
	/// </summary>
	public class StressingProcedureType : IStressingProcedureType
	{
		public StressingProcedureType(ProcedureType type)
		{
			Type = type;
		}

		public ProcedureType Type { get; }
	}
}
