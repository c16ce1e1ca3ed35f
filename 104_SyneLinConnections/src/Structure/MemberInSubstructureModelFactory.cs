/*
 * Factory for member-in-substructure models that gives each new beam and plate the next counter
 * value as its id and registers the item with the model.
 */
using System.Linq;
using SyneLin.Connections.Model;

namespace SyneLin.Connections.Structure
{
	public class MemberInSubstructureModelFactory : ConnectionFactory
	{
		private int lastPlateId;

		public MemberInSubstructureModelFactory(IConnectionModel model, IModelItemsRepository repository)
			: base(model, repository)
		{
			// Plate ids continue after the largest existing key, so plates 1, 2 and 7 make the
			// next id 8, and an empty model starts at 1.
			lastPlateId = Model.Plates.Count > 0 ? Model.Plates.Keys.Max() : 0;
		}

		public override IConnectedBeam CreateConnectedBeam(IScriptExecutionContext context)
		{
			int id = ++lastBeamId;

			ContMemberModel beam = new ContMemberModel(this);
			beam.OperationSubId = 1;

			Model.AddConnectedBeam(id, beam);
			return beam;
		}

		public override IPlate CreatePlate(IScriptExecutionContext context)
		{
			int id = ++lastPlateId;

			Plate plate = (Plate)Repository.GetPlate(id);
			plate.OperationId = context.OperationId;
			plate.OperationSubId = context.OperationSubId;

			Model.AddPlate(id, plate);

			return plate;
		}

	}
}
