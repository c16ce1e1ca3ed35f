using GALVENO.DataModel;

namespace GALVENO.StructModel.Libraries.Prestress
{
	/// <summary>
	/// Prestressing library items of the European code set. The items are not model items, so the
	/// container storage is kept only as the other factories of the set keep it.
	/// </summary>
	public class PrestressFactoryEc2 : ModelItemFactoryBase, IPrestressFactory
	{
		public PrestressFactoryEc2(IContainerStorage containerStorage) : base(containerStorage)
		{
		}

		public IStressingProcedureType CreateStressingProcedureType(ProcedureType type)
		{
			return new StressingProcedureType(type);
		}

		public ITendonDuct CreateTendonDuct(string name)
		{
			return new TendonDuct { Name = name };
		}
	}
}
